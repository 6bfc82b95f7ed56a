using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.IO;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Drawing.Imaging;
using System.Windows.Media.Imaging;

using System.Linq;

namespace PPaintAnim
{
    /// <summary>
    /// Frames of one animation with a zero-based current index. The palette, layer names and layer
    /// visibility live in ProgramManager.Instance, so loading or collapsing here rewrites that
    /// shared state.
    /// </summary>
    public class Animation
    {
        int _currentFrame;
        List<AnimationFrame> _frames;
        Point _backgroundImageLocation;
        Bitmap _backgroundImage;
        bool _backgroundImageVisible = true;
        float _backgroundImageOpacity = 1.0f;
        public string Filename = "";
        public ImageAttributes BackgroundImageAttributes = new ImageAttributes();
        /// <summary>
        /// The setter discards its value; the location only changes when BackgroundImage is
        /// assigned.
        /// </summary>
        public Point BackgroundImageLocation { get { return _backgroundImageLocation;} set { } }
        public Bitmap BackgroundImage { get { return _backgroundImage; }
            set {
                _backgroundImage = value;
                // Calculate where it will be displayed based on width and height of image
                if (value != null)
                {
                    // Centres the background on the current frame's size. For example, a 320x200
                    // image behind a 256x192 animation gives (32, 4). Integer division drops an
                    // odd pixel, and a smaller image gives a negative offset. A frame must exist
                    // before this setter runs.
                    _backgroundImageLocation.X = (_backgroundImage.Width-Width)/2;
                    _backgroundImageLocation.Y = (_backgroundImage.Height-Height)/2;
                }
            }
        }
        public bool BackgroundImageVisible { get { return _backgroundImageVisible; } set { _backgroundImageVisible = value; } }
        public float BackgroundImageOpacity { get { return _backgroundImageOpacity; } set { _backgroundImageOpacity = value; } }
        public Bitmap Display { get { return _frames[_currentFrame].Display; } set { } }
        public PalettisedBitmap ActiveLayer { get { return _frames[_currentFrame].ActiveLayer; } set { } }
        public int Width { get { return _frames[_currentFrame].Width; } set { } }
        public int Height { get { return _frames[_currentFrame].Height; } set { } }
        /// <summary>
        /// One-based for display, so _currentFrame 0 reads as 1. Setting it has no effect.
        /// </summary>
        public int CurrentFrame { get { return _currentFrame + 1; } set { } }
        public int TotalFrames { get { return _frames.Count(); } set { } }


        // Create animation of 1 frame of the default width and height
        public Animation()
        {
            _currentFrame = 0;
            _frames = new List<AnimationFrame>();
            _frames.Add(new AnimationFrame(new PalettisedBitmap(ProgramManager.Instance.DefaultWidth, ProgramManager.Instance.DefaultHeight)));
        }
        // Create animation of copies of the same image
        public Animation(int width, int height, int num_frames)
        {
            _currentFrame = 0;
            _frames = new List<AnimationFrame>();
            // Pass at least 1, because Width, Height and Display all index the current frame.
            for (int i = 0; i < num_frames; i++)
            {
                _frames.Add(new AnimationFrame(new PalettisedBitmap(width, height)));
            }
        }
        // Animation Constructor from DPAnimation for native DP support
        public Animation(DPAnimation anim)
        {
            _currentFrame = 0;
            _frames = new List<AnimationFrame>();
            // The frame that is current before the first IncrementFrame call becomes frame 1.
            // Frames are then appended until IncrementFrame returns false.
            _frames.Add(new AnimationFrame(anim.GetCurrentFrame()));
            while (anim.IncrementFrame())
            {
                _frames.Add(new AnimationFrame(anim.GetCurrentFrame()));
            }
            // All 256 entries of the shared palette are overwritten.
            for (int i = 0; i < 256; i++)
            {
                ProgramManager.Instance.Palette[i].Colour = anim.GetPaletteEntry(i);
            }
        }
        // Create an animation from GIF
        private void CreateAnimFromGIF(string filename)
        {
            Stream gifStream = new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.Read);
            GifBitmapDecoder gif = new GifBitmapDecoder(gifStream, BitmapCreateOptions.PreservePixelFormat, BitmapCacheOption.Default);

