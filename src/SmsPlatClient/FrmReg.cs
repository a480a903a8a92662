/*
 * Collects a new account's details in a fixed-size dialog, checks them field by field, and sends
 * them to Helper.TaskLib.Register. On success it sets IsRegOK, Name and Pwd for the caller and
 * closes with DialogResult.OK. The security-question list is fetched on a background thread that
 * FrmReg_Load starts and that double-clicking the combo box can restart; that thread fills
 * cmbQuestion through Invoke, and questionThread is the handle both paths share. KeyPress handlers
 * limit what can be typed into the account fields, and the user-type radio buttons show or hide
 * the Alipay panel and resize the form.
 */
namespace SmsPlatClient
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Threading;
    using System.Windows.Forms;
    using zNiI4E5BCtDIeX2ZOu;

    public class FrmReg : Form
    {
        /// <summary>
        /// Stays null here; Dispose checks for null before disposing it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private ComboBox cmbQuestion;
        /// <summary>
        /// Read by the caller after the dialog closes; btnReg_Click sets it true only once Register
        /// reports IsOK.
        /// </summary>
        public bool IsRegOK;
        private Label label1;
        private Label label10;
        private Label label11;
        private Label label12;
        private Label label13;
        private Label label14;
        private Label label15;
        private Label label16;
        private Label label17;
        private Label label18;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private Label label8;
        private Label label9;
        /// <summary>
        /// After a successful registration this holds the part of the server message after a marker
        /// string, not the text typed into txtUserName.
        /// </summary>
        public string Name;
        /// <summary>
        /// Holds the trimmed password that was submitted, set together with Name.
        /// </summary>
        public string Pwd;
        private Panel panel1;
        private RadioButton radiobtnDeveloper;
        private RadioButton radiobtnNormalUser;
        /// <summary>
        /// The most recent question-loading thread; FrmReg_Load creates the first one, and the
        /// double-click handler checks IsAlive before replacing it.
        /// </summary>
        private Thread questionThread;
        private Button btnReg;
        private TextBox txtAlipayAccount;
        private TextBox txtAlipayName;
        private TextBox txtMail;
        private TextBox txtQQ;
        private TextBox txtPwd;
        private TextBox txtUserName;
        private TextBox txtAnswer;
        private TextBox txtConfirmPwd;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FrmReg()
        {
            AEJ1l2HXek8M6gJJN1.i8QO9lNqVxxLTYJrQy.ylvL9XdzvEhq1();
            this.IsRegOK = false;
            this.Name = "";
            this.Pwd = "";
            this.components = null;
            this.InitializeComponent();
        }

        /// <summary>
        /// Validates in a fixed order and stops at the first failing field with a message box. The
        /// Alipay fields are checked first, and only for developers. Name and password must be at
        /// least 5 characters after trimming, and with MaxLength 13 that allows 5 to 13. Register
        /// is called directly on the UI thread, so the form stays unresponsive until it returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnReg_Click(object sender, EventArgs e)
        {
            if (this.radiobtnDeveloper.Checked)
            {
                if (string.IsNullOrEmpty(this.txtAlipayName.Text.Trim()))
                {
                    MessageBox.Show(JvcPLNnlO0s99rHu6y.HoWxXgoKb(0x5866), JvcPLNnlO0s99rHu6y.HoWxXgoKb(0x29B6), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                if (string.IsNullOrEmpty(this.txtAlipayAccount.Text.Trim()))
                {
                    MessageBox.Show(JvcPLNnlO0s99rHu6y.HoWxXgoKb(0x587E), JvcPLNnlO0s99rHu6y.HoWxXgoKb(0x29B6), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
            }
            if (string.IsNullOrEmpty(this.txtUserName.Text.Trim()))
            {
                MessageBox.Show(JvcPLNnlO0s99rHu6y.HoWxXgoKb(0x5896), JvcPLNnlO0s99rHu6y.HoWxXgoKb(0x29B6), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else if (this.txtUserName.Text.Trim().Length < 5)
            {
                MessageBox.Show(JvcPLNnlO0s99rHu6y.HoWxXgoKb(0x58AA), JvcPLNnlO0s99rHu6y.HoWxXgoKb(0x29B6), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else if (string.IsNullOrEmpty(this.txtPwd.Text.Trim()))
            {
                MessageBox.Show(JvcPLNnlO0s99rHu6y.HoWxXgoKb(0x58C6), JvcPLNnlO0s99rHu6y.HoWxXgoKb(0x29B6), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else if (this.txtPwd.Text.Trim().Length < 5)
            {
                MessageBox.Show(JvcPLNnlO0s99rHu6y.HoWxXgoKb(0x2E10), JvcPLNnlO0s99rHu6y.HoWxXgoKb(0x29B6), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else if (this.txtConfirmPwd.Text.Trim() != this.txtPwd.Text.Trim())
            {
                MessageBox.Show(JvcPLNnlO0s99rHu6y.HoWxXgoKb(0x2E2A), JvcPLNnlO0s99rHu6y.HoWxXgoKb(0x29B6), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else if (string.IsNullOrEmpty(this.txtQQ.Text.Trim()))
            {
                MessageBox.Show(JvcPLNnlO0s99rHu6y.HoWxXgoKb(0x58D8), JvcPLNnlO0s99rHu6y.HoWxXgoKb(0x29B6), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else if (string.IsNullOrEmpty(this.txtMail.Text.Trim()))
            {
                MessageBox.Show(JvcPLNnlO0s99rHu6y.HoWxXgoKb(0x58EC), JvcPLNnlO0s99rHu6y.HoWxXgoKb(0x29B6), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else if (this.cmbQuestion.SelectedIndex < 0)
            {
                MessageBox.Show(JvcPLNnlO0s99rHu6y.HoWxXgoKb(0x5902), JvcPLNnlO0s99rHu6y.HoWxXgoKb(0x29B6), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else if (string.IsNullOrEmpty(this.txtAnswer.Text.Trim()))
            {
                MessageBox.Show(JvcPLNnlO0s99rHu6y.HoWxXgoKb(0x5916), JvcPLNnlO0s99rHu6y.HoWxXgoKb(0x29B6), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                // The account type string depends only on which radio button is checked.
                string type = this.radiobtnNormalUser.Checked ? JvcPLNnlO0s99rHu6y.HoWxXgoKb(0x442) : JvcPLNnlO0s99rHu6y.HoWxXgoKb(0x592C);
                string userName = this.txtUserName.Text.Trim();
                string pwd = this.txtPwd.Text.Trim();
                string qq = this.txtQQ.Text.Trim();
                string email = this.txtMail.Text.Trim();
                // The SelectedIndex check above guarantees an item is selected, so this cast gets
                // a non-null item whose Value is sent as the question.
                Model.ComboBoxItemModel selectedItem = (Model.ComboBoxItemModel)this.cmbQuestion.SelectedItem;
                string question = selectedItem.Value.ToString();
                string answer = this.txtAnswer.Text.Trim();
                // Normal users send empty Alipay values even if the hidden boxes still contain
                // text.
                string alipayName = this.radiobtnDeveloper.Checked ? this.txtAlipayName.Text.Trim() : "";
                string alipayAccount = this.radiobtnDeveloper.Checked ? this.txtAlipayAccount.Text.Trim() : "";
                // Disabling the button prevents a second click during the call; the finally block
                // re-enables it on success, failure and exception.
                this.btnReg.Enabled = false;
                this.IsRegOK = false;
                try
                {
                    Helper.TaskLib lib = new Helper.TaskLib();
                    Model.ActionResult result = lib.Register(type, userName, pwd, qq, email, question, answer, alipayName, alipayAccount);
                    if (result.IsOK)
                    {
                        this.IsRegOK = true;
                        // Keeps the text after the marker. For example, a marker at index 10 that
                        // is 3 characters long gives a name starting at index 13.
                        this.Name = result.Message.Substring(result.Message.IndexOf(JvcPLNnlO0s99rHu6y.HoWxXgoKb(0x5932)) + JvcPLNnlO0s99rHu6y.HoWxXgoKb(0x5932).Length);
                        this.Pwd = pwd;
                        MessageBox.Show(result.Message, JvcPLNnlO0s99rHu6y.HoWxXgoKb(0x29B6), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        // Setting DialogResult closes the form when it was shown with ShowDialog.
                        base.DialogResult = DialogResult.OK;
                    }
                    else
                    {
                        MessageBox.Show(result.Message, JvcPLNnlO0s99rHu6y.HoWxXgoKb(0x29B6), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
                catch (Exception exception)
                {
                    MessageBox.Show(exception.Message, JvcPLNnlO0s99rHu6y.HoWxXgoKb(0x5942), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                finally
                {
                    this.btnReg.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Reloads the question list only when the previous loader thread has finished, so
        /// double-clicks never run two loaders at once. It depends on FrmReg_Load having created
        /// questionThread, and any exception here is ignored.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void cmbQuestion_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (!this.questionThread.IsAlive)
                {
                    this.questionThread = new Thread(new ThreadStart(this.ReadSafeQuestion));
                    this.questionThread.IsBackground = true;
                    this.questionThread.Start();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Checking the normal-user radio raises its CheckedChanged handler, which hides the Alipay
        /// panel and sets the smaller height. Then the question loader starts as a background
        /// thread, so it does not keep the process alive after the windows close.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FrmReg_Load(object sender, EventArgs e)
        {
            base.Icon = Data.Cache.AppIcon;
            // ReadSafeQuestion runs on a worker thread and fills cmbQuestion through Invoke.
            // Cross-thread checks stay off.
            Control.CheckForIllegalCrossThreadCalls = false;
            this.radiobtnNormalUser.Checked = true;
            this.questionThread = new Thread(new ThreadStart(this.LoadQuestionsWorker));
            this.questionThread.IsBackground = true;
            this.questionThread.Start();
        }

        /// <summary>
        /// Disposes the designer container only when called from Dispose(), not from the finalizer,
        /// and then lets Form release the window.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout in tab order from 0 to 11. The Alipay boxes sit inside panel1 so they
        /// can be hidden together. cmbQuestion uses DropDownList, so the user can only pick loaded
        /// items, and SelectedIndex stays -1 until the loader fills it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.radiobtnNormalUser = new RadioButton();
            this.radiobtnDeveloper = new RadioButton();
            this.label2 = new Label();
            this.txtUserName = new TextBox();
            this.label3 = new Label();
            this.label4 = new Label();
            this.txtPwd = new TextBox();
            this.label5 = new Label();
            this.label6 = new Label();
            this.txtConfirmPwd = new TextBox();
            this.label7 = new Label();
            this.label8 = new Label();
            this.txtQQ = new TextBox();
            this.label9 = new Label();
            this.label10 = new Label();
            this.txtMail = new TextBox();
            this.label11 = new Label();
            this.label12 = new Label();
            this.label14 = new Label();
            this.txtAnswer = new TextBox();
            this.label15 = new Label();
            this.label16 = new Label();
            this.txtAlipayName = new TextBox();
            this.label18 = new Label();
            this.txtAlipayAccount = new TextBox();
            this.btnReg = new Button();
            this.cmbQuestion = new ComboBox();
            this.panel1 = new Panel();
            this.label17 = new Label();
            this.label13 = new Label();
            this.panel1.SuspendLayout();
            base.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new Point(30, 20);
            this.label1.Name = JvcPLNnlO0s99rHu6y.HoWxXgoKb(0x188E);
            this.label1.Size = new Size(0x3b, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = JvcPLNnlO0s99rHu6y.HoWxXgoKb(0x4CCA);
            this.radiobtnNormalUser.AutoSize = true;
            this.radiobtnNormalUser.Location = new Point(0x5f, 0x12);
            this.radiobtnNormalUser.Name = JvcPLNnlO0s99rHu6y.HoWxXgoKb(0x594E);
            this.radiobtnNormalUser.Size = new Size(0x47, 0x10);
            this.radiobtnNormalUser.TabIndex = 0;
            this.radiobtnNormalUser.TabStop = true;
            this.radiobtnNormalUser.Text = JvcPLNnlO0s99rHu6y.HoWxXgoKb(0x5976);
            this.radiobtnNormalUser.UseVisualStyleBackColor = true;
            this.radiobtnNormalUser.CheckedChanged += new EventHandler(this.radiobtnNormalUser_CheckedChanged);
            this.radiobtnDeveloper.AutoSize = true;
            this.radiobtnDeveloper.Location = new Point(0xac, 0x12);
            this.radiobtnDeveloper.Name = JvcPLNnlO0s99rHu6y.HoWxXgoKb(0x5982);
            this.radiobtnDeveloper.Size = new Size(0x3b, 0x10);
            this.radiobtnDeveloper.TabIndex = 1;
            this.radiobtnDeveloper.TabStop = true;
            this.radiobtnDeveloper.Text = JvcPLNnlO0s99rHu6y.HoWxXgoKb(0x59A8);
            this.radiobtnDeveloper.UseVisualStyleBackColor = true;
            this.label2.AutoSize = true;
            this.label2.Location = new Point(0x2a, 0x33);
            this.label2.Name = JvcPLNnlO0s99rHu6y.HoWxXgoKb(0x18D2);
            this.label2.Size = new Size(0x2f, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = JvcPLNnlO0s99rHu6y.HoWxXgoKb(0x59B2);
            this.txtUserName.Location = new Point(0x5f, 0x30);
            this.txtUserName.MaxLength = 13;
            this.txtUserName.Name = JvcPLNnlO0s99rHu6y.HoWxXgoKb(0x59BE);
            this.txtUserName.Size = new Size(0x9c, 0x15);
            this.txtUserName.TabIndex = 2;
            this.txtUserName.KeyPress += new KeyPressEventHandler(this.txtUserName_KeyPress);
            this.label3.AutoSize = true;
            this.label3.ForeColor = Color.Red;
            this.label3.Location = new Point(0xff, 0x35);
            this.label3.Name = JvcPLNnlO0s99rHu6y.HoWxXgoKb(0x18E8);
            this.label3.Size = new Size(0x2f, 12);
            this.label3.TabIndex = 4;
            this.label3.Text = JvcPLNnlO0s99rHu6y.HoWxXgoKb(0x59D8);
            this.label4.AutoSize = true;
            this.label4.Location = new Point(0x36, 0x54);
            this.label4.Name = JvcPLNnlO0s99rHu6y.HoWxXgoKb(0x192C);
            this.label4.Size = new Size(0x23, 12);
            this.label4.TabIndex = 2;
            this.label4.Text = JvcPLNnlO0s99rHu6y.HoWxXgoKb(0x59E8);
            this.txtPwd.Location = new Point(0x5f, 0x51);
            this.txtPwd.MaxLength = 13;
            this.txtPwd.Name = JvcPLNnlO0s99rHu6y.HoWxXgoKb(0x59F2);
            this.txtPwd.PasswordChar = '*';
            this.txtPwd.Size = new Size(0x9c, 0x15);
            this.txtPwd.TabIndex = 3;
            this.txtPwd.KeyPress += new KeyPressEventHandler(this.txtPwd_KeyPress);
            this.label5.AutoSize = true;
            this.label5.ForeColor = Color.Red;
            this.label5.Location = new Point(0xff, 0x56);
            this.label5.Name = JvcPLNnlO0s99rHu6y.HoWxXgoKb(0x19EA);
            this.label5.Size = new Size(0x2f, 12);
            this.label5.TabIndex = 4;
            this.label5.Text = JvcPLNnlO0s99rHu6y.HoWxXgoKb(0x59D8);
            this.label6.AutoSize = true;
            this.label6.Location = new Point(30, 0x73);
            this.label6.Name = JvcPLNnlO0s99rHu6y.HoWxXgoKb(0x1A0E);
            this.label6.Size = new Size(0x3b, 12);
            this.label6.TabIndex = 2;
            this.label6.Text = JvcPLNnlO0s99rHu6y.HoWxXgoKb(0x5A02);
            this.txtConfirmPwd.Location = new Point(0x5f, 0x70);
            this.txtConfirmPwd.MaxLength = 13;
            this.txtConfirmPwd.Name = JvcPLNnlO0s99rHu6y.HoWxXgoKb(0x420C);
            this.txtConfirmPwd.PasswordChar = '*';
            this.txtConfirmPwd.Size = new Size(0x9c, 0x15);
            this.txtConfirmPwd.TabIndex = 4;
            this.txtConfirmPwd.KeyPress += new KeyPressEventHandler(this.txtConfirmPwd_KeyPress);
            this.label7.AutoSize = true;
            this.label7.ForeColor = Color.Red;
            this.label7.Location = new Point(0xff, 0x75);
            this.label7.Name = JvcPLNnlO0s99rHu6y.HoWxXgoKb(0x354A);
            this.label7.Size = new Size(11, 12);
            this.label7.TabIndex = 4;
            this.label7.Text = JvcPLNnlO0s99rHu6y.HoWxXgoKb(0x5A10);
            this.label8.AutoSize = true;
            this.label8.Location = new Point(0x2a, 0x93);
            this.label8.Name = JvcPLNnlO0s99rHu6y.HoWxXgoKb(0x3602);
            this.label8.Size = new Size(0x2f, 12);
            this.label8.TabIndex = 2;
            this.label8.Text = JvcPLNnlO0s99rHu6y.HoWxXgoKb(0x5A16);
            this.txtQQ.Location = new Point(0x5f, 0x90);
            this.txtQQ.Name = JvcPLNnlO0s99rHu6y.HoWxXgoKb(0x5A24);
            this.txtQQ.Size = new Size(0x9c, 0x15);
            this.txtQQ.TabIndex = 5;
            this.label9.AutoSize = true;
            this.label9.ForeColor = Color.Red;
            this.label9.Location = new Point(0xff, 0x95);
            this.label9.Name = JvcPLNnlO0s99rHu6y.HoWxXgoKb(0x364A);
            this.label9.Size = new Size(11, 12);
            this.label9.TabIndex = 4;
            this.label9.Text = JvcPLNnlO0s99rHu6y.HoWxXgoKb(0x5A10);
            this.label10.AutoSize = true;
            this.label10.Location = new Point(30, 0xb3);
            this.label10.Name = JvcPLNnlO0s99rHu6y.HoWxXgoKb(0x4F92);
            this.label10.Size = new Size(0x3b, 12);
            this.label10.TabIndex = 2;
            this.label10.Text = JvcPLNnlO0s99rHu6y.HoWxXgoKb(0x5A32);
            this.txtMail.Location = new Point(0x5f, 0xaf);
            this.txtMail.Name = JvcPLNnlO0s99rHu6y.HoWxXgoKb(0x5A40);
            this.txtMail.Size = new Size(0x9c, 0x15);
            this.txtMail.TabIndex = 6;
            this.txtMail.KeyPress += new KeyPressEventHandler(this.txtMail_KeyPress);
            this.label11.AutoSize = true;
            this.label11.ForeColor = Color.Red;
            this.label11.Location = new Point(0xff, 180);
            this.label11.Name = JvcPLNnlO0s99rHu6y.HoWxXgoKb(0x4F80);
            this.label11.Size = new Size(11, 12);
            this.label11.TabIndex = 4;
            this.label11.Text = JvcPLNnlO0s99rHu6y.HoWxXgoKb(0x5A10);
            this.label12.AutoSize = true;
            this.label12.Location = new Point(30, 0xd1);
            this.label12.Name = JvcPLNnlO0s99rHu6y.HoWxXgoKb(0x4F1C);
            this.label12.Size = new Size(0x3b, 12);
            this.label12.TabIndex = 2;
            this.label12.Text = JvcPLNnlO0s99rHu6y.HoWxXgoKb(0x5A52);
            this.label14.AutoSize = true;
            this.label14.Location = new Point(30, 0xf1);
            this.label14.Name = JvcPLNnlO0s99rHu6y.HoWxXgoKb(0x4E06);
            this.label14.Size = new Size(0x3b, 12);
            this.label14.TabIndex = 2;
            this.label14.Text = JvcPLNnlO0s99rHu6y.HoWxXgoKb(0x5A60);
            this.txtAnswer.Location = new Point(0x5f, 0xed);
            this.txtAnswer.Name = JvcPLNnlO0s99rHu6y.HoWxXgoKb(0x5A6E);
            this.txtAnswer.Size = new Size(0x9c, 0x15);
            this.txtAnswer.TabIndex = 8;
            this.label15.AutoSize = true;
            this.label15.ForeColor = Color.Red;
            this.label15.Location = new Point(0xff, 0xf2);
            this.label15.Name = JvcPLNnlO0s99rHu6y.HoWxXgoKb(0x4DF4);
            this.label15.Size = new Size(11, 12);
            this.label15.TabIndex = 4;
            this.label15.Text = JvcPLNnlO0s99rHu6y.HoWxXgoKb(0x5A10);
            this.label16.AutoSize = true;
            this.label16.Location = new Point(5, 7);
            this.label16.Name = JvcPLNnlO0s99rHu6y.HoWxXgoKb(0x3FE6);
            this.label16.Size = new Size(0x47, 12);
            this.label16.TabIndex = 2;
            this.label16.Text = JvcPLNnlO0s99rHu6y.HoWxXgoKb(0x5A84);
            this.txtAlipayName.Location = new Point(0x52, 2);
            this.txtAlipayName.Name = JvcPLNnlO0s99rHu6y.HoWxXgoKb(0x5A94);
            this.txtAlipayName.Size = new Size(0x9c, 0x15);
            this.txtAlipayName.TabIndex = 9;
            this.label18.AutoSize = true;
            this.label18.Location = new Point(5, 0x25);
            this.label18.Name = JvcPLNnlO0s99rHu6y.HoWxXgoKb(0x47D2);
            this.label18.Size = new Size(0x47, 12);
            this.label18.TabIndex = 2;
            this.label18.Text = JvcPLNnlO0s99rHu6y.HoWxXgoKb(0x5AB2);
            this.txtAlipayAccount.Location = new Point(0x52, 0x21);
            this.txtAlipayAccount.Name = JvcPLNnlO0s99rHu6y.HoWxXgoKb(0x5AC2);
            this.txtAlipayAccount.Size = new Size(0x9c, 0x15);
            this.txtAlipayAccount.TabIndex = 10;
            this.btnReg.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnReg.Location = new Point(0x5f, 0x14e);
            this.btnReg.Name = JvcPLNnlO0s99rHu6y.HoWxXgoKb(0x5AE6);
            this.btnReg.Size = new Size(0x9c, 0x1b);
            this.btnReg.TabIndex = 11;
            this.btnReg.Text = JvcPLNnlO0s99rHu6y.HoWxXgoKb(0x5AF6);
            this.btnReg.UseVisualStyleBackColor = true;
            this.btnReg.Click += new EventHandler(this.btnReg_Click);
            this.cmbQuestion.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbQuestion.FormattingEnabled = true;
            this.cmbQuestion.Location = new Point(0x5f, 0xce);
            this.cmbQuestion.Name = JvcPLNnlO0s99rHu6y.HoWxXgoKb(0x5B00);
            this.cmbQuestion.Size = new Size(0x9c, 20);
            this.cmbQuestion.TabIndex = 7;
            this.cmbQuestion.MouseDoubleClick += new MouseEventHandler(this.cmbQuestion_MouseDoubleClick);
            this.panel1.Controls.Add(this.txtAlipayName);
            this.panel1.Controls.Add(this.label16);
            this.panel1.Controls.Add(this.label18);
            this.panel1.Controls.Add(this.label17);
            this.panel1.Controls.Add(this.label13);
            this.panel1.Controls.Add(this.txtAlipayAccount);
            this.panel1.Location = new Point(13, 0x10d);
            this.panel1.Name = JvcPLNnlO0s99rHu6y.HoWxXgoKb(0x1B20);
            this.panel1.Size = new Size(0x10d, 0x37);
            this.panel1.TabIndex = 7;
            this.label17.AutoSize = true;
            this.label17.ForeColor = Color.Red;
            this.label17.Location = new Point(0xf2, 0x26);
            this.label17.Name = JvcPLNnlO0s99rHu6y.HoWxXgoKb(0x415A);
            this.label17.Size = new Size(11, 12);
            this.label17.TabIndex = 4;
            this.label17.Text = JvcPLNnlO0s99rHu6y.HoWxXgoKb(0x5A10);
            this.label13.AutoSize = true;
            this.label13.ForeColor = Color.Red;
            this.label13.Location = new Point(0xf2, 6);
            this.label13.Name = JvcPLNnlO0s99rHu6y.HoWxXgoKb(0x4F0A);
            this.label13.Size = new Size(11, 12);
            this.label13.TabIndex = 4;
            this.label13.Text = JvcPLNnlO0s99rHu6y.HoWxXgoKb(0x5A10);
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x131, 0x17d);
            base.Controls.Add(this.panel1);
            base.Controls.Add(this.cmbQuestion);
            base.Controls.Add(this.btnReg);
            base.Controls.Add(this.label15);
            base.Controls.Add(this.label11);
            base.Controls.Add(this.label9);
            base.Controls.Add(this.label7);
            base.Controls.Add(this.label5);
            base.Controls.Add(this.label3);
            base.Controls.Add(this.txtAnswer);
            base.Controls.Add(this.label14);
            base.Controls.Add(this.label12);
            base.Controls.Add(this.txtMail);
            base.Controls.Add(this.label10);
            base.Controls.Add(this.txtQQ);
            base.Controls.Add(this.label8);
            base.Controls.Add(this.txtConfirmPwd);
            base.Controls.Add(this.label6);
            base.Controls.Add(this.txtPwd);
            base.Controls.Add(this.label4);
            base.Controls.Add(this.txtUserName);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.radiobtnDeveloper);
            base.Controls.Add(this.radiobtnNormalUser);
            base.Controls.Add(this.label1);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = JvcPLNnlO0s99rHu6y.HoWxXgoKb(0x5B1A);
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = JvcPLNnlO0s99rHu6y.HoWxXgoKb(0x5B2A);
            base.Load += new EventHandler(this.FrmReg_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Makes up to 3 attempts, and only an empty or null list leads to another attempt. Success
        /// stops after the first filled list, and any exception stops the loop at once, so a
        /// failure leaves the combo box unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ReadSafeQuestion()
        {
            int attempt = 0;
            while (attempt < 3)
            {
                try
                {
                    List<Model.ComboBoxItemModel> list = Helper.TaskLib.ReadSafeQuestionCollect();
                    if ((list != null) && (list.Count != 0))
                    {
                        // The combo box is filled on the UI thread; once the form is closed Invoke
                        // throws and the loop ends.
                        base.Invoke(new MethodInvoker(() =>
                        {
                            this.cmbQuestion.Items.Clear();
                            this.cmbQuestion.Items.AddRange(list.ToArray());
                            // The list is known to be non-empty here, so the first question is
                            // preselected and btnReg_Click's SelectedIndex check passes.
                            this.cmbQuestion.SelectedIndex = (this.cmbQuestion.Items.Count > 0) ? 0 : -1;
                        }));
                        break;
                    }
                }
                catch
                {
                    break;
                }
                attempt++;
            }
        }

        /// <summary>
        /// Accepts ASCII digits and letters, backspace, Enter, @ # $ % and '.'; setting Handled to
        /// true drops every other key. It must allow the same set as txtPwd_KeyPress, or a matching
        /// password could not be typed twice.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void txtConfirmPwd_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (((((e.KeyChar >= '0') && (e.KeyChar <= '9')) || ((e.KeyChar >= 'a') && (e.KeyChar <= 'z'))) || (((e.KeyChar >= 'A') && (e.KeyChar <= 'Z')) || ((e.KeyChar == '\b') || (e.KeyChar == '\r')))) || ((((e.KeyChar == '@') || (e.KeyChar == '#')) || ((e.KeyChar == '$') || (e.KeyChar == '%'))) || (e.KeyChar == '.')))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Uses the same character set as the password boxes, so only those characters can be typed
        /// into the mail address.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void txtMail_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (((((e.KeyChar >= '0') && (e.KeyChar <= '9')) || ((e.KeyChar >= 'a') && (e.KeyChar <= 'z'))) || (((e.KeyChar >= 'A') && (e.KeyChar <= 'Z')) || ((e.KeyChar == '\b') || (e.KeyChar == '\r')))) || ((((e.KeyChar == '@') || (e.KeyChar == '#')) || ((e.KeyChar == '$') || (e.KeyChar == '%'))) || (e.KeyChar == '.')))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same set as txtConfirmPwd_KeyPress; the repeated '.' test does not change the result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void txtPwd_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (((((e.KeyChar >= '0') && (e.KeyChar <= '9')) || ((e.KeyChar >= 'a') && (e.KeyChar <= 'z'))) || (((e.KeyChar >= 'A') && (e.KeyChar <= 'Z')) || ((e.KeyChar == '\b') || (e.KeyChar == '\r')))) || (((((e.KeyChar == '@') || (e.KeyChar == '#')) || ((e.KeyChar == '$') || (e.KeyChar == '%'))) || (e.KeyChar == '.')) || (e.KeyChar == '.')))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Like the password filter but without '.', so a user name typed here never contains a
        /// period.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void txtUserName_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (((((e.KeyChar >= '0') && (e.KeyChar <= '9')) || ((e.KeyChar >= 'a') && (e.KeyChar <= 'z'))) || (((e.KeyChar >= 'A') && (e.KeyChar <= 'Z')) || ((e.KeyChar == '\b') || (e.KeyChar == '\r')))) || (((e.KeyChar == '@') || (e.KeyChar == '#')) || ((e.KeyChar == '$') || (e.KeyChar == '%'))))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Only the normal-user radio is wired. Because both radios share the form, checking
        /// Developer unchecks this one and still raises the event. The heights are 345 and 410
        /// pixels; the 65-pixel difference makes room for the 55-pixel-high panel1 placed at y 269.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void radiobtnNormalUser_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radiobtnNormalUser.Checked)
            {
                this.panel1.Visible = false;
                base.Height = 0x159;
            }
            else
            {
                this.panel1.Visible = true;
                base.Height = 410;
            }
        }

        /// <summary>
        /// Thread entry point used by FrmReg_Load; it only runs ReadSafeQuestion.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadQuestionsWorker()
        {
            this.ReadSafeQuestion();
        }
    }
}
