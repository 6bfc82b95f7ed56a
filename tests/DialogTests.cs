/*
 * Opens the settings and input dialogs modally, sets their controls by name and checks what each
 * hands back after OK or Cancel, and how the background settings form reports changes through its
 * event.
 */
using System.Windows.Forms;
using Xunit;

namespace PPaintAnim.Tests
{
    public class DialogTests
    {
        /// <summary>
        /// Looks the control up by Name among the form's direct children only, so a renamed or
        /// nested control makes the cast see null.
        /// </summary>
        static void SetNumber(Form form, string name, int value)
        {
            ((NumericUpDown)form.Controls[name]).Value = value;
        }

        static void EnterSize(AnimationSettings form)
        {
            SetNumber(form, "numericWidth", 64);
            SetNumber(form, "numericHeight", 48);
            SetNumber(form, "numericFrames", 5);
        }

        [Fact]
        public void AnimationSettingsOkHandsBackTheEnteredSize()
        {
            Ui.Run(() =>
            {
                using (AnimationSettings form = new AnimationSettings())
                {
                    Ui.PressWhenShown<AnimationSettings>("buttonOK", EnterSize);

                    Assert.Equal(DialogResult.OK, form.ShowDialog());
                    // OK hands back exactly the 64, 48 and 5 entered.
                    Assert.Equal(new[] { 64, 48, 5 }, new[] { form.Width, form.Height, form.Frames });
                }
            });
        }

        [Fact]
        public void AnimationSettingsCancelKeepsTheDefaults()
        {
            Ui.Run(() =>
            {
                using (AnimationSettings form = new AnimationSettings())
                {
                    Ui.PressWhenShown<AnimationSettings>("buttonCancel", EnterSize);

                    Assert.Equal(DialogResult.Cancel, form.ShowDialog());
                    // Cancel leaves 320 by 200 with one frame, the same size as ProgramManager's
                    // defaults, despite the values entered.
                    Assert.Equal(new[] { 320, 200, 1 }, new[] { form.Width, form.Height, form.Frames });
                }
            });
        }

        [Fact]
        public void NumericInputBoxHandsBackTheValueOnOkAndTheDefaultOnCancel()
        {
            Ui.Run(() =>
            {
                Ui.PressWhenShown<NumericInputBox>("buttonOK", f => SetNumber(f, "numericValue", 40));
                NumericInputBoxResult ok = NumericInputBox.Show("Delay", "Test", 100);

                Ui.PressWhenShown<NumericInputBox>("buttonCancel", f => SetNumber(f, "numericValue", 40));
                // Even with 40 entered, Cancel hands back the starting value of 100 given to Show.
                NumericInputBoxResult cancel = NumericInputBox.Show("Delay", "Test", 100);

                Assert.Equal(DialogResult.OK, ok.ReturnCode);
                Assert.Equal(40, ok.Value);
                Assert.Equal(DialogResult.Cancel, cancel.ReturnCode);
                Assert.Equal(100, cancel.Value);
            });
        }

        [Fact]
        public void BackgroundImageSettingsReportsOpacityAndVisibilityAsTheyChange()
        {
            Ui.Run(() =>
            {
                using (BackgroundImageSettings form = new BackgroundImageSettings())
                {
                    BackgroundImageSettings.BackgroundImagEventArgs last = null;
                    // Set before subscribing, so last stays null until a control change raises the
                    // event.
                    form.SetOpacity(0.5f);
                    form.SetVisibility(true);
                    form.UpdateBackgroundSettings += (s, e) => last = e;

                    ((TrackBar)form.Controls["trackBarOpacity"]).Value = 25;
                    // Trackbar value 25 gives opacity 0.25, the value over 100.
                    Assert.Equal(0.25f, last.Opacity);
                    Assert.True(last.Visible);

                    ((CheckBox)form.Controls["checkBoxVisible"]).Checked = false;
                    // Each event carries both settings, so unchecking keeps the earlier 0.25
                    // opacity.
                    Assert.Equal(0.25f, last.Opacity);
                    Assert.False(last.Visible);
                }
            });
        }
    }
}
