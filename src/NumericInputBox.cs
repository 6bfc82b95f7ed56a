using System.Windows.Forms;

namespace PPaintAnim
{
    public partial class NumericInputBox : Form
    {
        public NumericInputBox()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Asks for a whole number within the range of numericValue (1 to 10000, as it sets a
        /// timer delay in milliseconds). The result holds the number chosen when the user presses
        /// OK, and the default value when the dialog is cancelled. The default must lie within
        /// the range, or assigning numericValue.Value throws.
        /// </summary>
        public static NumericInputBoxResult Show(string prompt, string title, int defaultValue)
        {
            NumericInputBoxResult result = new NumericInputBoxResult();

            using (NumericInputBox form = new NumericInputBox())
            {
                form.labelPrompt.Text = prompt;
                form.Text = title;
                form.numericValue.Value = defaultValue;

                result.ReturnCode = form.ShowDialog();
                result.Value = result.ReturnCode == DialogResult.OK ? (int)form.numericValue.Value : defaultValue;
            }

            return result;
        }
    }
}
