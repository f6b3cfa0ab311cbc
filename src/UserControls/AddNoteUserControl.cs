using System;
using BbcCore;
using NorvoVik.Properties;

namespace NorvoVik.UserControls
{
    /// <summary>The note of a ticket row: typed in the memo and raised with AddNote on OK.</summary>
    public partial class AddNoteUserControl : BaseUserControl
    {
        public event AddNoteEventHandler AddNote;

        public AddNoteUserControl()
        {
            InitializeComponent();
            Caption = Resources.GeneralNotes;
            sbOk.Text = Resources.GeneralOk;
        }

        /// <summary>Starts from the row's present note; the on-screen keyboard opens when it is in use.</summary>
        public void SetParameters(string note)
        {
            memoEditNote.Text = note;
            if (PosApp.IsVirtualKeyboardVisible)
                PosApp.ShowKeyboard();
        }

        private void sbOk_Click(object sender, EventArgs e)
        {
            string note = memoEditNote.Text.Trim();
            if (note.Length == 0)
            {
                Messages.ShowMessageExclamation(Resources.GeneralNotesNotInserted);
                return;
            }
            AddNote?.Invoke(this, new AddNoteEventArgs(note));
        }
    }
}
