/*
 * Holds an image as palette indices in a [y, x] array and renders them on demand into a Bitmap
 * using the palette held by ProgramManager. Drawing methods change only the indices and set a
 * dirty flag. The Picture getter then calls updateBitmap, which redraws only pixels whose index
 * differs from pixelDataOld, its record of what was last rendered, or equals a palette index
 * passed in. GetLineData and FillList return the pixels a line or fill would cover, each with its
 * current index. DrawPixelData writes such lists back, either with the recorded indices or with
 * one index.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;

namespace PPaintAnim
{
    public class PalettisedBitmap
    {
        /// <summary>
        /// Set by the drawing methods; the Picture getter clears it after rendering.
        /// </summary>
        bool dirty;
        int width;
        int height;
        byte[,] pixelData;
        /// <summary>
        /// Indices as last written to image; updateBitmap compares against it so unchanged pixels
        /// are not set again.
        /// </summary>
        byte[,] pixelDataOld;
        Bitmap image;

        public int Width { get { return width; } }
        public int Height { get { return height; } }

        public Bitmap Picture
        {
            get
            {
                // Renders only when dirty, so repeated reads without drawing return the same
                // Bitmap without work.
                if (dirty)
                {
                    updateBitmap();
                    dirty = false;
                }
                return image;
            }
        }

        public byte[,] PixelData
        {
            get
            {
                return pixelData;
            }
        }

        public bool Dirty
        {
            get { return dirty; }
            // Any assignment, including false, runs updateBitmap; the flag keeps the assigned
            // value.
            set
            {
                dirty = value;
                updateBitmap();
            }
        }

        // creates a new bitmap of size w * h
        public PalettisedBitmap(int w, int h)
        {
            width = w; height = h;
            // Both arrays are indexed [y, x], row first.
            pixelData = new byte[h, w];
            pixelDataOld = new byte[h, w];
            image = new Bitmap(w, h);
            // Clear puts the transparent index in both arrays, so updateBitmap sees no change for
            // those pixels and leaves the new Bitmap's initial pixels until an index changes.
            Clear();
        }

        public PalettisedBitmap Copy()
        {
            // The copy's pixelDataOld holds the transparent index, so its first Picture read
            // renders every copied pixel with another index.
            PalettisedBitmap newBitmap = new PalettisedBitmap(width, height);
            for (int yPixel = 0; yPixel < height; yPixel++)
            {
                for (int xPixel = 0; xPixel < width; xPixel++)
                {
                    newBitmap.SetPixelFast(xPixel, yPixel, this.GetPixelFast(xPixel, yPixel));
                }
            }
            return (newBitmap);
        }

        /// <summary>
        /// Sets every pixel and its last-rendered record to ProgramManager's transparent index.
        /// </summary>
        public void Clear()
        {
            for (int yPixel = 0; yPixel < height; yPixel++)
            {
                for (int xPixel = 0; xPixel < width; xPixel++)
                {
                    pixelData[yPixel, xPixel] = ProgramManager.Instance.TransparentIndex;
                    pixelDataOld[yPixel, xPixel] = ProgramManager.Instance.TransparentIndex;
                }
            }
            dirty = true;
        }

        /// <summary>
        /// Limits value to [min, max] in place: 300 with 0 and 255 becomes 255.
        /// </summary>
        public static void Clamp(ref int value, int min, int max)
        {
            value = value < min ? min : value > max ? max : value;
        }

        // sets individual pixels
        public void SetPixel(int x, int y, byte palette)
        {
            // Coordinates outside the array throw inside the try and are ignored, so callers such
            // as DrawLine and DrawPixelData may pass any point.
            try
            {
                pixelData[y, x] = palette;
                dirty = true;
            }
            catch { }
        }

        /// <summary>
        /// Behaves exactly as SetPixel.
        /// </summary>
        public void SetPixelFast(int x, int y, byte palette)
        {
            try
            {
                pixelData[y, x] = palette;
                dirty = true;
            }
            catch { }
        }

        /// <summary>
        /// Returns 255 instead of throwing for coordinates outside the bitmap.
        /// </summary>
        public byte GetPixel(int x, int y)
        {
            try
            {
                return pixelData[y, x];
            }
            catch
            {
                return 255;
            }
        }

        public byte GetPixelFast(int x, int y)
        {
            try
            {
                return pixelData[y, x];
            }
            catch
            {
                return 255;
            }
        }

        // returns a square with the rect given, with the rect taken from the bitmap
        // requested parts that lie outside the bitmap are marked as transparent
        public byte[,] GetRect(Rectangle rect)
        {
            // Indexed [x, y], the reverse of pixelData, and one larger each way because both edges
            // are inclusive: a rect at (−1, 0) sized 2×1 gives a 3×2 array whose x = 0 column lies
            // outside and holds the transparent index.
            byte[,] returnbytes = new byte[rect.Width + 1, rect.Height + 1];

            for (int y = 0; y <= rect.Height; y++)
            {
                for (int x = 0; x <= rect.Width; x++)
                {
                    if ((x + rect.X) < width && (x + rect.X) >= 0 && (y + rect.Y) < height && (y + rect.Y) >= 0)
                    {
                        returnbytes[x, y] = pixelData[y + rect.Y, x + rect.X];
                    }
                    else
                    {
                        returnbytes[x, y] = ProgramManager.Instance.TransparentIndex;
                    }
                }
            }

            return returnbytes;
        }

        public void DrawLine(Point startPoint, Point endPoint, byte index)
        {
            int x1 = startPoint.X;
            int y1 = startPoint.Y;
            int x2 = endPoint.X;
            int y2 = endPoint.Y;

            // Clamping moves each endpoint into the image rather than cutting the line: (−5, 3)
            // starts at (0, 3).
            if (x1 < 0) { x1 = 0; }
            if (x1 > image.Width - 1) { x1 = image.Width - 1; }
            if (x2 < 0) { x2 = 0; }
            if (x2 > image.Width - 1) { x2 = image.Width - 1; }

            if (y1 < 0) { y1 = 0; }
            if (y1 > image.Height - 1) { y1 = image.Height - 1; }
            if (y2 < 0) { y2 = 0; }
            if (y2 > image.Height - 1) { y2 = image.Height - 1; }

            int deltax, deltay, x, y, xstep, ystep, pdx, pdy, es, el, err;

            // el is the longer axis distance and es the shorter; each step moves one pixel along
            // the long axis (pdx, pdy) and, when the accumulated error reaches el, one along the
            // short axis (xstep, ystep). From (0,0) to (4,2) it sets (0,0), (1,1), (2,1), (3,2),
            // (4,2).
            deltax = Math.Abs(x2 - x1);
            deltay = Math.Abs(y2 - y1);
            x = x1;
            y = y1;

            if (x2 >= x1) { pdx = 1; xstep = 1; } else { pdx = -1; xstep = -1; }
            if (y2 >= y1) { pdy = 1; ystep = 1; } else { pdy = -1; ystep = -1; }

            if (deltax >= deltay)
            {
                xstep = 0; pdy = 0;
                es = deltay; el = deltax;
            }
            else
            {
                pdx = 0; ystep = 0;
                es = deltax; el = deltay;
            }
            err = el / 2;

            // Sets el + 1 pixels, so both endpoints are included and a zero-length line sets one
            // pixel.
            for (int i = 0; i <= el; i++)
            {
                this.SetPixel(x, y, index);

                err = err + es;

                if (err >= el)
                {
                    err = err - el;
                    x += xstep; y += ystep;
                }

                x += pdx;
                y += pdy;
            }
            dirty = true;
        }

        /// <summary>
        /// Walks the same pixels as DrawLine for the same points and records each one's current
        /// index without changing it, so DrawPixelData(list) can write those indices back.
        /// </summary>
        public List<PointColour> GetLineData(Point startPoint, Point endPoint)
        {
            List<PointColour> startData = new List<PointColour>();

            int x1 = startPoint.X;
            int y1 = startPoint.Y;
            int x2 = endPoint.X;
            int y2 = endPoint.Y;

            if (x1 < 0) { x1 = 0; }
            if (x1 > image.Width - 1) { x1 = image.Width - 1; }
            if (x2 < 0) { x2 = 0; }
            if (x2 > image.Width - 1) { x2 = image.Width - 1; }

            if (y1 < 0) { y1 = 0; }
            if (y1 > image.Height - 1) { y1 = image.Height - 1; }
            if (y2 < 0) { y2 = 0; }
            if (y2 > image.Height - 1) { y2 = image.Height - 1; }

            int deltax, deltay, x, y, xstep, ystep, pdx, pdy, es, el, err;

            deltax = Math.Abs(x2 - x1);
            deltay = Math.Abs(y2 - y1);
            x = x1;
            y = y1;

            if (x2 >= x1) { pdx = 1; xstep = 1; } else { pdx = -1; xstep = -1; }
            if (y2 >= y1) { pdy = 1; ystep = 1; } else { pdy = -1; ystep = -1; }

            if (deltax >= deltay)
            {
                xstep = 0; pdy = 0;
                es = deltay; el = deltax;
            }
            else
            {
                pdx = 0; ystep = 0;
                es = deltax; el = deltay;
            }
            err = el / 2;

            for (int i = 0; i <= el; i++)
            {
                startData.Add(new PointColour( x, y, this.GetPixel(x, y) ));

                err = err + es;

                if (err >= el)
                {
                    err = err - el;
                    x += xstep; y += ystep;
                }

                x += pdx;
                y += pdy;
            }
            return (startData);
        }

        public void DrawPixelData(List<PointColour> pixelList)
        {
            // Points outside the bitmap are dropped by SetPixel's range handling.
            for (int i = 0; i < pixelList.Count; i++)
            {
                this.SetPixel(pixelList[i].X, pixelList[i].Y, pixelList[i].Colour);
            }
            dirty = true;
        }

        /// <summary>
        /// Uses palIndex for every listed point, ignoring the recorded indices.
        /// </summary>
        public void DrawPixelData(List<PointColour> pixelList, byte palIndex)
        {
            for (int i = 0; i < pixelList.Count; i++)
            {
                this.SetPixel(pixelList[i].X, pixelList[i].Y, palIndex);
            }
            dirty = true;
        }

        /// <summary>
        /// The seed must lie inside the bitmap, since its index is read directly. The region is
        /// every pixel joined to the seed up, down, left or right through pixels of the seed's
        /// index.
        /// </summary>
        public void Fill(int x, int y, byte palIndex)
        {
            // create a temporary array which functions as flags to prevent refilling
            bool[,] fillFlags = new bool[width, height];
            for (int yPixel = 0; yPixel < height; yPixel++)
            {
                for (int xPixel = 0; xPixel < width; xPixel++)
                {
                    fillFlags[xPixel, yPixel] = false;
                }
            }

            // The whole region is marked from unchanged pixelData before any pixel is painted, and
            // the flags stop pixels being visited twice, so filling with the region's own index
            // still ends.
            linearFill(x, y, pixelData[y, x], ref fillFlags);
           
            for (int yPixel = 0; yPixel < height; yPixel++)
            {
                for (int xPixel = 0; xPixel < width; xPixel++)
                {
                    if (fillFlags[xPixel, yPixel] == true)
                    {
                        pixelData[yPixel, xPixel] = palIndex;
                    }
                }
            }
            dirty = true;
        }

        /// <summary>
        /// Marks the same region as Fill but changes nothing, returning each region pixel with its
        /// current index.
        /// </summary>
        public List<PointColour> FillList(int x, int y, byte palIndex)
        {
            List<PointColour> startData = new List<PointColour>();

            // create a temporary array which functions as flags to prevent refilling
            bool[,] fillFlags = new bool[width, height];
            for (int yPixel = 0; yPixel < height; yPixel++)
            {
                for (int xPixel = 0; xPixel < width; xPixel++)
                {
                    fillFlags[xPixel, yPixel] = false;
                }
            }

            linearFill(x, y, pixelData[y, x], ref fillFlags);

            for (int yPixel = 0; yPixel < height; yPixel++)
            {
                for (int xPixel = 0; xPixel < width; xPixel++)
                {
                    if (fillFlags[xPixel, yPixel] == true)
                    {
                        startData.Add(new PointColour(xPixel, yPixel, this.GetPixel(xPixel, yPixel)));
                    }
                }
            }
            return (startData);
        }

        /// <summary>
        /// Re-renders every pixel holding this index, plus any changed since the last render, so a
        /// changed palette colour appears in Picture.
        /// </summary>
        public void UpdatePaletteCol(int index)
        {
            updateBitmap(index);
        }

        // selects pixels using the scan line method. The points still to scan wait on a stack of
        // their own, so a large area does not overflow the call stack.
        void linearFill(int x, int y, byte fillIndex, ref bool[,] fillFlags)
        {
            // A popped point is dropped if its row is outside the bitmap or its pixel lacks the
            // region's index; x needs no check because the pushed x values come from in-range lx
            // and ux.
            Stack<Point> pending = new Stack<Point>();
            pending.Push(new Point(x, y));
            while (pending.Count > 0)
            {
                Point point = pending.Pop();
                x = point.X;
                y = point.Y;

                if (y < 0)
                    continue;
                if (y >= height)
                    continue;

                if (pixelData[y, x] != fillIndex)
                    continue;

                int lx,ux;
                lx = x;
                ux = x + 1;

                // Marks the run leftward from x, then rightward from x+1, stopping at another
                // index, the edge or a marked pixel; each marked pixel pushes the pixels above and
                // below it.
                while (lx >= 0 && pixelData[y, lx] == fillIndex && !fillFlags[lx, y])
                {
                    fillFlags[lx, y] = true;
                    pending.Push(new Point(lx, y - 1));
                    pending.Push(new Point(lx, y + 1));
                    lx--;
                }

                while (ux < width && pixelData[y, ux] == fillIndex && !fillFlags[ux, y])
                {
                    fillFlags[ux, y] = true;
                    pending.Push(new Point(ux, y - 1));
                    pending.Push(new Point(ux, y + 1));
                    ux++;
                }

                fillFlags[x, y] = true;
            }
            return;
        }

        // generates the bitmap from the pixel data
        private void updateBitmap(int palIndex = -1)
        {
            byte pixelVal;

            byte transIndex = ProgramManager.Instance.TransparentIndex;
            Color col;
            for (int yPixel = 0; yPixel < height; yPixel++)
            {
                for (int xPixel = 0; xPixel < width; xPixel++)
                {
                    pixelVal = pixelData[yPixel, xPixel];
                    // A pixel is redrawn when its index changed or equals palIndex; the default −1
                    // matches no byte, so only changes are drawn.
                    if (pixelVal != pixelDataOld[yPixel, xPixel] || pixelVal == palIndex)
                    {
                        // The transparent index becomes Color.Transparent with no palette lookup.
                        if (pixelVal == transIndex)
                        {
                            image.SetPixel(xPixel, yPixel, Color.Transparent);
                        } else
                        {
                            // Other indices are mapped through ProgramManager.GetPaletteIndex
                            // before the palette lookup.
                            col = ProgramManager.Instance.Palette[ProgramManager.Instance.GetPaletteIndex(pixelVal)].Colour;
                            image.SetPixel(xPixel, yPixel, col);
                        }
                        // Recording the drawn index skips this pixel next time unless it changes.
                        pixelDataOld[yPixel, xPixel] = pixelVal;
                    }
                }
            }
        }
    }
}
