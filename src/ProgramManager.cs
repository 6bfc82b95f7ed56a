using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;

namespace PPaintAnim
{
    /// <summary>
    /// One palette entry. Pixels hold Index values; the entry's position in the palette is only
    /// where it is shown, so entries can be reordered without changing the picture.
    /// </summary>
    public class PaletteEntry
    {
        public Color Colour;
        public int Index;

        public PaletteEntry(Color colour, int index)
        {
            Colour = colour;
            Index = index;
        }
    }

    /// <summary>
    /// State shared by the whole program: the palette, the active colour and the layer names,
    /// visibility and selection. LayerNames is in list order (the top layer first), while
    /// LayerVisibility and ActiveLayer use the layer number (0 is the bottom layer).
    /// </summary>
    public class ProgramManager
    {
        static readonly ProgramManager _instance = new ProgramManager();

        public static ProgramManager Instance { get { return _instance; } }

        public List<PaletteEntry> Palette = new List<PaletteEntry>();
        public byte ActivePaletteIndex = 0;
        public byte TransparentIndex = 255;
        public int DefaultWidth = 320;
        public int DefaultHeight = 200;
        public List<string> LayerNames = new List<string>();
        public List<bool> LayerVisibility = new List<bool>();
        public int ActiveLayer = 0;

        public int NumLayers { get { return LayerNames.Count; } }

        ProgramManager()
        {
            InitPalette();
            Init();
        }

        // Back to a single visible layer; the palette is left as it is
        public void Init()
        {
            LayerNames = new List<string> { "Layer 1" };
            LayerVisibility = new List<bool> { true };
            ActiveLayer = 0;
        }

        // 256 black entries, entry i holding Index i
        public void InitPalette()
        {
            Palette = new List<PaletteEntry>();
            for (int i = 0; i < 256; i++)
            {
                Palette.Add(new PaletteEntry(Color.Black, i));
            }
        }

        // Returns the position of the entry that holds the given Index value
        public int GetPaletteIndex(int value)
        {
            return Palette.FindIndex(entry => entry.Index == value);
        }

        // Adobe colour table: up to 256 RGB triplets
        public void LoadSwatchResource(byte[] data)
        {
            for (int i = 0; i < 256 && i * 3 + 2 < data.Length; i++)
            {
                Palette[i].Colour = Color.FromArgb(data[i * 3], data[i * 3 + 1], data[i * 3 + 2]);
            }
        }

        public void LoadSwatchACT(string filename)
        {
            LoadSwatchResource(File.ReadAllBytes(filename));
        }

        // Microsoft RIFF palette: "RIFF", size, "PAL ", a "data" chunk holding a version word, an
        // entry count and then R, G, B, flags for each entry
        public void LoadSwatchPAL(string filename)
        {
            byte[] data = File.ReadAllBytes(filename);
            int offset = 12;
            while (offset + 8 <= data.Length && System.Text.Encoding.ASCII.GetString(data, offset, 4) != "data")
            {
                offset += 8 + BitConverter.ToInt32(data, offset + 4);
            }
            int count = BitConverter.ToUInt16(data, offset + 10);
            for (int i = 0; i < count && i < 256; i++)
            {
                int entry = offset + 12 + i * 4;
                Palette[i].Colour = Color.FromArgb(data[entry], data[entry + 1], data[entry + 2]);
            }
        }
    }
}
