/*
 * Tests SmsItemControl on its own, hosted on a plain Form against the server. Open adds the row,
 * shows the host and waits for the saved channels. In the channel box, item 0 is a summary line
 * and later items wrap SmsItemModel values in ComboBoxItemModel, which is what Texts and Channel
 * read. The tests cover loading and searching channels, fetching send ports on selection,
 * validating a number request before it reaches DelGetPhone, and the region picker.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using SmsPlatClient.Model;
using SmsPlatClient.MyControls;
using Xunit;

namespace SmsPlatClient.Tests
{
    public class SmsItemControlTests : IClassFixture<ServerFixture>
    {
        private static SmsItemControl Open(Form host)
        {
            var row = new SmsItemControl();
            host.Controls.Add(row);
            host.Show();
            Ui.WaitFor(() => row.ComboBoxSmsItem.Items.Count > 0);
            return row;
        }

        private static string[] Texts(ComboBox box) => box.Items.Cast<object>().Select(o => o.ToString()).ToArray();

        private static SmsItemModel Channel(SmsItemControl row, int index) =>
            (SmsItemModel)((ComboBoxItemModel)row.ComboBoxSmsItem.Items[index]).Value;

        [Fact]
        public void SavedChannelsLoadAndAKeywordSearchReplacesThem()
        {
            using (var host = new Form())
            {
                var row = Open(host);
                Assert.Equal(new[] { "共有收藏下行通道：3个", "产品ID：1001【淘宝注册】上行价：0.10元,下行价：0.20元",
                    "产品ID：1002【京东登录】上行价：0.10元,下行价：0.15元", "产品ID：1003【微博验证】上行价：0.05元,下行价：0.10元" },
                    Texts(row.ComboBoxSmsItem));
                // Tag records where the list came from: "collect" for saved channels, and "查询"
                // after a search.
                Assert.Equal("collect", row.ComboBoxSmsItem.Tag);
                Ui.Get<WaterTextBox>(row, "waterItemKeyword").Text = "淘宝";
                Ui.Get<Button>(row, "btnSearch").PerformClick();
                // The search replaces the list with a summary and the two matches for 淘宝,
                // including channel 2001, which is not among the saved ones.
                Ui.WaitFor(() => row.ComboBoxSmsItem.Items.Count == 3);
                Assert.Equal(new[] { "共有搜索结果：2个", "产品ID：1001【淘宝注册】上行价：0.10元,下行价：0.20元",
                    "产品ID：2001【淘宝找回密码】上行价：0.10元,下行价：0.25元" }, Texts(row.ComboBoxSmsItem));
                Assert.Equal("查询", row.ComboBoxSmsItem.Tag);
            }
        }

        [Fact]
        public void ChoosingAChannelFetchesItsSendPortsUnlessItsTypeIsOne()
        {
            using (var host = new Form())
            {
                var row = Open(host);
                // Channel 1 is selected and then passed over. Its SendPhoneList stays null while
                // channel 2's two ports arrive.
                row.ComboBoxSmsItem.SelectedIndex = 1;
                row.ComboBoxSmsItem.SelectedIndex = 2;
                Ui.WaitFor(() => Channel(row, 2).SendPhoneList != null);
                Assert.Equal(new[] { "1069012345", "1069054321" }, Channel(row, 2).SendPhoneList);
                Assert.Null(Channel(row, 1).SendPhoneList);
            }
        }

        [Fact]
        public void NumberRequestChecksTheBlacklistNumberAndChannelThenHandsOnTheFilters()
        {
            using (var host = new Form())
            {
                var row = Open(host);
                var handed = new List<object[]>();
                // Replacing DelGetPhone captures what the button hands on, so the server is never
                // asked.
                row.DelGetPhone = (item, phone, count, filters) => handed.Add(new object[] { item, phone, count, filters });
                var phoneBox = Ui.Get<TextBox>(row, "txtPhone");
                var count = Ui.Get<NumericUpDown>(row, "numpdCount");
                Func<string[]> press = () => Ui.Messages(() => Ui.Get<Button>(row, "btnGetPhone").PerformClick()).ToArray();

                // Twelve digits fail the blacklist format. An area-code landline and an
                // eleven-digit mobile both pass the format but then allow a count of at most 1.
                // These checks come before the channel check, and nothing is handed on while any
                // of them fails.
                phoneBox.Text = "138001380001";
                Assert.Equal(new[] { "请输入黑名单正确的号码（比如：13800138000[010-12345678]）" }, press());
                phoneBox.Text = "0755-12345678";
                count.Value = 2;
                Assert.Equal(new[] { "含黑名单时，指定号码最大数量不能超过1个" }, press());
                phoneBox.Text = "13800138000";
                Assert.Equal(new[] { "含黑名单时，指定号码最大数量不能超过1个" }, press());
                count.Value = 1;
                Assert.Equal(new[] { "请选择一个下行通道" }, press());
                Assert.Empty(handed);

                row.ComboBoxSmsItem.SelectedIndex = 1;
                Ui.Get<ComboBox>(row, "cmbOperatorType").SelectedIndex = 2;
                Ui.Get<ComboBox>(row, "cmbOperatorInclude").SelectedIndex = 1;
                Ui.Get<ComboBox>(row, "cmbRegionIncludeType").SelectedIndex = 2;
                Ui.Get<ComboBox>(row, "cmbRegionType").SelectedIndex = 1;
                Ui.Get<ComboBox>(row, "cmbRegion").SelectedItem = "深圳";
                // With every check passing, no message shows and the delegate receives the chosen
                // channel model, the number, the count and the filters.
                Assert.Empty(press());
                var call = handed.Single();
                Assert.Same(Channel(row, 1), call[0]);
                Assert.Equal("13800138000", call[1]);
                Assert.Equal(1, call[2]);
                // Operator type 2 and region include 2 come first. Region type index 1 is sent as
                // "3", then comes the region name, and operator include 1 goes last.
                Assert.Equal(new[] { "2", "2", "3", "深圳", "1" }, (string[])call[3]);
            }
        }

        [Fact]
        public void RegionPickerListsProvincesOrCitiesAndFindsAnExactName()
        {
            using (var host = new Form())
            {
                var row = Open(host);
                var include = Ui.Get<ComboBox>(row, "cmbRegionIncludeType");
                var type = Ui.Get<ComboBox>(row, "cmbRegionType");
                var region = Ui.Get<ComboBox>(row, "cmbRegion");
                var name = Ui.Get<WaterTextBox>(row, "waterTxtProv_City");
                Func<string[]> search = () => Ui.Messages(() => Ui.Get<Button>(row, "btnSearchPro_City").PerformClick()).ToArray();

                // The region boxes stay hidden until a region include type is chosen. Index 1
                // shows them with provinces listed and 全部省份 selected.
                Assert.False(region.Visible);
                include.SelectedIndex = 1;
                Assert.True(region.Visible && type.Visible && name.Visible);
                Assert.Equal("全部省份", region.SelectedItem);
                Assert.Contains("四川", Texts(region));
                Assert.DoesNotContain("深圳", Texts(region));
                // Region type index 1 switches the list to cities and selects 全部城市.
                type.SelectedIndex = 1;
                Assert.Equal("全部城市", region.SelectedItem);
                Assert.Contains("深圳", Texts(region));

                // An empty name gives a prompt, and an exact name selects that region. A partial
                // name such as 深 shows a message and keeps the earlier selection.
                Assert.Equal(new[] { "请先输入区域名称,再点击查询按钮" }, search());
                name.Text = "深圳";
                Assert.Empty(search());
                Assert.Equal("深圳", region.SelectedItem);
                name.Text = "深";
                Assert.Equal(new[] { "下拉列表不存在该名称,请先输入正确的区域名称" }, search());
                Assert.Equal("深圳", region.SelectedItem);
            }
        }
    }
}
