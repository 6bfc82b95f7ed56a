using System.Collections.Generic;
using System.Drawing;

namespace PPaintAnim
{
    /// <summary>
    /// A fill pattern for the drawing tools. The pattern is fixed to canvas coordinates, so the
    /// gaps of overlapping stamps line up.
    /// </summary>
    public abstract class CustomBrush
    {
        // Whether the pattern paints the canvas pixel x, y
        public abstract bool IsPainted(int x, int y);

        // Paints one stamp of the mask (bool[size, size], indexed [x, y]) with its top-left corner
        // at x - size / 2, y - size / 2. Each pixel changed is added to oldPixels with its value
        // before the change; a pixel already holding colour is left out, so a pixel painted by
        // several stamps is recorded once, with its original value.
        public void Stamp(PalettisedBitmap layer, int size, bool[,] mask, int x, int y, byte colour, List<PointColour> oldPixels)
        {
            int left = x - size / 2;
            int top = y - size / 2;

            for (int maskY = 0; maskY < size; maskY++)
            {
                for (int maskX = 0; maskX < size; maskX++)
                {
                    int pixelX = left + maskX;
                    int pixelY = top + maskY;

                    if (mask[maskX, maskY]
                        && pixelX >= 0 && pixelX < layer.Width && pixelY >= 0 && pixelY < layer.Height
                        && IsPainted(pixelX, pixelY)
                        && layer.GetPixel(pixelX, pixelY) != colour)
                    {
                        oldPixels.Add(new PointColour(pixelX, pixelY, layer.GetPixel(pixelX, pixelY)));
                        layer.SetPixel(pixelX, pixelY, colour);
                    }
                }
            }
        }

        // A 16x16 picture of the pattern, black on transparent, for the Brushes menu
        public Bitmap GetImage()
        {
            Bitmap image = new Bitmap(16, 16);
            for (int y = 0; y < 16; y++)
            {
                for (int x = 0; x < 16; x++)
                {
                    if (IsPainted(x, y))
                        image.SetPixel(x, y, Color.Black);
                }
            }
            return image;
        }
    }

    // Every pixel
    public class CustomSolidBrush : CustomBrush
    {
        public override bool IsPainted(int x, int y)
        {
            return true;
        }
    }

    // One pixel in each 2x2 cell: even columns of even rows
    public class CustomDither25pcBrush : CustomBrush
    {
        public override bool IsPainted(int x, int y)
        {
            return x % 2 == 0 && y % 2 == 0;
        }
    }

    // A checkerboard
    public class CustomDither50pcBrush : CustomBrush
    {
        public override bool IsPainted(int x, int y)
        {
            return (x + y) % 2 == 0;
        }
    }

    // Three pixels in each 2x2 cell: all but the even columns of odd rows
    public class CustomDither75pcBrush : CustomBrush
    {
        public override bool IsPainted(int x, int y)
        {
            return !(x % 2 == 0 && y % 2 == 1);
        }
    }

    // Every other row
    public class CustomInterlaceHBrush : CustomBrush
    {
        public override bool IsPainted(int x, int y)
        {
            return y % 2 == 0;
        }
    }

    // Every other column
    public class CustomInterlaceVBrush : CustomBrush
    {
        public override bool IsPainted(int x, int y)
        {
            return x % 2 == 0;
        }
    }
}