            _currentFrame = 0;
            _frames = new List<AnimationFrame>();
            ProgramManager.Instance.LayerVisibility = new List<bool>();
            ProgramManager.Instance.LayerNames = new List<string>();

            // Get dimensions from first frame
            int Width = (int)gif.Frames[0].Width;
            // Every frame is copied at the first frame's size. These locals hide the Width and
            // Height properties inside this method.
            int Height = (int)gif.Frames[0].Height;

            // Loop through each anim frame
            for (int i = 0, numFrames = gif.Frames.Count(); i < numFrames; ++i)
            {
                int stride = 4 * ((Width)*gif.Frames[i].Format.BitsPerPixel + 31) / 32;
                byte[] rawPaletteData = new byte[stride * Height];
                gif.Frames[i].CopyPixels(rawPaletteData, stride, 0);

                // Each byte at row * stride + column is taken as a palette index, so frames are
                // expected as one byte per pixel.
                PalettisedBitmap bmp = new PalettisedBitmap(Width, Height);

                // Copy over image data
                for (int y = 0; y < Height; y++)
                    for (int x = 0; x < Width; x++)
                        bmp.SetPixel(x, y, rawPaletteData[y * stride + x]);

                _frames.Add(new AnimationFrame(bmp));
            }

            // The decoder is created with BitmapCacheOption.Default, so the stream stays open
            // until every frame's CopyPixels has run.
            gifStream.Close();

            // Set up initial program parameters
            ProgramManager.Instance.Init();
            // The colour table is read after InitPalette, so its colours are the last ones written
            // to the palette.
            ProgramManager.Instance.InitPalette();

            // Populate Colour Array from the GIF's colour table
            FileStream dataStream = new FileStream(filename, FileMode.Open, FileAccess.Read);
            BinaryReader binReader = new BinaryReader(dataStream);

            // The GIF header (6 bytes) and the logical screen descriptor (7 bytes) make 13, and
            // the global colour table starts right after them.
            byte[] barr = binReader.ReadBytes(13);
            // Bit 7 of the descriptor's packed byte tells whether there is a global colour table,
            // and bits 0-2 give its size as 2^(n+1) entries.
            int numColours = (barr[10] & 0x80) != 0 ? 2 << (barr[10] & 7) : 0;
            // Reads that many RGB triplets and forces alpha to 255.
            for (int i = 0; i < numColours; i++)
                ProgramManager.Instance.Palette[i].Colour = Color.FromArgb(255, binReader.ReadByte(), binReader.ReadByte(), binReader.ReadByte());

            binReader.Close();
            dataStream.Close();
        }

