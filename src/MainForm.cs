/*
 * Runs the main editing window of a palette-based animation painter. Mouse, keyboard and menu
 * input become commands on the shared CommandManager, which change the Animation's frames and
 * layers. The canvas, the sprite preview and any extra view windows are then repainted from the
 * animation's display bitmap. Canvas painting stacks, in order, a checker or solid background, an
 * optional background image, the current frame and a per-paint overlay bitmap holding the brush
 * preview, all scaled by zoomLevel with nearest-neighbour sampling. The palette, layer names and
 * layer visibility live in the ProgramManager and PaletteManager singletons; the layer list runs
 * top-down while layer numbers run bottom-up. updateBrush must run after any colour or size
 * change, because the drawing commands receive the masks it builds.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;

using PPaintAnim.Properties;

namespace PPaintAnim
{
  public partial class MainForm : Form
  {
    /// <summary>
    /// Reads the title from the running assembly's AssemblyTitleAttribute. It is static, so it can
    /// be read without a form, and every window title built here starts with it.
    /// </summary>
    public static string ProductTitle
    {
      get
      {
        AssemblyTitleAttribute titleAttribute = (AssemblyTitleAttribute)Attribute.GetCustomAttribute(Assembly.GetExecutingAssembly(), typeof(AssemblyTitleAttribute));
        return titleAttribute.Title;
      }
    }

    /// <summary>
    /// Win32 key message codes, compared against Message.Msg in ProcessKeyPreview.
    /// </summary>
    const int WM_KEYDOWN    = 0x0100;
    const int WM_KEYUP      = 0x0101;
    /// <summary>
    /// Upper zoom factor for the main canvas and the extra views. Zoom doubles from 1, so the
    /// levels are 1, 2, 4, 8, 16 and 32. The same value is the pixel padding around the marquee's
    /// repaint area in pictureBoxMain_MouseMove.
    /// </summary>
    const int MAX_ZOOM      = 32;

    /// <summary>
    /// ORs one extended window style bit into the base parameters Windows uses when the form's
    /// handle is created, so it takes effect only at handle creation.
    /// </summary>
    protected override CreateParams CreateParams
    {
      get
      {
        CreateParams createParams = base.CreateParams;
        createParams.ExStyle |= 0x02000000;
        return createParams;
      }
    }

    //
    // View
    //
    private bool hScrollBarActive = false, vScrollBarActive = false;
    /// <summary>
    /// Each scroll bar's position as a fraction of its Maximum. The scroll handlers update it, and
    /// the zoom buttons read it to return the view to the same relative place after the range
    /// changes; Value 340 of Maximum 680 stores 0.5.
    /// </summary>
    private float hScrollDelta = 0.0f, vScrollDelta = 0.0f;

    //
    // Animation
    //
    public CommandManager CommandManager = new CommandManager();
    /// <summary>
    /// The one animation being edited. Open and New replace it outright, and every paint, key and
    /// mouse handler reads this field rather than keeping its own reference.
    /// </summary>
    private Animation animation = new Animation();
    /// <summary>
    /// When true, animTimer's ticks ask the animation not to wrap, so playback stops at the last
    /// frame. Key 5 sets it and key 4 clears it.
    /// </summary>
    private bool playOnce = false;
    /// <summary>
    /// Screen pixels per canvas pixel. Mouse coordinates are divided by it to find canvas pixels,
    /// and paint clip rectangles are divided by it to find source rectangles; at 4, a click at
    /// (42,17) lands on pixel (10,4).
    /// </summary>
    private int zoomLevel = 2;
    /// <summary>
    /// Sprite preview scale, held between 1 and 8 by the preview zoom buttons.
    /// </summary>
    private int previewZoomLevel = 1;
    /// <summary>
    /// Canvas rectangle shown in the preview box and written by the sprite GIF export. It comes
    /// from a finished sprite selection or from a stored sprite.
    /// </summary>
    private Rectangle previewRect = new Rectangle();
    /// <summary>
    /// Marquee in canvas pixels, kept normalised to a positive width and height while dragging.
    /// Width and height are the span, one less than the pixel count.
    /// </summary>
    private Rectangle selection = new Rectangle();
    /// <summary>
    /// Canvas pixel where the current marquee drag began; MouseMove measures the selection from
    /// here.
    /// </summary>
    private Point selectionStart = new Point(0, 0);
    /// <summary>
    /// Cleared while a file loads and set again by timerNoPaint. The three canvas mouse handlers do
    /// nothing while it is false.
    /// </summary>
    private bool canPaint = true;

    /// <summary>
    /// Extra view windows keyed by form name, so closing a view removes exactly that one. Frame
    /// keys, undo, redo, mouse-up and timer ticks walk this collection to repaint every view.
    /// </summary>
    private Dictionary<string, Form> NewViews = new Dictionary<string, Form>();
    /// <summary>
    /// Only ever grows; each new view's name is built from it.
    /// </summary>
    private int newViewsOpened = 0;

    //
    // Private Members
    //
    #region Private Members
    private Point curPixel = new Point(0, 0), lastPixel = new Point(0, 0);
    /// <summary>
    /// Positions in canvas-control screen pixels, not divided by zoom. The last position is the
    /// previous event's, and the two together bound the area repainted after a move.
    /// </summary>
    private Point mousePosition = new Point(0, 0), lastMousePosition = new Point(0, 0);
    /// <summary>
    /// True while the mouse is outside the canvas. Inside, the system cursor is hidden and the
    /// paint handler draws its own cursor and brush preview only when this is false.
    /// </summary>
    private bool showCursor = true;

    /// <summary>
    /// initialDrawPoint is the canvas pixel of the last mouse-down, the start of Shift+click lines
    /// and the axis reference for Shift-locked strokes. initialLinePoint is the line tool's pending
    /// start; an X of -1 means there is none.
    /// </summary>
    private Point initialDrawPoint = new Point(-1, -1), initialLinePoint = new Point(-1, -1);
    /// <summary>
    /// Set once a Shift-drag has chosen horizontal or vertical; cleared on mouse-up.
    /// </summary>
    private bool lockDrawDirection = false;

    /// <summary>
    /// Screen area invalidated after a mouse move or a key. Several handlers reuse it, so the same
    /// neighbourhood around the cursor is repainted.
    /// </summary>
    private Rectangle clipRectangle = new Rectangle(0, 0, 1, 1);

    /// <summary>
    /// Brush diameter in canvas pixels, kept between 1 and 48 by the +/- keys.
    /// </summary>
    private int activeBrushSize = 1;
    /// <summary>
    /// Bitmaps of the brush and its outline at canvas scale. updateBrush rebuilds them and disposes
    /// them together with their Graphics objects.
    /// </summary>
    private Bitmap activeBrushBitmap = null, activeBrushOutlineBitmap = null;
    private Graphics activeBrushGraphic = null, activeBrushOutlineGraphic = null;
    /// <summary>
    /// Fill pattern (solid, dither or interlace) handed to every drawing command, chosen from the
    /// Brushes menu.
    /// </summary>
    private CustomBrush activeCustomBrush = new CustomSolidBrush();
    /// <summary>
    /// Brush in the active palette colour. updateBrush disposes and rebuilds it, and the line
    /// preview builds its pen from it.
    /// </summary>
    private SolidBrush activeBrush = new SolidBrush(Color.Black);
    private bool[,] activeBrushMask = null, activeBrushOutlineMask = null; //inefficient, only need size of 48x48x4 bytes, total 9216 bytes

    /// <summary>
    /// Named sprite rectangles. Keys compare without case, so "Walk" and "walk" are one entry.
    /// </summary>
    private Dictionary<string, Rectangle> StoredSprites = new Dictionary<string, Rectangle>(StringComparer.OrdinalIgnoreCase);

    /// <summary>
    /// Overlay at canvas resolution, cleared and redrawn on every canvas paint and then scaled over
    /// the frame. It has to match the animation size, so Open and New recreate it together with its
    /// Graphics.
    /// </summary>
    private Graphics gScreenOverlay = null;
    private Bitmap ScreenOverlay = new Bitmap(ProgramManager.Instance.DefaultWidth, ProgramManager.Instance.DefaultHeight);
    private Pen penSelection = null;
    /// <summary>
    /// Red and transparent checker, used through penSelection to outline the marquee.
    /// </summary>
    private HatchBrush brushSelection = new HatchBrush(HatchStyle.SmallCheckerBoard, Color.Red, Color.Transparent);

    /// <summary>
    /// Toolbar renderer that fills a checked toggle button with a light blue square in place of the
    /// default checked look. Buttons without CheckOnClick, such as zoom and frame stepping, keep
    /// the base rendering.
    /// </summary>
    private class MyRenderer : ToolStripProfessionalRenderer
    {
        protected override void OnRenderButtonBackground(ToolStripItemRenderEventArgs e)
        {
          ToolStripButton rectangleButton = e.Item as ToolStripButton;

          if ((rectangleButton != null) && (rectangleButton.CheckOnClick) && (rectangleButton.Checked))
          {
              // rectangleButton is the ToolStripItem calling this method, 
              // so instead of painting the ToolStrip, we paint the ToolStripItem.
              Rectangle bounds = new Rectangle(Point.Empty, e.Item.Size);
              e.Graphics.FillRectangle(Brushes.PowderBlue, bounds);
          }
          else
          {
              // Handles all other ToolStripItems.
              base.OnRenderButtonBackground(e);
          }
        }
    }

    #endregion

    /// <summary>
    /// Builds the dynamic menus and wires events once the designer controls exist. The brush starts
    /// as a 1-pixel black dot with a one-cell mask; the outline mask stays null until updateBrush
    /// first runs from Form1_Load.
    /// </summary>
    public MainForm()
    {
      InitializeComponent();

      //
      // Add preset palette swatch menus
      //
      PaletteManager.Instance.BuildPresetPalettes();

      #region Build Preset Palette Menu

      // Each preset palette gets a 16x16 icon of 4x4 swatches and two menu items: one applies the
      // preset and one shows its details. Both items carry the preset's name in Name, which the
      // click handlers use as the dictionary key.
      foreach (PaletteManager.PresetPalette item in PaletteManager.Instance.PresetPaletteList.Values.ToList())
      {
        Bitmap bmp = new Bitmap(16, 16);
        Graphics gp = Graphics.FromImage(bmp);
        int i = 0;

        // The outer loop runs over columns, so entries fill top to bottom, then left to right;
        // entry 5 lands at x 4, y 4. Only the first 16 entries fit, and a shorter palette leaves
        // the remaining cells transparent.
        for (int x = 0; x < 16; x += 4)
        {
          for (int y = 0; y < 16; y += 4)
          {
            if (i < item.Palette.Count())
            {
              SolidBrush brush = new SolidBrush(item.Palette[i]);

              gp.FillRectangle(brush, x, y, 4, 4);

              ++i;
            }
          }
        }

        //
        // Add each new palette to menu
        //

        ToolStripMenuItem preset = new ToolStripMenuItem();
        preset.Name = item.Name;
        preset.Text = item.Name;
        preset.Image = bmp;
        preset.Click += new EventHandler(presetPaletteMenuItem_Click);

        presetToolStripMenuItem.DropDownItems.Add(preset);

        ToolStripMenuItem details = new ToolStripMenuItem();
        details.Name = item.Name;
        details.Text = item.Name;
        details.Click += new EventHandler(presetPaletteDetails_Click);

        detailsToolStripMenuItem.DropDownItems.Add(details);
      }

      #endregion

      //
      // Resolve GDI flicker
      //
      SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.DoubleBuffer, true);
      UpdateStyles();

      //
      // Make sure we always have the focus on the draw window when we
      // click anywhere on the main form
      //
      splitContainer2.GotFocus += new EventHandler(splitContainer_GotFocus);
      splitContainer3.GotFocus += new EventHandler(splitContainer_GotFocus);
      // The canvas panel can change size without the form doing so (the fixed side panel is laid
      // out after Load), so it relays the view too.
      splitContainer1.Panel1.Resize += new EventHandler(Form1_Resize);
      
      //
      // Palette events
      //
      picturePalette.SelectPaletteEvent += new EventHandler<PalettePanel.ChangeColourEventArgs>(picturePalette_SelectPaletteEvent);
      picturePalette.ModifyColour += new EventHandler<PalettePanel.ChangeColourEventArgs>(picturePalette_ModifyColour);
      picturePalette.DragEvent += new EventHandler<PalettePanel.DragEventArgs>(picturePalette_DragEvent);
      picturePalette.DragEndEvent += new EventHandler<PalettePanel.DragEventArgs>(picturePalette_DragEndEvent);
      
      //
      // Tools
      //
      toolStripButtonPencil.Click += new EventHandler(toolStripButtonDrawTool_Click);
      // All six tool buttons share one handler, which tells them apart by Name.
      toolStripButtonErase.Click += new EventHandler(toolStripButtonDrawTool_Click);
      toolStripButtonFill.Click += new EventHandler(toolStripButtonDrawTool_Click);
      toolStripButtonSelect.Click += new EventHandler(toolStripButtonDrawTool_Click);
      toolStripButtonLine.Click += new EventHandler(toolStripButtonDrawTool_Click);
      toolStripButtonMove.Click += new EventHandler(toolStripButtonDrawTool_Click);

      //
      // Data binding
      //
      hScrollBarMain.DataBindings.Add("Value", pictureBoxMain, "Left");
      // Ties each scroll bar's Value to the canvas control's position through WinForms data
      // binding. The scroll handlers and the layout pass also set these positions directly.
      vScrollBarMain.DataBindings.Add("Value", pictureBoxMain, "Top");

      //
      // Custom dither brushes
      //
      ToolStripMenuItem solidItem = new ToolStripMenuItem();
      // Each brush item's Name is the key customBrushToolStripMenuItem_Click switches on. Renaming
      // an item here needs the matching change in that switch.
      solidItem.Name = "solidBrushToolStripMenuItem";
      solidItem.Text = "Solid Brush";
      solidItem.Click += new EventHandler(customBrushToolStripMenuItem_Click);
      solidItem.Image = new CustomSolidBrush().GetImage();
      solidItem.Checked = true;
      
      ToolStripMenuItem ditherItem25 = new ToolStripMenuItem();
      ditherItem25.Name = "dither25BrushToolStripMenuItem";
      ditherItem25.Text = "25% Dither Brush";
      ditherItem25.Click += new EventHandler(customBrushToolStripMenuItem_Click);
      ditherItem25.Image = new CustomDither25pcBrush().GetImage();

      ToolStripMenuItem ditherItem50 = new ToolStripMenuItem();
      ditherItem50.Name = "dither50BrushToolStripMenuItem";
      ditherItem50.Text = "50% Dither Brush";
      ditherItem50.Click += new EventHandler(customBrushToolStripMenuItem_Click);
      ditherItem50.Image = new CustomDither50pcBrush().GetImage();

      ToolStripMenuItem ditherItem75 = new ToolStripMenuItem();
      ditherItem75.Name = "dither75BrushToolStripMenuItem";
      ditherItem75.Text = "75% Dither Brush";
      ditherItem75.Click += new EventHandler(customBrushToolStripMenuItem_Click);
      ditherItem75.Image = new CustomDither75pcBrush().GetImage();
      
      ToolStripMenuItem ditherItemInterlaceHBrush = new ToolStripMenuItem();
      ditherItemInterlaceHBrush.Name = "interlaceHBrushToolStripMenuItem";
      ditherItemInterlaceHBrush.Text = "Horizontal Interlace Brush";
      ditherItemInterlaceHBrush.Click += new EventHandler(customBrushToolStripMenuItem_Click);
      ditherItemInterlaceHBrush.Image = new CustomInterlaceHBrush().GetImage();

      ToolStripMenuItem ditherItemInterlaceVBrush = new ToolStripMenuItem();
      ditherItemInterlaceVBrush.Name = "interlaceVBrushToolStripMenuItem";
      ditherItemInterlaceVBrush.Text = "Vertical Interlace Brush";
      ditherItemInterlaceVBrush.Click += new EventHandler(customBrushToolStripMenuItem_Click);
      ditherItemInterlaceVBrush.Image = new CustomInterlaceVBrush().GetImage();

      // The separator sits between the solid brush and the patterned brushes. The click handler
      // skips items with an empty Name when it clears check marks.
      brushesToolStripMenuItem.DropDownItems.AddRange(
        new ToolStripItem[] { solidItem, new ToolStripSeparator(), ditherItem25, ditherItem50, ditherItem75, ditherItemInterlaceHBrush, ditherItemInterlaceVBrush });

      //
      // Custom renderer
      //
      toolStrip1.Renderer = new MyRenderer();

      //
      // Defaults
      //
      toolStripLayers.Cursor = Cursors.Default;
      // The preview box has no size until a sprite rectangle is chosen.
      pictureBoxPreview.Size = new Size(0, 0);
      // timerDrag's Tick handler unboxes Tag as an int. The designer left it a string while
      // enabling the timer, so it is set to 0 here before any tick reads it.
      timerDrag.Tag = 0;
      
      //
      // Custom control
      //
      SelectedColourControl colour = new SelectedColourControl();
      // A control showing the active colour is hosted at the end of the tool strip. updateBrush
      // invalidates the strip so this control repaints.
      colour.Size = new System.Drawing.Size(32, 16);

      ToolStripControlHost host = new ToolStripControlHost(colour);
      toolStrip1.Items.Add(host);

      // The overlay Graphics must draw into the current ScreenOverlay. Wherever the bitmap is
      // replaced, this Graphics is created again with it.
      gScreenOverlay = Graphics.FromImage(ScreenOverlay);
      penSelection = new Pen(brushSelection);
      
      // Initial one-pixel brush. Its mask cell is set by hand here; the outline mask is left for
      // updateBrush.
      activeBrushBitmap = new Bitmap(activeBrushSize, activeBrushSize);
      activeBrushGraphic = Graphics.FromImage(activeBrushBitmap);
      activeBrushGraphic.FillEllipse(activeBrush, new Rectangle(-1, -1, activeBrushBitmap.Width + 1, activeBrushBitmap.Height + 1));
      activeBrushMask = new bool[1, 1];
      activeBrushMask[0, 0] = true;

      // Loads the built-in default palette before the form is first shown.
      ProgramManager.Instance.LoadSwatchResource(Resources.PaletteDefault);

      // Clearing the history here means startup leaves nothing to undo and the close prompt is not
      // triggered.
      this.CommandManager.Clear();
    }

    /// <summary>
    /// Shows the preset's description and source, and offers to open the source through the shell.
    /// The clicked item's Name is the lookup key.
    /// </summary>
    private void presetPaletteDetails_Click(object sender, EventArgs e)
    {
      string name = (sender as ToolStripMenuItem).Name;
      string info = PaletteManager.Instance.PresetPaletteList[name].Details + "\n\nSource:\n" + PaletteManager.Instance.PresetPaletteList[name].Link;

      if (MessageBox.Show(
        info + "\n\nVisit website?", "About " + PaletteManager.Instance.PresetPaletteList[name].Name,
        MessageBoxButtons.YesNo, MessageBoxIcon.Information) == System.Windows.Forms.DialogResult.Yes)
      {
        Process.Start(PaletteManager.Instance.PresetPaletteList[name].Link);
      }
    }

    /// <summary>
    /// Replaces the palette with the named preset. Cached colour data is invalidated index by index
    /// so frames redraw with the new colours; then the brush is rebuilt and the layout pass
    /// repaints the palette strip.
    /// </summary>
    private void presetPaletteMenuItem_Click(object sender, EventArgs e)
    {
      PaletteManager.Instance.BuildPalette((sender as ToolStripMenuItem).Name);

      for (int i = 0; i < 255; ++i)
      {
        animation.Invalidate(i);
      }

      pictureBoxMain.Refresh();

      updateBrush();

      ResizeDrawWindow();
    }

    /// <summary>
    /// Checks only the chosen brush item and swaps the fill pattern; a Name outside the switch
    /// leaves the current pattern. updateBrush does not read the pattern, so it is not called here.
    /// </summary>
    private void customBrushToolStripMenuItem_Click(object sender, EventArgs e)
    {
      foreach (ToolStripItem item in brushesToolStripMenuItem.DropDownItems)
      {
        if (item.Name != "")
        {
          (item as ToolStripMenuItem).Checked = false;
        }
      }

      (sender as ToolStripMenuItem).Checked = true;

      switch ((sender as ToolStripMenuItem).Name)
      {
        case "solidBrushToolStripMenuItem":
          activeCustomBrush = new CustomSolidBrush();
          break;
        case "dither25BrushToolStripMenuItem":
          activeCustomBrush = new CustomDither25pcBrush();
          break;
        case "dither50BrushToolStripMenuItem":
          activeCustomBrush = new CustomDither50pcBrush();
          break;
        case "dither75BrushToolStripMenuItem":
          activeCustomBrush = new CustomDither75pcBrush();
          break;
        case "interlaceHBrushToolStripMenuItem":
          activeCustomBrush = new CustomInterlaceHBrush();
          break;
        case "interlaceVBrushToolStripMenuItem":
          activeCustomBrush = new CustomInterlaceVBrush();
          break;
      }
    }

    /// <summary>
    /// Tool the canvas mouse and paint handlers dispatch on. None is not set by any toolbar button.
    /// </summary>
    public enum eDrawTool
    {
      None,
      Pencil,
      Eraser,
      Line,
      Fill,
      Selection,
      Move
    }

    public eDrawTool DrawTool = eDrawTool.Pencil;

    /// <summary>
    /// Makes the tool buttons one exclusive group: all are unchecked, then the sender is checked.
    /// Switching tools also drops any marquee and any pending line start.
    /// </summary>
    private void toolStripButtonDrawTool_Click(object sender, EventArgs e)
    {
      toolStripButtonPencil.Checked = false;
      toolStripButtonErase.Checked = false;
      toolStripButtonFill.Checked = false;
      toolStripButtonSelect.Checked = false;
      toolStripButtonLine.Checked = false;
      toolStripButtonMove.Checked = false;
      (sender as ToolStripButton).Checked = true;

      selection = new Rectangle(0, 0, 0, 0);
      initialLinePoint.X = -1;
      initialLinePoint.Y = -1;

      switch ((sender as ToolStripButton).Name)
      {
        case "toolStripButtonPencil":
          DrawTool = eDrawTool.Pencil;
          break;
        case "toolStripButtonErase":
          DrawTool = eDrawTool.Eraser;
          break;
        case "toolStripButtonFill":
          DrawTool = eDrawTool.Fill;
          break;
        case "toolStripButtonSelect":
          DrawTool = eDrawTool.Selection;
          break;
        case "toolStripButtonLine":
          DrawTool = eDrawTool.Line;
          break;
        case "toolStripButtonMove":
          DrawTool = eDrawTool.Move;
          break;
      }
    }

    /// <summary>
    /// Any side splitter that takes focus passes it straight to the canvas control.
    /// </summary>
    private void splitContainer_GotFocus(object sender, EventArgs e)
    {
      pictureBoxMain.Focus();
    }

    /// <summary>
    /// Lays out the canvas, scroll bars, corner filler and palette strip for the current zoom and
    /// panel size, then repaints. It runs after zoom changes, resizes, splitter moves, file loads
    /// and palette changes.
    /// </summary>
    private void ResizeDrawWindow()
    {
      pictureBoxMain.Width = animation.Width * zoomLevel;
      pictureBoxMain.Height = animation.Height * zoomLevel;

      // Which bars are needed is settled in two passes. The first pass measures against the space
      // left by last time's bars; then the sizes are recomputed with the new flags, because a
      // vertical bar can take enough width to make the horizontal one necessary.
      int panelHeight = splitContainer1.Panel1.Height - Convert.ToInt32(hScrollBarActive) * hScrollBarMain.Height;
      int panelWidth = splitContainer1.Panel1.Width - Convert.ToInt32(vScrollBarActive) * vScrollBarMain.Width;
      vScrollBarActive = pictureBoxMain.Height > panelHeight;
      hScrollBarActive = pictureBoxMain.Width > panelWidth;
      panelHeight = splitContainer1.Panel1.Height - Convert.ToInt32(hScrollBarActive) * hScrollBarMain.Height;
      panelWidth = splitContainer1.Panel1.Width - Convert.ToInt32(vScrollBarActive) * vScrollBarMain.Width;

      //
      // Center the display
      //
      pictureBoxMain.Top = -(pictureBoxMain.Height - panelHeight) / 2;
      // Both offsets are half the overflow, negated, which centres the canvas. A canvas smaller
      // than the panel gets a positive margin instead: 400 pixels high in a 435-pixel panel gives
      // Top 17.
      pictureBoxMain.Left = -(pictureBoxMain.Width - panelWidth) / 2;

      //
      // Readjust scrollbars
      //
      if (vScrollBarActive)
      {
        // The filler covers the corner where the two bars would meet. Its size is zero on any axis
        // without a bar.
        panelScrollBarFiller.Width = vScrollBarMain.Width;
      }
      else
      {
        panelScrollBarFiller.Width = 0;
      }

      if (hScrollBarActive)
      {
        panelScrollBarFiller.Height = hScrollBarMain.Height;
      }
      else
      {
        panelScrollBarFiller.Height = 0;
      }

      // Bars are placed against the panel's right and bottom edges, 20 pixels thick.
      hScrollBarMain.Top = splitContainer1.Panel1.Height - 20;
      hScrollBarMain.Width = splitContainer1.Panel1.Width - panelScrollBarFiller.Width;  
      vScrollBarMain.Left = splitContainer1.Panel1.Width - 20;
      vScrollBarMain.Height = splitContainer1.Panel1.Height - panelScrollBarFiller.Height;  
      panelScrollBarFiller.Top = hScrollBarMain.Top;
      panelScrollBarFiller.Left = vScrollBarMain.Left;
      vScrollBarMain.Visible = vScrollBarActive;
      hScrollBarMain.Visible = hScrollBarActive;
      // The filler is visible only when both bars are.
      panelScrollBarFiller.Visible = vScrollBarActive & hScrollBarActive;

      hScrollBarMain.Minimum = 0;
      // Maximum is the canvas overflow plus 10 * zoomLevel, which equals LargeChange. A user-moved
      // WinForms scroll bar stops at Maximum - LargeChange + 1, so the reachable range ends just
      // past the overflow. For a 1280-wide canvas in a 640-wide panel at zoom 4, Maximum is 1280 -
      // (640 - 40) = 680 and the thumb stops at 641.
      hScrollBarMain.Maximum = pictureBoxMain.Width - (splitContainer1.Panel1.Width - Convert.ToInt32(vScrollBarActive) * vScrollBarMain.Width - 10 * zoomLevel);
      vScrollBarMain.Minimum = 0;
      vScrollBarMain.Maximum = pictureBoxMain.Height - (splitContainer1.Panel1.Height - Convert.ToInt32(hScrollBarActive) * hScrollBarMain.Height - 10 * zoomLevel);
      // One arrow click moves one canvas pixel at the current zoom; one page moves ten.
      hScrollBarMain.SmallChange = zoomLevel;
      vScrollBarMain.SmallChange = zoomLevel;
      hScrollBarMain.LargeChange = zoomLevel * 10;
      vScrollBarMain.LargeChange = zoomLevel * 10;

      //
      // Refresh the palette
      //
      panelPalette.AutoScroll = false;
    
      // Palette cells are laid out 24 pixels square, replacing the designer's 16. The strip is
      // wide enough for 256 entries in Rows rows; 4 rows give 64 columns, or 1536 pixels.
      picturePalette.PaletteSize = 24;
      picturePalette.Left = 0;
      picturePalette.Top = 0;
      picturePalette.Height = panelPalette.Height - picturePalette.PaletteSize;
      picturePalette.Width = (int)Math.Ceiling(256.0f / picturePalette.Rows) * picturePalette.PaletteSize;

      // AutoScroll stays off while the strip is moved to the origin and resized, and is turned
      // back on once the new size is set.
      panelPalette.AutoScroll = true;

      // Repaint the palette and the canvas after a palette or zoom change
      picturePalette.Invalidate();
      pictureBoxMain.Invalidate();

      // The frame label shows CurrentFrame over TotalFrames. Frame-stepping handlers rebuild it in
      // the same format.
      toolStripStatusFrame.Text = "Frame [" + (animation.CurrentFrame).ToString() + " / " + (animation.TotalFrames).ToString() + "]";
    }

    private void Form1_Resize(object sender, EventArgs e)
    {
      // Font autoscaling inside InitializeComponent resizes the form before the scroll bars are
      // bound; the view is laid out once the form exists.
      if (!Created) return;

      ResizeDrawWindow();
    }

    /// <summary>
    /// Initialises ProgramManager and sizes the canvas for the default dimensions. The layer list
    /// is bound to the shared name list, and its Tag records the selected row: the previous
    /// selection that the layer click handlers restore or record for undo.
    /// </summary>
    private void Form1_Load(object sender, EventArgs e)
    {
      ProgramManager.Instance.Init();

      this.CommandManager.Clear();

      this.Text = ProductTitle + " v" + this.ProductVersion + " - [Untitled Animation]";

      pictureBoxMain.SetCanvasSize(ProgramManager.Instance.DefaultWidth, ProgramManager.Instance.DefaultHeight);

      pictureBoxMain.Width = ProgramManager.Instance.DefaultWidth * zoomLevel;
      pictureBoxMain.Height = ProgramManager.Instance.DefaultHeight * zoomLevel;

      listLayers.DataSource = ProgramManager.Instance.LayerNames;
      listLayers.SelectedIndex = 0;
      listLayers.Tag = 0;

      // updateBrush has to run before pencil strokes or eraser previews, because it creates the
      // outline mask and outline bitmap they use.
      updateBrush();
      ResizeDrawWindow();

      toolStripStatusFrame.Text = "Frame [" + (animation.CurrentFrame).ToString() + " / " + (animation.TotalFrames).ToString() + "]";
    }

    private void updateBrush()
    {
      // Every brush bitmap, outline and mask is rebuilt from the active palette colour and the
      // current size. The ones they replace are released.
      activeBrush.Dispose();
      activeBrushGraphic?.Dispose();
      activeBrushBitmap?.Dispose();
      activeBrushOutlineGraphic?.Dispose();
      activeBrushOutlineBitmap?.Dispose();
      // The colour comes from the active palette entry, not from activeBrush, so a brush a caller
      // assigned just before this call is replaced.
      activeBrush = new SolidBrush(ProgramManager.Instance.Palette[ProgramManager.Instance.ActivePaletteIndex].Colour);
      activeBrushBitmap = new Bitmap(activeBrushSize, activeBrushSize);
      activeBrushGraphic = Graphics.FromImage(activeBrushBitmap);
      activeBrushGraphic.Clear(Color.Transparent);
      activeBrushGraphic.PixelOffsetMode = PixelOffsetMode.HighQuality;
      
      // A solid disc of the brush size in the active colour. It is the pencil and line preview,
      // and the source of activeBrushMask.
      activeBrushGraphic.FillEllipse(activeBrush, new Rectangle(0, 0, activeBrushBitmap.Width, activeBrushBitmap.Height));
      activeBrushGraphic.Flush();

      //
      // Create outline brush
      //
      activeBrushOutlineBitmap = new Bitmap(activeBrushSize, activeBrushSize);
      activeBrushOutlineGraphic = Graphics.FromImage(activeBrushOutlineBitmap);
      
      // Brushes under 3 pixels get a solid black outline bitmap. Larger ones get a black disc with
      // a white disc inside, and SourceCopy then writes transparency into the centre, because an
      // ordinary blend of a transparent fill would leave the white in place.
      if (activeBrushSize < 3)
      {
        activeBrushOutlineGraphic.Clear(Color.Black);
      }
      else
      {
        activeBrushOutlineGraphic.Clear(Color.Transparent);

        activeBrushOutlineGraphic.PixelOffsetMode = PixelOffsetMode.HighQuality;
        activeBrushOutlineGraphic.FillEllipse(Brushes.Black, new Rectangle(0, 0, activeBrushBitmap.Width, activeBrushBitmap.Height));
        activeBrushOutlineGraphic.FillEllipse(Brushes.White, new Rectangle(1, 1, activeBrushBitmap.Width - 2, activeBrushBitmap.Height - 2));
        activeBrushOutlineGraphic.CompositingMode = CompositingMode.SourceCopy;
        activeBrushOutlineGraphic.FillEllipse(Brushes.Transparent, new Rectangle(2, 2, activeBrushBitmap.Width - 4, activeBrushBitmap.Height - 4));
      }

      activeBrushOutlineGraphic.Flush();

      //
      // Create masks
      //
      activeBrushMask = new bool[activeBrushSize, activeBrushSize];
      activeBrushOutlineMask = new bool[activeBrushSize, activeBrushSize];

      //
      // Create boolean active mask
      //
      for (int y = 0; y < activeBrushSize; y++)
      {
        for (int x = 0; x < activeBrushSize; x++)
        {
          // A pixel belongs to the brush when the disc left any alpha above zero on it.
          if (activeBrushBitmap.GetPixel(x, y).A > 0)
          {
            activeBrushMask[x, y] = true;
          }
          else
          {
            activeBrushMask[x, y] = false;
          }
        }
      }

      //
      // Create boolean outline mask
      //
      for (int y = 0; y < activeBrushSize; y++)
      {
        for (int x = 0; x < activeBrushSize; x++)
        {
            // An outline pixel is a brush pixel within two pixels of the bitmap edge, or one with
            // an unset pixel two steps away in any of eight directions. Up to size 4, every set
            // pixel qualifies, since each x is either below 2 or at least size - 2.
            activeBrushOutlineMask[x, y] = 
                (  activeBrushMask[x, y] == true
                && (x - 2 < 0
                 || y - 2 < 0
                 || x + 2 >= activeBrushSize
                 || y + 2 >= activeBrushSize
                 || activeBrushMask[x - 2, y - 2] == false
                 || activeBrushMask[x, y - 2] == false
                 || activeBrushMask[x + 2, y - 2] == false
                 || activeBrushMask[x + 2, y] == false
                 || activeBrushMask[x + 2, y + 2] == false
                 || activeBrushMask[x, y + 2] == false
                 || activeBrushMask[x - 2, y + 2] == false
                 || activeBrushMask[x - 2, y] == false));
        }
      }

      // Repaint margin in screen pixels: half the brush scaled by zoom, never under 16. Brush 5 at
      // zoom 2 gives max(6, 16) = 16; brush 48 at zoom 4 gives 96.
      int clipEx = Math.Max((int)Math.Ceiling(activeBrushSize / 2.0f) * zoomLevel, 16);

      // The area starts left of the leftmost cursor position by the margin, snapped down to a
      // whole canvas pixel plus one more. It never starts right of the current position minus the
      // margin. With the mouse at 100, last at 90, zoom 2 and margin 16: floor(74 / 2 - 1) * 2 =
      // 72, which is under 84, so X is 72.
      clipRectangle.X = Math.Min((int)Math.Floor(((Math.Min(mousePosition.X, lastMousePosition.X) - clipEx) / (float)zoomLevel) - 1) * zoomLevel,
        mousePosition.X - clipEx);
      clipRectangle.Y = Math.Min((int)Math.Floor(((Math.Min(mousePosition.Y, lastMousePosition.Y) - clipEx) / (float)zoomLevel) - 1) * zoomLevel,
        mousePosition.Y - clipEx);

      // Width is scaled from the last mouse position itself, not from the distance moved as in
      // pictureBoxMain_MouseMove. It is at least twice the margin.
      clipRectangle.Width = Math.Max((int)Math.Ceiling(((lastMousePosition.X + clipEx*2) / (float)zoomLevel) + 2) * zoomLevel, clipEx * 2);
      clipRectangle.Height = Math.Max((int)Math.Ceiling(((lastMousePosition.Y + clipEx*2) / (float)zoomLevel) + 2) * zoomLevel, clipEx * 2);

      pictureBoxMain.Invalidate(clipRectangle);
      // The colour box in the tool bar shows the active colour
      toolStrip1.Invalidate(true);
    }



    /// <summary>
    /// Maps a list row to a layer number. Rows run top-down and layers bottom-up, so with 3 layers,
    /// row 0 is layer 2. curIndex on the list control is kept in step.
    /// </summary>
    private void listLayers_SelectedIndexChanged(object sender, EventArgs e)
    {
      listLayers.curIndex = listLayers.SelectedIndex;
      ProgramManager.Instance.ActiveLayer = listLayers.Items.Count - listLayers.SelectedIndex - 1;

      listLayers.Invalidate();
    }
    /// <summary>
    /// Clicks in the first 16 pixels of a row toggle that layer's visibility. Clicks elsewhere
    /// record the selection change as an undoable command.
    /// </summary>
    private void listLayers_MouseClick(object sender, MouseEventArgs e)
    {
      if (e.X < 16)
      {
        // Command toggle layer on/off
        this.CommandManager.IncrementID();

        // The clicked row is already the selection, so its layer is the one toggled, to the
        // inverse of its stored visibility.
        this.CommandManager.Do(new ChangeLayerVisibilityCommand(listLayers.Items.Count - listLayers.SelectedIndex - 1, listLayers,
          (ProgramManager.Instance.LayerVisibility[listLayers.Items.Count - listLayers.SelectedIndex - 1] == false) ? true : false, this.CommandManager.CurrentID));

        pictureBoxMain.Refresh();
        pictureBoxPreview.Refresh();
        //
        // Reset layer list
        //
        listLayers.SelectedIndex = (int)listLayers.Tag;
      }
      else
      {
        this.CommandManager.IncrementID();

        // Tag still holds the previous row and SelectedIndex the clicked one, so the command
        // records both ends of the change.
        this.CommandManager.Do(new ChangeSelectedLayerCommand((int)listLayers.Tag, listLayers.SelectedIndex, listLayers, this.CommandManager.CurrentID));
      }
    }

    /// <summary>
    /// Returns a copy with positive width and height, moving the origin to the opposite corner;
    /// (10,10) with width -4 becomes (6,10) with width 4. The argument itself is unchanged.
    /// </summary>
    private Rectangle normaliseRectangle(Rectangle rect)
    {
      Rectangle normalisedRect = new Rectangle(rect.X, rect.Y, rect.Width, rect.Height);

      if (normalisedRect.Width < 0)
      {
        normalisedRect.X += normalisedRect.Width;
        normalisedRect.Width = Math.Abs(normalisedRect.Width);
      }
      if (normalisedRect.Height < 0)
      {
        normalisedRect.Y += normalisedRect.Height;
        normalisedRect.Height = Math.Abs(normalisedRect.Height);
      }

      return normalisedRect;
    }

    private void pictureBoxMain_Paint(object sender, PaintEventArgs e)
    {
      // The overlay is rebuilt from nothing on each paint, so brush previews never pile up. It
      // lives at canvas resolution and is scaled with the frame below.
      gScreenOverlay.Clear(Color.Transparent);

      //
      // Draw the paint cursor
      //
      if (showCursor == false && Control.ModifierKeys != Keys.Alt)
      {
        switch (DrawTool)
        {
          case eDrawTool.Pencil:
            // The brush bitmap is offset by half its size, rounded down, so its centre sits on the
            // hovered pixel; size 5 shifts by 2.
            gScreenOverlay.DrawImage(activeBrushBitmap, new Point(curPixel.X - (int)Math.Floor(activeBrushSize / 2.0f),
              curPixel.Y - (int)Math.Floor(activeBrushSize / 2.0f)));
            break;
          case eDrawTool.Eraser:
            gScreenOverlay.DrawImage(activeBrushOutlineBitmap, new Point(curPixel.X - (int)Math.Floor(activeBrushSize / 2.0f),
              curPixel.Y - (int)Math.Floor(activeBrushSize / 2.0f)));
            break;
          case eDrawTool.Line:
            gScreenOverlay.DrawImage(activeBrushBitmap, new Point(curPixel.X - (int)Math.Floor(activeBrushSize / 2.0f),
              curPixel.Y - (int)Math.Floor(activeBrushSize / 2.0f)));
            // The rubber-band line appears only once a start point exists and no mouse button is
            // held.
            if (initialLinePoint.X != -1 && Control.MouseButtons == MouseButtons.None)
            {
              using (Pen linePen = new Pen(activeBrush))
              {
                gScreenOverlay.DrawLine(linePen, initialLinePoint, curPixel);
              }
            }
            break;
          case eDrawTool.Fill:
            // Fill and marquee tools preview a single pixel.
            ScreenOverlay.SetPixel(curPixel.X, curPixel.Y, activeBrush.Color);
            break;
          case eDrawTool.Selection:
            ScreenOverlay.SetPixel(curPixel.X, curPixel.Y, Color.Red);
            break;
        }
      }

      //
      // Draw sprite select
      //
      if (DrawTool == eDrawTool.Selection || checkSpriteSelect.Checked)
      {
        // The marquee is drawn while the Selection tool or sprite selection is on. Normalising
        // handles drags that go up or left.
        Rectangle normRectangle = normaliseRectangle(selection);
        normRectangle.X = (int)(normRectangle.X + 0.5f);
        normRectangle.Y = (int)(normRectangle.Y + 0.5f);

        gScreenOverlay.DrawRectangle(penSelection, normRectangle);
      }

      //
      // Display frame
      //
      e.Graphics.InterpolationMode = InterpolationMode.NearestNeighbor;
      // Nearest-neighbour sampling with a half-pixel offset keeps zoomed pixels as sharp squares
      // on the zoom grid.
      e.Graphics.PixelOffsetMode = PixelOffsetMode.Half;
      e.Graphics.SmoothingMode = SmoothingMode.None;
      e.Graphics.CompositingQuality = CompositingQuality.Invalid;

      if (showTransparentBackgroundToolStripMenuItem.Checked)
      {
        // Each layer is drawn only over the invalidated area, with the clip rectangle divided by
        // zoom as the source rectangle; clip (40,20,64,32) at zoom 4 reads canvas (10,5,16,8).
        e.Graphics.DrawImage(
          pictureBoxMain.TiledBackgroundImage,
          e.ClipRectangle,
          (float)e.ClipRectangle.X / zoomLevel,
          (float)e.ClipRectangle.Y / zoomLevel,
          (float)e.ClipRectangle.Width / zoomLevel,
          (float)e.ClipRectangle.Height / zoomLevel,
          GraphicsUnit.Pixel
        );
      }
      else
      {
        // Without the checker, the canvas is cleared to the colour of the last palette entry.
        e.Graphics.Clear(ProgramManager.Instance.Palette[ProgramManager.Instance.Palette.Count() - 1].Colour);
      }

      //
      // Display background image
      //
      if (animation.BackgroundImage != null && animation.BackgroundImageVisible)
      {
        // The background image is sampled at the same source rectangle shifted by its stored
        // location. It is drawn through the opacity attributes set in the settings dialog.
        e.Graphics.DrawImage(
          animation.BackgroundImage,
          e.ClipRectangle,
          (float)e.ClipRectangle.X / zoomLevel + animation.BackgroundImageLocation.X,
          (float)e.ClipRectangle.Y / zoomLevel + animation.BackgroundImageLocation.Y,
          (float)e.ClipRectangle.Width / zoomLevel,
          (float)e.ClipRectangle.Height / zoomLevel,
          GraphicsUnit.Pixel,
          animation.BackgroundImageAttributes
        );
      }

      if (animation != null)
      {
        // The composed display bitmap goes over the background, and the overlay goes last so
        // previews sit above the artwork.
        e.Graphics.DrawImage(
          animation.Display,
          e.ClipRectangle,
          (float)e.ClipRectangle.X / zoomLevel,
          (float)e.ClipRectangle.Y / zoomLevel,
          (float)e.ClipRectangle.Width / zoomLevel,
          (float)e.ClipRectangle.Height / zoomLevel,
          GraphicsUnit.Pixel
        );

        //
        // Overlay the ScreenOverlay
        //
        e.Graphics.DrawImage(
          ScreenOverlay,
          e.ClipRectangle,
          (float)e.ClipRectangle.X / zoomLevel,
          (float)e.ClipRectangle.Y / zoomLevel,
          (float)e.ClipRectangle.Width / zoomLevel,
          (float)e.ClipRectangle.Height / zoomLevel,
          GraphicsUnit.Pixel
        );
      }

      //
      // Draw fake cursor
      //      
      if (showCursor == false)
      {
        // The substitute cursor is drawn at screen resolution after the scaled layers. The middle
        // button shows a hand, Alt shows the picker, and otherwise the shape depends on the tool.
        if (Control.MouseButtons == MouseButtons.Middle)
        {
          e.Graphics.DrawImage(Resources.cursorHand, new Rectangle(mousePosition.X - 16, mousePosition.Y - 16, 32, 32));
        }
        else if (Control.ModifierKeys == Keys.Alt)
        {
          e.Graphics.DrawImage(Resources.cursorPick, new Rectangle(mousePosition.X - 16, mousePosition.Y - 16, 32, 32));
        }
        else
        {
          switch (DrawTool)
          {
            case eDrawTool.Pencil:
            case eDrawTool.Selection:
            default:
              // Crosshair made of four black bars with white cores, leaving a gap around the hot
              // spot.
              e.Graphics.FillRectangle(Brushes.Black, mousePosition.X - 16, mousePosition.Y - 2, 8, 5);
              e.Graphics.FillRectangle(Brushes.Black, mousePosition.X + 8, mousePosition.Y - 2, 8, 5);
              e.Graphics.FillRectangle(Brushes.Black, mousePosition.X - 2, mousePosition.Y - 16, 5, 8);
              e.Graphics.FillRectangle(Brushes.Black, mousePosition.X - 2, mousePosition.Y + 8, 5, 8);
              e.Graphics.FillRectangle(Brushes.White, mousePosition.X - 15, mousePosition.Y - 1, 6, 3);
              e.Graphics.FillRectangle(Brushes.White, mousePosition.X + 9, mousePosition.Y - 1, 6, 3);
              e.Graphics.FillRectangle(Brushes.White, mousePosition.X - 1, mousePosition.Y - 15, 3, 6);
              e.Graphics.FillRectangle(Brushes.White, mousePosition.X - 1, mousePosition.Y + 9, 3, 6);
              break;
            case eDrawTool.Fill:
              e.Graphics.DrawImage(Resources.cursorFill, new Rectangle(mousePosition.X - 16, mousePosition.Y - 16, 32, 32));
              break;
            case eDrawTool.Move:
              e.Graphics.DrawImage(Resources.IconMove, new Rectangle(mousePosition.X - 8, mousePosition.Y - 8, 16, 16));
              break;
          }
        }
      }
    }

    /// <summary>
    /// Draws previewRect from the display bitmap, scaled to the preview box. For a horizontal flip
    /// the source starts at the rectangle's right edge with a negative width, which GDI+ draws
    /// mirrored.
    /// </summary>
    private void pictureBoxPreview_Paint(object sender, PaintEventArgs e)
    {
      e.Graphics.InterpolationMode = InterpolationMode.NearestNeighbor;
      e.Graphics.PixelOffsetMode = PixelOffsetMode.Half;
      e.Graphics.SmoothingMode = SmoothingMode.None;
      e.Graphics.CompositingQuality = CompositingQuality.Invalid;

      if (animation != null)
      {
        if (!flipPreviewHorz.Checked)
        {
          e.Graphics.DrawImage(animation.Display,
            new Rectangle(0, 0, pictureBoxPreview.Width, pictureBoxPreview.Height),
            previewRect.X, previewRect.Y, previewRect.Width, previewRect.Height, GraphicsUnit.Pixel);
        }
        else
        {
          e.Graphics.DrawImage(animation.Display,
            new Rectangle(0, 0, pictureBoxPreview.Width, pictureBoxPreview.Height),
            (previewRect.X + previewRect.Width), (previewRect.Y), -previewRect.Width, previewRect.Height, GraphicsUnit.Pixel);
        }
      }
    }

    /// <summary>
    /// Sees key-down messages before the focused control does; returning true consumes the key. 1
    /// and 2 step frames (with Shift, jump to the first or last) and pause playback. +/- resize the
    /// brush, or zoom with Ctrl. Escape drops a pending line start.
    /// </summary>
    protected override bool ProcessKeyPreview(ref Message m)
    {
      switch (m.Msg)
      {
        case WM_KEYDOWN:
          Keys keyData = (Keys)(int)m.WParam;
          switch (keyData)
          {
            case Keys.D1:
              // Unchecking Play stops animTimer through the button's CheckedChanged handler.
              toolStripButtonPlay.Checked = false;

              if (Control.ModifierKeys == Keys.Shift)
                animation.FirstFrame();
              else
                animation.PrevFrame();

              toolStripStatusFrame.Text = "Frame [" + (animation.CurrentFrame).ToString() + " / " + (animation.TotalFrames).ToString() + "]";

              pictureBoxMain.Invalidate();
              pictureBoxPreview.Invalidate();

              foreach (Form item in NewViews.Values)
              {
                // Extra views are reached by control name; addNewViewToolStripMenuItem_Click
                // assigns those names.
                item.Controls["panelMain"].Controls["pictureBox"].Invalidate();
              }

              return true;
            case Keys.D2:
              toolStripButtonPlay.Checked = false;

              if (Control.ModifierKeys == Keys.Shift)
                animation.LastFrame();
              else
                animation.NextFrame(true);

              toolStripStatusFrame.Text = "Frame [" + (animation.CurrentFrame).ToString() + " / " + (animation.TotalFrames).ToString() + "]";

              pictureBoxMain.Invalidate();
              pictureBoxPreview.Invalidate();
              foreach (Form item in NewViews.Values)
              {
                item.Controls["panelMain"].Controls["pictureBox"].Invalidate();
              }
              return true;

            // 'ESC'
            case Keys.Escape:
              initialLinePoint.X = -1;
              initialLinePoint.Y = -1;

              pictureBoxMain.Invalidate(clipRectangle);

              return true;

            // Resize brush
            //
            // [+/=] key
            case Keys.Add:
            case Keys.Oemplus:
                if (Control.ModifierKeys == Keys.Control)
                {
                    // PerformClick runs the zoom button's handler, so its MAX_ZOOM check applies.
                    toolStripButtonZoomIn.PerformClick();
                }
                else
                {
                    activeBrushSize++;
                    // 48 is the largest brush; the mask arrays are sized from it.
                    if (activeBrushSize > 48)
                    {
                        activeBrushSize = 48;
                    }
                    updateBrush();
                }
              return true;
            // [-] key
            case Keys.Subtract:
            case Keys.OemMinus:
                if (Control.ModifierKeys == Keys.Control)
                {
                    toolStripButtonZoomOut.PerformClick();
                }
                else
                {
                    activeBrushSize--;

                    if (activeBrushSize < 1)
                    {
                        activeBrushSize = 1;
                    }
                    updateBrush();

                    pictureBoxMain.Invalidate(clipRectangle);
                }

                return true;
          }
          break;
      }

      return base.ProcessKeyPreview(ref m);  // standard processing
    }

    /// <summary>
    /// Shortcut keys arrive with modifiers folded into keyData, so a plain case such as Keys.B
    /// matches only with no modifier held. The arrow keys list their Shift combinations separately.
    /// Keys not handled here go to the base class.
    /// </summary>
    protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
    {
      switch (keyData)
      {
        case Keys.D3:
          return true;
        case Keys.D4:
          playOnce = false;
          // Toggling the button starts or stops animTimer through its CheckedChanged handler.
          toolStripButtonPlay.Checked = !toolStripButtonPlay.Checked;
          return true; // Play/Pause
        case Keys.D5:
          // Play once rewinds to the first frame before starting, and playOnce makes the tick stop
          // at the end.
          playOnce = true;
          animation.FirstFrame();
          pictureBoxMain.Invalidate();
          pictureBoxPreview.Refresh();
          toolStripButtonPlay.Checked = !toolStripButtonPlay.Checked;
          toolStripStatusFrame.Text = "Frame [" + (animation.CurrentFrame).ToString() + " / " + (animation.TotalFrames).ToString() + "]";
          return true; // Play Once

        case Keys.F:
          // Collapsing the side panel gives its width to the canvas, so the layout is redone.
          splitContainer1.Panel2Collapsed = !splitContainer1.Panel2Collapsed;
          ResizeDrawWindow();
          return true; // Toggle side panel

        // Begin basic layer editing tools
        case Keys.B:
        case Keys.P:
          toolStripButtonPencil.PerformClick();
          pictureBoxMain.Invalidate(clipRectangle);
          return true;
        case Keys.E:
          toolStripButtonErase.PerformClick();
          pictureBoxMain.Invalidate(clipRectangle);
          return true;
        case Keys.G:
          toolStripButtonFill.PerformClick();
          pictureBoxMain.Invalidate(clipRectangle);
          return true;
        case Keys.L:
          toolStripButtonLine.PerformClick();
          pictureBoxMain.Invalidate(clipRectangle);
          return true;
        // [ and ] step the active palette entry, held between 0 and 255, and scroll the palette so
        // the entry's column shows. The column is index / Rows: from entry 0 the index becomes -1,
        // which is clamped, and -1 / 4 is 0 in C#.
        case Keys.OemOpenBrackets:
          {
            int index = ProgramManager.Instance.ActivePaletteIndex;

            --index;

            if (index < 0)
            {
              ProgramManager.Instance.ActivePaletteIndex = 0;
            }
            else
            {
              ProgramManager.Instance.ActivePaletteIndex = (byte)index;
            }

            activeBrush = new SolidBrush(ProgramManager.Instance.Palette[ProgramManager.Instance.ActivePaletteIndex].Colour);

            int scrollIndex = index / picturePalette.Rows;
            panelPalette.AutoScrollPosition = new Point(scrollIndex * picturePalette.PaletteSize, panelPalette.AutoScrollPosition.Y);

            updateBrush();

            pictureBoxMain.Invalidate(clipRectangle);

            picturePalette.Invalidate();
            return true;
          }
        case Keys.OemCloseBrackets:
          {
            int index = ProgramManager.Instance.ActivePaletteIndex;

            ++index;

            // The upper clamp keeps the byte cast from wrapping 256 round to 0.
            if (index > 255)
            {
              ProgramManager.Instance.ActivePaletteIndex = 255;
            }
            else
            {
              ProgramManager.Instance.ActivePaletteIndex = (byte)index;
            }

            activeBrush = new SolidBrush(ProgramManager.Instance.Palette[ProgramManager.Instance.ActivePaletteIndex].Colour);

            int scrollIndex = index / picturePalette.Rows;
            panelPalette.AutoScrollPosition = new Point(scrollIndex * picturePalette.PaletteSize, panelPalette.AutoScrollPosition.Y);

            updateBrush();

            pictureBoxMain.Invalidate(clipRectangle);

            picturePalette.Invalidate();
            return true;
          }

        // 'V' : Move Layer
        case Keys.V:
          toolStripButtonMove.PerformClick();
          pictureBoxMain.Invalidate(clipRectangle);
          return true; 

        // 'LEFT ARROW' : Nudge layer
        case Keys.Left:
        case Keys.Left | Keys.Shift:
          // Arrow keys nudge the active layer by 1 pixel, or by 10 with Shift, each press under
          // its own command ID. Left passes a positive X, the same sign a leftward Move-tool drag
          // produces.
          this.CommandManager.IncrementID();

          if (Control.ModifierKeys == Keys.Shift)
          {
            this.CommandManager.Do(new NudgeCommand(animation.ActiveLayer, 10, 0, this.CommandManager.CurrentID));
          }
          else
          {
            this.CommandManager.Do(new NudgeCommand(animation.ActiveLayer, 1, 0, this.CommandManager.CurrentID));
          }

          pictureBoxMain.Invalidate();

          return true;

        // 'RIGHT ARROW' : Nudge layer
        case Keys.Right:
        case Keys.Right | Keys.Shift:
          this.CommandManager.IncrementID();

          if (Control.ModifierKeys == Keys.Shift)
          {
            this.CommandManager.Do(new NudgeCommand(animation.ActiveLayer, -10, 0, this.CommandManager.CurrentID));
          }
          else
          {
            this.CommandManager.Do(new NudgeCommand(animation.ActiveLayer, -1, 0, this.CommandManager.CurrentID));
          }

          pictureBoxMain.Invalidate();

          return true;

        // 'UP ARROW' : Nudge layer
        case Keys.Up:
        case Keys.Up | Keys.Shift:
          this.CommandManager.IncrementID();

          if (Control.ModifierKeys == Keys.Shift)
          {
            this.CommandManager.Do(new NudgeCommand(animation.ActiveLayer, 0, 10, this.CommandManager.CurrentID));
          }
          else
          {
            this.CommandManager.Do(new NudgeCommand(animation.ActiveLayer, 0, 1, this.CommandManager.CurrentID));
          }

          pictureBoxMain.Invalidate();

          return true;

        // 'DOWN ARROW' : Nudge layer
        case Keys.Down:
        case Keys.Down | Keys.Shift:
          this.CommandManager.IncrementID();

          if (Control.ModifierKeys == Keys.Shift)
          {
            this.CommandManager.Do(new NudgeCommand(animation.ActiveLayer, 0, -10, this.CommandManager.CurrentID));
          }
          else
          {
            this.CommandManager.Do(new NudgeCommand(animation.ActiveLayer, 0, -1, this.CommandManager.CurrentID));
          }

          pictureBoxMain.Invalidate();

          return true;
      }

      return base.ProcessCmdKey(ref msg, keyData);
    }

    /// <summary>
    /// Clears the history and the palette, then loads by extension. Painting is paused and the wait
    /// cursor shown until timerNoPaint's first tick, so mouse events that arrive during the load
    /// are ignored. An extension outside the three cases keeps the current animation, but the steps
    /// after the switch still run.
    /// </summary>
    private void openToolStripMenuItem_Click(object sender, EventArgs e)
    {
      OpenFileDialog openDlg = new OpenFileDialog();
      openDlg.DefaultExt = ".anm";
      openDlg.Filter = "All Animation Files|*.pff;*.anm;*.gif|Deluxe Paint Animation (*.anm)|*.anm|Pulchritudinous Paint File Format (*.pff)|*.pff|Animated GIF (*.gif)|*.gif|All Files (*.*)|*.*";

      if (openDlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
      {
        //
        // Reset  the command manager
        //
        this.CommandManager.Clear();

        ProgramManager.Instance.InitPalette();
        Cursor = Cursors.WaitCursor;
        canPaint = false;

        switch (Path.GetExtension(openDlg.FileName).ToUpper())
        {
          case ".PFF":
            {
              animation = new Animation(openDlg.FileName);
              animation.Filename = openDlg.FileName;
              this.Text = ProductTitle + " v" + this.ProductVersion + " - [" + Path.GetFileNameWithoutExtension(animation.Filename) + "]";
              // Setting DataSource to null first forces the list to rebind to the name list
              // ProgramManager now holds.
              listLayers.DataSource = null;
              listLayers.DataSource = ProgramManager.Instance.LayerNames;
              break;
            }
          case ".GIF":
            {
              animation = new Animation(openDlg.FileName);
              animation.Filename = openDlg.FileName;
              this.Text = ProductTitle + " v" + this.ProductVersion + " - [" + Path.GetFileNameWithoutExtension(animation.Filename) + "]";
              listLayers.DataSource = null;
              listLayers.DataSource = ProgramManager.Instance.LayerNames;
              break;
            }
          case ".ANM":
            {
              DPAnimation dpAnimation = new DPAnimation(openDlg.FileName);
              animation = new Animation(dpAnimation);
              animation.Filename = openDlg.FileName;
              this.Text = ProductTitle + " v" + this.ProductVersion + " - [" + Path.GetFileNameWithoutExtension(animation.Filename) + "]";
              // Only the ANM branch reinitialises ProgramManager, after the animation has been
              // built.
              ProgramManager.Instance.Init();
              listLayers.DataSource = null;
              listLayers.DataSource = ProgramManager.Instance.LayerNames;
              break;
            }
        }

        // The overlay and canvas size follow the loaded animation. Tag records the current row as
        // the baseline for the next selection command.
        ScreenOverlay = new Bitmap(animation.Width, animation.Height);
        gScreenOverlay = Graphics.FromImage(ScreenOverlay);
        pictureBoxMain.SetCanvasSize(animation.Width, animation.Height);
        listLayers.Tag = listLayers.SelectedIndex;

        timerNoPaint.Enabled = true;
      }
    }

    /// <summary>
    /// The delay in milliseconds goes straight into the playback timer's Interval.
    /// </summary>
    private void setRateToolStripMenuItem_Click(object sender, EventArgs e)
    {
      NumericInputBoxResult ibr = NumericInputBox.Show("Enter Animation Delay (in milliseconds)", Application.ProductName, animTimer.Interval);

      if (ibr.ReturnCode == DialogResult.OK)
      {
        animTimer.Interval = ibr.Value;
      }
    }

    /// <summary>
    /// Renames the selected row; the list is unbound while the shared name list is edited, then
    /// rebound. An empty name is accepted.
    /// </summary>
    private void renameLayerToolStripMenuItem_Click(object sender, EventArgs e)
    {
      InputBoxResult ibr = InputBox.Show("Enter new layer name:", Application.ProductName, "");

      if (ibr.ReturnCode == DialogResult.OK)
      {
        int index = listLayers.SelectedIndex;

        listLayers.DataSource = null;
        ProgramManager.Instance.LayerNames[index] = ibr.Text;
        listLayers.DataSource = ProgramManager.Instance.LayerNames;
        listLayers.Tag = listLayers.SelectedIndex;
      }
    }

    /// <summary>
    /// A sole layer, or the bottom row (layer 0), is not deleted. Names are removed by row, while
    /// visibility and animation layers are removed by layer number; with 3 layers, row 1 is layer
    /// 1.
    /// </summary>
    private void DeleteCurrentLayer()
    {
      if (listLayers.Items.Count > 1 && listLayers.SelectedIndex != listLayers.Items.Count - 1)
      {
        int index = listLayers.SelectedIndex;

        // The name list is indexed in list order, while the visibility list and the animation
        // use the reversed layer index.
        ProgramManager.Instance.LayerVisibility.RemoveAt(listLayers.Items.Count - index - 1);
        ProgramManager.Instance.LayerNames.RemoveAt(index);
        animation.DeleteLayer(listLayers.Items.Count - index - 1);

        listLayers.DataSource = null;
        listLayers.DataSource = ProgramManager.Instance.LayerNames;
        listLayers.Tag = listLayers.SelectedIndex;
        
        pictureBoxMain.Invalidate();
      }
    }

    private void deleteLayerToolStripMenuItem_Click(object sender, EventArgs e)
    {
      DeleteCurrentLayer();
    }

    /// <summary>
    /// Collapses every layer as one command under a fresh ID.
    /// </summary>
    private void collapseAllToolStripMenuItem_Click(object sender, EventArgs e)
    {
      this.CommandManager.IncrementID();

      this.CommandManager.Do(new CollapseLayersCommand(animation, listLayers, this.CommandManager.CurrentID));

      pictureBoxMain.Invalidate();
    }

    private void collapseToToolStripMenuItem_Click(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// The timer runs exactly while the button is checked, so any code that checks or unchecks the
    /// button starts or stops playback. The icon swaps between stop and play to match.
    /// </summary>
    private void toolStripButtonPlay_CheckedChanged(object sender, EventArgs e)
    {
      animTimer.Enabled = toolStripButtonPlay.Checked;

      if (toolStripButtonPlay.Checked)
        toolStripButtonPlay.Image = Resources.iconStop;
      else
        toolStripButtonPlay.Image = Resources.iconPlay;
    }

    /// <summary>
    /// Zoom doubles up to MAX_ZOOM. The view is then laid out again and the scroll position
    /// restored from the stored fractions; 0.5 of a new Maximum of 680 gives 340. ScrollBar.Value
    /// throws outside Minimum..Maximum, and the catch falls back to the start.
    /// </summary>
    private void toolStripButtonZoomIn_Click(object sender, EventArgs e)
    {
      if (zoomLevel < MAX_ZOOM)
      {
        zoomLevel *= 2;
        ResizeDrawWindow();

        //
        // Recenter view on current values
        //
        try
        {
          hScrollBarMain.Value = (int)(hScrollBarMain.Maximum * hScrollDelta);
          vScrollBarMain.Value = (int)(vScrollBarMain.Maximum * vScrollDelta);
          pictureBoxMain.Top = -vScrollBarMain.Value;
          pictureBoxMain.Left = -hScrollBarMain.Value;
        }
        catch
        {
          hScrollBarMain.Value = hScrollBarMain.Minimum;
          vScrollBarMain.Value = vScrollBarMain.Minimum;
        }
      }
    }

    /// <summary>
    /// Halves the zoom, down to 1, and restores the scroll position the same way as zooming in.
    /// </summary>
    private void toolStripButtonZoomOut_Click(object sender, EventArgs e)
    {
      if (zoomLevel > 1)
      {
        zoomLevel /= 2;
        ResizeDrawWindow();

        //
        // Recenter view on current values
        //
        try
        {
          hScrollBarMain.Value = (int)(hScrollBarMain.Maximum * hScrollDelta);
          vScrollBarMain.Value = (int)(vScrollBarMain.Maximum * vScrollDelta);
          pictureBoxMain.Top = -vScrollBarMain.Value;
          pictureBoxMain.Left = -hScrollBarMain.Value;
        }
        catch
        {
          hScrollBarMain.Value = hScrollBarMain.Minimum;
          vScrollBarMain.Value = vScrollBarMain.Minimum;
        }
      }
    }

    /// <summary>
    /// Moves the canvas by the negated value and stores the position as a fraction of Maximum for
    /// later zoom changes.
    /// </summary>
    private void vScrollBarMain_Scroll(object sender, ScrollEventArgs e)
    {
      pictureBoxMain.Top = -e.NewValue;
      vScrollDelta = (float)vScrollBarMain.Value / vScrollBarMain.Maximum;
    }

    private void hScrollBarMain_Scroll(object sender, ScrollEventArgs e)
    {
      pictureBoxMain.Left = -e.NewValue;
      hScrollDelta = (float)hScrollBarMain.Value / hScrollBarMain.Maximum;
    }

    /// <summary>
    /// Steps the shared history back, then repaints the canvas, the preview and every extra view.
    /// </summary>
    private void undoToolStripMenuItem_Click(object sender, EventArgs e)
    {
      this.CommandManager.Undo();

      pictureBoxMain.Invalidate();
      pictureBoxPreview.Invalidate();
      
      foreach (var item in NewViews)
      {
        item.Value.Controls["panelMain"].Controls["pictureBox"].Invalidate();
      }
    }

    private void redoToolStripMenuItem_Click(object sender, EventArgs e)
    {
      this.CommandManager.Redo();

      pictureBoxMain.Invalidate();
      pictureBoxPreview.Invalidate();
      foreach (var item in NewViews)
      {
        item.Value.Controls["panelMain"].Controls["pictureBox"].Invalidate();
      }
    }

    private void checkBox1_CheckedChanged(object sender, EventArgs e)
    {
      if (checkSpriteSelect.Checked)
      {
        selection = new Rectangle(0, 0, 1, 1);
        pictureBoxMain.Invalidate();
      }
    }

    private void pictureBoxMain_MouseMove(object sender, MouseEventArgs e)
    {
      if (canPaint)
      {
        //
        // Get mouse position in pixels and square pixels
        //
        mousePosition.X = e.X;
        mousePosition.Y = e.Y;
        // Integer division finds the canvas pixel under the mouse; at zoom 4, x 42 is pixel 10.
        curPixel.X = e.X / zoomLevel;
        curPixel.Y = e.Y / zoomLevel;

        // Same margin and rectangle as in updateBrush, except that width and height grow with the
        // distance moved since the last event, so the repaint covers the whole stroke segment.
        int clipEx = Math.Max((int)Math.Ceiling(activeBrushSize / 2.0f) * zoomLevel, 16);

        clipRectangle.X = Math.Min((int)Math.Floor(((Math.Min(mousePosition.X, lastMousePosition.X) - clipEx) / (float)zoomLevel) - 1) * zoomLevel,
          mousePosition.X - clipEx);
        clipRectangle.Y = Math.Min((int)Math.Floor(((Math.Min(mousePosition.Y, lastMousePosition.Y) - clipEx) / (float)zoomLevel) - 1) * zoomLevel,
          mousePosition.Y - clipEx);

        clipRectangle.Width = Math.Max((int)Math.Ceiling(((Math.Abs(mousePosition.X - lastMousePosition.X) + clipEx*2) / (float)zoomLevel) + 2) * zoomLevel, clipEx * 2);
        clipRectangle.Height = Math.Max((int)Math.Ceiling(((Math.Abs(mousePosition.Y - lastMousePosition.Y) + clipEx*2) / (float)zoomLevel) + 2) * zoomLevel, clipEx * 2);


        // A left-button drag stretches the marquee from its start, clamping the far corner into
        // the canvas. The repaint area then covers the selection plus MAX_ZOOM pixels of padding.
        if (checkSpriteSelect.Checked || DrawTool == eDrawTool.Selection)
        {
          if (e.Button == System.Windows.Forms.MouseButtons.Left)
          {
            selection.X = selectionStart.X;
            selection.Y = selectionStart.Y;
            // The span is end minus start before normalising: a start of 10 with the pointer at 4
            // gives -6, which becomes X 4, width 6.
            selection.Width = Math.Max(0, Math.Min(animation.Width - 1, curPixel.X)) - selectionStart.X;
            selection.Height = Math.Max(0, Math.Min(animation.Height - 1, curPixel.Y)) - selectionStart.Y;
            selection = normaliseRectangle(selection);

            clipRectangle.X = selection.X * zoomLevel - MAX_ZOOM;
            clipRectangle.Y = selection.Y * zoomLevel - MAX_ZOOM;
            clipRectangle.Width = Math.Max(lastMousePosition.X - clipRectangle.X, (selection.Width + 1) * zoomLevel) + MAX_ZOOM;
            clipRectangle.Height = Math.Max(lastMousePosition.Y - clipRectangle.Y, (selection.Height + 1) * zoomLevel) + MAX_ZOOM;
          }
        }
        else
        {
          if (e.Button == System.Windows.Forms.MouseButtons.Left)
          {
            // Alt+drag picks a colour: the pixel's colour is looked up in the palette, the strip
            // scrolls to its column and the brush is rebuilt.
            if (Control.ModifierKeys == Keys.Alt)
            {
              ProgramManager.Instance.ActivePaletteIndex = (byte)ProgramManager.Instance.GetPaletteIndex(animation.GetPixel(curPixel.X, curPixel.Y));

              int index = ProgramManager.Instance.ActivePaletteIndex / picturePalette.Rows;
              panelPalette.AutoScrollPosition = new Point(index * picturePalette.PaletteSize, panelPalette.AutoScrollPosition.Y);

              updateBrush();
              panelPalette.Invalidate(true);
            }
            else
            {
              switch (DrawTool)
              {
                case eDrawTool.Pencil:
                case eDrawTool.Eraser:
                  // Shift holds a stroke to one axis. The first move that differs more in X than
                  // in Y locks the row, and the reverse locks the column; equal differences wait.
                  // Going from (10,10) to (14,11) locks row 11, and later points keep Y 11. An X
                  // of -1 marks a locked row; a Y of -1 marks a locked column.
                  if (Control.ModifierKeys == Keys.Shift)
                  {
                    if (lockDrawDirection == false)
                    {
                      int xdiff = Math.Abs(curPixel.X - initialDrawPoint.X);
                      int ydiff = Math.Abs(curPixel.Y - initialDrawPoint.Y);

                      if (xdiff > ydiff)
                      {
                        initialDrawPoint.X = -1;
                        initialDrawPoint.Y = curPixel.Y;

                        lockDrawDirection = true;
                      }

                      if (ydiff > xdiff)
                      {
                        initialDrawPoint.X = curPixel.X;
                        initialDrawPoint.Y = -1;

                        lockDrawDirection = true;
                      }
                    }
                    else
                    {
                      if (initialDrawPoint.X == -1)
                      {
                        curPixel.Y = initialDrawPoint.Y;
                      }

                      if (initialDrawPoint.Y == -1)
                      {
                        curPixel.X = initialDrawPoint.X;
                      }

                      // The snapped point can lie away from the pointer, so a box around it is
                      // added to the repaint area.
                      Rectangle rect = new Rectangle((curPixel.X - clipEx/2) * zoomLevel,
                      (curPixel.Y - clipEx/2) * zoomLevel,
                      clipEx * zoomLevel,
                      clipEx * zoomLevel);

                      clipRectangle = Rectangle.Union(clipRectangle, rect);
                    }

                  }
                  // A drag draws a line from the previous pixel to this one with the outline mask,
                  // under the ID taken on mouse-down, so one stroke shares one ID. The eraser
                  // draws palette index 255.
                  if (DrawTool == eDrawTool.Pencil)
                    this.CommandManager.Do(new DrawLineCommand(animation.ActiveLayer, activeBrushSize, activeBrushOutlineMask, activeCustomBrush, curPixel,
                      lastPixel, (byte)ProgramManager.Instance.Palette[ProgramManager.Instance.ActivePaletteIndex].Index, this.CommandManager.CurrentID));
                  else
                    this.CommandManager.Do(new DrawLineCommand(animation.ActiveLayer, activeBrushSize, activeBrushOutlineMask, activeCustomBrush, curPixel,
                      lastPixel, 255, this.CommandManager.CurrentID));

                  break;

                case eDrawTool.Move:

                  // The Move tool nudges by the pixel change since the last event, previous minus
                  // current. No change means no command.
                  int diffX = lastPixel.X - curPixel.X;
                  int diffY = lastPixel.Y - curPixel.Y;

                  if (diffX == 0 && diffY == 0) break;

                  this.CommandManager.Do(new NudgeCommand(animation.ActiveLayer, diffX, diffY, this.CommandManager.CurrentID));

                  pictureBoxMain.Invalidate();

                  break;

              }
            }
          }
          else
          {
            // While a line is pending, its start pixel is added to the repaint area so the rubber
            // band is redrawn.
            if (DrawTool == eDrawTool.Line && initialLinePoint.X != -1)
            {
              Rectangle rect = new Rectangle((initialLinePoint.X * zoomLevel) - 1, (initialLinePoint.Y * zoomLevel) - 1, 3, 3);

              clipRectangle = Rectangle.Union(clipRectangle, rect);
            }
          }
        }

        // These become the previous positions for the next event, after everything above has used
        // them.
        lastPixel.X = curPixel.X;
        lastPixel.Y = curPixel.Y;

        lastMousePosition.X = mousePosition.X;
        lastMousePosition.Y = mousePosition.Y;

        toolStripStatusCoord.Text = "X: " + curPixel.X.ToString() + ", Y: " + curPixel.Y.ToString();

        pictureBoxMain.Invalidate(clipRectangle, false);

        pictureBoxPreview.Invalidate();
      }
    }

    /// <summary>
    /// Sets both mouse positions to the press point so the next move's repaint area starts here.
    /// Tools act on curPixel as left by the last MouseMove; this handler does not recompute it.
    /// Selection starts a 1x1 marquee and repaints the whole canvas.
    /// </summary>
    private void pictureBoxMain_MouseDown(object sender, MouseEventArgs e)
    {
      if (canPaint)
      {
        mousePosition.X = e.X;
        mousePosition.Y = e.Y;
        lastMousePosition.X = mousePosition.X;
        lastMousePosition.Y = mousePosition.Y;

        if (checkSpriteSelect.Checked || DrawTool == eDrawTool.Selection)
        {
          selection.X = e.X / zoomLevel;
          selection.Y = e.Y / zoomLevel;
          selection.Width = 1;
          selection.Height = 1;
          selectionStart = new Point(selection.X, selection.Y);

          clipRectangle = this.pictureBoxMain.DisplayRectangle;
        }
        else
        {
          switch (e.Button)
          {
            case System.Windows.Forms.MouseButtons.Left:

              if (Control.ModifierKeys == Keys.Alt)
              {
                ProgramManager.Instance.ActivePaletteIndex = (byte)ProgramManager.Instance.GetPaletteIndex(animation.GetPixel(curPixel.X, curPixel.Y));

                int index = ProgramManager.Instance.ActivePaletteIndex / picturePalette.Rows;
                panelPalette.AutoScrollPosition = new Point(index * picturePalette.PaletteSize, panelPalette.AutoScrollPosition.Y);

                updateBrush();

                panelPalette.Invalidate(true);
              }
              else
              {
                switch (DrawTool)
                {
                  case eDrawTool.Pencil:
                    this.CommandManager.IncrementID();

                    // Shift+click draws a line from the previous press point to here, repainting
                    // the box around both ends. initialDrawPoint is updated at the end of every
                    // press.
                    if (Control.ModifierKeys == Keys.Shift)
                    {
                      Rectangle rect = new Rectangle((curPixel.X - activeBrushSize / 2) * zoomLevel,
                        (curPixel.Y - activeBrushSize / 2) * zoomLevel,
                        activeBrushSize * zoomLevel,
                        activeBrushSize * zoomLevel);

                      Rectangle rect2 = new Rectangle((initialDrawPoint.X - activeBrushSize / 2) * zoomLevel,
                        (initialDrawPoint.Y - activeBrushSize / 2) * zoomLevel,
                        activeBrushSize * zoomLevel,
                        activeBrushSize * zoomLevel);

                      clipRectangle = Rectangle.Union(rect, rect2);

                      this.CommandManager.Do(new DrawLineCommand(animation.ActiveLayer, activeBrushSize, activeBrushOutlineMask,
                        activeCustomBrush, curPixel, initialDrawPoint, (byte)ProgramManager.Instance.Palette[ProgramManager.Instance.ActivePaletteIndex].Index, this.CommandManager.CurrentID));
                    }
                    else
                    {
                      // A plain click stamps the full brush mask once.
                      this.CommandManager.Do(new SetPixelCommand(animation.ActiveLayer, activeBrushSize, activeBrushMask,
                        activeCustomBrush, curPixel.X, curPixel.Y, (byte)ProgramManager.Instance.Palette[ProgramManager.Instance.ActivePaletteIndex].Index, this.CommandManager.CurrentID));
                    }
                    break;

                  case eDrawTool.Eraser:
                    this.CommandManager.IncrementID();

                    this.CommandManager.Do(new SetPixelCommand(animation.ActiveLayer, activeBrushSize, activeBrushMask, activeCustomBrush,
                      curPixel.X, curPixel.Y, 255, this.CommandManager.CurrentID));
                    break;

                  case eDrawTool.Fill:
                    this.CommandManager.IncrementID();

                    // Fill runs as one command and the whole canvas is repainted at once, since
                    // the filled area is not known here.
                    this.CommandManager.Do(new FillCommand(animation.ActiveLayer, curPixel.X, curPixel.Y,
                      (byte)ProgramManager.Instance.Palette[ProgramManager.Instance.ActivePaletteIndex].Index, this.CommandManager.CurrentID));

                    pictureBoxMain.Refresh();
                    break;

                  case eDrawTool.Line:
                    // The line tool works by clicks. The first click sets the start; each later
                    // click draws to it and becomes the next start, so clicks chain into connected
                    // segments until Escape or a tool change clears the start.
                    if (initialLinePoint.X != -1)
                    {
                      this.CommandManager.IncrementID();

                      this.CommandManager.Do(new DrawLineCommand(animation.ActiveLayer, activeBrushSize, activeBrushOutlineMask,
                        activeCustomBrush, curPixel, initialLinePoint, (byte)ProgramManager.Instance.Palette[ProgramManager.Instance.ActivePaletteIndex].Index,
                        this.CommandManager.CurrentID));

                      pictureBoxMain.Refresh();
                    }

                    initialLinePoint = new Point(curPixel.X, curPixel.Y);

                    break;

                  case eDrawTool.Move:

                    // Move only opens a new ID here; the nudges made during the drag share it.
                    this.CommandManager.IncrementID();

                    break;
                }
              }
              break;
          }
        }

        // Recorded for every press, including selections and Alt picks.
        initialDrawPoint.X = curPixel.X;
        initialDrawPoint.Y = curPixel.Y;

        pictureBoxMain.Invalidate(clipRectangle, false);
        pictureBoxPreview.Invalidate();
      }
    }

    private void pictureBoxMain_MouseUp(object sender, MouseEventArgs e)
    {
      // Releasing the button always ends axis locking, even while painting is paused.
      lockDrawDirection = false;

      if (canPaint)
      {
        // A finished sprite selection becomes the preview region and sizes the preview box; a span
        // from (3,4) to (10,12) yields 8 by 9 pixels. The Select toggle is then cleared.
        if (checkSpriteSelect.Checked)
        {
          previewRect = selection;

          //
          // Include the last row and column of the selection
          //
          previewRect.Width += 1;
          previewRect.Height += 1;
          pictureBoxPreview.Width = previewRect.Width;
          pictureBoxPreview.Height = previewRect.Height;
          pictureBoxPreview.Refresh();
          checkSpriteSelect.Checked = false;

          clipRectangle = this.pictureBoxMain.DisplayRectangle;
        }

        pictureBoxMain.Invalidate(clipRectangle, false);
      
        foreach (var item in NewViews)
        {
          item.Value.Controls["panelMain"].Controls["pictureBox"].Invalidate();
        }
      }
    }

    /// <summary>
    /// Inside the canvas the system cursor is hidden and the paint handler draws its own; the whole
    /// canvas is repainted to show or remove it. Windows keeps a count of Hide and Show calls, so
    /// enter and leave must stay paired.
    /// </summary>
    private void pictureBoxMain_MouseEnter(object sender, EventArgs e)
    {
      showCursor = false;
      Cursor.Hide();

      pictureBoxMain.Invalidate(this.pictureBoxMain.DisplayRectangle, false);
    }

    private void pictureBoxMain_MouseLeave(object sender, EventArgs e)
    {
      showCursor = true;
      Cursor.Show();

      pictureBoxMain.Invalidate(this.pictureBoxMain.DisplayRectangle, false);
    }

    /// <summary>
    /// Each tick advances one frame. NextFrameTest is told to wrap unless playing once, and a true
    /// result unchecks Play, which stops the timer.
    /// </summary>
    private void animTimer_Tick(object sender, EventArgs e)
    {
      if (animation != null)
      {
        if (animation.NextFrameTest(!playOnce))
        {
          toolStripButtonPlay.Checked = false;
        }

        pictureBoxMain.Invalidate();
        pictureBoxPreview.Refresh();
        
        foreach (var item in NewViews)
        {
          item.Value.Controls["panelMain"].Controls["pictureBox"].Invalidate();
        }

        toolStripStatusFrame.Text = "Frame [" + (animation.CurrentFrame).ToString() + " / " + (animation.TotalFrames).ToString() + "]";
      }
    }

    private void flipPreviewHorz_CheckedChanged(object sender, EventArgs e)
    {
      pictureBoxPreview.Invalidate();
    }

    private void splitContainer2_SplitterMoved(object sender, SplitterEventArgs e)
    {
      ResizeDrawWindow();
    }

    private void splitContainer3_SplitterMoved(object sender, SplitterEventArgs e)
    {
      ResizeDrawWindow();
    }

    /// <summary>
    /// Picking a swatch rebuilds the brush from the active palette entry and repaints the strip so
    /// the highlight moves.
    /// </summary>
    void picturePalette_SelectPaletteEvent(object sender, PalettePanel.ChangeColourEventArgs e)
    {
      activeBrush = new SolidBrush(e.Colour);
      updateBrush();
      picturePalette.Invalidate();
    }

    /// <summary>
    /// After a swatch edit, cached colour data for that palette index is invalidated (the
    /// transparent entry's index when the transparent colour changed), and the canvas is repainted
    /// at once.
    /// </summary>
    void picturePalette_ModifyColour(object sender, PalettePanel.ChangeColourEventArgs e)
    {
      if (e.ChangedTransparentColour)
      {
        animation.Invalidate(ProgramManager.Instance.Palette[ProgramManager.Instance.TransparentIndex].Index);
      }
      else
      {
        animation.Invalidate(ProgramManager.Instance.Palette[ProgramManager.Instance.ActivePaletteIndex].Index);
      }

      activeBrush = new SolidBrush(e.Colour);
      updateBrush();
      pictureBoxMain.Refresh();
      picturePalette.Invalidate();
    }

    /// <summary>
    /// During a drag within 64 pixels of either edge of the palette panel, Tag gets a signed speed
    /// that grows toward the edge; 10 pixels from the left edge gives -54. Anywhere else it stays
    /// 0.
    /// </summary>
    void picturePalette_DragEvent(object sender, PalettePanel.DragEventArgs e)
    {
      timerDrag.Tag = 0;

      if (e.DragPosition.X + panelPalette.AutoScrollPosition.X < 64)
      {
        timerDrag.Tag = -(64 - (e.DragPosition.X + panelPalette.AutoScrollPosition.X));

        return;
      }

      if (e.DragPosition.X + panelPalette.AutoScrollPosition.X > panelPalette.Width - 64)
      {
        timerDrag.Tag = (e.DragPosition.X + panelPalette.AutoScrollPosition.X) - panelPalette.Width + 64;

        return;
      }
    }

    void picturePalette_DragEndEvent(object sender, PalettePanel.DragEventArgs e)
    {
      timerDrag.Tag = 0;
    }

    /// <summary>
    /// Scrolls the palette by half the speed on each tick. AutoScrollPosition reads back negative,
    /// so it is negated to get the current offset; a speed of -54 moves the strip 27 pixels left.
    /// </summary>
    private void timerDrag_Tick(object sender, EventArgs e)
    {
      int offset = (int)timerDrag.Tag;

      if (offset == 0) return;

      panelPalette.AutoScrollPosition = new Point(-panelPalette.AutoScrollPosition.X + offset/2, panelPalette.AutoScrollPosition.Y);
    }

    /// <summary>
    /// Draws three grip dots across the middle of the splitter bar, 10 pixels apart. Each dot is a
    /// dark circle with a light one offset by a pixel.
    /// </summary>
    private void paintSplitContainer(object sender, PaintEventArgs e)
    {
      SplitContainer split = sender as SplitContainer;
      Point[] positions = new Point[3];

      int w = split.Width;
      int h = split.Height;
      int d = split.SplitterDistance;
      int s = split.SplitterWidth;

      if (split.Orientation == Orientation.Horizontal)
      {
        // With horizontal orientation the panels are stacked and the bar runs across, so the dots
        // spread along X at the splitter distance plus half the bar width.
        positions[0] = new Point((w / 2), d + s / 2);
        positions[1] = new Point(positions[0].X - 10, positions[0].Y);
        positions[2] = new Point(positions[0].X + 10, positions[0].Y);
      }
      else
      {
        positions[0] = new Point(d + s / 2, h / 2);
        positions[1] = new Point(positions[0].X, positions[0].Y - 10);
        positions[2] = new Point(positions[0].X, positions[0].Y + 10);
      }

      foreach (var point in positions)
      {
        Point curPoint = point;
        curPoint.Offset(-2, -2);
        e.Graphics.FillEllipse(SystemBrushes.ControlDark, new Rectangle(curPoint, new Size(3, 3)));
        curPoint.Offset(1, 1);
        e.Graphics.FillEllipse(SystemBrushes.ControlLight, new Rectangle(curPoint, new Size(3, 3)));
      }
    }

    private void showCoordinatesToolStripMenuItem_Click(object sender, EventArgs e)
    {
      toolStripStatusCoord.Visible = showCoordinatesToolStripMenuItem.Checked;
    }

    private void toolStripLayerNew_Click(object sender, EventArgs e)
    {
      // A new layer's name goes at list index 0, the top of the list, which matches the new top
      // layer in the animation; its visibility goes at the new, highest layer number.
      ProgramManager.Instance.LayerVisibility.Add(true);
      ProgramManager.Instance.LayerNames.Insert(0, "New Layer");
      animation.AddLayer();

      // The top row is selected before the rebind, and Tag takes whichever row the rebind leaves
      // selected.
      listLayers.SelectedIndex = 0;
      listLayers.DataSource = null;
      listLayers.DataSource = ProgramManager.Instance.LayerNames;
      listLayers.Tag = listLayers.SelectedIndex;
      listLayers.Refresh();
    }

    private void toolStripLayerDelete_Click(object sender, EventArgs e)
    {
      DeleteCurrentLayer();
    }

    /// <summary>
    /// Fires once: re-enables painting after a load, redoes the layout, then stops itself.
    /// </summary>
    private void timerNoPaint_Tick(object sender, EventArgs e)
    {
      canPaint = true;

      Cursor = Cursors.Default;
      ResizeDrawWindow();
      pictureBoxMain.Invalidate();

      timerNoPaint.Enabled = false;
    }

    /// <summary>
    /// Stores the current preview rectangle under a name. An existing name asks before replacing,
    /// and No leaves everything unchanged. The combo box is then refilled from the dictionary and
    /// kept sorted.
    /// </summary>
    private void buttonSpriteStore_Click(object sender, EventArgs e)
    {
      InputBoxResult ibr = InputBox.Show("Enter new sprite name:", Application.ProductName, "");

      if (ibr.ReturnCode == DialogResult.OK)
      {
        if (StoredSprites.ContainsKey(ibr.Text))
        {
          if (MessageBox.Show("Animation \"" + ibr.Text + "\" already exists.\n\nReplace?", "Store Sprite Animation",
            MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
          {
            StoredSprites[ibr.Text] = previewRect;
          }
          else
          {
            return;
          }
        }
        else
        {
          StoredSprites.Add(ibr.Text, previewRect);
        }

        //
        // Sort the list by alphabetical order
        //
        listStoredSprites.Sorted = true;

        //
        // Refresh the new list
        //
        listStoredSprites.Items.Clear();

        foreach (var name in StoredSprites.Keys)
        {
          listStoredSprites.Items.Add(name);
        }

      }
    }

    /// <summary>
    /// Shows a stored sprite in the preview at the current preview zoom. The combo box holds only
    /// dictionary keys, so the lookup uses its selected text.
    /// </summary>
    private void listStoredSprites_SelectedIndexChanged(object sender, EventArgs e)
    {
      previewRect = StoredSprites[listStoredSprites.Items[listStoredSprites.SelectedIndex] as string];
      pictureBoxPreview.Width = (previewRect.Width) * previewZoomLevel;
      pictureBoxPreview.Height = (previewRect.Height) * previewZoomLevel;
      pictureBoxPreview.Refresh();
    }

    /// <summary>
    /// Preview zoom doubles, up to 8, and the box is resized. Painting scales the rectangle to the
    /// box, so the size is the only thing that changes.
    /// </summary>
    private void buttonSpriteZoomIn_Click(object sender, EventArgs e)
    {
      previewZoomLevel *= 2;

      if (previewZoomLevel > 8)
      {
        previewZoomLevel = 8;
      }

      pictureBoxPreview.Width = (previewRect.Width) * previewZoomLevel;
      pictureBoxPreview.Height = (previewRect.Height) * previewZoomLevel;
    }

    private void buttonSpriteZoomOut_Click(object sender, EventArgs e)
    {
      previewZoomLevel /= 2;

      if (previewZoomLevel < 1)
      {
        previewZoomLevel = 1;
      }

      pictureBoxPreview.Width = (previewRect.Width) * previewZoomLevel;
      pictureBoxPreview.Height = (previewRect.Height) * previewZoomLevel;
    }

    /// <summary>
    /// Adds a frame and updates the frame label; nothing is repainted here.
    /// </summary>
    private void addFrameToolStripMenuItem_Click(object sender, EventArgs e)
    {
      animation.AddFrame();
      toolStripStatusFrame.Text = "Frame [" + (animation.CurrentFrame).ToString() + " / " + (animation.TotalFrames).ToString() + "]";
    }

    /// <summary>
    /// The delete dialog counts frames from 1, and the calls below subtract one; a range of 2 to 4
    /// deletes indices 1 to 3.
    /// </summary>
    private void deleteFramesToolStripMenuItem_Click(object sender, EventArgs e)
    {
      DeleteFramesForm frmDeleteFrames = new DeleteFramesForm();
      frmDeleteFrames.StartPosition = FormStartPosition.CenterParent;

      frmDeleteFrames.CurFrame = animation.CurrentFrame;
      frmDeleteFrames.MaxFrames = animation.TotalFrames;

      if (frmDeleteFrames.ShowDialog() == DialogResult.OK)
      {
        // A blank frame of the same size and layers, kept for when every frame is deleted
        AnimationFrame blankFrame = new AnimationFrame(new PalettisedBitmap(animation.Width, animation.Height));
        // The blank frame gets as many layers as the animation has.
        while (blankFrame.Layers.Count < ProgramManager.Instance.NumLayers)
          blankFrame.AddLayer();

        switch (frmDeleteFrames.DeleteOptions)
        {
          case DeleteFramesForm.eDeleteOptions.CurrentFrame:
            {
              animation.DeleteFrame(animation.CurrentFrame - 1);
              break;
            }
          case DeleteFramesForm.eDeleteOptions.Range:
            {
              animation.DeleteFrames(frmDeleteFrames.RangeStart - 1, frmDeleteFrames.RangeEnd - 1);
              break;
            }
          case DeleteFramesForm.eDeleteOptions.All:
            {
              animation.DeleteFrames(0, animation.TotalFrames - 1);
              break;
            }
        }

        // An animation always keeps at least one frame. If every frame was deleted, a blank one
        // is added.
        if (animation.TotalFrames == 0)
        {
          animation.GetFrames().Add(blankFrame);
        }

        // CurrentFrame counts from 1, so it is compared with TotalFrames; past the end, it moves
        // to the last frame.
        if (animation.CurrentFrame > animation.TotalFrames)
        {
          animation.LastFrame();
        }

        pictureBoxMain.Invalidate();
        pictureBoxPreview.Invalidate();
        foreach (Form item in NewViews.Values)
        {
          item.Controls["panelMain"].Controls["pictureBox"].Invalidate();
        }
      }

      toolStripStatusFrame.Text = "Frame [" + (animation.CurrentFrame).ToString() + " / " + (animation.TotalFrames).ToString() + "]";
    }

    private void newToolStripMenuItem_Click(object sender, EventArgs e)
    {
      AnimationSettings frmAnimationSettings = new AnimationSettings();
      frmAnimationSettings.StartPosition = FormStartPosition.CenterParent;
      frmAnimationSettings.Text = "New Animation";

      if (frmAnimationSettings.ShowDialog() == DialogResult.OK)
      {
        animation = new Animation(frmAnimationSettings.Width, frmAnimationSettings.Height, frmAnimationSettings.Frames);
        pictureBoxMain.SetCanvasSize(frmAnimationSettings.Width, frmAnimationSettings.Height);
        animation.Filename = "";

        ProgramManager.Instance.Init();
        ProgramManager.Instance.LoadSwatchResource(Resources.PaletteDefault);
        listLayers.DataSource = null;
        listLayers.DataSource = ProgramManager.Instance.LayerNames;
        listLayers.Tag = listLayers.SelectedIndex;
        this.Text = ProductTitle + " v" + this.ProductVersion + " - [Untitled Animation]";

        ScreenOverlay = new Bitmap(frmAnimationSettings.Width, frmAnimationSettings.Height);
        gScreenOverlay = Graphics.FromImage(ScreenOverlay);

        ResizeDrawWindow();
      }
    }

    private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
    {
      AboutBox1 about = new AboutBox1();

      about.ShowDialog();
    }

    /// <summary>
    /// Restores the built-in palette, then invalidates cached colours and rebuilds the brush and
    /// layout.
    /// </summary>
    private void defaultToolStripMenuItem_Click(object sender, EventArgs e)
    {
      ProgramManager.Instance.LoadSwatchResource(Resources.PaletteDefault);

      for (int i = 0; i < 255; ++i)
      {
        animation.Invalidate(i);
      }

      updateBrush();
      ResizeDrawWindow();
    }

    /// <summary>
    /// Resets the palette to ProgramManager's initial one, then refreshes the same way as Default.
    /// </summary>
    private void clearToolStripMenuItem1_Click(object sender, EventArgs e)
    {
      ProgramManager.Instance.InitPalette();

      for (int i = 0; i < 255; ++i)
      {
        animation.Invalidate(i);
      }

      updateBrush();
      ResizeDrawWindow();
    }

    /// <summary>
    /// Loads a palette file by extension. Other extensions show an error, and the refresh steps
    /// after the switch still run.
    /// </summary>
    private void openToolStripMenuItem2_Click(object sender, EventArgs e)
    {
      OpenFileDialog openDlg = new OpenFileDialog();
      openDlg.Title = "Select palette file to open";
      openDlg.Filter = "Colour Table (*.ACT)|*.act|Microsoft Palette (*.PAL)|*.pal|All Files (*.*)|*.*";

      if (openDlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
      {
        switch (Path.GetExtension(openDlg.FileName).ToUpper())
        {
          case ".PAL":
            {
              ProgramManager.Instance.LoadSwatchPAL(openDlg.FileName);
              break;
            }
          case ".ACT":
            {
              ProgramManager.Instance.LoadSwatchACT(openDlg.FileName);
              break;
            }
          default:
            {
              MessageBox.Show("Cannot open " + Path.GetFileName(openDlg.FileName), "Load Palette", MessageBoxButtons.OK, MessageBoxIcon.Error);
              break;
            }
        }

        for (int i = 0; i < 255; ++i)
        {
          animation.Invalidate(i);
        }

        updateBrush();
        ResizeDrawWindow();
      }
    }

    /// <summary>
    /// Saves in the native format or exports a full-size GIF. The filename and title are set after
    /// the switch for any extension.
    /// </summary>
    private void saveAsToolStripMenuItem_Click(object sender, EventArgs e)
    {
      SaveFileDialog saveDlg = new SaveFileDialog();
      saveDlg.DefaultExt = ".pff";
      saveDlg.Filter = "Pulchritudinous Paint File Format (*.pff)|*.pff|Animated GIF (*.gif)|*.gif";

      if (saveDlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
      {
        Cursor = Cursors.WaitCursor;

        switch (Path.GetExtension(saveDlg.FileName).ToUpper())
        {
          case ".PFF":
            animation.Save(saveDlg.FileName); break;
          case ".GIF":
            animation.ExportGIF(saveDlg.FileName, new Rectangle(0, 0, animation.Width, animation.Height)); break;
        }

        animation.Filename = saveDlg.FileName;
        this.Text = ProductTitle + " v" + this.ProductVersion + " - [" + Path.GetFileNameWithoutExtension(animation.Filename) + "]";
        Cursor = Cursors.Default;
      }
    }

    private void exitToolStripMenuItem_Click(object sender, EventArgs e)
    {
      Close();
    }

    /// <summary>
    /// Closing asks for confirmation whenever the command stack is not empty; answering No cancels
    /// the close.
    /// </summary>
    private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
    {
      if (this.CommandManager.StackCount > 0 &&
        MessageBox.Show("There are unsaved changes.                                   \n\nAre you sure you want to exit?",
          this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
      {
        e.Cancel = true;
      }
    }

    /// <summary>
    /// Exports only previewRect as a GIF.
    /// </summary>
    private void exportGIFAnimationToolStripMenuItem_Click(object sender, EventArgs e)
    {
      SaveFileDialog saveDlg = new SaveFileDialog();
      saveDlg.Title = "Save Sprite to GIF Animation";
      saveDlg.Filter = "Gif Files (*.gif)|*.gif";

      if (saveDlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
      {
        animation.ExportGIF(saveDlg.FileName, previewRect);
      }
    }

    /// <summary>
    /// Opens another window on the same animation at 100%. A PicturePanel named "pictureBox" goes
    /// inside the view's "panelMain", and other handlers reach it by those names. The client height
    /// adds the view's tool strip.
    /// </summary>
    private void addNewViewToolStripMenuItem_Click(object sender, EventArgs e)
    {
      Form newView = new NewView();
      PicturePanel pictureBox = new PicturePanel();

      newView.ClientSize = new Size(animation.Width, animation.Height + newView.Controls["toolStripMain"].Size.Height);
      pictureBox.Name = "pictureBox";
      pictureBox.Size = new Size(animation.Width, animation.Height);

      pictureBox.BackgroundImage = pictureBox.TiledBackgroundImage;
      pictureBox.Paint += new PaintEventHandler(pic_Paint);
      pictureBox.Refresh();

      // The view name is built from the number of views opened so far, so no two open views share
      // it, and is the key used to remove the view when its window closes.
      newView.Name = "view" + (newViewsOpened++).ToString();
      newView.Owner = this;
      newView.Text = "New View @ 100%";
      newView.Controls["panelMain"].Controls.Add(pictureBox);
      newView.FormClosed += new FormClosedEventHandler(view_FormClosed);

      (newView.Controls["toolStripMain"] as ToolStrip).Items["toolStripZoomIn"].Click += new EventHandler(newViewZoomIn_Click);
      (newView.Controls["toolStripMain"] as ToolStrip).Items["toolStripZoomOut"].Click += new EventHandler(newViewZoomOut_Click);

      newView.Show();

      NewViews.Add(newView.Name, newView);
    }

    void view_FormClosed(object sender, FormClosedEventArgs e)
    {
      NewViews.Remove((sender as NewView).Name);
    }

    void newViewZoomIn_Click(object sender, EventArgs e)
    {
      // The button's tool strip sits directly on the view form, so its parent is the view.
      NewView view = (sender as ToolStripButton).GetCurrentParent().Parent as NewView;

      view.Zoom *= 2;

      if (view.Zoom > MAX_ZOOM)
      {
        view.Zoom = MAX_ZOOM;
      }

      // The title appends "00%" to the factor, so zoom 2 reads 200%.
      view.Text = string.Format("New View @ {0}00%", view.Zoom);
      view.Controls["panelMain"].Controls["pictureBox"].Size = new Size(animation.Width * view.Zoom, animation.Height * view.Zoom);
      view.Controls["panelMain"].Controls["pictureBox"].Invalidate();
    }

    void newViewZoomOut_Click(object sender, EventArgs e)
    {
      NewView view = (sender as ToolStripButton).GetCurrentParent().Parent as NewView;

      view.Zoom /= 2;

      if (view.Zoom < 1)
      {
        view.Zoom = 1;
      }

      view.Text = string.Format("New View @ {0}00%", view.Zoom);
      view.Controls["panelMain"].Controls["pictureBox"].Size = new Size(animation.Width * view.Zoom, animation.Height * view.Zoom);
      view.Controls["panelMain"].Controls["pictureBox"].Invalidate();
    }

    /// <summary>
    /// Extra views draw the whole display bitmap stretched to the box over the last palette colour,
    /// without the checker, background image or overlay.
    /// </summary>
    void pic_Paint(object sender, PaintEventArgs e)
    {
      PicturePanel pictureBox = sender as PicturePanel;

      e.Graphics.InterpolationMode = InterpolationMode.NearestNeighbor;
      e.Graphics.Clear(ProgramManager.Instance.Palette[ProgramManager.Instance.Palette.Count() - 1].Colour);
      e.Graphics.DrawImage(animation.Display, 0, 0, pictureBox.Width, pictureBox.Height);
    }

    private void showTransparentBackgroundToolStripMenuItem_Click(object sender, EventArgs e)
    {
      pictureBoxMain.Invalidate();
    }

    /// <summary>
    /// The canvas paint shows the picker cursor while Alt is held, so the cursor area is repainted
    /// when it goes down; Handled keeps the key from going further. KeyUp repaints the same area.
    /// </summary>
    private void MainForm_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.Modifiers.Equals(Keys.Alt))
      {
        pictureBoxMain.Invalidate(clipRectangle);

        e.Handled = true;
      }
    }

    private void MainForm_KeyUp(object sender, KeyEventArgs e)
    {
      pictureBoxMain.Invalidate(clipRectangle);
    }

    private void copyToFramesToolStripMenuItem_Click(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// A loaded image becomes the animation's background and enables its settings item. Clear
    /// removes the image and disables the item again.
    /// </summary>
    private void openToolStripMenuItem3_Click(object sender, EventArgs e)
    {
      OpenFileDialog openDlg = new OpenFileDialog();
      openDlg.Title = "Select image to open";
      openDlg.Filter = "All Supported Image Files|*.png;*.gif;*.jpg|Portable Network Graphics (*.png)|*.png|Graphics Interchange Format (*.gif)|*.gif|Joint Photographic Experts Group (*.jpg)|*.jpg|All Files (*.*)|*.*";

      if (openDlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
      {
        animation.BackgroundImage = new Bitmap(openDlg.FileName);

        pictureBoxMain.Invalidate();

        settingsToolStripMenuItem.Enabled = true;
      }
    }

    private void clearToolStripMenuItem2_Click(object sender, EventArgs e)
    {
      animation.BackgroundImage = null;
      pictureBoxMain.Invalidate();
      settingsToolStripMenuItem.Enabled = false;
    }

    /// <summary>
    /// The dialog starts from the current opacity and visibility, and reports changes through its
    /// event while it is open.
    /// </summary>
    private void settingsToolStripMenuItem_Click(object sender, EventArgs e)
    {
      BackgroundImageSettings imageDialog = new BackgroundImageSettings();

      imageDialog.SetOpacity(animation.BackgroundImageOpacity);
      imageDialog.SetVisibility(animation.BackgroundImageVisible);

      imageDialog.UpdateBackgroundSettings += new EventHandler<BackgroundImageSettings.BackgroundImagEventArgs>(imageDialog_UpdateBackgroundSettings);

      imageDialog.ShowDialog();
    }

    void imageDialog_UpdateBackgroundSettings(object sender, BackgroundImageSettings.BackgroundImagEventArgs e)
    {
      animation.BackgroundImageVisible = e.Visible;

      animation.BackgroundImageOpacity = e.Opacity;

      // Matrix33 scales alpha, so an opacity of 0.5 draws the background image at half strength.
      // The attributes are applied when the image is drawn, not stored in the bitmap.
      //create a color matrix object  
      ColorMatrix matrix = new ColorMatrix();

      //set the opacity  
      matrix.Matrix33 = animation.BackgroundImageOpacity;

      animation.BackgroundImageAttributes = new ImageAttributes();

      //set the color(opacity) of the image  
      animation.BackgroundImageAttributes.SetColorMatrix(matrix, ColorMatrixFlag.Default, ColorAdjustType.Bitmap);

      pictureBoxMain.Invalidate();
    }

    /// <summary>
    /// Hands a fixed web address to the shell to open.
    /// </summary>
    private void supportTheIxreVanToolStripMenuItem_Click(object sender, EventArgs e)
    {
      Process.Start("http://forums.example/topic/142-pulchritudinous-paint-animation-v05/");
    }

    /// <summary>
    /// Reads an update feed as XML. The root must be appinfo, and text under the version, url and
    /// about elements is kept, matched by the last element name seen. Any read or parse error shows
    /// its message and returns.
    /// </summary>
    private void checkForUpdatesToolStripMenuItem_Click(object sender, EventArgs e)
    {
      string installerUrl = "";
      string AddedInVersion = "";
      string updateUrl = "http://updates.example/PPaintAnimUpdate.xml";
      XmlTextReader reader = null;
      Version xmlVersion = null;

      try
      {
      // Load the reader with the data file
      
      reader = new XmlTextReader(updateUrl);
      reader.DtdProcessing = DtdProcessing.Ignore;

      // Parse the file and read the update details
      
        reader.MoveToContent();

        string parent = "";


        if (reader.NodeType == XmlNodeType.Element && reader.Name == "appinfo")
        {
          while (reader.Read())
          {
            if (reader.NodeType == XmlNodeType.Element)
            {
              parent = reader.Name;
            }
            else
            {
              if ((reader.NodeType == XmlNodeType.Text) && (reader.HasValue))
              {
                switch (parent)
                {
                  case "version":
                  {
                    xmlVersion = new Version(reader.Value);
                    break;
                  }
                  case "url":
                  {
                    installerUrl = reader.Value;
                    break;
                  }
                  case "about":
                  {
                    AddedInVersion = reader.Value;
                    break;
                  }
                }
              }
            }
          }
        }
      }
      catch (Exception ex)
      {
        MessageBox.Show(ex.Message, "Oops!", MessageBoxButtons.OK, MessageBoxIcon.Error);

        if (reader != null) reader.Close();

        return;
      }
      finally
      {
        if (reader != null) reader.Close();
      }

      // Version.CompareTo treats any version as greater than null, so a feed without a version
      // element reports up to date.
      Version curVersion = new Version(this.ProductVersion);

      if (curVersion.CompareTo(xmlVersion) < 0)
      {
        string text = string.Format("New version found!\n\nYour version: {0}.\nNewest version: {1}. \n\nAdded in this version:\n-----------------------------------------------------\n{2} ",
          curVersion, xmlVersion, AddedInVersion);

        if (DialogResult.No == MessageBox.Show(text + "\n\nWould you like to download this update?",
          "Check for updates", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
        {
          return;
        }

        try
        {
          // Let Windows handle the download link
          Uri installerUri;

          // Only an absolute http or https address is passed to the shell. Anything else, or a
          // failed launch, ends without a message.
          if (!Uri.TryCreate(installerUrl, UriKind.Absolute, out installerUri) ||
            (installerUri.Scheme != Uri.UriSchemeHttp && installerUri.Scheme != Uri.UriSchemeHttps))
          {
            return;
          }

          Process.Start(installerUri.AbsoluteUri);
        }
        catch
        {
          return;
        }
      }
      else
      {
        MessageBox.Show("Your version: " + curVersion + "  is up to date.",
          "Check for Updates", MessageBoxButtons.OK, MessageBoxIcon.Information);
      }
    }

    /// <summary>
    /// Writes the current image through the animation; SaveImage decides the format.
    /// </summary>
    private void saveAsToolStripMenuItem1_Click(object sender, EventArgs e)
    {
      SaveFileDialog saveDlg = new SaveFileDialog();
      saveDlg.Title = "Save Image As...";
      saveDlg.Filter = "32bit Portable Network Graphics (*.png)|*.png|8bit Graphics Interchange Format (*.gif)|*.gif";

      if (saveDlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
      {
        animation.SaveImage(saveDlg.FileName);
      }
    }

    private void openToolStripMenuItem1_Click(object sender, EventArgs e)
    {
      OpenFileDialog openDlg = new OpenFileDialog();
      openDlg.Title = "Open Image...";
      openDlg.Filter = "32bit Portable Network Graphics (*.png)|*.png|8bit Graphics Interchange Format (*.gif)|*.gif";

      if (openDlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
      {
        // The extension is lowercased, so ".PNG" takes the png branch.
        switch (Path.GetExtension(openDlg.FileName).ToLower())
        {
          case ".png":
            switch (MessageBox.Show("Do you want to generate a palette from this image?\n\nSelect 'No' to quantise each pixel to the closest available palette entry.", "",
              MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question))
            {
              case DialogResult.Yes:

                break;

              case DialogResult.No:

                break;
            }
            break;
          case ".gif":
            break;
        }
      }
    }
  }
}
