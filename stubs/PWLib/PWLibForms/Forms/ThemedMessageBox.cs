// Replaces PWLib's ThemedMessageBox for this project: a modal message box in WinFormsThemer's colours.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace PWLibForms.Forms
{
    public class ThemedMessageBox : Form
    {
        static readonly Dictionary<MessageBoxButtons, DialogResult[]> ButtonResults = new Dictionary<MessageBoxButtons, DialogResult[]>
        {
            [MessageBoxButtons.OK] = new[] { DialogResult.OK },
            [MessageBoxButtons.OKCancel] = new[] { DialogResult.OK, DialogResult.Cancel },
            [MessageBoxButtons.AbortRetryIgnore] = new[] { DialogResult.Abort, DialogResult.Retry, DialogResult.Ignore },
            [MessageBoxButtons.YesNoCancel] = new[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel },
            [MessageBoxButtons.YesNo] = new[] { DialogResult.Yes, DialogResult.No },
            [MessageBoxButtons.RetryCancel] = new[] { DialogResult.Retry, DialogResult.Cancel },
        };

        readonly Label _message = new Label();
        readonly FlowLayoutPanel _buttons = new FlowLayoutPanel();
        readonly bool _applyTheme;

        /// <param name="applyTheme">Whether the box takes WinFormsThemer's colours.</param>
        public ThemedMessageBox(bool applyTheme)
        {
            _applyTheme = applyTheme;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(380, 130);
            Padding = new Padding(12);

            _message.Dock = DockStyle.Fill;
            _buttons.Height = 32;
            _buttons.FlowDirection = FlowDirection.RightToLeft;
            _buttons.Dock = DockStyle.Bottom;
            Controls.Add(_buttons);
            Controls.Add(_message);
        }

        public string Message
        {
            get { return _message.Text; }
            set { _message.Text = value; }
        }

        public string Caption
        {
            get { return Text; }
            set { Text = value; }
        }

        public Button AddButton(string text, DialogResult result)
        {
            var button = new Button { Text = text, DialogResult = result, Width = 100 };
            _buttons.Controls.Add(button);
            if (AcceptButton == null)
                AcceptButton = button;
            return button;
        }

        public Button AddCancelButton(string text, DialogResult result)
        {
            Button button = AddButton(text, result);
            CancelButton = button;
            return button;
        }

        protected override void OnLoad(System.EventArgs e)
        {
            if (_applyTheme)
                WinFormsThemer.ApplyTheme(this);
            base.OnLoad(e);
        }

        public static DialogResult ShowError(string message, string caption, MessageBoxButtons buttons)
        {
            using (var dlg = new ThemedMessageBox(true))
            {
                dlg.Message = message;
                dlg.Caption = caption;
                foreach (DialogResult result in ButtonResults[buttons])
                    dlg.AddButton(result.ToString(), result);
                return dlg.ShowDialog();
            }
        }
    }
}
