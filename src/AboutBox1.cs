using System.Windows.Forms;

namespace PPaintAnim
{
    public partial class AboutBox1 : Form
    {
        // The name and version come from this assembly's title and version attributes, as in the
        // main window's title bar.
        public AboutBox1()
        {
            InitializeComponent();

            Text = "About " + MainForm.ProductTitle;
            labelProductName.Text = MainForm.ProductTitle;
            labelVersion.Text = "Version " + ProductVersion;
        }
    }
}
