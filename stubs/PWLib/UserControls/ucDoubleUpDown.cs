// Replaces PWLib's ucDoubleUpDown for this project: a NumericUpDown read and written as double or int.
using System.Windows.Forms;

namespace PWLib.UserControls
{
    public class ucDoubleUpDown : NumericUpDown
    {
        public double DoubleValue
        {
            get { return (double)Value; }
            set { Value = (decimal)value; }
        }

        public int IntValue
        {
            get { return (int)Value; }
            set { Value = value; }
        }
    }
}
