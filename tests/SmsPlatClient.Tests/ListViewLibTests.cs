/*
 * Exercises ListViewLib bound to a five-column detail ListViewNF shown on a real Form. The
 * theories run once in normal mode and once in virtual mode. The constructor builds the columns
 * and shows the host before assigning lib.ListView. Mode must run before any rows are added, and
 * Rows adds r0, r1, … through AddRowCollection and returns those same item objects, so tests can
 * compare by reference. Dispose closes the host form after each test.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SmsPlatClient.Tests
{
    public class ListViewLibTests : IDisposable
    {
        private readonly Form host = new Form();
        private readonly ListViewNF view = new ListViewNF { View = View.Details };
        private readonly ListViewLib lib = new ListViewLib();

        public ListViewLibTests()
        {
            for (int i = 0; i < 5; i++)
                view.Columns.Add("c" + i);
            host.Controls.Add(view);
            host.Show();
            lib.ListView = view;
        }

        public void Dispose() => host.Dispose();

        /// <summary>
        /// False leaves the lib in its default non-virtual setup; true also turns on checkboxes.
        /// </summary>
        private void Mode(bool virtualMode)
        {
            if (virtualMode)
            {
                lib.IsVirtualMode = true;
                lib.IsCheckBox = true;
            }
        }

        private static ListViewItem Row(string name) => new ListViewItem(new[] { name, "b", "c", "d", "e" });

        private List<ListViewItem> Rows(int count)
        {
            var rows = Enumerable.Range(0, count).Select(i => Row("r" + i)).ToList();
            lib.AddRowCollection(rows);
            return rows;
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void RowsAreAddedReadCheckedSelectedRecolouredAndDeletedFromAWorkerThread(bool virtualMode)
        {
            Mode(virtualMode);
            // Ui.FromWorker runs the body on a thread other than the one that created the view.
            // The check on view.VirtualMode runs after the worker finishes.
            Ui.FromWorker(() =>
            {
                Assert.Equal(1, lib.AddRowItem(Row("r0")));
                Assert.Equal(2, lib.AddRowCollection(new[] { Row("r1"), Row("r2") }));
                Assert.Equal("r1", lib.GetColumnText(1, 0));
                lib.ModifyColumnText(2, 1, "changed");
                Assert.Equal("changed", lib.GetRowItem(2).SubItems[1].Text);
                lib.SetRowChecked(1, true);
                Assert.True(lib.GetRowCheckState(1));
                Assert.False(lib.GetRowSelectState(1));
                lib.SetRowItemTextColor(0, Color.Red);
                Assert.Equal(Color.Red, lib.GetRowItem(0).ForeColor);
                // DeleteRowItem returns how many rows it removed, and later rows shift up, so r1
                // becomes row 0.
                Assert.Equal(1, lib.DeleteRowItem(0));
                Assert.Equal("r1", lib.GetColumnText(0, 0));
                lib.DeleteAllRowItem();
                Assert.Equal(0, lib.ItemCount);
                return 0;
            });
            Assert.Equal(virtualMode, view.VirtualMode);
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void FilterCodesPickRowsByCheckAndSelectState(bool virtualMode)
        {
            Mode(virtualMode);
            var rows = Rows(4);
            lib.SetRowChecked(1, true);
            lib.SetRowChecked(2, true);
            rows[2].Selected = true;
            // Filter codes: 0 gives all rows, 1 checked, 2 unchecked, 3 selected, 4 unselected,
            // and an unknown code such as 9 falls back to all rows. Traced example: rows 1 and 2
            // are checked and row 2 is selected, so code 3 gives {2} and code 4 gives {0, 1, 3}.
            var expected = new Dictionary<int, int[]>
            {
                { 0, new[] { 0, 1, 2, 3 } }, { 1, new[] { 1, 2 } }, { 2, new[] { 0, 3 } },
                { 3, new[] { 2 } }, { 4, new[] { 0, 1, 3 } }, { 9, new[] { 0, 1, 2, 3 } },
            };
            foreach (var filter in expected)
            {
                Assert.Equal(filter.Value, lib.GetRowIndexCollection(filter.Key));
                Assert.Equal(filter.Value.Select(i => rows[i]), lib.GetRowItemCollection(filter.Key));
            }
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void CountsAreRowsReallyChangedAndFailuresGiveMinusOneOrAnErrorText(bool virtualMode)
        {
            Mode(virtualMode);
            Rows(10);
            // AddRowCollection returns the number of rows added, here 5, and ItemCount grows from
            // 10 to 15.
            Assert.Equal(5, lib.AddRowCollection(Enumerable.Range(0, 5).Select(i => Row("n" + i)).ToArray()));
            Assert.Equal(15, lib.ItemCount);
            // Index 15 is one past the last row, so the delete returns -1 and, as the count
            // afterwards shows, removes nothing.
            Assert.Equal(-1, lib.DeleteRowItem(15));
            // Column 7 is past the five columns, and GetColumnText returns a text with this prefix
            // rather than throwing.
            Assert.StartsWith("取列文本内容出错:", lib.GetColumnText(0, 7));
            Assert.Equal(15, lib.ItemCount);
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void ModifyColumnItemCopiesIntoColumnThreeOnAndSubItemColoursStandAlone(bool virtualMode)
        {
            Mode(virtualMode);
            var row = Rows(1)[0];
            // The item's three texts go into columns 3 and 4 of row 0. "z" has no column left and
            // is dropped, and columns 0 to 2 keep r0, b and c.
            lib.ModifyColumnItem(0, new ListViewItem(new[] { "x", "y", "z" }));
            Assert.Equal(new[] { "r0", "b", "c", "x", "y" }, row.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text));
            // A sub-item's own colour only shows once UseItemStyleForSubItems is off, so this call
            // switches that off for the row.
            lib.SetSubItemTextColor(0, 1, Color.Blue);
            Assert.False(row.UseItemStyleForSubItems);
            Assert.Equal(Color.Blue, row.SubItems[1].ForeColor);
        }

        [Fact]
        public void VirtualModeKeepsTheListSizeAndOwnerDrawsCheckboxes()
        {
            Mode(true);
            var rows = Rows(3);
            Assert.Equal(3, view.VirtualListSize);
            Assert.True(view.OwnerDraw && view.CheckBoxes);
            // Calling the retrieve handler directly shows that virtual rows are served by index
            // from the lib's list, as the very objects that were added.
            var e = new RetrieveVirtualItemEventArgs(1);
            lib.listView_RetrieveVirtualItem(view, e);
            Assert.Same(rows[1], e.Item);
            lib.DeleteRowItem(0);
            // Deleting keeps VirtualListSize in step with ListData, which now holds r1 and r2.
            Assert.Equal(2, view.VirtualListSize);
            Assert.Equal(rows.Skip(1), lib.ListData);
        }
    }
}
