/*
 * Creates a desktop Internet shortcut to SyncClient.exe beside the application, once. It does
 * nothing when the executable or the desktop folder is missing or the shortcut already exists, and
 * it only logs failures.
 */
using System;
using System.IO;
using BbcCore;

namespace NorvoVik
{
    /// <summary>
    /// Puts a shortcut to the sync client shipped beside the application on the desktop.
    /// </summary>
    public static class DeploymentShortcutHelper
    {
        public static void EnsureSyncClientShortcut()
        {
            try
            {
                string target = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SyncClient", "SyncClient.exe");
                if (!File.Exists(target))
                    return;
                string desktop = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
                string shortcut = Path.Combine(desktop, "SyncClient.url");
                if (string.IsNullOrEmpty(desktop) || File.Exists(shortcut))
                    return;
                // The target is written as a file URI from Uri.AbsoluteUri, so a space in the path
                // becomes %20.
                File.WriteAllText(shortcut, "[InternetShortcut]\r\nURL=" + new Uri(target).AbsoluteUri + "\r\n");
            }
            catch (Exception ex)
            {
                LogHandling.LogMessageToDisk("Unable to create the sync client shortcut. " + ex.Message);
            }
        }
    }
}
