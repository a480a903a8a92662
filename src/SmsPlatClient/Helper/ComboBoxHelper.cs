/*
 * Static helpers that let code on any thread change or read a ComboBox by running each action on
 * the control's UI thread through Invoke. Any exception, such as from a control whose window
 * handle does not exist yet, is swallowed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SmsPlatClient.Helper
{
    class ComboBoxHelper
    {
        public static void Add(ComboBox cmb, object item)
        {
            try
            {
                cmb.Invoke((MethodInvoker)delegate { cmb.Items.Add(item); });

            }
            catch
            { 
            }
        }
        
        public static void AddRange(ComboBox cmb, object[] items)
        {
            try
            {
                cmb.Invoke((MethodInvoker)delegate {

                    // Clearing first means each call replaces the list instead of appending to it.
                    // With a non-empty array, the first item becomes selected.
                    cmb.Items.Clear();
                    cmb.Items.AddRange(items);
                    if (items.Length > 0)
                    {
                        cmb.SelectedIndex = 0;
                    }

                });

            }
            catch
            {
            }
        }

        public static object GetTag(ComboBox cmb)
        { 
      
            try
            {
                return cmb.Invoke(new Func<object>(() => { return cmb.Tag; }));
            }
            catch (Exception)
            {
                // On any failure, the caller gets an empty string instead of the Tag.
                return "";
            }
        
        }
    }
}
