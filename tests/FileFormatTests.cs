using System;
using System.Drawing;
using System.IO;
using Xunit;

namespace PPaintAnim.Tests
{
    public class FileFormatTests
    {
        [Fact]
        public void SavedPffOpensWithEveryPixelNameAndPaletteEntry()
        {
            string file = Path.Combine(Path.GetTempPath(), "roundtrip.pff");
            ProgramManager pm = ProgramManager.Instance;
            pm.Init();
            pm.InitPalette();
            for (int i = 0; i < 256; i++)
                pm.Palette[i].Colour = Color.FromArgb(i, 255 - i, i / 2);
            // Entries reordered by a drag keep their Index
            PaletteEntry moved = pm.Palette[3];
            pm.Palette.RemoveAt(3);
            pm.Palette.Insert(10, moved);

            Animation animation = new Animation(5, 3, 2);
            animation.AddLayer();
            pm.LayerNames.Insert(0, "Top");
            pm.LayerVisibility.Add(true);
            Random random = new Random(1);
            byte[,,] expected = new byte[2, 2, 15];
            for (int f = 0; f < 2; f++)
                for (int l = 0; l < 2; l++)
                    for (int p = 0; p < 15; p++)
                    {
                        // Runs of repeated values, and a last pixel that differs from the one before
                        byte value = p == 14 ? (byte)(200 + f + l) : (byte)random.Next(3);
                        expected[f, l, p] = value;
                        animation.GetFrames()[f].Layers[l].SetPixel(p % 5, p / 5, value);
                    }
            animation.Save(file);

            pm.Init();
            pm.InitPalette();
            Animation loaded = new Animation(file);

            Assert.Equal(new[] { "Top", "Layer 1" }, pm.LayerNames);
            Assert.Equal(2, loaded.TotalFrames);
            for (int f = 0; f < 2; f++)
                for (int l = 0; l < 2; l++)
                    for (int p = 0; p < 15; p++)
                        Assert.Equal(expected[f, l, p], loaded.GetFrames()[f].Layers[l].GetPixel(p % 5, p / 5));
            for (int i = 0; i < 256; i++)
            {
                int index = i < 3 || i > 10 ? i : i == 10 ? 3 : i + 1;
                Assert.Equal(index, pm.Palette[i].Index);
                Assert.Equal(Color.FromArgb(index, 255 - index, index / 2).ToArgb(), pm.Palette[i].Colour.ToArgb());
            }
            pm.InitPalette();
            pm.Init();
        }

        [Fact]
        public void DeluxePaintAnmOpensWithItsFramesAndPalette()
        {
            // A 4x2 animation of three frames; its count of 4 includes the record back to frame 1
            byte[] anm = new byte[1500];
            System.Text.Encoding.ASCII.GetBytes("LPF ").CopyTo(anm, 0);
            System.Text.Encoding.ASCII.GetBytes("ANIM").CopyTo(anm, 16);
            anm[20] = 4;
            anm[22] = 2;
            anm[26] = 1;
            anm[64] = 4;
            // Palette entries are B, G, R and a spare byte
            anm[256 + 7 * 4] = 30;
            anm[256 + 7 * 4 + 1] = 20;
            anm[256 + 7 * 4 + 2] = 10;
            // The frame data begins 16 bytes (4 records * 2 + 8) after the first non-zero byte from 1300
            anm[1400] = 1;
            byte[] frames =
            {
                0x03, 1, 2, 3,    // dump of 3
                0x00, 5, 7,       // run of 5 sevens
                0x80, 0, 0,       // end of frame
                0, 0, 0, 0,
                0x82,             // skip 2
                0x01, 9,          // dump of 1
                0x80, 0, 0,
                0, 0, 0, 0,
                0x83,             // skip 3
                0x01, 4,          // dump of 1
                0x80, 0, 0,
                0, 0, 0, 0,
                0x82,             // skip 2
                0x02, 3, 7,       // back to frame 1
                0x80, 0, 0,
            };
            frames.CopyTo(anm, 1416);
            string file = Path.Combine(Path.GetTempPath(), "test.anm");
            File.WriteAllBytes(file, anm);

            ProgramManager.Instance.Init();
            Animation animation = new Animation(new DPAnimation(file));

            Assert.Equal(3, animation.TotalFrames);
            Assert.Equal(Color.FromArgb(10, 20, 30), ProgramManager.Instance.Palette[7].Colour);
            Assert.Equal(new byte[] { 1, 2, 3, 7, 7, 7, 7, 7 }, Pixels(animation));
            animation.NextFrame();
            Assert.Equal(new byte[] { 1, 2, 9, 7, 7, 7, 7, 7 }, Pixels(animation));
            animation.NextFrame();
            Assert.Equal(new byte[] { 1, 2, 9, 4, 7, 7, 7, 7 }, Pixels(animation));

            // One frame, whose start the first guess (1410) reads one pixel short, so the frame
            // overruns; the second guess, 2 bytes on, decodes it on a cleared frame
            anm[26] = 0;
            anm[64] = 1;
            new byte[] { 0x01, 6, 0x81, 0x07, 1, 2, 3, 4, 5, 6, 7, 0x80, 0, 0 }.CopyTo(anm, 1410);
            File.WriteAllBytes(file, anm);
            animation = new Animation(new DPAnimation(file));
            Assert.Equal(1, animation.TotalFrames);
            Assert.Equal(new byte[] { 255, 1, 2, 3, 4, 5, 6, 7 }, Pixels(animation));

            // Another file type is refused after its message
            System.Text.Encoding.ASCII.GetBytes("ILBM").CopyTo(anm, 16);
            File.WriteAllBytes(file, anm);
            Ui.Run(() =>
            {
                Ui.CloseMessageWhenShown();
                Assert.Throws<InvalidDataException>(() => new DPAnimation(file));
            });
            ProgramManager.Instance.InitPalette();
        }

        static byte[] Pixels(Animation animation)
        {
            byte[] pixels = new byte[animation.Width * animation.Height];
            for (int i = 0; i < pixels.Length; i++)
                pixels[i] = animation.GetPixel(i % animation.Width, i / animation.Width);
            return pixels;
        }
    }
}
