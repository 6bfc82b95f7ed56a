using System.Collections.Generic;
using System.Drawing;

namespace PPaintAnim
{
    /// <summary>
    /// One frame of an animation: its layers, layer 0 at the bottom, all of the same size.
    /// </summary>
    public class AnimationFrame
    {
        List<PalettisedBitmap> _layers = new List<PalettisedBitmap>();
        Bitmap _display;

        public List<PalettisedBitmap> Layers { get { return _layers; } }
        public PalettisedBitmap ActiveLayer { get { return _layers[ProgramManager.Instance.ActiveLayer]; } }
        public int Width { get { return _layers[0].Width; } }
        public int Height { get { return _layers[0].Height; } }

        // The visible layers drawn bottom to top
        public Bitmap Display
        {
            get
            {
                if (_display == null)
                    _display = new Bitmap(Width, Height);

                using (Graphics g = Graphics.FromImage(_display))
                {
                    g.Clear(Color.Transparent);
                    for (int layer = 0; layer < _layers.Count; layer++)
                    {
                        if (ProgramManager.Instance.LayerVisibility[layer])
                            g.DrawImageUnscaled(_layers[layer].Picture, 0, 0);
                    }
                }
                return _display;
            }
        }

        public AnimationFrame(PalettisedBitmap layer)
        {
            _layers.Add(layer);
        }

        public AnimationFrame Copy()
        {
            AnimationFrame frame = new AnimationFrame(_layers[0].Copy());
            for (int layer = 1; layer < _layers.Count; layer++)
                frame.Layers.Add(_layers[layer].Copy());
            return frame;
        }

        // Add a blank layer on top
        public void AddLayer()
        {
            _layers.Add(new PalettisedBitmap(Width, Height));
        }

        public void DeleteLayer(int layer)
        {
            _layers.RemoveAt(layer);
        }

        // Redraw the pixels of one value after its colour changed, or every changed pixel
        public void Invalidate(int index = -1)
        {
            foreach (PalettisedBitmap layer in _layers)
            {
                if (index == -1)
                    layer.Dirty = true;
                else
                    layer.UpdatePaletteCol(index);
            }
        }

        // The value seen at x, y: the top visible layer's non-transparent pixel, else 255
        public byte GetPixelIndex(int x, int y)
        {
            for (int layer = _layers.Count - 1; layer >= 0; layer--)
            {
                byte value = _layers[layer].GetPixel(x, y);
                if (ProgramManager.Instance.LayerVisibility[layer] && value != 255)
                    return value;
            }
            return 255;
        }
    }
}
