using System.Collections.Generic;

namespace PPaintAnim
{
    /// <summary>
    /// One brush stamp centred on x, y.
    /// </summary>
    public class SetPixelCommand : Command
    {
        PalettisedBitmap _layer;
        int _brushSize;
        bool[,] _mask;
        CustomBrush _customBrush;
        int _x;
        int _y;
        byte _colour;
        List<PointColour> _oldPixels = new List<PointColour>();

        public SetPixelCommand(PalettisedBitmap layer, int brushSize, bool[,] mask, CustomBrush customBrush, int x, int y, byte colour, int id)
            : base(id)
        {
            _layer = layer;
            _brushSize = brushSize;
            _mask = mask;
            _customBrush = customBrush;
            _x = x;
            _y = y;
            _colour = colour;
        }

        public override void Do()
        {
            _oldPixels.Clear();
            _customBrush.Stamp(_layer, _brushSize, _mask, _x, _y, _colour, _oldPixels);
        }

        public override void Undo()
        {
            _layer.DrawPixelData(_oldPixels);
        }
    }
}
