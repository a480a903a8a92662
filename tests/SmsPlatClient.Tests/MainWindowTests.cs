using System.Linq;
using System.Windows.Forms;
using SmsPlatClient.MyControls;
using Xunit;

namespace SmsPlatClient.Tests
{
    public class MainWindowTests : IClassFixture<ServerFixture>
    {
        [Fact]
        public void StartShowsMainWindowWithSavedChannelsInItsRow()
        {
            using (var main = new FrmMainNew())
            {
                main.Show();
                Assert.Same(main, FrmMainNew.mainForm);
                var row = Ui.Get<FlowLayoutPanel>(main, "flowItems").Controls.OfType<SmsItemControl>().Single();
                Ui.WaitFor(() => row.ComboBoxSmsItem.Items.Count > 0);
                Assert.Equal("共有收藏下行通道：3个", row.ComboBoxSmsItem.Items[0].ToString());
            }
        }
    }
}
