using System.Collections.Generic;
using System.Drawing;

namespace PPaintAnim
{
    /// <summary>
    /// Well-known public palettes that can be copied into the program's palette.
    /// </summary>
    public class PaletteManager
    {
        public class PresetPalette
        {
            public string Name;
            public Color[] Palette;
            public string Details;
            public string Link;

            public PresetPalette(string name, string details, string link, params int[] rgb)
            {
                Name = name;
                Details = details;
                Link = link;
                Palette = new Color[rgb.Length];
                for (int i = 0; i < rgb.Length; i++)
                {
                    // Color.FromArgb(int) reads alpha from the top byte, which is zero in these
                    // 0xRRGGBB values, so the outer call forces alpha to 255. Without it, 0x0000AA
                    // would be fully transparent.
                    Palette[i] = Color.FromArgb(255, Color.FromArgb(rgb[i]));
                }
            }
        }

        static readonly PaletteManager _instance = new PaletteManager();

        public static PaletteManager Instance { get { return _instance; } }

        public Dictionary<string, PresetPalette> PresetPaletteList = new Dictionary<string, PresetPalette>();

        public void BuildPresetPalettes()
        {
            // Clearing first lets this run again, since Add would otherwise throw on a name
            // already present.
            PresetPaletteList.Clear();

            Add(new PresetPalette("CGA", "The 16 colours of the IBM Colour Graphics Adapter's text modes.",
                "https://en.wikipedia.org/wiki/Color_Graphics_Adapter",
                0x000000, 0x0000AA, 0x00AA00, 0x00AAAA, 0xAA0000, 0xAA00AA, 0xAA5500, 0xAAAAAA,
                0x555555, 0x5555FF, 0x55FF55, 0x55FFFF, 0xFF5555, 0xFF55FF, 0xFFFF55, 0xFFFFFF));

            Add(new PresetPalette("PICO-8", "The fixed 16-colour palette of the PICO-8 fantasy console.",
                "https://www.lexaloffle.com/pico-8.php",
                0x000000, 0x1D2B53, 0x7E2553, 0x008751, 0xAB5236, 0x5F574F, 0xC2C3C7, 0xFFF1E8,
                0xFF004D, 0xFFA300, 0xFFEC27, 0x00E436, 0x29ADFF, 0x83769C, 0xFF77A8, 0xFFCCAA));

            Add(new PresetPalette("Game Boy", "The four shades of green of the original Game Boy screen.",
                "https://en.wikipedia.org/wiki/Game_Boy",
                0x0F380F, 0x306230, 0x8BAC0F, 0x9BBC0F));
        }

        void Add(PresetPalette preset)
        {
            PresetPaletteList.Add(preset.Name, preset);
        }

        // Copies the preset's colours over the first entries of the program's palette
        public void BuildPalette(string name)
        {
            // Throws for a name not added by BuildPresetPalettes. The program palette must have at
            // least as many entries as the preset, and later entries keep their colours.
            Color[] colours = PresetPaletteList[name].Palette;
            for (int i = 0; i < colours.Length; i++)
            {
                ProgramManager.Instance.Palette[i].Colour = colours[i];
            }
        }
    }
}
