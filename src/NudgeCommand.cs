namespace PPaintAnim
{
    /// <summary>
    /// Moves every pixel of a layer by -dx, -dy (the Left arrow passes dx = 1).
    /// </summary>
    public class NudgeCommand : Command
    {
        PalettisedBitmap _layer;
        int _dx;
        int _dy;

        public NudgeCommand(PalettisedBitmap layer, int dx, int dy, int id)
            : base(id)
        {
            _layer = layer;
            _dx = dx;
            _dy = dy;
        }

        public override void Do()
        {
            Move(-_dx, -_dy);
        }

        public override void Undo()
        {
            Move(_dx, _dy);
        }

        // The move wraps: pixels pushed off one edge come back in at the opposite edge, so no
        // pixel is lost and moving back restores the layer exactly
        void Move(int moveX, int moveY)
        {
            int width = _layer.Width;
            int height = _layer.Height;
            byte[,] oldData = (byte[,])_layer.PixelData.Clone();

            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    int newX = ((x + moveX) % width + width) % width;
                    int newY = ((y + moveY) % height + height) % height;
                    _layer.SetPixel(newX, newY, oldData[y, x]);
                }
            }
        }
    }
}
