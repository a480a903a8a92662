/*
 * Builds one row of an SMS downlink request: a downlink channel, an optional blacklist number, a
 * count from 1 to 10, and operator and region filters, all passed to the host through the public
 * delegates. On load it puts each filter combo on its first entry and fetches the favourite
 * channels on a background thread; the search button fetches by keyword instead. Picking a channel
 * whose ProType is not "1" starts another thread that fills that model's SendPhoneList. The host
 * adds and removes rows itself through DelAddNewControl and DelDelControl, which receives this
 * instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SmsPlatClient.Model;
using SmsPlatClient.Helper;
using System.Text.RegularExpressions;
using System.Threading;

namespace SmsPlatClient.MyControls
{
    public partial class SmsItemControl : UserControl
    {
        /// <summary>
        /// 省
        /// </summary>
        string province;
        /// <summary>
        /// City names used to fill cmbRegion when the region type is 按城市; set once in the
        /// constructor and split again on every switch.
        /// </summary>
        string city;
        /// <summary>
        /// 获取手机号事件
        /// </summary>
        public Action<SmsItemModel, string, int, string[]> DelGetPhone;
        /// <summary>
        /// 增加控件事件
        /// </summary>
        public Action DelAddNewControl;
        /// <summary>
        /// 删除控件事件
        /// </summary>
        public Action<SmsItemControl> DelDelControl;

        public SmsItemControl()
        {
            InitializeComponent();
            // Both lists are comma separated and become cmbRegion items. City keeps its repeated
            // names as separate items.
            province = "北京,天津,上海,重庆,河北,山西,辽宁,吉林,黑龙江,江苏,浙江,安徽,福建,江西,山东,河南,湖北,湖南,广东,海南,广西,西藏,陕西,甘肃,青海,宁夏,新疆,云南,贵州,四川";
            city = @"阿坝,阿克苏,阿拉善盟,阿拉尔,阿里,安康,安庆,鞍山,安阳,安顺,北京,蚌埠,贝州,白城,白沙,白山,白银,百色,包头,宝鸡,保定,保山,宝坻,保亭,本溪,北海,北票,北塔山,亳州,博克图,毕节,北屯,滨州,亳州,白沙,巴塘,巴音郭楞,白银,本溪,博乐,滨州,BJ白井,BL白雷,保山,保亭,本溪,北海,北京,北票,北屯,汕尾,宝坻,保亭,本溪,北海,北京,北票,北屯,滨州,BJ白井,BL白雷,白城,白莎,白山,白水,白塔山,白银,百色,蚌埠,宝坻,宝鸡,保山,保亭,庆阳,蚌埠,宝鸡,宝坻,宝清,宝泉岭,宝山,保亭,保亭,宝鸡,保山,保亭,平顶山,蚌埠,保山,保亭,北海,白城,海口,陇南,丹东,东营,定西,德阳,大连,大庆,丹东,德阳,东方,东宁,东兴,东营,迪庆,定西,德阳,大庆,敦化,澄迈,达州,哈尔滨,德州,大连,东营,鄂尔多斯,鄂州,哈尔滨,邯郸,鹤岗,杭州,合肥,菏泽,黑河,惠阳,惠州,淮北,葫芦岛,葫芦岛,河源,贺州,衡水,佛山,福州,徐州,温州,阜新,抚顺,赤峰,呼和浩特,衡底,呼伦贝尔,本溪,头哈,呼伦贝尔,呼和浩特,华佳,怀来,怀柔,和顺,和县,和龙,河池,和平,和田,海南,合江,鹤庆,鹤壁,贺兰,黑河,鹤岗,鹤立镇,红河,黑河,鹤岗,哈密,哈尔滨,海北,海西,海拉尔,海西州,海口,海口市,海南,海北,海伦,呼伦贝尔,黄山,黄石,呼伦贝,晋城,冀州,金昌,金华,江门,鸡西,晋江,锦州,酒泉,集宁,绵阳,吉林,济南,嘉兴,济宁,济源,江门,江门,迪庆,吉林,集宁,金昌,金华,金坛,金州,锦州,锦州,静海,巨鹿,济宁,济社,济南,揭阳,江门,金华,江门,嘉兴,吉林,铁岭,济宁,金华,洛阳,荆门,辽源,莱芜,兰州,临夏,蚌埠,柳州,抚顺,秦皇岛,台湾,龙岩,灵山,灵武,凌源,联通,开封,昆明,临沂,临汾,聊城,涟水,六盘水,乐山,柳州,凌源,临安,灵山,龙岩,洛南,乐平,临汾,临海,柳州,兰州,六盘水,聊城,临潼,临夏,临安,临汾,丽江,漯河,林芝,鹭岛,柳林,绿岛,拉萨,乐山,廊坊,利川,洛阳,80,利川,连云港,柳州,兰州,六盘水,聊城,林芝,辽宁,辽源,连云港,莱芜,雷琼,乐东,临高,澄迈,灵武,临海,聊城,兰州,六盘水,绍兴,梅州,门头沟,漠河,茂名,绵阳,牡丹江,杭州,马鞍山,牡丹江,马鞍山,茂名,梅州,绵阳,门头沟,漠河,民勤,明港,绵阳,漯河,麻阳,潞港,满洲里,梅州,茂名,绵阳,马鞍山,牡丹江,泉州,南京,南宁,内江,南昌,宁波,宁德,南通,南充,那曲,南平,诺敏,南阳,南岭,南雄,南召,三明,石嘴山,上海,顺德,宿州,宿迁,双鸭山,绥化,绥滨,朔州,水城县,泗洪,上饶,石门,山阴,松原,嵩县,石城,隰县,顺昌,ss索伦,苏州,绥中,松滋,商丘,商洛,绍兴,深圳,沈阳,韶关,十堰,苏州,绥化,朔州,绥中,松滋,商丘,商洛,绍兴,深圳,沈阳,韶关,十堰,三河,三门峡,邵阳,绍兴,深圳,三沙,沧州,陕西,神农架,牛心朴,牛首山,睢宁,任丘,潍坊,乌鲁木齐,无锡,武汉,芜湖,乌海,巫溪,乌兰察布,文山,文昌,温州,万宁,威海,乌兰,武穴,西安,许昌,湘阴,襄阳,孝感,咸阳,西宁,兴义市,信阳,新乡,厦门,襄阳,西宁,西双腊纳,延边,余庆,云浮,盐城,扬州,亚东,延吉,烟台,永州,玉溪,营口,运城,延边,益阳,磐石,临安,潼南包,云浮,延边,烟台,岳阳,永州,玉溪,营口,运城,延边,益阳,柞水,铁岭,驻马店,漳州,镇江,珠海,赵县,周口,舟曲,自贡,遵义,张家界,张掖,泽库,扎兰屯,泽库,珠海,周口,舟山,自贡,遵义,枣强,枣庄";
        }

        private void SmsItemControl_Load(object sender, EventArgs e)
        {
            cmbOperatorType.SelectedIndex = 0;
            cmbOperatorInclude.SelectedIndex = 0;
            // Moving cmbRegionIncludeType from -1 to 0 fires its handler and hides the region
            // controls; moving cmbRegionType to 0 fills cmbRegion with 全部省份 plus the provinces and
            // selects it, so cmbRegion already has a selection before btnGetPhone_Click reads it.
            cmbRegionIncludeType.SelectedIndex = 0;
            cmbRegionType.SelectedIndex = 0;

            // A null keyword makes SearchItem load the favourites list rather than run a search.
            SearchItem(null);
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            // A blank or whitespace-only keyword trims to empty, so this button then reloads
            // favourites instead of searching.
            string keyword = waterItemKeyword.Text.Trim();
            SearchItem(keyword);
        }

        private void btnGetPhone_Click(object sender, EventArgs e)
        {
            string pkList = txtPhone.Text.Trim();
            //判断是否为黑名单
            if (!string.IsNullOrEmpty(pkList))
            {
                // The pattern is not anchored at the start, so a match alone is not enough. The
                // check below also requires the matched text to equal the whole input.
                Regex regex = new Regex(@"1([38]\d|4[57]|5[0-35-9]|7[06-8]|8[89])\d{8}|(0(10|2[0-57-9]|[3-7]\d{2})[-]?([1-9]\d{6,7})$)|(0\d{2})[-]?[1-9]\d{7,8}", RegexOptions.Singleline);
                Match m = regex.Match(pkList);
                // Example: 13800138000 matches in full and passes; 138001380001 matches only its
                // first 11 digits, so the equality test rejects it.
                if (!m.Success || m.ToString() != pkList)
                {
                    MessageBox.Show("请输入黑名单正确的号码（比如：13800138000[010-12345678]）");
                    return;
                }

                // With a blacklist number the count must stay at 1; with an empty box any count up
                // to the control's maximum of 10 is allowed.
                if (numpdCount.Value > 1)
                {
                    MessageBox.Show("含黑名单时，指定号码最大数量不能超过1个");
                    return;
                }
            }

            // Index 0 is the summary header whose Value is null, so both it and no selection (-1)
            // are refused here.
            if (cmbSmsItem.SelectedIndex <= 0)
            {
                MessageBox.Show("请选择一个下行通道");
                return;
            }

            //运营商
            string operators = cmbOperatorType.SelectedIndex.ToString();
            string operatorsType = cmbOperatorInclude.SelectedIndex.ToString();
            //地域类型,1=包含，2=排除
            string regionType = cmbRegionIncludeType.SelectedIndex.ToString();
            //地域
            string region = (cmbRegionType.SelectedIndex + 2).ToString();
            // region is the region-type index plus two, so 按省份 sends "2" and 按城市 sends "3";
            // regionValue is the shown name or the 全部 entry, and it is sent even while 不限 hides
            // the region controls.
            string regionValue = cmbRegion.SelectedItem.ToString();
            // The string array is positional: operator index, region include index, region type,
            // region name, operator include index; the handler must read it in that order. The
            // count comes from the decimal Value, a whole number from 1 to 10.
            if (DelGetPhone != null)
                DelGetPhone.Invoke((SmsItemModel)((ComboBoxItemModel)cmbSmsItem.SelectedItem).Value, pkList, int.Parse(numpdCount.Value.ToString()), new string[] { operators, regionType, region, regionValue,operatorsType});
   
            
        }

        private void btnAddControl_Click(object sender, EventArgs e)
        {
            if (DelAddNewControl != null)
                DelAddNewControl.Invoke();
        }

        private void btnDel_Click(object sender, EventArgs e)
        {
            // Passing this lets the host know which row to remove; with no subscriber the click
            // does nothing.
            if (DelDelControl != null)
                DelDelControl.Invoke(this);
        }

        private void txtPhone_KeyPress(object sender, KeyPressEventArgs e)
        {
            //除了数字和退格键都不允许输入
            if ((e.KeyChar >= '0' && e.KeyChar <= '9') || (e.KeyChar == (int)Keys.Back))
            {
                // Only ASCII digits and Backspace reach the box; any other typed character is
                // dropped by setting Handled to true.
                e.Handled = false;
            }
            else { e.Handled = true; }
        }

        /// <summary>
        /// Gives the host access to the channel combo and the items SearchItem puts into it.
        /// </summary>
        public ComboBox ComboBoxSmsItem
        {
            get { return cmbSmsItem; }
        }

        /// <summary>
        /// 加载下行
        /// </summary>
        void SearchItem(string keyword)
        {
            // 0 selects GetItemCollect and 1 selects SearchItem; it is fixed before the thread
            // starts so the fetch and the header text agree.
            int type = string.IsNullOrEmpty(keyword) ? 0 : 1;
            Thread td = new Thread(() =>
            {
                try
                {
                    TaskLib task = new TaskLib();
                    ActionResult result = null;
                    if (type == 0)
                        result = task.GetItemCollect();
                    else
                        result = task.SearchItem(keyword);

                    // When IsOK is false the combo keeps its earlier items and no message is
                    // shown.
                    if (result.IsOK)
                    {
                        List<ComboBoxItemModel> cbxItems = new List<ComboBoxItemModel>();
                        List<SmsItemModel> resultCol = (List<SmsItemModel>)result.ExtraInfo;
                        // The header goes first with a null value, which is why the selection
                        // handlers treat index 0 as nothing chosen. Example: three favourites give
                        // 共有收藏下行通道：3个 followed by three product rows.
                        cbxItems.Add(new ComboBoxItemModel(
                            (type == 0 ? "共有收藏下行通道：" + resultCol.Count + "个" : "共有搜索结果：" + resultCol.Count + "个"), null));
                        for (int i = 0; i < resultCol.Count; i++)
                        {

                            cbxItems.Add(new ComboBoxItemModel(
                                "产品ID：" + resultCol[i].ProId + "【" + resultCol[i].ProName +
                                    "】上行价：" + resultCol[i].RecvPrice + "元,下行价：" + resultCol[i].SendPrice + "元",
                                    resultCol[i]));
                        }
                        ComboBoxHelper.AddRange(cmbSmsItem, cbxItems.ToArray());
                        // Tag records which of the two lists the combo currently holds.
                        cmbSmsItem.Tag = (type == 0 ? "collect" : "查询");
                    }
                }
                catch (Exception ex) { MessageBox.Show(ex.Message, "警告!", MessageBoxButtons.OK); }
            });
            // A background thread does not keep the process alive at exit; any exception in the
            // fetch, including a failed cast of ExtraInfo, is shown in a warning box.
            td.IsBackground = true;
            td.Start();
        }

        private void cmbSmsItem_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbSmsItem.SelectedIndex <= 0)
                return;
            try
            {

                ComboBoxItemModel cbxm = (ComboBoxItemModel)cmbSmsItem.SelectedItem;
                SmsItemModel sModel = (SmsItemModel)cbxm.Value;
                // The fetched ports are stored on the same SmsItemModel held by the combo item, so
                // a later DelGetPhone call carries them once the fetch has finished; a failed call
                // leaves SendPhoneList as it was, with no message.
                if (sModel.ProType != "1")
                {
                    new Thread(() =>
                    {
                        try
                        {
                            TaskLib task = new TaskLib();
                            ActionResult result = task.GetItemSendPort(sModel.ProId);
                            if (result.IsOK)
                            {
                                sModel.SendPhoneList = (List<string>)result.ExtraInfo;
                            }
                        }
                        catch
                        {

                        }
                    })
                    { IsBackground = true }.Start();
                }
            }
            catch
            {

            }
        }

        private void cmbRegionIncludeType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // 不限 at index 0 hides the region combo, its type combo, the name box and its search
            // button; 包含 and 排除 show them.
            if (cmbRegionIncludeType.SelectedIndex == 0)
            { cmbRegion.Visible = cmbRegionType.Visible = waterTxtProv_City.Visible = btnSearchPro_City.Visible = false; }
            else
            { cmbRegion.Visible = cmbRegionType.Visible = waterTxtProv_City.Visible = btnSearchPro_City.Visible = true; }
        }

        private void cmbRegionType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Clearing and refilling puts an all-regions entry at index 0 on each switch, so
                // the previous region choice is lost and the selection returns to that entry.
                cmbRegion.Items.Clear();
                if (cmbRegionType.SelectedIndex == 0)
                {
                    cmbRegion.Items.Add("全部省份");
                    string[] prov = province.Split(',');
                    cmbRegion.Items.AddRange(prov);
                }
                else
                {
                    cmbRegion.Items.Add("全部城市");
                    string[] pro = city.Split(',');
                    cmbRegion.Items.AddRange(pro);
                }
                cmbRegion.SelectedIndex = 0;
            }
            catch { }
        }

        private void btnSearchPro_City_Click(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrEmpty(waterTxtProv_City.Text.Trim()))
                {
                    MessageBox.Show("请先输入区域名称,再点击查询按钮");
                    return;
                }
                // FindStringExact compares whole item text without regard to case and returns the
                // first hit, so a city listed more than once selects its first occurrence; only
                // the list for the current region type is searched.
                int index = cmbRegion.FindStringExact(waterTxtProv_City.Text.Trim());
                if (index < 0)
                {
                    MessageBox.Show("下拉列表不存在该名称,请先输入正确的区域名称");
                    return;
                }
                cmbRegion.SelectedIndex = index;
            }
            catch (Exception)
            {
                // Any exception during the lookup is reported with the same not-found message.
                MessageBox.Show("下拉列表不存在该名称,请先输入正确的区域名称");
            }
        }

     
    }
}
