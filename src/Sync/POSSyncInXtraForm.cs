/*
 * Shows the progress of an inbound sync run as a live log grid. The static Sync events drive it: a
 * start starts the polling timer, and each tick reloads this store and register's log rows from
 * the sync database while the form is visible, then updates the elapsed time. A finish stops
 * polling and selects the Messages or Errors tab with a result icon. The tab switch in turn sets
 * or clears the binding filter on failed rows.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using NorvoVik.DataSources.SyncInDataSetTableAdapters;
using NorvoVik.DataSources;
using SyncInLogDataSet = NorvoVik.DataSources.SyncInDataSet;
using SyncInLogDataSetTableAdapters = NorvoVik.DataSources.SyncInDataSetTableAdapters;

namespace NorvoVik.Sync {
	public partial class POSSyncInXtraForm : DevExpress.XtraEditors.XtraForm {
		public delegate void MyDelegate();
		public System.Windows.Forms.Timer timerReadLog;

		public POSSyncInXtraForm() {
			InitializeComponent();
			Sync.SyncStarted += new EventHandler(Sync_SyncStarted);
			Sync.SyncFinished += new Sync.SyncFinishedEventHandler(Sync_SyncFinished);
			timerReadLog = new System.Windows.Forms.Timer();
			timerReadLog.Tick += new EventHandler(timerReadLog_Tick);
		}

		void Sync_SyncStarted(object sender, EventArgs e) {
			timerReadLog.Start();
			pictureEditResult.Visible = false;
		}
		void Sync_SyncFinished(bool isOk, Exception error) {
			timerReadLog.Stop();
			if (xtraTabControl1.SelectedTabPage == null) return;
			if (isOk) {
				xtraTabControl1.SelectedTabPage = xtraTabPageMessages;
				pictureEditResult.Image = NorvoVik.Properties.Resources.icoOk;
				pictureEditResult.Visible = true;
			} else {
				xtraTabControl1.SelectedTabPage = xtraTabPageErrors;
				pictureEditResult.Image = NorvoVik.Properties.Resources.icoError;
				pictureEditResult.Visible = true;
			}
		}
		void timerReadLog_Tick(object sender, EventArgs e) {
			if (!PosApp.IsSyncEnabled)
				return;
			if ( Visible)
				ReadLog();
			// Elapsed time since the run started, shown as the minutes and seconds of a DateTime
			// built from its ticks. For 125 seconds this gives 02:05, and the minutes wrap after
			// an hour.
			label1.Text = new DateTime(DateTime.Now.Subtract(Sync.LastSyncStartTime).Ticks).ToString("mm:ss");
		}
		void ReadLog() {
			// Rows already loaded are not cleared before each poll, and the connection string is
			// read from PosApp again on every call.
			syncInReadLogTableAdapter.ClearBeforeFill = false;
			syncInReadLogTableAdapter.Connection.ConnectionString = PosApp.HQRSyncConnectionString;
			syncInReadLogTableAdapter.Fill(syncInLogDataSet.SyncInReadLog, PosApp.StoreId, (int)PosApp.CashRegister);
			// Jumps to the newest row only when the focused row is on screen, so the grid follows
			// new entries unless the user has scrolled away.
			if (gridView1.IsRowVisible(gridView1.FocusedRowHandle) == RowVisibleState.Visible) {
				gridView1.MoveLast();
				gridView1.MakeRowVisible(gridView1.FocusedRowHandle);
			}
		}

		private void simpleButtonSyncIn_Click(object sender, EventArgs e) {
			// Empties the log so the new run's rows are not shown under the last run's rows.
			syncInLogDataSet.Clear();
			Sync.StartSync(new SyncOperation() {
				IsSyncDBLevelEnabled = true
			});
		}

		private void POSSyncInXtraForm_Load(object sender, EventArgs e) {

		}

		private void POSSyncInXtraForm_FormClosing(object sender, FormClosingEventArgs e) {
			// A non-modal close by the user only hides the form, so it can be shown again later with
			// its log and timer.
			if (!Modal && e.CloseReason == CloseReason.UserClosing) {
				Hide();
				e.Cancel = true;
			}
		}

		private void gridControlLog_VisibleChanged(object sender, EventArgs e) {
			if (Visible)
				ReadLog();
		}

		private void gridView1_RowStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowStyleEventArgs e) {
			SyncInLogDataSet.SyncInReadLogRow row = gridView1.GetDataRow(e.RowHandle) as SyncInLogDataSet.SyncInReadLogRow;
			if (row != null)
				e.Appearance.BackColor = row.IsOk ? Color.White : Color.Pink;
		}

		private void xtraTabControl1_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e) {
			if (e.Page == xtraTabPageMessages)
				syncInReadLogBindingSource.RemoveFilter();
			else if (e.Page == xtraTabPageErrors)
				syncInReadLogBindingSource.Filter = "IsOk = False";
		}
	}
}
