// A small stand-in GIF89a writer with the API that Animation.ExportGIF calls, in place of the outside encoder that can't be had here.
using System.Collections.Generic;
using System.IO;

namespace Gif.Components
{
    /// <summary>
    /// Writes 8-bit indexed frames to an animated GIF89a file with one 256-colour global table.
    /// Each frame is written out as AddFrame is called, so the caller may reuse its buffer.
    /// </summary>
    public class AnimatedGifEncoder
    {
        Stream _stream;
        int _delay;
        int _repeat;
        int _transparent = -1;
        byte[] _palette = new byte[256 * 3];
        bool _headerWritten;

        // LZW output: the bits not yet in a byte and the sub-block being filled
        int _bitBuffer;
        int _bitCount;
        List<byte> _block = new List<byte>();

        public void Start(string file)
        {
            _stream = new FileStream(file, FileMode.Create, FileAccess.Write);
        }

        // Milliseconds between frames; GIF keeps hundredths of a second
        public void SetDelay(int ms)
        {
            _delay = ms / 10;
        }

        // How many times the animation repeats, 0 for ever
        public void SetRepeat(int n)
        {
            _repeat = n;
        }

        public void SetTransparent(int index)
        {
            _transparent = index;
        }

        // 256 r,g,b triplets
        public void SetPalette(byte[] rgb)
        {
            _palette = rgb;
        }

        // One frame of w * h palette indices, row by row
        public void AddFrame(int w, int h, byte[] indices)
        {
            // The first frame gives the size of the logical screen
            if (!_headerWritten)
            {
                writeHeader(w, h);
                _headerWritten = true;
            }

            // Graphic control extension: disposal 2 (restore to background) so transparent pixels
            // show through to what is behind the animation, not the previous frame
            _stream.WriteByte(0x21);
            _stream.WriteByte(0xF9);
            _stream.WriteByte(4);
            _stream.WriteByte((byte)((2 << 2) | (_transparent >= 0 ? 1 : 0)));
            writeShort(_delay);
            _stream.WriteByte((byte)(_transparent >= 0 ? _transparent : 0));
            _stream.WriteByte(0);

            // Image descriptor: the whole screen, no local colour table, not interlaced
            _stream.WriteByte(0x2C);
            writeShort(0);
            writeShort(0);
            writeShort(w);
            writeShort(h);
            _stream.WriteByte(0);

            writeImageData(indices, w * h);
        }

        public void Finish()
        {
            _stream.WriteByte(0x3B);
            _stream.Close();
        }

        void writeHeader(int w, int h)
        {
            _stream.Write(new byte[] { (byte)'G', (byte)'I', (byte)'F', (byte)'8', (byte)'9', (byte)'a' }, 0, 6);

            // Logical screen descriptor: global table of 256 entries with 8 bits per primary; the
            // background is the transparent index, so disposed frames clear to transparent
            writeShort(w);
            writeShort(h);
            _stream.WriteByte(0xF7);
            _stream.WriteByte((byte)(_transparent >= 0 ? _transparent : 0));
            _stream.WriteByte(0);
            _stream.Write(_palette, 0, 256 * 3);

            // NETSCAPE2.0 application extension with the loop count
            _stream.WriteByte(0x21);
            _stream.WriteByte(0xFF);
            _stream.WriteByte(11);
            _stream.Write(new byte[] { (byte)'N', (byte)'E', (byte)'T', (byte)'S', (byte)'C', (byte)'A', (byte)'P', (byte)'E', (byte)'2', (byte)'.', (byte)'0' }, 0, 11);
            _stream.WriteByte(3);
            _stream.WriteByte(1);
            writeShort(_repeat);
            _stream.WriteByte(0);
        }

        void writeShort(int value)
        {
            _stream.WriteByte((byte)(value & 0xFF));
            _stream.WriteByte((byte)((value >> 8) & 0xFF));
        }

        // LZW compression with a minimum code size of 8: codes start 9 bits wide, grow to 12, and
        // a clear code starts a new table when all 4096 codes are taken
        void writeImageData(byte[] pixels, int count)
        {
            const int clearCode = 256;
            const int endCode = 257;

            _stream.WriteByte(8);
            _bitBuffer = 0;
            _bitCount = 0;

            // The table maps (prefix code << 8 | next pixel) to the code of that string
            Dictionary<int, int> table = new Dictionary<int, int>();
            int nextCode = endCode + 1;
            int width = 9;

            writeCode(clearCode, width);
            int prefix = pixels[0];
            for (int i = 1; i < count; i++)
            {
                int key = (prefix << 8) | pixels[i];
                int code;
                if (table.TryGetValue(key, out code))
                {
                    prefix = code;
                    continue;
                }

                writeCode(prefix, width);
                if (nextCode < 4096)
                {
                    // The decoder adds each entry one code later, so the width grows once the
                    // entry just added no longer fits the current width
                    table[key] = nextCode++;
                    if (nextCode > (1 << width) && width < 12)
                        width++;
                }
                else
                {
                    writeCode(clearCode, width);
                    table.Clear();
                    nextCode = endCode + 1;
                    width = 9;
                }
                prefix = pixels[i];
            }
            writeCode(prefix, width);

            // The decoder adds its last entry after reading the final code, which can widen the
            // end code by one bit
            if (nextCode == (1 << width) && width < 12)
                width++;
            writeCode(endCode, width);

            // Flush the last bits and sub-block, then the block terminator
            if (_bitCount > 0)
                addByte((byte)_bitBuffer);
            if (_block.Count > 0)
                writeBlock();
            _stream.WriteByte(0);
        }

        // Codes are packed least significant bit first
        void writeCode(int code, int width)
        {
            _bitBuffer |= code << _bitCount;
            _bitCount += width;
            while (_bitCount >= 8)
            {
                addByte((byte)_bitBuffer);
                _bitBuffer >>= 8;
                _bitCount -= 8;
            }
        }

        // Data goes out in sub-blocks of at most 255 bytes, each led by its length
        void addByte(byte value)
        {
            _block.Add(value);
            if (_block.Count == 255)
                writeBlock();
        }

        void writeBlock()
        {
            _stream.WriteByte((byte)_block.Count);
            _stream.Write(_block.ToArray(), 0, _block.Count);
            _block.Clear();
        }
    }
}
