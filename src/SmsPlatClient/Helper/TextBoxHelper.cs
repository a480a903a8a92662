/*
 * Static helpers that set, append to or clear a TextBox from any thread by running the change on
 * the control's UI thread through Invoke, blocking until it is done.
 */
using System.Windows.Forms;

namespace SmsPlatClient.Helper
{
    internal class TextBoxHelper
    {
        public static void Clear(TextBox txtBox)
        {
            try
            {
                // Invoke sits inside the try, so a failure to marshal, such as on a disposed box,
                // is swallowed along with any error from the change itself.
                txtBox.Invoke((MethodInvoker)delegate
                {
                    txtBox.Clear();
                });
            }
            catch
            {

            }
        }
       
        public static void SetText(TextBox txtBox, string text)
        {
            try
            {
                txtBox.Invoke((MethodInvoker)delegate
                {
                    txtBox.Text = text;
                });
            }
            catch
            {

            }
        }
        public static void AppendText(TextBox txtBox, string text)
        {
            try
            {
                txtBox.Invoke((MethodInvoker)delegate
                {
                    txtBox.AppendText(text);
                });
            }
            catch
            {

            }
        }
    }
}