        // Create an animation from a previously encoded file
        public Animation(string filename)
        {
            // Layout: 3 header chars and a version byte. Then Width, Height, frame count, layer
            // count and transparent index as Int32 and a spare byte, followed by the palette and
            // the length-prefixed layer names. Run-length pixel data follows for each layer of each
            // frame.
            if (Path.GetExtension(filename).ToLower() == ".pff")
            {
                _currentFrame = 0;
                _frames = new List<AnimationFrame>();

                ProgramManager.Instance.LayerVisibility = new List<bool>();
                ProgramManager.Instance.LayerNames = new List<string>();

                // Open file
                FileStream dataStream = new FileStream(filename, FileMode.Open, FileAccess.Read);
                BinaryReader binReader = new BinaryReader(dataStream);

                // Read Header
                char[] header = binReader.ReadChars(3);

                // Version
                byte version = binReader.ReadByte();

                // Dimensions
                int Width = binReader.ReadInt32();
                int Height = binReader.ReadInt32();

                // Frames
                int numFrames = binReader.ReadInt32();

                // Layers
                int numLayers = binReader.ReadInt32();

                // Transparent index
                int transparentIndex = binReader.ReadInt32();
                ProgramManager.Instance.TransparentIndex = (byte)transparentIndex;

                // Palette Data
                switch (version)
                {
                    case 1:
                    default:
                        binReader.ReadByte();
                        for (int i = 0; i < 256; i++)
                        {
                            // Three-argument FromArgb gives fully opaque colours.
                            ProgramManager.Instance.Palette[i].Colour = Color.FromArgb(binReader.ReadByte(), binReader.ReadByte(), binReader.ReadByte());
                        }
                        break;
                    case 2:
                        binReader.ReadByte();
                        for (int i = 0; i < 256; i++)
                        {
                            // Version 2 stores each entry as Index, then R, G, B, which is the
                            // order Save writes.
                            ProgramManager.Instance.Palette[i].Index = binReader.ReadByte();
                            ProgramManager.Instance.Palette[i].Colour = Color.FromArgb(binReader.ReadByte(), binReader.ReadByte(), binReader.ReadByte());
                        }
                        break;
                }

                // Every layer name takes at least one byte and every layer of every frame at least one run
                long remaining = dataStream.Length - dataStream.Position;
                // The size product is taken as long so it cannot wrap in int. numFrames and
                // numLayers are each capped by remaining before their product is formed. A run is
                // 5 bytes (Int32 count plus index byte), so 3 frames of 2 layers need at least 2 +
                // 3*2*5 = 32 bytes.
                if (Width <= 0 || Height <= 0 || (long)Width * Height > int.MaxValue
                    || numFrames < 0 || numLayers < 0
                    || numFrames > remaining || numLayers > remaining
                    || numLayers + (long)numFrames * numLayers * 5 > remaining)
                {
                    binReader.Close();
                    dataStream.Close();
                    throw new InvalidDataException("Invalid animation file: " + filename);
                }

                // Initial Frames
                for (int i = 0; i < numFrames; i++)
                {
                    // Each new frame holds one layer. Frames must exist before the names loop,
                    // because AddLayer adds a layer to every existing frame.
                    _frames.Add(new AnimationFrame(new PalettisedBitmap(Width, Height)));
                }

                // Layer Names
                for (int i = 0; i < numLayers; i++)
                {
                    // Length-prefixed string, matching BinaryWriter.Write(string) in Save.
                    string layerName = binReader.ReadString();
                    ProgramManager.Instance.LayerVisibility.Add(true);
                    ProgramManager.Instance.LayerNames.Add(layerName);
                    // The first name belongs to the layer each frame already has; every further
                    // name adds one layer to all frames.
                    if (i > 0)
                        AddLayer();
                }

                // Pixel data
                for (int frame = 0; frame < numFrames; frame++)
                {
                    for (int layer = 0; layer < numLayers; layer++)
                    {
                        int y = 0; // Y co-ord is row
                        int x = 0; // X co-ord is col
                        int count = 0;
                        byte paletteVal = 0;
                        bool endOfRow = false;
                        // Each run is an Int32 count and a palette index. Runs carry on across row
                        // ends. Decoding of the layer stops once the layer is full or a run with
                        // count 0 is read, and pixels after a zero run are left as created.
                        while ((!endOfRow) && (y < Height  && x < Width))
                        {
                            count = binReader.ReadInt32();
                            paletteVal = binReader.ReadByte();
                            if (count == 0)
                                endOfRow = true;
                            // A run longer than what remains of the layer is cut off at the last
                            // row.
                            for (int i = 0; i < count && y < Height; i++)
                            {
                                _frames[frame].Layers[layer].SetPixelFast(x, y, paletteVal);
                                // Increment the col, row if row width reached
                                if (++x >= Width)
                                {
                                    x = 0;
                                    y++;
                                }
                            }
                        }
                        _frames[frame].Layers[layer].Dirty = true;
                    }
                }

                binReader.Close();
                dataStream.Close();
            }

            else if (Path.GetExtension(filename).ToLower() == ".gif")
            {
                CreateAnimFromGIF(filename);
            }
        }

