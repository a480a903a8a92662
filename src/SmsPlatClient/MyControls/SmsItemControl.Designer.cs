namespace SmsPlatClient.MyControls
{
    partial class SmsItemControl
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnSearchPro_City = new System.Windows.Forms.Button();
            this.waterTxtProv_City = new WaterTextBox();
            this.cmbRegion = new System.Windows.Forms.ComboBox();
            this.cmbRegionType = new System.Windows.Forms.ComboBox();
            this.cmbRegionIncludeType = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cmbOperatorInclude = new System.Windows.Forms.ComboBox();
            this.cmbOperatorType = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.btnDel = new System.Windows.Forms.Button();
            this.numpdCount = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.btnAddControl = new System.Windows.Forms.Button();
            this.btnGetPhone = new System.Windows.Forms.Button();
            this.txtPhone = new System.Windows.Forms.TextBox();
            this.label73 = new System.Windows.Forms.Label();
            this.btnSearch = new System.Windows.Forms.Button();
            this.waterItemKeyword = new WaterTextBox();
            this.cmbSmsItem = new System.Windows.Forms.ComboBox();
            this.label72 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numpdCount)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.btnSearchPro_City);
            this.panel1.Controls.Add(this.waterTxtProv_City);
            this.panel1.Controls.Add(this.cmbRegion);
            this.panel1.Controls.Add(this.cmbRegionType);
            this.panel1.Controls.Add(this.cmbRegionIncludeType);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.cmbOperatorInclude);
            this.panel1.Controls.Add(this.cmbOperatorType);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.btnDel);
            this.panel1.Controls.Add(this.numpdCount);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.btnAddControl);
            this.panel1.Controls.Add(this.btnGetPhone);
            this.panel1.Controls.Add(this.txtPhone);
            this.panel1.Controls.Add(this.label73);
            this.panel1.Controls.Add(this.btnSearch);
            this.panel1.Controls.Add(this.waterItemKeyword);
            this.panel1.Controls.Add(this.cmbSmsItem);
            this.panel1.Controls.Add(this.label72);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(870, 65);
            this.panel1.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 64);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(870, 1);
            this.panel2.TabIndex = 39;
            // 
            // btnSearchPro_City
            // 
            this.btnSearchPro_City.Location = new System.Drawing.Point(801, 35);
            this.btnSearchPro_City.Name = "btnSearchPro_City";
            this.btnSearchPro_City.Size = new System.Drawing.Size(60, 23);
            this.btnSearchPro_City.TabIndex = 38;
            this.btnSearchPro_City.Text = "查询";
            this.btnSearchPro_City.UseVisualStyleBackColor = true;
            this.btnSearchPro_City.Click += new System.EventHandler(this.btnSearchPro_City_Click);
            // 
            // waterTxtProv_City
            // 
            this.waterTxtProv_City.Location = new System.Drawing.Point(709, 36);
            this.waterTxtProv_City.Name = "waterTxtProv_City";
            this.waterTxtProv_City.Size = new System.Drawing.Size(85, 21);
            this.waterTxtProv_City.TabIndex = 37;
            this.waterTxtProv_City.WaterText = "区域名称";
            // 
            // cmbRegion
            // 
            this.cmbRegion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRegion.FormattingEnabled = true;
            this.cmbRegion.Location = new System.Drawing.Point(618, 36);
            this.cmbRegion.Name = "cmbRegion";
            this.cmbRegion.Size = new System.Drawing.Size(85, 20);
            this.cmbRegion.TabIndex = 36;
            // 
            // cmbRegionType
            // 
            this.cmbRegionType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRegionType.FormattingEnabled = true;
            this.cmbRegionType.Items.AddRange(new object[] {
            "按省份",
            "按城市"});
            this.cmbRegionType.Location = new System.Drawing.Point(517, 36);
            this.cmbRegionType.Name = "cmbRegionType";
            this.cmbRegionType.Size = new System.Drawing.Size(95, 20);
            this.cmbRegionType.TabIndex = 34;
            this.cmbRegionType.SelectedIndexChanged += new System.EventHandler(this.cmbRegionType_SelectedIndexChanged);
            // 
            // cmbRegionIncludeType
            // 
            this.cmbRegionIncludeType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRegionIncludeType.FormattingEnabled = true;
            this.cmbRegionIncludeType.Items.AddRange(new object[] {
            "不限",
            "包含",
            "排除"});
            this.cmbRegionIncludeType.Location = new System.Drawing.Point(424, 36);
            this.cmbRegionIncludeType.Name = "cmbRegionIncludeType";
            this.cmbRegionIncludeType.Size = new System.Drawing.Size(87, 20);
            this.cmbRegionIncludeType.TabIndex = 35;
            this.cmbRegionIncludeType.SelectedIndexChanged += new System.EventHandler(this.cmbRegionIncludeType_SelectedIndexChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(354, 40);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(65, 12);
            this.label5.TabIndex = 33;
            this.label5.Text = "地域限制：";
            // 
            // cmbOperatorInclude
            // 
            this.cmbOperatorInclude.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOperatorInclude.FormattingEnabled = true;
            this.cmbOperatorInclude.Items.AddRange(new object[] {
            "不限",
            "包含",
            "排除"});
            this.cmbOperatorInclude.Location = new System.Drawing.Point(213, 36);
            this.cmbOperatorInclude.Name = "cmbOperatorInclude";
            this.cmbOperatorInclude.Size = new System.Drawing.Size(139, 20);
            this.cmbOperatorInclude.TabIndex = 31;
            // 
            // cmbOperatorType
            // 
            this.cmbOperatorType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOperatorType.FormattingEnabled = true;
            this.cmbOperatorType.Items.AddRange(new object[] {
            "全部运营商",
            "移动",
            "联通",
            "电信"});
            this.cmbOperatorType.Location = new System.Drawing.Point(74, 36);
            this.cmbOperatorType.Name = "cmbOperatorType";
            this.cmbOperatorType.Size = new System.Drawing.Size(135, 20);
            this.cmbOperatorType.TabIndex = 32;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(17, 40);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 30;
            this.label4.Text = "运营商：";
            // 
            // btnDel
            // 
            this.btnDel.Location = new System.Drawing.Point(801, 6);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(60, 23);
            this.btnDel.TabIndex = 29;
            this.btnDel.Text = "删除";
            this.btnDel.UseVisualStyleBackColor = true;
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // numpdCount
            // 
            this.numpdCount.Location = new System.Drawing.Point(618, 7);
            this.numpdCount.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numpdCount.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numpdCount.Name = "numpdCount";
            this.numpdCount.Size = new System.Drawing.Size(44, 21);
            this.numpdCount.TabIndex = 28;
            this.numpdCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numpdCount.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(571, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 27;
            this.label1.Text = "数量：";
            // 
            // btnAddControl
            // 
            this.btnAddControl.Location = new System.Drawing.Point(734, 6);
            this.btnAddControl.Name = "btnAddControl";
            this.btnAddControl.Size = new System.Drawing.Size(60, 23);
            this.btnAddControl.TabIndex = 25;
            this.btnAddControl.Text = "添加";
            this.btnAddControl.UseVisualStyleBackColor = true;
            this.btnAddControl.Click += new System.EventHandler(this.btnAddControl_Click);
            // 
            // btnGetPhone
            // 
            this.btnGetPhone.Location = new System.Drawing.Point(668, 6);
            this.btnGetPhone.Name = "btnGetPhone";
            this.btnGetPhone.Size = new System.Drawing.Size(60, 23);
            this.btnGetPhone.TabIndex = 26;
            this.btnGetPhone.Text = "取号";
            this.btnGetPhone.UseVisualStyleBackColor = true;
            this.btnGetPhone.Click += new System.EventHandler(this.btnGetPhone_Click);
            // 
            // txtPhone
            // 
            this.txtPhone.Location = new System.Drawing.Point(424, 7);
            this.txtPhone.Name = "txtPhone";
            this.txtPhone.Size = new System.Drawing.Size(141, 21);
            this.txtPhone.TabIndex = 24;
            this.txtPhone.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPhone_KeyPress);
            // 
            // label73
            // 
            this.label73.AutoSize = true;
            this.label73.Location = new System.Drawing.Point(366, 11);
            this.label73.Name = "label73";
            this.label73.Size = new System.Drawing.Size(53, 12);
            this.label73.TabIndex = 23;
            this.label73.Text = "黑名单：";
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(298, 6);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(54, 23);
            this.btnSearch.TabIndex = 22;
            this.btnSearch.Text = "查询";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // waterItemKeyword
            // 
            this.waterItemKeyword.Location = new System.Drawing.Point(213, 7);
            this.waterItemKeyword.Name = "waterItemKeyword";
            this.waterItemKeyword.Size = new System.Drawing.Size(79, 21);
            this.waterItemKeyword.TabIndex = 21;
            this.waterItemKeyword.WaterText = "关键字";
            // 
            // cmbSmsItem
            // 
            this.cmbSmsItem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSmsItem.FormattingEnabled = true;
            this.cmbSmsItem.Location = new System.Drawing.Point(74, 7);
            this.cmbSmsItem.Name = "cmbSmsItem";
            this.cmbSmsItem.Size = new System.Drawing.Size(135, 20);
            this.cmbSmsItem.TabIndex = 20;
            this.cmbSmsItem.SelectedIndexChanged += new System.EventHandler(this.cmbSmsItem_SelectedIndexChanged);
            // 
            // label72
            // 
            this.label72.AutoSize = true;
            this.label72.Location = new System.Drawing.Point(5, 11);
            this.label72.Name = "label72";
            this.label72.Size = new System.Drawing.Size(65, 12);
            this.label72.TabIndex = 19;
            this.label72.Text = "下行通道：";
            // 
            // SmsItemControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Name = "SmsItemControl";
            this.Size = new System.Drawing.Size(870, 65);
            this.Load += new System.EventHandler(this.SmsItemControl_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numpdCount)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnAddControl;
        private System.Windows.Forms.Button btnGetPhone;
        private System.Windows.Forms.TextBox txtPhone;
        private System.Windows.Forms.Label label73;
        private System.Windows.Forms.Button btnSearch;
        private WaterTextBox waterItemKeyword;
        private System.Windows.Forms.ComboBox cmbSmsItem;
        private System.Windows.Forms.Label label72;
        private System.Windows.Forms.NumericUpDown numpdCount;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnDel;
        private System.Windows.Forms.ComboBox cmbOperatorInclude;
        private System.Windows.Forms.ComboBox cmbOperatorType;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btnSearchPro_City;
        private WaterTextBox waterTxtProv_City;
        private System.Windows.Forms.ComboBox cmbRegion;
        private System.Windows.Forms.ComboBox cmbRegionType;
        private System.Windows.Forms.ComboBox cmbRegionIncludeType;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Panel panel2;
    }
}
