// Replaces PWLib's WinFormsThemer for this project: a dark theme on a form and all its controls.
using System.Drawing;
using System.Windows.Forms;

namespace PWLibForms
{
    public static class WinFormsThemer
    {
        public static readonly Color Back = Color.FromArgb(45, 45, 48);
        public static readonly Color Field = Color.FromArgb(30, 30, 30);
        public static readonly Color Fore = Color.FromArgb(230, 230, 230);

        public static void ApplyTheme(Form form)
        {
            ApplyTheme((Control)form);
        }

        static void ApplyTheme(Control control)
        {
            bool isField = control is TextBoxBase || control is UpDownBase;
            control.BackColor = isField ? Field : Back;
            control.ForeColor = Fore;

            if (control is Button button)
            {
                button.FlatStyle = FlatStyle.Flat;
                button.FlatAppearance.BorderColor = Color.Gray;
            }
            else if (control is DataGridView grid)
            {
                grid.EnableHeadersVisualStyles = false;
                grid.BackgroundColor = Field;
                grid.GridColor = Color.Gray;
                grid.DefaultCellStyle.BackColor = Field;
                grid.DefaultCellStyle.ForeColor = Fore;
                grid.ColumnHeadersDefaultCellStyle.BackColor = Back;
                grid.ColumnHeadersDefaultCellStyle.ForeColor = Fore;
            }
            else if (control is ToolStrip strip)
            {
                strip.Renderer = new ToolStripProfessionalRenderer(new DarkColorTable());
                foreach (ToolStripItem item in strip.Items)
                    ApplyTheme(item);
            }

            foreach (Control child in control.Controls)
                ApplyTheme(child);
        }

        static void ApplyTheme(ToolStripItem item)
        {
            item.BackColor = Back;
            item.ForeColor = Fore;
            if (item is ToolStripDropDownItem dropDown)
            {
                foreach (ToolStripItem child in dropDown.DropDownItems)
                    ApplyTheme(child);
            }
        }
    }
}
