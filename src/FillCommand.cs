using System.Collections.Generic;

namespace PPaintAnim
{
    /// <summary>
    /// Flood fill of the area around x, y that holds the same value.
    /// </summary>
    public class FillCommand : Command
    {
        PalettisedBitmap _layer;
        int _x;
        int _y;
        byte _colour;
        List<PointColour> _oldPixels;

        public FillCommand(PalettisedBitmap layer, int x, int y, byte colour, int id)
            : base(id)
        {
            _layer = layer;
            _x = x;
            _y = y;
            _colour = colour;
        }

        public override void Do()
        {
            _oldPixels = _layer.FillList(_x, _y, _colour);
            _layer.Fill(_x, _y, _colour);
        }

        public override void Undo()
        {
            _layer.DrawPixelData(_oldPixels);
        }
    }
}
