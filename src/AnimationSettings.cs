using System;
using System.Windows.Forms;

namespace PPaintAnim
{
    public partial class AnimationSettings : Form
    {
        /// <summary>
        /// The size and frame count of the new animation. Width and Height hide the form's own
        /// size, so callers read the chosen canvas size after ShowDialog. They change only when
        /// the user presses OK.
        /// </summary>
        public new int Width = ProgramManager.Instance.DefaultWidth;
        public new int Height = ProgramManager.Instance.DefaultHeight;
        public int Frames = 1;

        public AnimationSettings()
        {
            InitializeComponent();
        }

        private void AnimationSettings_Load(object sender, EventArgs e)
        {
            numericWidth.Value = Width;
            numericHeight.Value = Height;
            numericFrames.Value = Frames;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;

            Width = (int)numericWidth.Value;
            Height = (int)numericHeight.Value;
            Frames = (int)numericFrames.Value;

            Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
