using System.Windows.Forms;

namespace PPaintAnim
{
    public partial class InputBox : Form
    {
        public InputBox()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Asks for a line of text. The result holds the text typed when the user presses OK, and
        /// the default text when the dialog is cancelled.
        /// </summary>
        public static InputBoxResult Show(string prompt, string title, string defaultResponse)
        {
            InputBoxResult result = new InputBoxResult();

            using (InputBox form = new InputBox())
            {
                form.labelPrompt.Text = prompt;
                form.Text = title;
                form.textBoxResponse.Text = defaultResponse;

                result.ReturnCode = form.ShowDialog();
                result.Text = result.ReturnCode == DialogResult.OK ? form.textBoxResponse.Text : defaultResponse;
            }

            return result;
        }
    }
}
