/*
 * Downloads the file at the URL given to the constructor into the current working directory,
 * showing progress in a bar and a percentage label. The Load handler builds the target path and
 * starts a background thread running Download. Download streams the body in 4096-byte chunks and
 * marshals each progress update to the UI thread through Invoke. UpdateEnd then stores the outcome
 * in IsFinished and sets DialogResult, which closes the form. DialogResult is OK for both success
 * and failure, so callers must read IsFinished to tell them apart.
 */
using System;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Net;
using System.Threading;
using System.Windows.Forms;

namespace SmsPlatClient
{
    /// <summary>
    /// 更新体本窗口
    /// </summary>
    public class FrmUpdate : Form
    {
        /// <summary>
        /// 下载新版本的url
        /// </summary>
        private string downLoadUrl;
        /// <summary>
        /// 是否已完成
        /// </summary>
        public bool IsFinished;


        /// <summary>
        /// 构造函数
        /// </summary>
        public FrmUpdate(string url)
        {
            IsFinished = false;
            InitializeComponent();
            // Only the URL is stored here; nothing is fetched until the Load event fires when the
            // form is shown.
            downLoadUrl = url; //获取下载url
        }

        /// <summary>
        /// 在窗体加载时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void FrmUpdate_Load(object sender, EventArgs e)
        {
            //不检查跨线程问题
            Control.CheckForIllegalCrossThreadCalls = false;
            //获取文件存在的目标路径
            string strFile = Environment.CurrentDirectory + @"\" + downLoadUrl.Substring(downLoadUrl.LastIndexOf('/') + 1);
            //异步下载
            Thread downloadThr = new Thread(() => Download(strFile)) { IsBackground = true };
            try
            {
                // The background thread does not keep the process alive if the application exits,
                // and Load returns at once so the form can paint while bytes arrive.
                downloadThr.Start();
            }
            catch
            {
                //不进行处理
            }
        }

        /// <summary>
        /// 下载
        /// </summary>
        /// <param name="strFile"></param>
        public void Download(string strFile)
        {
            // Both are declared outside the try so that the finally block can close whichever of
            // them was opened before a failure.
            FileStream stream = null;
            HttpWebResponse response = null;
            try
            {
                // FileMode.Create overwrites an existing file of the same name.
                stream = new FileStream(strFile, FileMode.Create, FileAccess.Write, FileShare.ReadWrite);
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(downLoadUrl);
                request.AllowAutoRedirect = true;
                long downloadedBytes = 0;
                Byte[] by = new Byte[4096];
                int getByteSize = 0;
                response = (HttpWebResponse)request.GetResponse();
                Stream responseStream = response.GetResponseStream();
                long totalBytes = response.ContentLength;
                // ContentLength is the size the server declares, cast to int because
                // ProgressBar.Maximum is an int; a 1,048,576-byte response gives Maximum 1048576.
                SetProgressMaxCount((int)totalBytes);//设置进度条的最大值
                while (true)
                {
                    // Read returns up to 4096 bytes and 0 only at the end of the stream; a
                    // 10,000-byte body could arrive as 4096, 4096 and 1808, then 0.
                    getByteSize = responseStream.Read(by, 0, by.Length);
                    if (getByteSize == 0)
                    {
                        break;
                    }
                    stream.Write(by, 0, getByteSize);
                    downloadedBytes += getByteSize;
                    // The running total is passed, not the chunk size, because the bar value is
                    // absolute; each call blocks on a UI-thread Invoke.
                    UpdateProgress((int)downloadedBytes);//更新当前进度
                }
                responseStream.Close();
                // Closing here flushes and releases the file before completion is reported; the
                // second Close in finally has no further effect.
                stream.Close(); //文件写完关闭后再通知完成
                UpdateEnd(true); //下载完毕
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "下载出错，请关闭程序重启再试一次", MessageBoxButtons.OK, MessageBoxIcon.Error);
                UpdateEnd(false);
            }
            finally
            {
                if (stream != null)
                    stream.Close();
                if (response != null)
                    response.Close();
            }
        }

        /// <summary>
        /// 设置进度条最大计数值
        /// </summary>
        /// <param name="maxLength"></param>
        private void SetProgressMaxCount(int maxLength)
        {
            try
            {
                // On the download thread this is true, so the method re-runs itself on the UI
                // thread, where the else branch sets the bar.
                if (this.InvokeRequired)
                {
                    Action<int> actionDelegate = (x) => { this.SetProgressMaxCount(x); };
                    this.Invoke(actionDelegate, maxLength);
                }
                else
                {
                    progressBar1.Maximum = maxLength;
                }
            }
            catch
            {
                //不做处理
            }
        }

        /// <summary>
        /// 更新进度
        /// </summary>
        /// <param name="nCount"></param>
        private void UpdateProgress(int nCount)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    Action<int> actionDelegate = (x) => { this.UpdateProgress(x); };
                    this.Invoke(actionDelegate, nCount);
                }
                else
                {
                    // "0%" multiplies by 100 and rounds: 2048 of 4096 bytes gives 0.5, shown as
                    // "50%".
                    progressBar1.Value = nCount;
                    lblState.Text = "已下载" + (nCount / (double)progressBar1.Maximum).ToString("0%") + ",继续下载请稍等……";
                }
            }
            catch
            {
                //不做处理
            }
        }

        /// <summary>
        /// 更新状态为已完成
        /// </summary>
        /// <param name="state"></param>
        private void UpdateEnd(bool state)
        {
            try
            {
                // IsFinished is written before the Invoke, so it already holds the outcome when
                // the form closes.
                IsFinished = state;
                this.Invoke(new MethodInvoker(() =>
                {
                    // Setting DialogResult on a modal form closes it.
                    this.DialogResult = DialogResult.OK;
                }));

            }
            catch
            {
                //不做处理
            }
        }



        #region 窗体自定义部分
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Label lblState;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.lblState = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(12, 12);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(273, 20);
            this.progressBar1.Step = 1;
            this.progressBar1.TabIndex = 0;
            // 
            // lblState
            // 
            this.lblState.AutoSize = true;
            this.lblState.Location = new System.Drawing.Point(128, 37);
            this.lblState.Name = "lblState";
            this.lblState.Size = new System.Drawing.Size(11, 12);
            this.lblState.TabIndex = 1;
            this.lblState.Text = " ";
            // 
            // FrmUpdate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(297, 53);
            this.Controls.Add(this.lblState);
            this.Controls.Add(this.progressBar1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmUpdate";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "下载中……";
            this.Load += new System.EventHandler(this.FrmUpdate_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