        /// <summary>
        /// Returns the live list, so changes made through it change this animation.
        /// </summary>
        public List<AnimationFrame> GetFrames()
        {
            return _frames;
        }

        public void SetFrames(List<AnimationFrame> frames)
        {
            // The list is stored as given and _currentFrame is not adjusted, so it must still
            // index into frames.
            _frames = frames;
        }


        // Add a copy of the current frame
        public void AddFrame()
        {
            // The copy is inserted at the current index, so it sits before the original and
            // becomes the current frame. With index 2, the copy takes 2 and the original moves to
            // 3.
            AnimationFrame newFrame = _frames[_currentFrame].Copy();
            _frames.Insert(_currentFrame, newFrame );
        }
        // Delete frame
        public void DeleteFrame(int frameNum)
        {
            // Zero-based. _currentFrame is not adjusted, so callers must keep it below the new
            // count.
            _frames.RemoveAt(frameNum);
        }

        public void DeleteFrames(int from, int to)
        {
            // Both ends are inclusive and zero-based, so from 2 to 4 removes three frames.
            _frames.RemoveRange(from, to - from + 1);
        }

        // Make first frame active
        public void FirstFrame()
        {
            _currentFrame = 0;
        }
        // Make last frame active
        public void LastFrame()
        {
            _currentFrame = _frames.Count()-1;
        }
        // Make next frame active
        public void NextFrame(bool loop = true)
        {
            _currentFrame++;
            if (_currentFrame >= _frames.Count())
            {
                // Loop to first frame
                if (loop)
                    _currentFrame = 0;

                // Return to last anim frame
                else
                    _currentFrame = _frames.Count()-1;
            }
        }
        // Make next frame active
        public bool NextFrameTest(bool loop = true)
        {
            // Returns true only when loop is false and the step would have passed the last frame.
            // A wrap to the first frame returns false.
            _currentFrame++;
            if (_currentFrame >= _frames.Count())
            {
                // Loop to first frame
                if (loop)
                {    
                    _currentFrame = 0;
                    return false;
                }
                // Return to last anim frame
                else
                {
                    _currentFrame = _frames.Count() - 1;
                    return true;
                }
            }
            return false;
        }
        // Make previous frame active
        public void PrevFrame()
        {
            // Stepping back from the first frame wraps to the last.
            _currentFrame--;
            if (_currentFrame < 0)
                _currentFrame = _frames.Count()-1;
        }


        // Add a new layer to each anim frame
        public void AddLayer()
        {
            foreach (AnimationFrame frame in _frames)
            {
                frame.AddLayer();
            }
        }

        // Delete a layer in each anim frame
        public void DeleteLayer(int layer)
        {
            foreach (AnimationFrame frame in _frames)
                frame.DeleteLayer(layer);
        }

        // Copies all the layer data onto the first layer, and delete the rest
        public void CollapseLayers()
        {
            // Every frame is rebuilt with a single layer. LayerVisibility is indexed by layer
            // number, so it needs an entry for every layer of every frame.
            List<AnimationFrame> newFrames = new List<AnimationFrame>();

            // For each animation frame...
            foreach (AnimationFrame srcFrame in _frames)
            {
                // Create a new frame with 1 layer
                AnimationFrame dstFrame = new AnimationFrame(new PalettisedBitmap(srcFrame.Width, srcFrame.Height));

                // For each pixel in the source frame...
                for (int y = 0; y < srcFrame.Height; y++)
                    for (int x = 0; x < srcFrame.Width; x++)
                    {
                        int layer = srcFrame.Layers.Count()-1;
                        // 255 counts as transparent here. The scan runs from the highest layer
                        // down, skips hidden layers and stops at the first other value. A pixel
                        // that is 255 or hidden on every layer stays 255.
                        byte colour = 255;

                        // Go through each layer in reverse, until non-transparent colour is found
                        for (; layer >= 0 && colour == 255; layer--)
                        {
                            if (ProgramManager.Instance.LayerVisibility[layer])
                                colour = srcFrame.Layers[layer].GetPixelFast(x, y);
                        }
                        dstFrame.Layers[0].SetPixelFast(x, y, colour);
                    }
                newFrames.Add(dstFrame);
            }
            _frames = newFrames;
            ProgramManager.Instance.Init();
        }

