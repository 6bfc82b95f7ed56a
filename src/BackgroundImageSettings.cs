using System;
using System.Windows.Forms;

namespace PPaintAnim
{
    public partial class BackgroundImageSettings : Form
    {
        /// <summary>
        /// The background image settings as they stand after a change. Opacity runs from 0
        /// (invisible) to 1 (fully opaque).
        /// </summary>
        public class BackgroundImagEventArgs : EventArgs
        {
            public bool Visible;
            public float Opacity;
        }

        /// <summary>
        /// Raised each time the user moves the opacity slider or ticks the visible box, so the
        /// canvas can follow the change while the dialog is open.
        /// </summary>
        public event EventHandler<BackgroundImagEventArgs> UpdateBackgroundSettings;

        public BackgroundImageSettings()
        {
            InitializeComponent();
        }

        // The slider holds the opacity in percent, so 0.5 shows as 50.
        public void SetOpacity(float opacity)
        {
            trackBarOpacity.Value = (int)Math.Round(opacity * 100);
        }

        public void SetVisibility(bool visible)
        {
            checkBoxVisible.Checked = visible;
        }

        private void RaiseUpdateBackgroundSettings()
        {
            BackgroundImagEventArgs args = new BackgroundImagEventArgs();

            args.Visible = checkBoxVisible.Checked;
            args.Opacity = trackBarOpacity.Value / 100f;

            UpdateBackgroundSettings?.Invoke(this, args);
        }

        private void trackBarOpacity_ValueChanged(object sender, EventArgs e)
        {
            RaiseUpdateBackgroundSettings();
        }

        private void checkBoxVisible_CheckedChanged(object sender, EventArgs e)
        {
            RaiseUpdateBackgroundSettings();
        }
    }
}
