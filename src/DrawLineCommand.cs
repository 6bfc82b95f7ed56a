using System.Collections.Generic;
using System.Drawing;

namespace PPaintAnim
{
    /// <summary>
    /// Brush stamps centred on every point of the line from one point to another.
    /// </summary>
    public class DrawLineCommand : Command
    {
        PalettisedBitmap _layer;
        int _brushSize;
        bool[,] _mask;
        CustomBrush _customBrush;
        Point _to;
        Point _from;
        byte _colour;
        List<PointColour> _oldPixels = new List<PointColour>();

        public DrawLineCommand(PalettisedBitmap layer, int brushSize, bool[,] mask, CustomBrush customBrush, Point to, Point from, byte colour, int id)
            : base(id)
        {
            _layer = layer;
            _brushSize = brushSize;
            _mask = mask;
            _customBrush = customBrush;
            _to = to;
            _from = from;
            _colour = colour;
        }

        public override void Do()
        {
            _oldPixels.Clear();

            // The points of the line come from the layer's own Bresenham walk, which clamps both
            // ends to the layer
            foreach (PointColour point in _layer.GetLineData(_from, _to))
            {
                _customBrush.Stamp(_layer, _brushSize, _mask, point.X, point.Y, _colour, _oldPixels);
            }
        }

        public override void Undo()
        {
            _layer.DrawPixelData(_oldPixels);
        }
    }
}
