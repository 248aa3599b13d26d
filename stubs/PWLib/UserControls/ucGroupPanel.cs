// Replaces PWLib's ucGroupPanel for this project: a panel with a caption drawn across its top.
using System.Drawing;
using System.Windows.Forms;

namespace PWLib.UserControls
{
    public class ucGroupPanel : Panel
    {
        const int CaptionHeight = 19;

        string _captionText = "";
        Font _captionFont = SystemFonts.DefaultFont;

        public ucGroupPanel()
        {
            DoubleBuffered = true;
            ResizeRedraw = true;
        }

        public string CaptionText
        {
            get { return _captionText; }
            set { _captionText = value; Invalidate(); }
        }

        public Font CaptionFont
        {
            get { return _captionFont; }
            set { _captionFont = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var caption = new Rectangle(0, 0, Width, CaptionHeight);
            using (var back = new SolidBrush(ControlPaint.Dark(BackColor, 0.1f)))
            using (var border = new Pen(ControlPaint.Light(BackColor)))
            {
                e.Graphics.FillRectangle(back, caption);
                e.Graphics.DrawRectangle(border, 0, 0, Width - 1, Height - 1);
            }
            TextRenderer.DrawText(e.Graphics, _captionText, _captionFont, new Rectangle(4, 0, Width - 8, CaptionHeight),
                ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
        }
    }
}
