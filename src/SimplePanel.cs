using System.Windows.Forms;

namespace PPaintAnim
{
    // The scrolling panel that holds the palette; double-buffered so scrolling does not flicker
    public class SimplePanel : Panel
    {
        public SimplePanel()
        {
            this.DoubleBuffered = true;
        }
    }
}
