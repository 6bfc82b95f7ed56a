using System.Drawing;

namespace PPaintAnim
{
    /// <summary>
    /// One brush stamp centred on x, y: a line that starts and ends there.
    /// </summary>
    public class SetPixelCommand : DrawLineCommand
    {
        public SetPixelCommand(PalettisedBitmap layer, int brushSize, bool[,] mask, CustomBrush customBrush, int x, int y, byte colour, int id)
            : base(layer, brushSize, mask, customBrush, new Point(x, y), new Point(x, y), colour, id)
        {
        }
    }
}
