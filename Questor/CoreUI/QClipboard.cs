/*
 * Wraps the Windows Forms clipboard calls so that failures show a message box instead of throwing.
 * Reads fall back to an empty string or an empty format list.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace RalnoTo.Questor.CoreUI
{
    public static class QClipboard
    {
        public static void SetDataObject(object data, bool copy)
        {
            CopyToClipboard(data, copy);
        }

        public static void SetText(string text)
        {
            CopyToClipboard(text, false);
        }

        private static void CopyToClipboard(object data, bool copy)
        {
       	    // Clearing first means a failed set leaves the clipboard empty rather than holding old
       	    // data; Clear sits inside the try so its errors are caught too.
       	    try{
                Clear();
                // Retries up to 10 times, 10 ms apart, while the clipboard is busy; copy true
                // keeps the data on the clipboard after the application exits.
                Clipboard.SetDataObject(data, copy, 10, 10);
            }catch (ExternalException except)
            {
                MessageBox.Show("An error occurred copying to the clipboard. The clipboard may not contain the copied data." + Environment.NewLine + except.ToString(), Application.ProductName);
            }
            catch (ArgumentNullException)
            {
                MessageBox.Show("There was no data to copy to the clipboard. The clipboard may now be empty.", Application.ProductName);
            }
        }

        /// <summary>
        /// Unguarded when called directly, so clipboard errors reach the caller.
        /// </summary>
        public static void Clear()
        {
            Clipboard.Clear();
        }

        public static string GetText()
        {
            string text = string.Empty;
            try
            {
                text = Clipboard.GetText();
            }
            catch (ExternalException)
            {
                MessageBox.Show("An error occurred getting data from the clipboard.", Application.ProductName);
            }

            return text;
        }

        public static string[] GetDataObjectGetFormats()
        {
            // Any failure, including a null data object, returns this empty array.
            string[] formats = new string[0];
            try
            {
                var dataObject = Clipboard.GetDataObject();
                formats = dataObject.GetFormats();
            }
            catch(Exception)
            { }

            return formats;
        }
    }
}
