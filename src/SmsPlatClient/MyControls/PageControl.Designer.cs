namespace SmsPlatClient.MyControls
{
    partial class PageControl
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            lblPages = new System.Windows.Forms.Label();
            linkPageBottom = new System.Windows.Forms.LinkLabel();
            linkPageDown = new System.Windows.Forms.LinkLabel();
            linkPageUp = new System.Windows.Forms.LinkLabel();
            linkPageTop = new System.Windows.Forms.LinkLabel();
            SuspendLayout();
            // 
            // lblPages
            // 
            lblPages.AutoSize = true;
            lblPages.Location = new System.Drawing.Point(134, 3);
            lblPages.Name = "lblPages";
            lblPages.Size = new System.Drawing.Size(23, 12);
            lblPages.TabIndex = 13;
            lblPages.Text = "1/1";
            // 
            // linkPageBottom
            // 
            linkPageBottom.AutoSize = true;
            linkPageBottom.Enabled = false;
            linkPageBottom.Location = new System.Drawing.Point(257, 3);
            linkPageBottom.Name = "linkPageBottom";
            linkPageBottom.Size = new System.Drawing.Size(29, 12);
            linkPageBottom.TabIndex = 12;
            linkPageBottom.TabStop = true;
            linkPageBottom.Text = "尾页";
            linkPageBottom.LinkClicked += linkPageBottom_LinkClicked;
            // 
            // linkPageDown
            // 
            linkPageDown.AutoSize = true;
            linkPageDown.Enabled = false;
            linkPageDown.Location = new System.Drawing.Point(195, 3);
            linkPageDown.Name = "linkPageDown";
            linkPageDown.Size = new System.Drawing.Size(53, 12);
            linkPageDown.TabIndex = 11;
            linkPageDown.TabStop = true;
            linkPageDown.Text = "下一页";
            linkPageDown.LinkClicked += linkPageDown_LinkClicked;
            // 
            // linkPageUp
            // 
            linkPageUp.AutoSize = true;
            linkPageUp.Enabled = false;
            linkPageUp.Location = new System.Drawing.Point(43, 3);
            linkPageUp.Name = "linkPageUp";
            linkPageUp.Size = new System.Drawing.Size(53, 12);
            linkPageUp.TabIndex = 10;
            linkPageUp.TabStop = true;
            linkPageUp.Text = "上一页";
            linkPageUp.LinkClicked += linkPageUp_LinkClicked;
            // 
            // linkPageTop
            // 
            linkPageTop.AutoSize = true;
            linkPageTop.Enabled = false;
            linkPageTop.Location = new System.Drawing.Point(5, 3);
            linkPageTop.Name = "linkPageTop";
            linkPageTop.Size = new System.Drawing.Size(29, 12);
            linkPageTop.TabIndex = 9;
            linkPageTop.TabStop = true;
            linkPageTop.Text = "首页";
            linkPageTop.LinkClicked += linkPageTop_LinkClicked;
            // 
            // PageControl
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(lblPages);
            Controls.Add(linkPageBottom);
            Controls.Add(linkPageDown);
            Controls.Add(linkPageUp);
            Controls.Add(linkPageTop);
            Name = "PageControl";
            Size = new System.Drawing.Size(288, 16);
            Load += PageControl_Load;
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
        private System.Windows.Forms.Label lblPages;
        private System.Windows.Forms.LinkLabel linkPageBottom;
        private System.Windows.Forms.LinkLabel linkPageDown;
        private System.Windows.Forms.LinkLabel linkPageUp;
        private System.Windows.Forms.LinkLabel linkPageTop;
    }
}
