/*
 * Drives FrmMainNew end to end against the ServerFixture server. It reaches private controls by
 * name through Ui.Get and uses Ui.WaitFor to let background loads land. Open shows the window and
 * returns its single request row once that row's channel box has filled. The tests then set the
 * row's filters, press its buttons and check the phone list, the record grid and its paging,
 * adding and deleting rows, and the sign-up and update menus. Ui.Messages gathers the message
 * texts shown while an action runs.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SmsPlatClient.Model;
using SmsPlatClient.MyControls;
using Xunit;

namespace SmsPlatClient.Tests
{
    public class MainWindowTests : IClassFixture<ServerFixture>
    {
        private static FrmMainNew Open(out SmsItemControl row)
        {
            var main = new FrmMainNew();
            main.Show();
            // Single also asserts that the window starts with exactly one request row.
            row = Ui.Get<FlowLayoutPanel>(main, "flowItems").Controls.OfType<SmsItemControl>().Single();
            var items = row.ComboBoxSmsItem.Items;
            // The channel box fills asynchronously, so callers may only pick an index after this
            // wait.
            Ui.WaitFor(() => items.Count > 0);
            return main;
        }

        private static void Choose(SmsItemControl row, string box, object item) =>
            Ui.Get<ComboBox>(row, box).SelectedItem = item;

        /// <summary>Which of 首页, 上一页, 下一页, 尾页 are enabled, as 1 and 0.</summary>
        private static string Links(PageControl page) => string.Concat(new[] { "linkPageTop", "linkPageUp", "linkPageDown", "linkPageBottom" }
            .Select(name => Ui.Get<LinkLabel>(page, name).Enabled ? "1" : "0"));

        [Fact]
        public void StartShowsMainWindowWithSavedChannelsInItsRow()
        {
            using (var main = Open(out var row))
            {
                // Showing the window publishes it as the static FrmMainNew.mainForm.
                Assert.Same(main, FrmMainNew.mainForm);
                Assert.Equal("共有收藏下行通道：3个", row.ComboBoxSmsItem.Items[0].ToString());
            }
        }

        [Fact]
        public void RequestedNumbersLandInThePhoneListWithChannelAndSendPorts()
        {
            using (var main = Open(out var row))
            {
                // Item 0 is the summary line, so index 2 is the second saved channel. Picking it
                // starts the fetch of its send ports, which is awaited by SendPhoneList turning
                // non-null.
                row.ComboBoxSmsItem.SelectedIndex = 2;
                var channel = (SmsItemModel)((ComboBoxItemModel)row.ComboBoxSmsItem.SelectedItem).Value;
                Ui.WaitFor(() => channel.SendPhoneList != null);
                Choose(row, "cmbOperatorType", "移动");
                Choose(row, "cmbOperatorInclude", "包含");
                Choose(row, "cmbRegionIncludeType", "包含");
                Choose(row, "cmbRegion", "北京");
                var phones = Ui.Get<ListView>(main, "lvPhone");
                var getPhone = Ui.Get<Button>(row, "btnGetPhone");
                getPhone.PerformClick();
                Ui.WaitFor(() => phones.Items.Count == 1);
                // The row holds the number, the channel's project name and its send ports joined
                // with a comma.
                Assert.Equal(new[] { "13810000101", "京东登录", "1069012345,1069054321" },
                    phones.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text));
                // A second click with the same filters finds no free number left, shows one
                // message and adds no row.
                Assert.Equal(new[] { "没有符合条件的空闲号码" }, Ui.Messages(getPhone.PerformClick, 1));
                Assert.Equal(1, phones.Items.Count);
            }
        }

        [Fact]
        public void RecordsPageThroughTheChargesAndTheLinksFollowThePage()
        {
            using (var main = Open(out var row))
            {
                var page = Ui.Get<PageControl>(main, "pageRecord");
                var grid = Ui.Get<DataGridView>(main, "dgvRecord");
                var label = Ui.Get<Label>(page, "lblPages");
                // Channel 1 with ten numbers outside 北京 adds enough charges to fill at least two
                // pages of five grid rows.
                row.ComboBoxSmsItem.SelectedIndex = 1;
                Ui.Get<NumericUpDown>(row, "numpdCount").Value = 10;
                Choose(row, "cmbRegionIncludeType", "排除");
                Choose(row, "cmbRegion", "北京");
                Ui.Get<Button>(row, "btnGetPhone").PerformClick();
                Ui.WaitFor(() => page.TotalPage >= 2 && grid.Rows.Count == 5);
                int last = page.TotalPage;
                Assert.Equal("1/" + last, label.Text);
                // On page 1 only 上一页 is off (1011). On the last page 下一页 and 尾页 go off (1100).
                Assert.Equal("1011", Links(page));
                // The newest record comes first: 0.20 is channel 1001's 下行价, charged for 取号.
                Assert.Equal(new[] { "0.20", "取号", "淘宝注册" }, Enumerable.Range(0, 3).Select(c => grid.Rows[0].Cells[c].Value));

                // The link handlers are private, so they are invoked by name with null sender and
                // args.
                Ui.Call(page, "linkPageBottom_LinkClicked", null, null);
                Ui.WaitFor(() => page.CurrPage == last);
                Assert.Equal(last + "/" + last, label.Text);
                Assert.Equal("1100", Links(page));
                // Next does nothing on the last page, so following it with up lands on last - 1.
                // Likewise, up does nothing on page 1, so down then reaches page 2.
                Ui.Call(page, "linkPageDown_LinkClicked", null, null);
                Ui.Call(page, "linkPageUp_LinkClicked", null, null);
                Ui.WaitFor(() => page.CurrPage == last - 1);
                Ui.Call(page, "linkPageTop_LinkClicked", null, null);
                Ui.WaitFor(() => page.CurrPage == 1);
                Ui.Call(page, "linkPageUp_LinkClicked", null, null);
                Ui.Call(page, "linkPageDown_LinkClicked", null, null);
                Ui.WaitFor(() => page.CurrPage == 2);
                Assert.Equal("2/" + last, label.Text);
            }
        }

        [Fact]
        public void AddAndDeleteChangeTheRequestRows()
        {
            using (var main = Open(out var first))
            {
                var rows = Ui.Get<FlowLayoutPanel>(main, "flowItems").Controls;
                Ui.Get<Button>(first, "btnAddControl").PerformClick();
                var second = (SmsItemControl)rows[1];
                Ui.Get<Button>(second, "btnAddControl").PerformClick();
                Assert.Equal(3, rows.Count);
                // Deleting removes and disposes only the pressed row, leaving the first row at
                // index 0.
                Ui.Get<Button>(second, "btnDel").PerformClick();
                Assert.Equal(2, rows.Count);
                Assert.Same(first, rows[0]);
                Assert.True(second.IsDisposed);
            }
        }

        [Fact]
        public void SignUpMenuOpensFrmReg()
        {
            using (var main = Open(out _))
            {
                FrmReg opened = null;
                // PerformClick returns only after FrmReg has closed, so a timer ticking during the
                // click finds the open form, records it and closes it.
                var timer = new Timer { Interval = 30 };
                timer.Tick += (s, e) => { opened = Application.OpenForms.OfType<FrmReg>().FirstOrDefault(); opened?.Close(); };
                timer.Start();
                Ui.Get<ToolStripMenuItem>(main, "menuReg").PerformClick();
                timer.Stop();
                Assert.NotNull(opened);
            }
        }

        [Fact]
        public void UpdateDownloadsTheNewerVersionBesideTheProgram()
        {
            // The update is saved in the current directory, so the test points that at a fresh
            // folder and restores the old value in finally.
            string folder = Path.Combine(Path.GetTempPath(), "smsplat-update-" + Guid.NewGuid());
            Directory.CreateDirectory(folder);
            string old = Environment.CurrentDirectory;
            Environment.CurrentDirectory = folder;
            try
            {
                using (var main = Open(out _))
                {
                    var menu = Ui.Get<ToolStripMenuItem>(main, "menuUpdate");
                    // A folder stands where the file goes: the download's error shows, then the window's note.
                    Directory.CreateDirectory(Path.Combine(folder, "SmsPlatClient_1.0.1.txt"));
                    var failed = Ui.Messages(menu.PerformClick);
                    Assert.Equal(2, failed.Count);
                    Assert.Equal("新版本下载未完成", failed[1]);
                    Directory.Delete(Path.Combine(folder, "SmsPlatClient_1.0.1.txt"));
                    // With the blocking folder gone, the download succeeds and matches the file
                    // beside the test binaries byte for byte.
                    Assert.Equal(new[] { "新版本已下载完成" }, Ui.Messages(menu.PerformClick));
                    Assert.Equal(File.ReadAllBytes(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SmsPlatClient_1.0.1.txt")),
                        File.ReadAllBytes(Path.Combine(folder, "SmsPlatClient_1.0.1.txt")));
                    // Raising the window's private systemSet version to 1.0.1 means the server
                    // offers nothing newer.
                    Ui.Get<SystemSetModel>(main, "systemSet").Version = "1.0.1";
                    Assert.Equal(new[] { "当前已是最新版本" }, Ui.Messages(menu.PerformClick));
                }
            }
            finally
            {
                Environment.CurrentDirectory = old;
                Directory.Delete(folder, true);
            }
        }
    }
}
