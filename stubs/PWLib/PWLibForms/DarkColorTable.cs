// Part of the PWLib replacement for this project: WinFormsThemer's colours for menus.
using System.Drawing;
using System.Windows.Forms;

namespace PWLibForms
{
    class DarkColorTable : ProfessionalColorTable
    {
        public override Color MenuStripGradientBegin => WinFormsThemer.Back;
        public override Color MenuStripGradientEnd => WinFormsThemer.Back;
        public override Color ToolStripDropDownBackground => WinFormsThemer.Back;
        public override Color ImageMarginGradientBegin => WinFormsThemer.Back;
        public override Color ImageMarginGradientMiddle => WinFormsThemer.Back;
        public override Color ImageMarginGradientEnd => WinFormsThemer.Back;
        public override Color MenuBorder => Color.Gray;
    }
}
