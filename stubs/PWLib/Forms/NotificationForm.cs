// Replaces PWLib's NotificationForm for this project: a non-modal window that shows each error posted
// through Notification.Error.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PWLib.Forms
{
    public class NotificationForm : Form
    {
        readonly TextBox _messages = new TextBox();

        public NotificationForm()
        {
            Text = "Notifications";
            ClientSize = new Size(420, 160);
            ShowInTaskbar = false;
            _messages.Multiline = true;
            _messages.ReadOnly = true;
            _messages.ScrollBars = ScrollBars.Vertical;
            _messages.Dock = DockStyle.Fill;
            Controls.Add(_messages);
            PWLibForms.WinFormsThemer.ApplyTheme(this);

            Notification.ErrorPosted += ShowError;
        }

        void ShowError(string message)
        {
            _messages.AppendText(DateTime.Now.ToString("HH:mm:ss") + "  " + message + Environment.NewLine);
            Show();
            BringToFront();
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Kept for the next message: closing by the user only hides it.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
            base.OnFormClosing(e);
        }

        protected override void Dispose(bool disposing)
        {
            Notification.ErrorPosted -= ShowError;
            base.Dispose(disposing);
        }
    }
}
