using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace BbcCore
{
    /// <summary>
    /// Writes exceptions to the log and tells the user about them.
    /// </summary>
    public static class ErrorHandling
    {
        public static void WriteExceptionToDisk(Exception ex)
        {
            LogHandling.LogMessageToDisk("EXCEPTION " + ex);
        }

        public static void HandleException(Exception ex)
        {
            HandleException(ex, null);
        }

        /// <summary>
        /// Logs the exception, then shows the message given, or the exception's own message.
        /// </summary>
        public static void HandleException(Exception ex, string message)
        {
            WriteExceptionToDisk(ex);
            string text = string.IsNullOrEmpty(message) ? ex.Message : message + Environment.NewLine + ex.Message;
            XtraMessageBox.Show(text, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
