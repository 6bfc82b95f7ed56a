/*
 * Dialog for choosing which frames to delete: the current frame, an inclusive range of 1-based
 * frame numbers, or all. The caller must set CurFrame and MaxFrames before the form loads, because
 * Load uses them to bound the spin boxes. OK records the choice in DeleteOptions, plus RangeStart
 * and RangeEnd for a range. The caller reads these fields after the form closes.
 */
using System;
using System.Windows.Forms;

namespace PPaintAnim
{
    public partial class DeleteFramesForm : Form
    {
        public enum eDeleteOptions { Cancel, CurrentFrame, Range, All };
        /// <summary>
        /// Starts as Cancel, so the result reads as cancelled unless OK sets another option.
        /// </summary>
        public eDeleteOptions DeleteOptions = eDeleteOptions.Cancel;
        /// <summary>
        /// Holds spin box values as shown, counted from 1, and is set only when Range is chosen.
        /// </summary>
        public int RangeStart;
        public int RangeEnd;

        public int CurFrame;
        public int MaxFrames;

        public DeleteFramesForm()
        {
            InitializeComponent();
        }

        private void DeleteFramesForm_Load(object sender, EventArgs e)
        {
            numericFrom.Minimum = 1;
            numericFrom.Maximum = MaxFrames;
            // CurFrame must lie between 1 and MaxFrames, or NumericUpDown throws when Value is
            // set.
            numericFrom.Value = CurFrame;

            // Keeps the range from running backwards: with From at 3, To cannot go below 3.
            numericTo.Minimum = numericFrom.Value;
            numericTo.Maximum = MaxFrames;

            radioButtonCurFrame.Text = "Current Frame (" + CurFrame.ToString() + ")";
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;

            // The radio buttons share one group, so only one of these branches takes effect.
            if (radioButtonCurFrame.Checked)
                DeleteOptions = eDeleteOptions.CurrentFrame;

            if (radioButtonRange.Checked)
            {
                DeleteOptions = eDeleteOptions.Range;
                RangeStart = (int)numericFrom.Value;
                RangeEnd = (int)numericTo.Value;
            }
            if (radioButtonAll.Checked)
                DeleteOptions = eDeleteOptions.All;

            Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            DeleteOptions = eDeleteOptions.Cancel;
            Close();
        }

        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            labelFrom.Enabled = false;
            numericFrom.Enabled = false;
            labelTo.Enabled = false;
            numericTo.Enabled = false;
        }

        private void radioButton2_CheckedChanged(object sender, EventArgs e)
        {
            labelFrom.Enabled = true;
            numericFrom.Enabled = true;
            labelTo.Enabled = true;
            numericTo.Enabled = true;

        }

        private void radioButton3_CheckedChanged(object sender, EventArgs e)
        {
            labelFrom.Enabled = false;
            numericFrom.Enabled = false;
            labelTo.Enabled = false;
            numericTo.Enabled = false;

        }

        /// <summary>
        /// Raising From above To's value makes NumericUpDown raise To to the new minimum.
        /// </summary>
        private void numericFrom_ValueChanged(object sender, EventArgs e)
        {
            numericTo.Minimum = numericFrom.Value;
        }
        
    }

}
