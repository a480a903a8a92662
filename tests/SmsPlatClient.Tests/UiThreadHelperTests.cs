/*
 * Checks the control helpers meant to be called off the UI thread. Each test adds its control to a
 * shown host form, runs the helper calls through Ui.FromWorker while the test thread pumps
 * messages, then asserts on the control from the test thread. xUnit builds a new instance for each
 * fact and disposes it afterwards, so every test gets a fresh host form.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using SmsPlatClient.Helper;
using Xunit;

namespace SmsPlatClient.Tests
{
    public class UiThreadHelperTests : IDisposable
    {
        private readonly Form host = new Form();

        /// <summary>
        /// Showing the form creates the control's window handle, so calls made from the worker can
        /// reach it on this thread.
        /// </summary>
        private T Hosted<T>(T control) where T : Control
        {
            host.Controls.Add(control);
            host.Show();
            return control;
        }

        public void Dispose() => host.Dispose();

        [Fact]
        public void ComboBoxHelperAddsFromAWorkerAndAddRangeReplacesAndSelectsTheFirst()
        {
            var box = Hosted(new ComboBox { Tag = "collect" });
            Assert.Equal("collect", Ui.FromWorker(() =>
            {
                ComboBoxHelper.Add(box, "old");
                // AddRange replaces the earlier "old" item instead of appending to it, and it
                // selects index 0.
                ComboBoxHelper.AddRange(box, new object[] { "a", "b" });
                return ComboBoxHelper.GetTag(box);
            }));
            Assert.Equal(new object[] { "a", "b" }, box.Items.Cast<object>());
            Assert.Equal(0, box.SelectedIndex);
            // An empty range leaves no items and no selection (-1), and it also works when called
            // on the UI thread.
            ComboBoxHelper.AddRange(box, new object[0]);
            Assert.Empty(box.Items);
            Assert.Equal(-1, box.SelectedIndex);
        }

        [Fact]
        public void DataGridViewHelperFillsTextLinkAndComboCellsFromAWorker()
        {
            // With no new-row placeholder, Rows.Count counts only the rows the helper adds.
            var grid = Hosted(new DataGridView { AllowUserToAddRows = false });
            grid.Columns.Add(new DataGridViewTextBoxColumn());
            grid.Columns.Add(new DataGridViewLinkColumn());
            grid.Columns.Add(new DataGridViewComboBoxColumn());
            var helper = new DataGridViewHelper(grid);
            var row = Ui.FromWorker(() =>
            {
                // Each cell takes the type of its column, and the combo value "a,b" is split on
                // commas into two items.
                var added = helper.AddRow(new[] { "text", "link", "a,b" });
                helper.UpdateCellValue(added, 0, "changed");
                return added;
            });
            Assert.IsType<DataGridViewTextBoxCell>(row.Cells[0]);
            Assert.IsType<DataGridViewLinkCell>(row.Cells[1]);
            Assert.IsType<DataGridViewComboBoxCell>(row.Cells[2]);
            Assert.Equal("changed", row.Cells[0].Value);
            Assert.Equal("link", row.Cells[1].Value);
            Assert.Equal(new object[] { "a", "b" }, ((DataGridViewComboBoxCell)row.Cells[2]).Items.Cast<object>());

            // The row is built outside the helper with cells that match the grid, so it can be
            // added and later removed by reference.
            var other = new DataGridViewRow();
            other.CreateCells(grid);
            Assert.Equal(2, Ui.FromWorker(() =>
            {
                helper.AddRow(other);
                return grid.Rows.Count;
            }));
            Ui.FromWorker(() => { helper.DelRow(other); return 0; });
            // The first row is still the same object, which shows DelRow removed only the other
            // row.
            Assert.Same(row, grid.Rows.Cast<DataGridViewRow>().Single());
            helper.Clear();
            Assert.Equal(0, grid.Rows.Count);
        }

        [Fact]
        public void DataGridViewHelperGivesNullForMoreValuesThanColumnsAndLeavesTheBlankRow()
        {
            var grid = Hosted(new DataGridView { AllowUserToAddRows = false });
            grid.Columns.Add(new DataGridViewTextBoxColumn());
            // Two values for one column makes AddRow return null.
            Assert.Null(new DataGridViewHelper(grid).AddRow(new[] { "one", "two" }));
            // One row remains in the grid after the failed call.
            Assert.Equal(1, grid.Rows.Count);
        }

        [Fact]
        public void TextBoxPanelAndButtonHelpersChangeTheirControlFromAWorker()
        {
            var box = Hosted(new TextBox());
            var panel = Hosted(new Panel());
            var button = Hosted(new Button());
            Assert.Equal("ab", Ui.FromWorker(() =>
            {
                TextBoxHelper.SetText(box, "a");
                // AppendText adds to the text SetText put there, giving "ab".
                TextBoxHelper.AppendText(box, "b");
                PanelHelper.SetEnabled(panel, false);
                ButtonHelper.SetEnabled(button, false);
                return box.Text;
            }));
            Assert.False(panel.Enabled);
            Assert.False(button.Enabled);
            Ui.FromWorker(() => { TextBoxHelper.Clear(box); return 0; });
            Assert.Equal("", box.Text);
        }
    }
}
