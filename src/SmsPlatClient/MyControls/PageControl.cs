/*
 * Paging bar that shows "current/total" and four links for the first, previous, next and last
 * page. The links never change the page themselves: each passes a page number to the host-supplied
 * DelLoadDataByPage. The displayed numbers and link states change only when UpdatePage is called.
 * CurrPage and TotalPage, which UpdatePage records, are what the previous, next and last links
 * read to choose their target.
 */
using System;
using System.Windows.Forms;

namespace SmsPlatClient.MyControls
{
    public partial class PageControl : UserControl
    {
        /// <summary>
        /// 实现分页查询函数
        /// </summary>
        public Action<int> DelLoadDataByPage;

        private int _currpage; //当前页数
        private int _totalPage = 0; //总计页数
        /// <summary>
        /// 当前页
        /// </summary>
        public int CurrPage { get =>_currpage; set => _currpage = value; }
        /// <summary>
        /// 总页数
        /// </summary>
        public int TotalPage { get => _totalPage; set => _totalPage = value; }
        public PageControl()
        {
            InitializeComponent();
            // Starts as page 1 of 0, so the last link does nothing until UpdatePage supplies a
            // total.
            _currpage = 1;
            _totalPage = 0;
        }
        private void PageControl_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 用于初始化
        /// </summary>
        public void Initial()
        {
            // Only the first and last links are reset here; the previous and next links keep
            // whatever state the last UpdatePage gave them.
            linkPageTop.Enabled = false;
            linkPageBottom.Enabled = false;
            DelLoadDataByPage(1);
        }
        /// <summary>
        /// 更新分页状态
        /// </summary>
        /// <param name="currPage"></param>
        /// <param name="totalPage"></param>
        public void UpdatePage(int currPage, int totalPage)
        {
            try
            {
                // Marshals through the main form's thread rather than this control's own,
                // re-entering with the same arguments and then returning.
                if (FrmMainNew.mainForm.InvokeRequired)
                {
                    FrmMainNew.mainForm.Invoke(new Action<int, int>(UpdatePage), currPage, totalPage);
                    return;
                }

                CurrPage = currPage;
                TotalPage = totalPage;

                lblPages.Text = currPage + "/" + totalPage;
                // Net effect of the checks below: at 2/5 all four links are enabled; at 5/5 first
                // and previous are enabled, next and last disabled; at 1/1 only first is enabled;
                // at 1/0 the label reads "1/0" and only first is enabled. The first link ends up
                // enabled in every case.
                if (currPage < totalPage)
                {
                    linkPageTop.Enabled = true;
                    linkPageBottom.Enabled = true;
                }
                else
                {
                    linkPageTop.Enabled = true;
                    linkPageBottom.Enabled = false;
                }
                ////如果当前页为1
                if (currPage > 1)
                {
                    linkPageUp.Enabled = true;
                }
                else
                {
                    linkPageUp.Enabled = false;
                }
                //如果当前页是总页数
                if (currPage < totalPage)
                {
                    linkPageBottom.Enabled = true;
                    linkPageDown.Enabled = true;
                }
                else
                {
                    linkPageBottom.Enabled = false;
                    linkPageDown.Enabled = false;
                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// 直接跳转到第一页进行展示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void linkPageTop_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            DelLoadDataByPage(1);
        }
        /// <summary>
        /// 实现跳转上一页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void linkPageUp_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The guard uses the stored page, so it depends on UpdatePage having recorded it.
            if (CurrPage > 1)
            {
                DelLoadDataByPage(CurrPage - 1);
            }
        }
        /// <summary>
        /// 实现跳转下一页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void linkPageDown_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (CurrPage < TotalPage)
            {
                DelLoadDataByPage(CurrPage + 1);
            }
        }
        /// <summary>
        /// 实现跳转到尾页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void linkPageBottom_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // A total of 0 means there is nothing to page through, so no request for page 0 is
            // made.
            if (TotalPage == 0)
            {
                return;
            }
            else
                DelLoadDataByPage(TotalPage);
        }
    }

}
