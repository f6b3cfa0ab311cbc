/*
 * Builds a bar with an Accept button docked left and a Cancel button docked right. Each button
 * passes its click on as this control's own event.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using NorvoVik.Properties;

namespace NorvoVik.UserControls
{
    /// <summary>The Accept and Cancel buttons under a screen or the keypad.</summary>
    public class AcceptCancelUserControl : BaseUserControl
    {
        public event EventHandler OnAcceptClicked;
        public event EventHandler OnCancelClicked;

        public AcceptCancelUserControl()
        {
            SimpleButton accept = new SimpleButton { Name = "sbAccept", Text = Resources.GeneralOk, Dock = DockStyle.Left, Width = 120 };
            SimpleButton cancel = new SimpleButton { Name = "sbCancel", Text = Resources.GeneralCancel, Dock = DockStyle.Right, Width = 120 };
            // The control, not the button, is the sender of the event. If nothing has subscribed,
            // a click does nothing.
            accept.Click += (s, e) => OnAcceptClicked?.Invoke(this, e);
            cancel.Click += (s, e) => OnCancelClicked?.Invoke(this, e);
            Controls.Add(accept);
            Controls.Add(cancel);
            Height = 50;
        }
    }
}
