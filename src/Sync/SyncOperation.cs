/*
 * Flags choosing which sync action a run performs; Sync.ExecuteSyncProcedures applies them by
 * precedence.
 */
namespace NorvoVik.Sync
{
    public class SyncOperation
    {
        public bool IsSyncDBLevelEnabled = false;
        public bool IsSyncInEnabled = false;
        public bool IsSyncOutEnabled = false;
        public bool IsExportFidelityPointsEnabled = false;
        public bool DownloadHistory = false;
    }
}
