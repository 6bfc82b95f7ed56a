namespace Gif.Components
{
    public class AnimatedGifEncoder
    {
        public void Start(string file) { }
        public void SetDelay(int ms) { }
        public void SetRepeat(int n) { }
        public void SetTransparent(int index) { }
        public void SetPalette(byte[] rgb) { }
        public void AddFrame(int w, int h, byte[] indices) { }
        public void Finish() { }
    }
}
