/*
 * Tests ProgramManager and PaletteManager state outside the UI: palette loading from ACT and RIFF
 * PAL files, applying a preset palette to an animation's display, and leaving hidden layers out of
 * a frame's composite. Each test works on the shared ProgramManager singleton and resets its
 * palette, or calls Init, when it finishes, so the next test starts from the same state.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using Xunit;

namespace PPaintAnim.Tests
{
    public class ProgramStateTests
    {
        [Fact]
        public void ActAndPalFilesLoadTheirColours()
        {
            ProgramManager pm = ProgramManager.Instance;
            pm.InitPalette();
            string act = Path.Combine(Path.GetTempPath(), "test.act");
            // 768 bytes are 256 RGB triples. Taking i % 251 keeps entries from repeating every 256
            // bytes, so entry 1 is bytes 3 to 5, giving (3, 4, 5), and entry 255 is bytes 765 to
            // 767, giving (12, 13, 14).
            File.WriteAllBytes(act, Enumerable.Range(0, 768).Select(i => (byte)(i % 251)).ToArray());
            pm.LoadSwatchACT(act);
            Assert.Equal(Color.FromArgb(3, 4, 5), pm.Palette[1].Colour);
            Assert.Equal(Color.FromArgb(765 % 251, 766 % 251, 767 % 251), pm.Palette[255].Colour);

            // RIFF "PAL " with a "data" chunk: version, count, then R, G, B, flags
            string pal = Path.Combine(Path.GetTempPath(), "test.pal");
            using (BinaryWriter writer = new BinaryWriter(File.Create(pal)))
            {
                writer.Write("RIFF".ToCharArray());
                // RIFF size: the 4-byte form type, the 8-byte chunk header, 4 bytes of version and
                // count, and two 4-byte entries, giving 24.
                writer.Write(4 + 8 + 4 + 2 * 4);
                // Eight one-byte chars: the form type "PAL " followed by the chunk id "data".
                writer.Write("PAL data".ToCharArray());
                // The data chunk size is 12: version and count, then two entries.
                writer.Write(4 + 2 * 4);
                writer.Write((short)0x300);
                writer.Write((short)2);
                writer.Write(new byte[] { 10, 20, 30, 0, 40, 50, 60, 0 });
            }
            pm.LoadSwatchPAL(pal);
            Assert.Equal(Color.FromArgb(10, 20, 30), pm.Palette[0].Colour);
            Assert.Equal(Color.FromArgb(40, 50, 60), pm.Palette[1].Colour);
            // Entry 2 still holds the ACT colour (6, 7, 8), so a PAL file with two entries
            // overwrites only the first two.
            Assert.Equal(Color.FromArgb(3 * 2 % 251, 3 * 2 % 251 + 1, 3 * 2 % 251 + 2), pm.Palette[2].Colour);
            pm.InitPalette();
        }

        [Fact]
        public void PresetRecoloursThePicture()
        {
            ProgramManager.Instance.Init();
            ProgramManager.Instance.InitPalette();
            Animation animation = new Animation(2, 2, 1);
            animation.ActiveLayer.SetPixel(1, 0, 8);
            // Under the palette that InitPalette sets up, index 8 shows black.
            Assert.Equal(Color.Black.ToArgb(), animation.Display.GetPixel(1, 0).ToArgb());

            PaletteManager.Instance.BuildPresetPalettes();
            PaletteManager.Instance.BuildPalette("PICO-8");
            // The display is refreshed for each palette index passed to Invalidate, so the new
            // colour of index 8 shows only after this loop.
            for (int i = 0; i < 255; ++i)
                animation.Invalidate(i);

            Assert.Equal(Color.FromArgb(0xFF, 0x00, 0x4D).ToArgb(), animation.Display.GetPixel(1, 0).ToArgb());
            ProgramManager.Instance.InitPalette();
        }

        [Fact]
        public void HiddenLayerIsLeftOutOfTheFrame()
        {
            ProgramManager pm = ProgramManager.Instance;
            pm.Init();
            pm.InitPalette();
            pm.Palette[1].Colour = Color.Red;
            pm.Palette[2].Colour = Color.Blue;
            AnimationFrame frame = new AnimationFrame(new PalettisedBitmap(2, 1));
            frame.AddLayer();
            // This adds the visibility entry for layer 1, which the hide steps below index.
            pm.LayerVisibility.Add(true);
            frame.Layers[0].SetPixel(0, 0, 1);
            frame.Layers[0].SetPixel(1, 0, 1);
            frame.Layers[1].SetPixel(1, 0, 2);

            // Where both layers are set, the upper layer's value wins.
            Assert.Equal(2, frame.GetPixelIndex(1, 0));
            Assert.Equal(Color.Blue.ToArgb(), frame.Display.GetPixel(1, 0).ToArgb());

            pm.LayerVisibility[1] = false;
            // Hiding layer 1 uncovers layer 0's value, and Display reflects the change with no
            // Invalidate call.
            Assert.Equal(1, frame.GetPixelIndex(1, 0));
            Assert.Equal(Color.Red.ToArgb(), frame.Display.GetPixel(1, 0).ToArgb());
            pm.LayerVisibility[0] = false;
            // With both layers hidden, the pixel falls back to the empty index 255, which Display
            // shows as transparent.
            Assert.Equal(255, frame.GetPixelIndex(0, 0));
            Assert.Equal(0, frame.Display.GetPixel(0, 0).A);
            pm.Init();
        }
    }
}
