/*
 * Checks that Animation's GIF output decodes back, through System.Drawing, to the palette colours
 * of the indices drawn. Both tests give the shared ProgramManager palette a colour computed from
 * each entry's position, move entries to other positions, draw known indices, write the file, and
 * then compare the decoded pixels with the colour formula applied to each drawn index. Value 255
 * is expected to decode with alpha 0. The palette is reset and the temporary file deleted in
 * finally, because the singleton's state carries over to later tests.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Xunit;

namespace PPaintAnim.Tests
{
    public class GifExportTests
    {
        [Fact]
        public void ExportGIF_WritesFramesThatDecodeToTheirPixelsAndColours()
        {
            string file = Path.Combine(Path.GetTempPath(), "GifExportTests.gif");
            ProgramManager pm = ProgramManager.Instance;
            try
            {
                pm.Init();
                pm.InitPalette();
                // A known colour for every value; positions 1 and 2 swapped, so slot i of the
                // exported table must take the colour of the entry holding Index i
                for (int i = 0; i < 256; i++)
                    pm.Palette[i].Colour = Color.FromArgb(i, 255 - i, (i * 7) & 255);
                // The swap moves the entry objects, not their colours: the entry holding Index 1
                // keeps (1, 254, 7) and now sits at position 2, so a pixel of value 1 must still
                // decode to (1, 254, 7), not to (2, 253, 14).
                PaletteEntry entry = pm.Palette[1];
                pm.Palette[1] = pm.Palette[2];
                pm.Palette[2] = entry;

                // Two 4x3 frames, exported from the 3x2 region at (1, 1)
                Animation anim = new Animation(4, 3, 2);
                // Row-major values for the 3x2 region: element i is drawn at (1 + i % 3, 1 + i /
                // 3) and read back at (i % 3, i / 3).
                byte[][] expected =
                {
                    new byte[] { 1, 2, 255, 40, 40, 200 },
                    new byte[] { 255, 7, 1, 2, 0, 255 },
                };
                for (int f = 0; f < 2; f++)
                {
                    // Pixel (0, 1) lies left of the exported region, so its 9 must not appear in
                    // the output, and no expected value is 9.
                    anim.GetFrames()[f].Layers[0].SetPixel(0, 1, 9);
                    for (int i = 0; i < 6; i++)
                        anim.GetFrames()[f].Layers[0].SetPixel(1 + i % 3, 1 + i / 3, expected[f][i]);
                }
                anim.ExportGIF(file, new Rectangle(1, 1, 3, 2));

                using (Image gif = Image.FromFile(file))
                {
                    FrameDimension time = new FrameDimension(gif.FrameDimensionsList[0]);
                    Assert.Equal(2, gif.GetFrameCount(time));
                    // The decoded size is the rectangle's size, not the 4x3 layer size.
                    Assert.Equal(new Size(3, 2), gif.Size);
                    for (int f = 0; f < 2; f++)
                    {
                        gif.SelectActiveFrame(time, f);
                        // The copy is taken after SelectActiveFrame, so GetPixel reads the frame
                        // selected for this pass.
                        Bitmap bmp = new Bitmap(gif);
                        for (int i = 0; i < 6; i++)
                        {
                            Color pixel = bmp.GetPixel(i % 3, i / 3);
                            // For 255 only the alpha is checked, since a transparent pixel's RGB
                            // is not asserted.
                            if (expected[f][i] == 255)
                                Assert.Equal(0, pixel.A);
                            else
                                Assert.Equal(Color.FromArgb(expected[f][i], 255 - expected[f][i], (expected[f][i] * 7) & 255).ToArgb(), pixel.ToArgb());
                        }
                    }
                }
            }
            finally
            {
                pm.InitPalette();
                File.Delete(file);
            }
        }

        [Fact]
        public void SavedGifImageShowsAMovedEntryInItsOwnColour()
        {
            string file = Path.Combine(Path.GetTempPath(), "SaveImageTests.gif");
            ProgramManager pm = ProgramManager.Instance;
            try
            {
                pm.Init();
                pm.InitPalette();
                for (int i = 0; i < 256; i++)
                    pm.Palette[i].Colour = Color.FromArgb(i, 0, 255 - i);
                // The entry holding Index 1 is dragged to position 5
                PaletteEntry moved = pm.Palette[1];
                pm.Palette.RemoveAt(1);
                pm.Palette.Insert(5, moved);
                Animation anim = new Animation(2, 1, 1);
                anim.GetFrames()[0].Layers[0].SetPixel(0, 0, 1);

                anim.SaveImage(file);

                using (Bitmap gif = new Bitmap(file))
                    Assert.Equal(Color.FromArgb(1, 0, 254).ToArgb(), gif.GetPixel(0, 0).ToArgb());
            }
            finally
            {
                pm.InitPalette();
                File.Delete(file);
            }
        }
    }
}
