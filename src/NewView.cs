using System.Windows.Forms;

namespace PPaintAnim
{
    /// <summary>
    /// An extra window onto the animation. MainForm puts the picture control in panelMain, handles
    /// the zoom buttons and keeps Zoom, the scale the picture is drawn at.
    /// </summary>
    public partial class NewView : Form
    {
        public int Zoom = 1;

        public NewView()
        {
            InitializeComponent();
        }
    }
}
