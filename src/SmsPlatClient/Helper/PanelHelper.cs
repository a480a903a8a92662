using System.Windows.Forms;

namespace SmsPlatClient.Helper
{
    /// <summary>
    /// 面板控件辅助类
    /// </summary>
    class PanelHelper
    {
        /// <summary>
        /// 设置面板是否可编辑
        /// </summary>
        /// <param name="panel"></param>
        /// <param name="enabled"></param>
        public static void SetEnabled(Panel panel, bool enabled)
        {
            try
            {
                // Invoke runs on the panel's UI thread and waits for it. If the handle is not
                // created or is already disposed it throws, and the change is silently dropped.
                panel.Invoke(new MethodInvoker(() =>
                {
                    panel.Enabled = enabled;
                }));
            }
            catch
            {
                //不做处理
            }
        }
    }

    /// <summary>
    /// 按钮控件辅助类
    /// </summary>
    class ButtonHelper
    {
        /// <summary>
        /// 设置按钮是否可用
        /// </summary>
        /// <param name="btn"></param>
        /// <param name="enabled"></param>
        public static void SetEnabled(Button btn, bool enabled)
        {
            try
            {
                // Same rule as the panel helper: the change runs on the UI thread and is dropped
                // if Invoke throws.
                btn.Invoke(new MethodInvoker(() =>
                {
                    btn.Enabled = enabled;
                }));
            }
            catch
            {
                //不处理
            }
        }
    }
}