        // Invalidate all the anim frames
        public void Invalidate(int index = -1)
        {
            foreach (AnimationFrame frame in _frames)
                frame.Invalidate(index);
        }


        public void ExportGIF(string filename, Rectangle region)
        {
            Gif.Components.AnimatedGifEncoder gif = new Gif.Components.AnimatedGifEncoder();

            gif.Start(filename);
            gif.SetDelay(100);
            gif.SetRepeat(0);
            gif.SetTransparent(ProgramManager.Instance.TransparentIndex);

            // Convert palette to raw byte data
            byte[] rawPaletteData = new byte[256 * 3]; // Each index has r,g,b data
            for (int i = 0; i < 256; i++)
            {
                // Slot i takes the colour of entry GetPaletteIndex(i), so the exported table
                // follows that mapping rather than the order of Palette.
                rawPaletteData[i * 3] = ProgramManager.Instance.Palette[ProgramManager.Instance.GetPaletteIndex(i)].Colour.R;
                rawPaletteData[i * 3 + 1] = ProgramManager.Instance.Palette[ProgramManager.Instance.GetPaletteIndex(i)].Colour.G;
                rawPaletteData[i * 3 + 2] = ProgramManager.Instance.Palette[ProgramManager.Instance.GetPaletteIndex(i)].Colour.B;
            }


            gif.SetPalette(rawPaletteData);

            // One buffer serves every frame. Each pass writes all region.Width * region.Height
            // bytes row by row, for example 128 for a 16x8 region. The region must lie inside
            // every frame.
            byte[] data = new byte[region.Width * region.Height];

            // Go through each animation frame
            foreach (AnimationFrame frame in _frames)
            {
                int i = 0;
                for (int y = region.Y; y < region.Y+region.Height; y++)
                {
                    for (int x = region.X; x < region.X + region.Width; x++)
                    {
                        data[i++] = frame.GetPixelIndex(x,y);
                    }
                }

                gif.AddFrame(region.Width,region.Height,data);
            }
            gif.Finish();
        }

