/*
 * Feeds synthetic left-button mouse events to a palette panel with 16-pixel swatches in 4 rows,
 * checking drag reordering against plain selection. Positions run down each column, so pixel (x,
 * y) is position (x / 16) * 4 + y / 16.
 */
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace PPaintAnim.Tests
{
    public class ControlTests
    {
        // Makes the panel's mouse handlers reachable
        class DrivenPalette : PalettePanel
        {
            public void Down(int x, int y) { OnMouseDown(new MouseEventArgs(MouseButtons.Left, 1, x, y, 0)); }
            public void Drag(int x, int y) { OnMouseMove(new MouseEventArgs(MouseButtons.Left, 0, x, y, 0)); }
            public void Up(int x, int y) { OnMouseUp(new MouseEventArgs(MouseButtons.Left, 1, x, y, 0)); }
        }

        [Fact]
        public void DraggingASwatchMovesTheEntryButNotThePicture()
        {
            Ui.Run(() =>
            {
                ProgramManager pm = ProgramManager.Instance;
                pm.InitPalette();
                pm.Palette[1].Colour = Color.Red;
                PalettisedBitmap layer = new PalettisedBitmap(2, 2);
                layer.SetPixel(0, 0, 1);
                DrivenPalette panel = new DrivenPalette { PaletteSize = 16, Rows = 4 };
                int ends = 0;
                panel.DragEndEvent += (s, e) => ends++;

                // Position 1 (column 0, row 1) is dropped on position 9 (column 2, row 1)
                panel.Down(0, 16);
                // (40, 16) is column 2, row 1, so position 2 * 4 + 1 = 9.
                panel.Drag(40, 16);
                panel.Up(40, 16);

                Assert.Equal(1, ends);
                // The entry keeps its Index 1 at position 9, and the active index follows it
                // there.
                Assert.Equal(1, pm.Palette[9].Index);
                Assert.Equal(9, pm.GetPaletteIndex(1));
                Assert.Equal(9, pm.ActivePaletteIndex);
                layer.UpdatePaletteCol(1);
                // The pixel still holds Index 1, so after the move it still shows red.
                Assert.Equal(Color.Red.ToArgb(), layer.Picture.GetPixel(0, 0).ToArgb());
                // The palette and active index live in the shared singleton, so they are reset for
                // other tests.
                pm.InitPalette();
                pm.ActivePaletteIndex = 0;
            });
        }

        [Fact]
        public void MovingWithinTheClickedSwatchIsNotADrag()
        {
            Ui.Run(() =>
            {
                DrivenPalette panel = new DrivenPalette { PaletteSize = 16, Rows = 4 };
                int drags = 0;
                panel.DragEvent += (s, e) => drags++;
                panel.DragEndEvent += (s, e) => drags++;

                panel.Down(0, 16);
                // (5, 20) is still column 0, row 1, so no drag event fires and the press just
                // selects position 1.
                panel.Drag(5, 20);
                panel.Up(5, 20);

                Assert.Equal(0, drags);
                Assert.Equal(1, ProgramManager.Instance.ActivePaletteIndex);
                ProgramManager.Instance.ActivePaletteIndex = 0;
            });
        }
    }
}
