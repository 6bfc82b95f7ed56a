/*
 * Pixel position paired with a palette index, as listed by GetLineData and FillList.
 */
namespace PPaintAnim
{
    public class PointColour
    {
        public int X;
        public int Y;
        public byte Colour;

        public PointColour(int x, int y, byte col)
        {
            X = x; Y = y;
            Colour = col;
        }
    }
}