        // Encodes file into a compressed file format
        public void Save(string filename)
        {
            // Fields are written in the order the file constructor reads them.
            FileStream dataStream = new FileStream(filename, FileMode.Create, FileAccess.Write);
            BinaryWriter binWriter = new BinaryWriter(dataStream);

            // Write Header
            char[] header = new char[3] { 'P', 'P', 'A' };
            // BinaryWriter encodes chars as UTF-8 by default, so these three take one byte each,
            // matching ReadChars(3) on load.
            binWriter.Write(header);

            // Version
            binWriter.Write((byte)2);

            // Dimensions
            binWriter.Write(Width);
            // Width and Height come from the current frame and stand for all frames.
            binWriter.Write(Height);

            // Frames
            binWriter.Write(_frames.Count());

            // Layers
            binWriter.Write(ProgramManager.Instance.NumLayers);

            // Transparent index, as the Int32 and the spare byte that the loader reads
            binWriter.Write((int)ProgramManager.Instance.TransparentIndex);
            binWriter.Write((byte)0);

            // Palette Data
            for (int i = 0; i < 256; i++)
            {
                // Palette: 256 entries of 4 bytes (Index, R, G, B), 1024 bytes in all.
                binWriter.Write((byte)ProgramManager.Instance.Palette[i].Index);
                binWriter.Write(ProgramManager.Instance.Palette[i].Colour.R);
                binWriter.Write(ProgramManager.Instance.Palette[i].Colour.G);
                binWriter.Write(ProgramManager.Instance.Palette[i].Colour.B);
            }

            // Layer Names
            for (int i = 0; i < ProgramManager.Instance.NumLayers; i++)
            {
                string layerName = ProgramManager.Instance.LayerNames[i];
                binWriter.Write(layerName);
            }

            // Pixel data
            foreach (AnimationFrame frame in _frames)
            {
                // Go through each layer
                foreach (PalettisedBitmap layer in frame.Layers)
                {
                    // The loader reads NumLayers blocks per frame, so every frame must hold
                    // exactly NumLayers layers. count and lastIndex carry over from row to row, so
                    // a run can span several rows, as the loader allows.
                    int count = 0; // How many times the same index repeats
                    int lastIndex = -1; // The last index
                    byte index = 0; // The current paletteIndex
                    for (int y = 0; y < layer.Height; y++)
                        for (int x = 0; x < layer.Width; x++)
                        {
                            index = layer.GetPixel(x, y);

                            // Check if lastIndex has been assigned
                            if (lastIndex == -1)
                                lastIndex = index;

                            // No new word, increment count
                            if (index == lastIndex)
                            {
                                count++;
                            }

                            // New word, write last word and reset the count
                            else
                            {
                                // A run is an Int32 count followed by one index byte, the 5-byte
                                // unit the loader's size check counts.
                                binWriter.Write(count);
                                binWriter.Write((byte)lastIndex);
                                count = 1;
                                lastIndex = index;
                            }
                        }
                    // Write the last word, which is still open when the layer ends
                    binWriter.Write(count);
                    binWriter.Write((byte)lastIndex);
                }
            }

            binWriter.Close();
            dataStream.Close();
        }

        public void SaveImage(string filename, int? frame = null)
        {
            // frame is zero-based. Without it the current frame is used, and since CurrentFrame is
            // one-based, 1 is subtracted.
            if ( !frame.HasValue )
                frame = CurrentFrame - 1;
            // Any other extension writes nothing.
            switch (Path.GetExtension(filename).ToLower())
            {
                case ".png":
                    _frames[frame.Value].Display.Save(filename, ImageFormat.Png);
                    break;
                case ".gif":
                    Bitmap b = new Bitmap(Width, Height, PixelFormat.Format8bppIndexed);

                    // Bitmap.Palette hands out a copy, so the edited copy has to be assigned back.
                    ColorPalette cp = b.Palette;

                    // Pixels hold Index values, so table entry i takes the colour of the entry
                    // whose Index is i, wherever it sits in Palette.
                    for (int i = 0; i < 256; i++)
                        cp.Entries[i] = ProgramManager.Instance.Palette[ProgramManager.Instance.GetPaletteIndex(i)].Colour;

                    b.Palette = cp;

                    // Write pixels
                    BitmapData bd = b.LockBits(new Rectangle(0, 0, Width, Height), ImageLockMode.WriteOnly, PixelFormat.Format8bppIndexed);

                    // Rows of locked bitmap data are Stride bytes apart, which can exceed Width.
                    // For example, width 10 with Stride 12 leaves 2 unused bytes per row.
                    byte[] barr = new byte[(bd.Height * bd.Stride)];
                    for (int y = 0; y < Height; y++)
                        for (int x = 0; x < Width; x++)
                        {
                            barr[y * bd.Stride + x] = _frames[frame.Value].GetPixelIndex(x, y);
                        }

                    Marshal.Copy(barr, 0, bd.Scan0, barr.Length);

                    b.UnlockBits(bd);

                    b.Save(filename, ImageFormat.Gif);
                    b.Dispose();
                    break;
            }
        }

        public byte GetPixel(int x, int y)
        {
            return _frames[_currentFrame].GetPixelIndex(x, y);
        }

    }
}
