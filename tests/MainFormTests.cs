/*
 * Drives MainForm on an STA thread through Ui.Run and checks what its handlers do to the
 * animation, the layer list, LayerVisibility and the undo stack. Private handlers are invoked by
 * name through reflection, and private fields are read the same way, so renaming any of those
 * members breaks these tests at run time. Modal dialogs are answered by Ui helpers whose timers
 * are started before the handler that opens the dialog, because that handler blocks until the
 * dialog closes. Tests that record commands clear the CommandManager before closing the form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace PPaintAnim.Tests
{
    public class MainFormTests
    {
        /// <summary>
        /// GetMethod returns null for an unknown name, which ends in a NullReferenceException, and
        /// any exception from the handler arrives wrapped in a TargetInvocationException.
        /// </summary>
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
                // Lets the messages queued by Show be handled before the title and state are read.
                Application.DoEvents();

                Assert.Equal("Pulchritudinous Paint Animation v1.0.0.0 - [Untitled Animation]", form.Text);
                Animation animation = Get<Animation>(form, "animation");
                Assert.Equal(320, animation.Width);
                Assert.Equal(200, animation.Height);
                Assert.Single(Get<LayerListBox>(form, "listLayers").Items.Cast<object>());
                Assert.Equal(0, form.CommandManager.StackCount);

                form.Close();
                // Close on a modeless form disposes it unless closing is cancelled, and a modal
                // prompt would block this thread, so IsDisposed being true means no question was
                // asked.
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
                // Two clicks on top of the starting layer give three layers: 0, 1 and 2.
                Call(form, "toolStripLayerNew_Click", null, EventArgs.Empty);
                Call(form, "toolStripLayerNew_Click", null, EventArgs.Empty);

                // Layer 1, the middle one of three, holds a pixel and is hidden
                animation.GetFrames()[0].Layers[1].SetPixel(3, 4, 7);
                ProgramManager.Instance.LayerVisibility[1] = false;

                Call(form, "toolStripLayerNew_Click", null, EventArgs.Empty);
                // The new layer's true entry goes at the end, and layer 1 keeps its false entry.
                Assert.Equal(new[] { true, false, true, true }, ProgramManager.Instance.LayerVisibility);
                // 255 is the empty index: the only layer holding the pixel is hidden, so the
                // composite shows nothing there.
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

                // The responder is armed first because the handler's dialog is modal; the timer
                // ticks in the dialog's message loop, picks the option that deletes all frames and
                // presses OK.
                Ui.PressWhenShown<DeleteFramesForm>("buttonOK", dialog => ((RadioButton)dialog.Controls.Find("radioButtonAll", true)[0]).Checked = true);
                Call(form, "deleteFramesToolStripMenuItem_Click", null, EventArgs.Empty);

                Assert.Equal(1, animation.TotalFrames);
                Assert.Equal(320, animation.Width);
                Assert.Equal(2, animation.GetFrames()[0].Layers.Count);
                // Both layers survive, but the pixel drawn before the deletion is gone.
                Assert.Equal(255, animation.GetPixel(1, 1));

                form.CommandManager.Clear();
                form.Close();
            });
        }

        /// <summary>
        /// x is the horizontal position inside the row and y is fixed at 5; the tests use x = 5 to
        /// hit the visibility mark and x = 50 to click beside it.
        /// </summary>
        static void ClickLayerRow(MainForm form, int row, int x)
        {
            // The list selects the row under the mouse before the click handler runs
            Get<LayerListBox>(form, "listLayers").SelectedIndex = row;
            Call(form, "listLayers_MouseClick", null, new MouseEventArgs(MouseButtons.Left, 1, x, 5, 0));
        }

        [Fact]
        public void EachUndoTakesBackOneActionWhenALayerActionFollowsAStroke()
        {
            Ui.Run(() =>
            {
                MainForm form = new MainForm();
                form.Show();
                Animation animation = Get<Animation>(form, "animation");

                // A pencil stamp at canvas pixel 5, 5 (zoom 2), then a click on the layer's mark
                Call(form, "pictureBoxMain_MouseMove", null, new MouseEventArgs(MouseButtons.None, 0, 10, 10, 0));
                Call(form, "pictureBoxMain_MouseDown", null, new MouseEventArgs(MouseButtons.Left, 1, 10, 10, 0));
                ClickLayerRow(form, 0, 5);
                Assert.False(ProgramManager.Instance.LayerVisibility[0]);

                // The first undo restores visibility only and leaves the stamped pixel, so the
                // stroke and the mark click are separate commands.
                Call(form, "undoToolStripMenuItem_Click", null, EventArgs.Empty);
                Assert.True(ProgramManager.Instance.LayerVisibility[0]);
                Assert.NotEqual(255, animation.GetPixel(5, 5));

                Call(form, "undoToolStripMenuItem_Click", null, EventArgs.Empty);
                // The second undo takes back the stroke, leaving the empty index.
                Assert.Equal(255, animation.GetPixel(5, 5));

                form.CommandManager.Clear();
                form.Close();
            });
        }

        [Fact]
        public void MarkClickKeepsTheSelectionThatANewLayerMade()
        {
            Ui.Run(() =>
            {
                MainForm form = new MainForm();
                form.Show();
                LayerListBox listLayers = Get<LayerListBox>(form, "listLayers");

                // Two layers, the bottom one chosen by a click, then a third layer
                Call(form, "toolStripLayerNew_Click", null, EventArgs.Empty);
                // With two layers, row 1 is layer 0, so this click makes the bottom layer current
                // before the third layer is added.
                ClickLayerRow(form, 1, 50);
                Call(form, "toolStripLayerNew_Click", null, EventArgs.Empty);

                // With three layers, row 2 is layer 0. The helper moves the selection to row 2, so
                // the asserted row 0 and active layer 2 show that the mark click restored the
                // selection the new layer had made, while still hiding layer 0.
                ClickLayerRow(form, 2, 5);
                Assert.False(ProgramManager.Instance.LayerVisibility[0]);
                Assert.Equal(0, listLayers.SelectedIndex);
                Assert.Equal(2, ProgramManager.Instance.ActiveLayer);

                form.CommandManager.Clear();
                form.Close();
            });
        }

        [Fact]
        public void ViewsCanBeOpenedAgainAfterOneCloses()
        {
            Ui.Run(() =>
            {
                MainForm form = new MainForm();
                form.Show();
                Dictionary<string, Form> views = Get<Dictionary<string, Form>>(form, "NewViews");

                Call(form, "addNewViewToolStripMenuItem_Click", null, EventArgs.Empty);
                Call(form, "addNewViewToolStripMenuItem_Click", null, EventArgs.Empty);
                views.Values.First().Close();
                Call(form, "addNewViewToolStripMenuItem_Click", null, EventArgs.Empty);

                // Two opens, one close and another open must leave two entries: the closed view is
                // gone from the dictionary and the new one is in it.
                Assert.Equal(2, views.Count);
                form.Close();
            });
        }

        [Fact]
        public void StoringASpriteWhileOneIsChosenListsBoth()
        {
            Ui.Run(() =>
            {
                MainForm form = new MainForm();
                form.Show();
                ComboBox list = Get<ComboBox>(form, "listStoredSprites");

                Ui.PressWhenShown<InputBox>("buttonOK", f => f.Controls["textBoxResponse"].Text = "Walk");
                Call(form, "buttonSpriteStore_Click", null, EventArgs.Empty);
                // Choosing Walk before storing Run checks that the second store adds an item
                // instead of replacing the chosen one.
                list.SelectedIndex = 0;
                Ui.PressWhenShown<InputBox>("buttonOK", f => f.Controls["textBoxResponse"].Text = "Run");
                Call(form, "buttonSpriteStore_Click", null, EventArgs.Empty);

                Assert.Equal(new[] { "Run", "Walk" }, list.Items.Cast<string>());
                form.Close();
            });
        }

        [Fact]
        public void OpeningALargerAnimationSizesTheCheckerboard()
        {
            Ui.Run(() =>
            {
                string file = Path.Combine(Path.GetTempPath(), "larger.pff");
                MainForm form = new MainForm();
                form.Show();
                // The file is written before the dialog is answered, so the open dialog can accept
                // an existing path.
                new Animation(400, 300, 1).Save(file);

                Ui.ChooseFileWhenShown(file);
                Call(form, "openToolStripMenuItem_Click", null, EventArgs.Empty);

                // The checkerboard must follow the opened 400x300 size rather than the 320x200
                // that a new form starts with.
                Assert.Equal(new Size(400, 300), Get<PicturePanel>(form, "pictureBoxMain").TiledBackgroundImage.Size);
                form.Close();
                File.Delete(file);
            });
        }
    }
}
