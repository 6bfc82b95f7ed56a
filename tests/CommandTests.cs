/*
 * Drives the undoable editing commands through CommandManager and checks pixels, layer lists and
 * the undo stack before and after Undo and Redo. Commands given the same CurrentID form one step
 * that Undo and Redo treat as a whole, and IncrementID starts the next step. Each test begins with
 * ProgramManager.Instance.Init, because layer names, visibility and the active layer live in that
 * shared singleton and would otherwise carry over from another test. A fresh layer reads 255, the
 * transparent index, so 255 in an assertion means an untouched pixel.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace PPaintAnim.Tests
{
    public class CommandTests
    {
        /// <summary>
        /// Every cell of the [x, y] mask is set, so only the brush pattern decides which cells of a
        /// stamp get painted.
        /// </summary>
        static bool[,] FullMask(int size)
        {
            bool[,] mask = new bool[size, size];
            for (int y = 0; y < size; y++)
                for (int x = 0; x < size; x++)
                    mask[x, y] = true;
            return mask;
        }

        /// <summary>
        /// Puts the names into ProgramManager in list order with every layer visible, then binds
        /// the list box to that same list. The box is not on a form, so it is given its own
        /// BindingContext, which the DataSource binding needs before Items fills; Tag starts equal
        /// to the selected row 0.
        /// </summary>
        static LayerListBox BoundList(params string[] names)
        {
            ProgramManager.Instance.LayerNames = names.ToList();
            ProgramManager.Instance.LayerVisibility = names.Select(name => true).ToList();
            LayerListBox list = new LayerListBox();
            list.BindingContext = new BindingContext();
            list.DataSource = ProgramManager.Instance.LayerNames;
            list.SelectedIndex = 0;
            list.Tag = 0;
            return list;
        }

        [Fact]
        public void StrokeUnderOneIdIsUndoneAndRedoneWhole()
        {
            ProgramManager.Instance.Init();
            Animation animation = new Animation(10, 10, 1);
            PalettisedBitmap layer = animation.ActiveLayer;
            CustomBrush brush = new CustomSolidBrush();
            CommandManager manager = new CommandManager();

            // Done under the first ID, so this pixel stays on the stack when the later stroke is
            // undone.
            manager.Do(new SetPixelCommand(layer, 1, FullMask(1), brush, 9, 9, 5, manager.CurrentID));
            // Set directly, not through the manager, so only the stroke's own undo data can bring
            // this 3 back.
            layer.SetPixel(4, 7, 3);

            // One stroke: a 3x3 stamp without its top-right cell, then an overlapping 3-wide line
            manager.IncrementID();
            // mask[2, 0] is column 2, row 0, the top-right cell; a size-3 stamp at (2, 2) covers x
            // 1..3, y 1..3, so the gap lands on (3, 1).
            bool[,] mask = FullMask(3);
            mask[2, 0] = false;
            manager.Do(new SetPixelCommand(layer, 3, mask, brush, 2, 2, 7, manager.CurrentID));
            // A 3-wide line from (6, 6) to (3, 6) covers x 2..7, y 5..7 and paints over the 3 at
            // (4, 7).
            manager.Do(new DrawLineCommand(layer, 3, FullMask(3), brush, new Point(6, 6), new Point(3, 6), 7, manager.CurrentID));

            Assert.Equal(7, layer.GetPixel(1, 1));
            Assert.Equal(7, layer.GetPixel(3, 3));
            Assert.Equal(255, layer.GetPixel(3, 1));
            Assert.Equal(255, layer.GetPixel(4, 2));
            Assert.Equal(7, layer.GetPixel(2, 5));
            Assert.Equal(7, layer.GetPixel(4, 7));
            Assert.Equal(7, layer.GetPixel(7, 7));
            Assert.Equal(255, layer.GetPixel(8, 6));

            // Both commands share one ID, so a single Undo removes them and StackCount drops from
            // 3 to 1.
            manager.Undo();
            Assert.Equal(255, layer.GetPixel(1, 1));
            Assert.Equal(255, layer.GetPixel(7, 7));
            Assert.Equal(3, layer.GetPixel(4, 7));
            Assert.Equal(5, layer.GetPixel(9, 9));
            Assert.Equal(1, manager.StackCount);

            manager.Redo();
            Assert.Equal(7, layer.GetPixel(1, 1));
            Assert.Equal(7, layer.GetPixel(7, 7));
            Assert.Equal(3, manager.StackCount);
        }

        [Fact]
        public void NewDoAfterUndoDropsTheRedo()
        {
            ProgramManager.Instance.Init();
            PalettisedBitmap layer = new Animation(4, 4, 1).ActiveLayer;
            CustomBrush brush = new CustomSolidBrush();
            CommandManager manager = new CommandManager();

            manager.Do(new SetPixelCommand(layer, 1, FullMask(1), brush, 0, 0, 7, manager.CurrentID));
            manager.Undo();
            manager.IncrementID();
            // A new command after Undo drops the pending redo, so the Redo below does nothing and
            // (0, 0) stays 255.
            manager.Do(new SetPixelCommand(layer, 1, FullMask(1), brush, 1, 1, 7, manager.CurrentID));
            manager.Redo();

            Assert.Equal(255, layer.GetPixel(0, 0));
            Assert.Equal(7, layer.GetPixel(1, 1));
            Assert.Equal(1, manager.StackCount);
        }

        [Fact]
        public void NudgeWrapsAtTheEdgesAndUndoRestoresExactly()
        {
            ProgramManager.Instance.Init();
            PalettisedBitmap layer = new Animation(4, 3, 1).ActiveLayer;
            layer.SetPixel(0, 0, 1);
            layer.SetPixel(3, 2, 2);
            byte[,] before = (byte[,])layer.PixelData.Clone();
            CommandManager manager = new CommandManager();

            // Left arrow, then Down arrow
            manager.Do(new NudgeCommand(layer, 1, 0, manager.CurrentID));
            // dx 1 moves pixels one column left with wrap: on the 4-wide layer (0, 0) goes to (3,
            // 0) and (3, 2) to (2, 2).
            Assert.Equal(1, layer.GetPixel(3, 0));
            Assert.Equal(2, layer.GetPixel(2, 2));
            // dy -1 moves one row down with wrap on the 3-high layer: row 0 goes to row 1 and row
            // 2 to row 0.
            manager.Do(new NudgeCommand(layer, 0, -1, manager.CurrentID));
            Assert.Equal(1, layer.GetPixel(3, 1));
            Assert.Equal(2, layer.GetPixel(2, 0));
            // Exactly two pixels differ from 255, so the wrap neither copies nor loses a pixel.
            Assert.Equal(2, layer.PixelData.Cast<byte>().Count(value => value != 255));

            // Both nudges share one ID, so one Undo restores the array exactly, compared cell by
            // cell.
            manager.Undo();
            Assert.Equal(before, layer.PixelData);
        }

        [Fact]
        public void FillStopsAtOtherValuesAndUndoes()
        {
            ProgramManager.Instance.Init();
            PalettisedBitmap layer = new Animation(5, 5, 1).ActiveLayer;
            for (int y = 0; y < 5; y++)
                layer.SetPixel(2, y, 1);
            CommandManager manager = new CommandManager();

            // A fill from (0, 4) with value 4 covers the 255 region left of the column of 1s and
            // stops there, leaving x 3..4 blank.
            manager.Do(new FillCommand(layer, 0, 4, 4, manager.CurrentID));
            Assert.Equal(4, layer.GetPixel(1, 0));
            Assert.Equal(1, layer.GetPixel(2, 0));
            Assert.Equal(255, layer.GetPixel(3, 0));

            manager.Undo();
            Assert.Equal(255, layer.GetPixel(1, 0));
            Assert.Equal(255, layer.GetPixel(0, 4));

            // A blank canvas of the default size fills within the 1 MB stack of a Windows UI thread
            PalettisedBitmap blank = new Animation(320, 200, 1).ActiveLayer;
            // The thread is given a 1 MB stack; a fill of all 64000 pixels that used stack in
            // proportion to the area would overflow it and end the test process.
            Thread thread = new Thread(() => blank.Fill(0, 0, 4), 1024 * 1024);
            thread.Start();
            thread.Join();
            Assert.Equal(4, blank.GetPixel(319, 199));
        }

        [Fact]
        public void BrushPatternsFollowCanvasCoordinatesAndTheirImages()
        {
            // A 4x4 stamp centred on (3, 2) covers x 1..4, y 0..3; '#' is painted
            Dictionary<CustomBrush, string> patterns = new Dictionary<CustomBrush, string>
            {
                { new CustomSolidBrush(), ".####|.####|.####|.####" },
                { new CustomDither25pcBrush(), "..#.#|.....|..#.#|....." },
                { new CustomDither50pcBrush(), "..#.#|.#.#.|..#.#|.#.#." },
                { new CustomDither75pcBrush(), ".####|.#.#.|.####|.#.#." },
                { new CustomInterlaceHBrush(), ".####|.....|.####|....." },
                { new CustomInterlaceVBrush(), "..#.#|..#.#|..#.#|..#.#" },
            };

            foreach (KeyValuePair<CustomBrush, string> pattern in patterns)
            {
                ProgramManager.Instance.Init();
                PalettisedBitmap layer = new Animation(5, 4, 1).ActiveLayer;
                // With the full mask, the stamp covers x 1..4, y 0..3 and the brush pattern alone
                // picks which cells take value 1.
                new CommandManager().Do(new SetPixelCommand(layer, 4, FullMask(4), pattern.Key, 3, 2, 1, 0));
                Bitmap image = pattern.Key.GetImage();

                string painted = string.Join("|", Enumerable.Range(0, 4).Select(y =>
                    new string(Enumerable.Range(0, 5).Select(x => layer.GetPixel(x, y) == 1 ? '#' : '.').ToArray())));
                // The brush image is read at the same x and y as the canvas, with column 0 forced
                // to '.', so the preview must match the painted pattern. For the 50% dither both
                // give '#' where x + y is even, such as (2, 0) and (1, 1).
                string shown = string.Join("|", Enumerable.Range(0, 4).Select(y =>
                    "." + new string(Enumerable.Range(1, 4).Select(x => image.GetPixel(x, y).A > 0 ? '#' : '.').ToArray())));
                Assert.Equal(pattern.Value, painted);
                Assert.Equal(pattern.Value, shown);
                Assert.Equal(new Size(16, 16), image.Size);
            }
        }

        [Fact]
        public void LayerVisibilityAndSelectionChangeAndUndo()
        {
            Ui.Run(() =>
            {
                ProgramManager.Instance.Init();
                // With three layers the middle one is row 1 in the list and also layer number 1
                // from the bottom.
                LayerListBox list = BoundList("Top", "Middle", "Bottom");
                CommandManager manager = new CommandManager();

                manager.Do(new ChangeLayerVisibilityCommand(1, list, false, manager.CurrentID));
                manager.IncrementID();
                // Under a new ID, so visibility and selection undo as two separate steps.
                manager.Do(new ChangeSelectedLayerCommand(0, 2, list, manager.CurrentID));
                Assert.False(ProgramManager.Instance.LayerVisibility[1]);
                Assert.Equal(2, list.SelectedIndex);
                Assert.Equal(2, (int)list.Tag);

                // The first Undo reverses only the selection, from row 2 back to row 0 with Tag
                // following it; the layer stays hidden.
                manager.Undo();
                Assert.Equal(0, list.SelectedIndex);
                Assert.Equal(0, (int)list.Tag);
                Assert.False(ProgramManager.Instance.LayerVisibility[1]);

                manager.Undo();
                Assert.True(ProgramManager.Instance.LayerVisibility[1]);
            });
        }

        [Fact]
        public void CollapseMergesVisibleLayersAndUndoRestoresThem()
        {
            Ui.Run(() =>
            {
                ProgramManager.Instance.Init();
                Animation animation = new Animation(3, 2, 2);
                animation.AddLayer();
                // Active layer number 1 is the top of two layers, which is row 0 in the top-first
                // list.
                LayerListBox list = BoundList("Top", "Bottom");
                ProgramManager.Instance.ActiveLayer = 1;
                List<AnimationFrame> frames = animation.GetFrames();
                frames[0].Layers[0].SetPixel(0, 0, 1);
                frames[0].Layers[1].SetPixel(0, 0, 2);
                frames[1].Layers[0].SetPixel(1, 1, 3);
                CommandManager manager = new CommandManager();

                manager.Do(new CollapseLayersCommand(animation, list, manager.CurrentID));
                Assert.Single(animation.GetFrames()[0].Layers);
                // At (0, 0) both layers paint and the top layer's 2 wins over the bottom's 1;
                // frame 1 keeps its lone 3.
                Assert.Equal(2, animation.GetFrames()[0].Layers[0].GetPixel(0, 0));
                Assert.Equal(3, animation.GetFrames()[1].Layers[0].GetPixel(1, 1));
                Assert.Single(list.Items);
                Assert.Equal(0, (int)list.Tag);

                manager.Undo();
                // Undo restores the same frame list object rather than a copy, with the names,
                // visibility and list rows.
                Assert.Same(frames, animation.GetFrames());
                Assert.Equal(new[] { "Top", "Bottom" }, ProgramManager.Instance.LayerNames);
                Assert.Equal(2, ProgramManager.Instance.LayerVisibility.Count);
                Assert.Equal(2, list.Items.Count);
                // The active layer is again frame 0's original top-layer object, and the list
                // selects its row 0.
                Assert.Same(frames[0].Layers[1], animation.ActiveLayer);
                Assert.Equal(0, list.SelectedIndex);
                Assert.Equal(0, (int)list.Tag);
            });
        }
    }
}
