/*
 * User control that paints a white panel with a rectangle in ProgramManager's active palette
 * colour. The colour is read on each Paint event, so a new selection shows only after the control
 * is repainted.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PPaintAnim
{
    public class SelectedColourControl : UserControl
    {
        private System.ComponentModel.IContainer components;

        // Clean up any resources being used.
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // SelectedColourControl
            // 
            this.Margin = new System.Windows.Forms.Padding(0);
            this.MaximumSize = new System.Drawing.Size(512, 256);
            this.MinimumSize = new System.Drawing.Size(32, 24);
            this.Name = "SelectedColourControl";
            this.Size = new System.Drawing.Size(224, 110);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.SelectedColourControl_Paint);
            this.ResumeLayout(false);

        }

        public SelectedColourControl()
        {
            InitializeComponent();
        }

        // Displays the selected colour in the control
        private void SelectedColourControl_Paint(object sender, PaintEventArgs e)
        {
            // White fills from x = 2 to the right edge; the colour rectangle starts a quarter in
            // from the left and top and is half the size, so at the default 224×110 it is 111×55
            // at (57, 27).
            e.Graphics.FillRectangle(System.Drawing.Brushes.White, new Rectangle(2, 0, this.Size.Width - 2, this.Size.Height));
            // The brush is disposed as soon as the rectangle is filled.
            using (SolidBrush brush = new SolidBrush(ProgramManager.Instance.Palette[ProgramManager.Instance.ActivePaletteIndex].Colour))
            {
                e.Graphics.FillRectangle(brush, new Rectangle(this.Size.Width / 4 + 1, this.Size.Height / 4, this.Size.Width / 2 - 1, this.Size.Height / 2));
            }
        }

    }
}
