using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace PPaintAnim.Tests
{
    public class MainFormTests
    {
        static object Call(MainForm form, string method, params object[] args)
        {
            return typeof(MainForm).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, args);
        }

        static T Get<T>(MainForm form, string field)
        {
            return (T)typeof(MainForm).GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        [Fact]
        public void StartsShowsAndClosesWithoutAsking()
        {
            Ui.Run(() =>
            {
                MainForm form = new MainForm();
                form.Show();
                Application.DoEvents();

                Assert.Equal("Pulchritudinous Paint Animation v1.0.0.0 - [Untitled Animation]", form.Text);
                Animation animation = Get<Animation>(form, "animation");
                Assert.Equal(320, animation.Width);
                Assert.Equal(200, animation.Height);
                Assert.Single(Get<LayerListBox>(form, "listLayers").Items.Cast<object>());
                Assert.Equal(0, form.CommandManager.StackCount);

                form.Close();
                Assert.True(form.IsDisposed);
            });
        }

        [Fact]
        public void HiddenLayerStaysHiddenWhenLayersAreAddedAndDeleted()
        {
            Ui.Run(() =>
            {
                MainForm form = new MainForm();
                form.Show();
                Animation animation = Get<Animation>(form, "animation");
                LayerListBox listLayers = Get<LayerListBox>(form, "listLayers");
                Call(form, "toolStripLayerNew_Click", null, EventArgs.Empty);
                Call(form, "toolStripLayerNew_Click", null, EventArgs.Empty);

                // Layer 1, the middle one of three, holds a pixel and is hidden
                animation.GetFrames()[0].Layers[1].SetPixel(3, 4, 7);
                ProgramManager.Instance.LayerVisibility[1] = false;

                Call(form, "toolStripLayerNew_Click", null, EventArgs.Empty);
                Assert.Equal(new[] { true, false, true, true }, ProgramManager.Instance.LayerVisibility);
                Assert.Equal(255, animation.GetPixel(3, 4));

                // Row 0 is the top layer (3)
                listLayers.SelectedIndex = 0;
                Call(form, "DeleteCurrentLayer");
                Assert.Equal(new[] { true, false, true }, ProgramManager.Instance.LayerVisibility);
                Assert.Equal(255, animation.GetPixel(3, 4));

                form.CommandManager.Clear();
                form.Close();
            });
        }

        [Fact]
        public void DeletingAllFramesLeavesOneBlankFrameWithTheLayers()
        {
            Ui.Run(() =>
            {
                MainForm form = new MainForm();
                form.Show();
                Animation animation = Get<Animation>(form, "animation");
                Call(form, "toolStripLayerNew_Click", null, EventArgs.Empty);
                animation.AddFrame();
                animation.ActiveLayer.SetPixel(1, 1, 9);

                Ui.PressWhenShown<DeleteFramesForm>("buttonOK", dialog => ((RadioButton)dialog.Controls.Find("radioButtonAll", true)[0]).Checked = true);
                Call(form, "deleteFramesToolStripMenuItem_Click", null, EventArgs.Empty);

                Assert.Equal(1, animation.TotalFrames);
                Assert.Equal(320, animation.Width);
                Assert.Equal(2, animation.GetFrames()[0].Layers.Count);
                Assert.Equal(255, animation.GetPixel(1, 1));

                form.CommandManager.Clear();
                form.Close();
            });
        }
    }
}
