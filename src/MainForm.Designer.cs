namespace PPaintAnim
{
  partial class MainForm
  {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
      this.statusStrip1 = new System.Windows.Forms.StatusStrip();
      this.toolStripStatusFrame = new System.Windows.Forms.ToolStripStatusLabel();
      this.toolStripStatusCoord = new System.Windows.Forms.ToolStripStatusLabel();
      this.menuStrip1 = new System.Windows.Forms.MenuStrip();
      this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.newToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
      this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.saveAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
      this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.undoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.redoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.animationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.controlToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.setRateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
      this.previousFrameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.nextFrameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.toFrameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
      this.playToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.playOnceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.frameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.addFrameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.copyToFramesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.deleteFramesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.imageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.openToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
      this.saveAsToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
      this.brushesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.displayToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.showCoordinatesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.showTransparentBackgroundToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.backgroundImageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.openToolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
      this.settingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
      this.clearToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
      this.paletteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.defaultToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.clearToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
      this.openToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
      this.saveAsToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
      this.presetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.detailsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator16 = new System.Windows.Forms.ToolStripSeparator();
      this.windowsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.addNewViewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.supportTheIxreVanToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.checkForUpdatesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
      this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
      this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
      this.toolStrip1 = new System.Windows.Forms.ToolStrip();
      this.toolStripButtonZoomIn = new System.Windows.Forms.ToolStripButton();
      this.toolStripButtonZoomOut = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
      this.toolStripButtonPencil = new System.Windows.Forms.ToolStripButton();
      this.toolStripButtonErase = new System.Windows.Forms.ToolStripButton();
      this.toolStripButtonLine = new System.Windows.Forms.ToolStripButton();
      this.toolStripButtonFill = new System.Windows.Forms.ToolStripButton();
      this.toolStripButtonSelect = new System.Windows.Forms.ToolStripButton();
      this.toolStripButtonMove = new System.Windows.Forms.ToolStripButton();
      this.toolStripButtonFramePrev = new System.Windows.Forms.ToolStripButton();
      this.toolStripButtonFrameNext = new System.Windows.Forms.ToolStripButton();
      this.toolStripButtonPlay = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
      this.splitContainer1 = new System.Windows.Forms.SplitContainer();
      this.vScrollBarMain = new System.Windows.Forms.VScrollBar();
      this.hScrollBarMain = new System.Windows.Forms.HScrollBar();
      this.panelScrollBarFiller = new System.Windows.Forms.Panel();
      this.splitContainer2 = new System.Windows.Forms.SplitContainer();
      this.menuLayers = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.renameLayerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.deleteLayerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
      this.collapseToToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.collapseAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripLayers = new System.Windows.Forms.ToolStrip();
      this.toolStripLayerDelete = new System.Windows.Forms.ToolStripButton();
      this.toolStripLayerNew = new System.Windows.Forms.ToolStripButton();
      this.splitContainer3 = new System.Windows.Forms.SplitContainer();
      this.splitContainer4 = new System.Windows.Forms.SplitContainer();
      this.listStoredSprites = new System.Windows.Forms.ComboBox();
      this.buttonSpriteStore = new System.Windows.Forms.Button();
      this.checkSpriteSelect = new System.Windows.Forms.CheckBox();
      this.menuStripSpriteAnimation = new System.Windows.Forms.MenuStrip();
      this.spriteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.exportGIFAnimationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.exportSpriteSheetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.panelPreview = new System.Windows.Forms.Panel();
      this.pictureBoxPreview = new System.Windows.Forms.PictureBox();
      this.panel1 = new System.Windows.Forms.Panel();
      this.flipPreviewHorz = new System.Windows.Forms.CheckBox();
      this.buttonSpriteZoomOut = new System.Windows.Forms.Button();
      this.buttonSpriteZoomIn = new System.Windows.Forms.Button();
      this.animTimer = new System.Windows.Forms.Timer(this.components);
      this.timerNoPaint = new System.Windows.Forms.Timer(this.components);
      this.timerDrag = new System.Windows.Forms.Timer(this.components);
      this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
      this.toolStripSeparator17 = new System.Windows.Forms.ToolStripSeparator();
      this.pictureBoxMain = new PPaintAnim.PicturePanel();
      this.listLayers = new PPaintAnim.LayerListBox();
      this.panelPalette = new PPaintAnim.SimplePanel();
      this.picturePalette = new PPaintAnim.PalettePanel();
      this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
      this.clearToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.statusStrip1.SuspendLayout();
      this.menuStrip1.SuspendLayout();
      this.toolStrip1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
      this.splitContainer1.Panel1.SuspendLayout();
      this.splitContainer1.Panel2.SuspendLayout();
      this.splitContainer1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
      this.splitContainer2.Panel1.SuspendLayout();
      this.splitContainer2.Panel2.SuspendLayout();
      this.splitContainer2.SuspendLayout();
      this.menuLayers.SuspendLayout();
      this.toolStripLayers.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).BeginInit();
      this.splitContainer3.Panel1.SuspendLayout();
      this.splitContainer3.Panel2.SuspendLayout();
      this.splitContainer3.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.splitContainer4)).BeginInit();
      this.splitContainer4.Panel1.SuspendLayout();
      this.splitContainer4.Panel2.SuspendLayout();
      this.splitContainer4.SuspendLayout();
      this.menuStripSpriteAnimation.SuspendLayout();
      this.panelPreview.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPreview)).BeginInit();
      this.panel1.SuspendLayout();
      this.panelPalette.SuspendLayout();
      this.SuspendLayout();
      // 
      // statusStrip1
      // 
      this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusFrame,
            this.toolStripStatusCoord});
      this.statusStrip1.Location = new System.Drawing.Point(0, 459);
      this.statusStrip1.Name = "statusStrip1";
      this.statusStrip1.Size = new System.Drawing.Size(943, 22);
      this.statusStrip1.TabIndex = 0;
      // 
      // toolStripStatusFrame
      // 
      this.toolStripStatusFrame.AutoSize = false;
      this.toolStripStatusFrame.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
      this.toolStripStatusFrame.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.toolStripStatusFrame.Name = "toolStripStatusFrame";
      this.toolStripStatusFrame.Size = new System.Drawing.Size(120, 17);
      this.toolStripStatusFrame.Text = "Frame [0 / 0]";
      this.toolStripStatusFrame.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // toolStripStatusCoord
      // 
      this.toolStripStatusCoord.AutoSize = false;
      this.toolStripStatusCoord.Name = "toolStripStatusCoord";
      this.toolStripStatusCoord.Size = new System.Drawing.Size(100, 17);
      this.toolStripStatusCoord.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // menuStrip1
      // 
      this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.editToolStripMenuItem,
            this.animationToolStripMenuItem,
            this.imageToolStripMenuItem,
            this.brushesToolStripMenuItem,
            this.displayToolStripMenuItem,
            this.windowsToolStripMenuItem,
            this.helpToolStripMenuItem});
      this.menuStrip1.Location = new System.Drawing.Point(0, 0);
      this.menuStrip1.Name = "menuStrip1";
      this.menuStrip1.Size = new System.Drawing.Size(943, 24);
      this.menuStrip1.TabIndex = 1;
      this.menuStrip1.Text = "menuStrip1";
      // 
      // fileToolStripMenuItem
      // 
      this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newToolStripMenuItem,
            this.openToolStripMenuItem,
            this.toolStripSeparator1,
            this.saveToolStripMenuItem,
            this.saveAsToolStripMenuItem,
            this.toolStripSeparator2,
            this.exitToolStripMenuItem});
      this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
      this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
      this.fileToolStripMenuItem.Text = "&File";
      // 
      // newToolStripMenuItem
      // 
      this.newToolStripMenuItem.Name = "newToolStripMenuItem";
      this.newToolStripMenuItem.Size = new System.Drawing.Size(123, 22);
      this.newToolStripMenuItem.Text = "&New";
      this.newToolStripMenuItem.Click += new System.EventHandler(this.newToolStripMenuItem_Click);
      // 
      // openToolStripMenuItem
      // 
      this.openToolStripMenuItem.Name = "openToolStripMenuItem";
      this.openToolStripMenuItem.Size = new System.Drawing.Size(123, 22);
      this.openToolStripMenuItem.Text = "&Open...";
      this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
      // 
      // toolStripSeparator1
      // 
      this.toolStripSeparator1.Name = "toolStripSeparator1";
      this.toolStripSeparator1.Size = new System.Drawing.Size(120, 6);
      // 
      // saveToolStripMenuItem
      // 
      this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
      this.saveToolStripMenuItem.Size = new System.Drawing.Size(123, 22);
      this.saveToolStripMenuItem.Text = "&Save";
      // 
      // saveAsToolStripMenuItem
      // 
      this.saveAsToolStripMenuItem.Name = "saveAsToolStripMenuItem";
      this.saveAsToolStripMenuItem.Size = new System.Drawing.Size(123, 22);
      this.saveAsToolStripMenuItem.Text = "Save &As...";
      this.saveAsToolStripMenuItem.Click += new System.EventHandler(this.saveAsToolStripMenuItem_Click);
      // 
      // toolStripSeparator2
      // 
      this.toolStripSeparator2.Name = "toolStripSeparator2";
      this.toolStripSeparator2.Size = new System.Drawing.Size(120, 6);
      // 
      // exitToolStripMenuItem
      // 
      this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
      this.exitToolStripMenuItem.Size = new System.Drawing.Size(123, 22);
      this.exitToolStripMenuItem.Text = "E&xit";
      this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
      // 
      // editToolStripMenuItem
      // 
      this.editToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.undoToolStripMenuItem,
            this.redoToolStripMenuItem});
      this.editToolStripMenuItem.Name = "editToolStripMenuItem";
      this.editToolStripMenuItem.Size = new System.Drawing.Size(39, 20);
      this.editToolStripMenuItem.Text = "Edit";
      // 
      // undoToolStripMenuItem
      // 
      this.undoToolStripMenuItem.Name = "undoToolStripMenuItem";
      this.undoToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Z)));
      this.undoToolStripMenuItem.Size = new System.Drawing.Size(144, 22);
      this.undoToolStripMenuItem.Text = "Undo";
      this.undoToolStripMenuItem.Click += new System.EventHandler(this.undoToolStripMenuItem_Click);
      // 
      // redoToolStripMenuItem
      // 
      this.redoToolStripMenuItem.Name = "redoToolStripMenuItem";
      this.redoToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Y)));
      this.redoToolStripMenuItem.Size = new System.Drawing.Size(144, 22);
      this.redoToolStripMenuItem.Text = "Redo";
      this.redoToolStripMenuItem.Click += new System.EventHandler(this.redoToolStripMenuItem_Click);
      // 
      // animationToolStripMenuItem
      // 
      this.animationToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.controlToolStripMenuItem,
            this.frameToolStripMenuItem});
      this.animationToolStripMenuItem.Name = "animationToolStripMenuItem";
      this.animationToolStripMenuItem.Size = new System.Drawing.Size(75, 20);
      this.animationToolStripMenuItem.Text = "&Animation";
      // 
      // controlToolStripMenuItem
      // 
      this.controlToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.setRateToolStripMenuItem,
            this.toolStripSeparator5,
            this.previousFrameToolStripMenuItem,
            this.nextFrameToolStripMenuItem,
            this.toFrameToolStripMenuItem,
            this.toolStripSeparator6,
            this.playToolStripMenuItem,
            this.playOnceToolStripMenuItem});
      this.controlToolStripMenuItem.Name = "controlToolStripMenuItem";
      this.controlToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
      this.controlToolStripMenuItem.Text = "Control";
      // 
      // setRateToolStripMenuItem
      // 
      this.setRateToolStripMenuItem.Name = "setRateToolStripMenuItem";
      this.setRateToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
      this.setRateToolStripMenuItem.Text = "Set Rate...";
      this.setRateToolStripMenuItem.Click += new System.EventHandler(this.setRateToolStripMenuItem_Click);
      // 
      // toolStripSeparator5
      // 
      this.toolStripSeparator5.Name = "toolStripSeparator5";
      this.toolStripSeparator5.Size = new System.Drawing.Size(165, 6);
      // 
      // previousFrameToolStripMenuItem
      // 
      this.previousFrameToolStripMenuItem.Name = "previousFrameToolStripMenuItem";
      this.previousFrameToolStripMenuItem.ShortcutKeyDisplayString = "1";
      this.previousFrameToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
      this.previousFrameToolStripMenuItem.Text = "Previous Frame";
      // 
      // nextFrameToolStripMenuItem
      // 
      this.nextFrameToolStripMenuItem.Name = "nextFrameToolStripMenuItem";
      this.nextFrameToolStripMenuItem.ShortcutKeyDisplayString = "2";
      this.nextFrameToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
      this.nextFrameToolStripMenuItem.Text = "Next Frame";
      // 
      // toFrameToolStripMenuItem
      // 
      this.toFrameToolStripMenuItem.Name = "toFrameToolStripMenuItem";
      this.toFrameToolStripMenuItem.ShortcutKeyDisplayString = "3";
      this.toFrameToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
      this.toFrameToolStripMenuItem.Text = "To Frame...";
      // 
      // toolStripSeparator6
      // 
      this.toolStripSeparator6.Name = "toolStripSeparator6";
      this.toolStripSeparator6.Size = new System.Drawing.Size(165, 6);
      // 
      // playToolStripMenuItem
      // 
      this.playToolStripMenuItem.Name = "playToolStripMenuItem";
      this.playToolStripMenuItem.ShortcutKeyDisplayString = "4";
      this.playToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
      this.playToolStripMenuItem.Text = "Play";
      // 
      // playOnceToolStripMenuItem
      // 
      this.playOnceToolStripMenuItem.Name = "playOnceToolStripMenuItem";
      this.playOnceToolStripMenuItem.ShortcutKeyDisplayString = "5";
      this.playOnceToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
      this.playOnceToolStripMenuItem.Text = "Play Once";
      // 
      // frameToolStripMenuItem
      // 
      this.frameToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addFrameToolStripMenuItem,
            this.copyToFramesToolStripMenuItem,
            this.deleteFramesToolStripMenuItem});
      this.frameToolStripMenuItem.Name = "frameToolStripMenuItem";
      this.frameToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
      this.frameToolStripMenuItem.Text = "Frames";
      // 
      // addFrameToolStripMenuItem
      // 
      this.addFrameToolStripMenuItem.Name = "addFrameToolStripMenuItem";
      this.addFrameToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
      this.addFrameToolStripMenuItem.Text = "Add Frame...";
      this.addFrameToolStripMenuItem.Click += new System.EventHandler(this.addFrameToolStripMenuItem_Click);
      // 
      // copyToFramesToolStripMenuItem
      // 
      this.copyToFramesToolStripMenuItem.Enabled = false;
      this.copyToFramesToolStripMenuItem.Name = "copyToFramesToolStripMenuItem";
      this.copyToFramesToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
      this.copyToFramesToolStripMenuItem.Text = "Copy To Frames...";
      this.copyToFramesToolStripMenuItem.Click += new System.EventHandler(this.copyToFramesToolStripMenuItem_Click);
      // 
      // deleteFramesToolStripMenuItem
      // 
      this.deleteFramesToolStripMenuItem.Name = "deleteFramesToolStripMenuItem";
      this.deleteFramesToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
      this.deleteFramesToolStripMenuItem.Text = "Delete Frames...";
      this.deleteFramesToolStripMenuItem.Click += new System.EventHandler(this.deleteFramesToolStripMenuItem_Click);
      // 
      // imageToolStripMenuItem
      // 
      this.imageToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openToolStripMenuItem1,
            this.saveAsToolStripMenuItem1,
            this.toolStripSeparator7,
            this.clearToolStripMenuItem});
      this.imageToolStripMenuItem.Name = "imageToolStripMenuItem";
      this.imageToolStripMenuItem.Size = new System.Drawing.Size(52, 20);
      this.imageToolStripMenuItem.Text = "&Frame";
      // 
      // openToolStripMenuItem1
      // 
      this.openToolStripMenuItem1.Enabled = false;
      this.openToolStripMenuItem1.Name = "openToolStripMenuItem1";
      this.openToolStripMenuItem1.Size = new System.Drawing.Size(159, 22);
      this.openToolStripMenuItem1.Text = "&Import Image...";
      this.openToolStripMenuItem1.Click += new System.EventHandler(this.openToolStripMenuItem1_Click);
      // 
      // saveAsToolStripMenuItem1
      // 
      this.saveAsToolStripMenuItem1.Name = "saveAsToolStripMenuItem1";
      this.saveAsToolStripMenuItem1.Size = new System.Drawing.Size(159, 22);
      this.saveAsToolStripMenuItem1.Text = "Save Image &As...";
      this.saveAsToolStripMenuItem1.Click += new System.EventHandler(this.saveAsToolStripMenuItem1_Click);
      // 
      // brushesToolStripMenuItem
      // 
      this.brushesToolStripMenuItem.Name = "brushesToolStripMenuItem";
      this.brushesToolStripMenuItem.Size = new System.Drawing.Size(60, 20);
      this.brushesToolStripMenuItem.Text = "&Brushes";
      // 
      // displayToolStripMenuItem
      // 
      this.displayToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.showCoordinatesToolStripMenuItem,
            this.showTransparentBackgroundToolStripMenuItem,
            this.backgroundImageToolStripMenuItem,
            this.toolStripSeparator9,
            this.paletteToolStripMenuItem});
      this.displayToolStripMenuItem.Name = "displayToolStripMenuItem";
      this.displayToolStripMenuItem.Size = new System.Drawing.Size(57, 20);
      this.displayToolStripMenuItem.Text = "Display";
      // 
      // showCoordinatesToolStripMenuItem
      // 
      this.showCoordinatesToolStripMenuItem.Checked = true;
      this.showCoordinatesToolStripMenuItem.CheckOnClick = true;
      this.showCoordinatesToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
      this.showCoordinatesToolStripMenuItem.Name = "showCoordinatesToolStripMenuItem";
      this.showCoordinatesToolStripMenuItem.Size = new System.Drawing.Size(236, 22);
      this.showCoordinatesToolStripMenuItem.Text = "Show Coordinates";
      this.showCoordinatesToolStripMenuItem.Click += new System.EventHandler(this.showCoordinatesToolStripMenuItem_Click);
      // 
      // showTransparentBackgroundToolStripMenuItem
      // 
      this.showTransparentBackgroundToolStripMenuItem.Checked = true;
      this.showTransparentBackgroundToolStripMenuItem.CheckOnClick = true;
      this.showTransparentBackgroundToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
      this.showTransparentBackgroundToolStripMenuItem.Name = "showTransparentBackgroundToolStripMenuItem";
      this.showTransparentBackgroundToolStripMenuItem.Size = new System.Drawing.Size(236, 22);
      this.showTransparentBackgroundToolStripMenuItem.Text = "Show Transparent Background";
      this.showTransparentBackgroundToolStripMenuItem.Click += new System.EventHandler(this.showTransparentBackgroundToolStripMenuItem_Click);
      // 
      // backgroundImageToolStripMenuItem
      // 
      this.backgroundImageToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openToolStripMenuItem3,
            this.settingsToolStripMenuItem,
            this.toolStripSeparator14,
            this.clearToolStripMenuItem2});
      this.backgroundImageToolStripMenuItem.Name = "backgroundImageToolStripMenuItem";
      this.backgroundImageToolStripMenuItem.Size = new System.Drawing.Size(236, 22);
      this.backgroundImageToolStripMenuItem.Text = "Background Image";
      // 
      // openToolStripMenuItem3
      // 
      this.openToolStripMenuItem3.Name = "openToolStripMenuItem3";
      this.openToolStripMenuItem3.Size = new System.Drawing.Size(125, 22);
      this.openToolStripMenuItem3.Text = "&Open...";
      this.openToolStripMenuItem3.Click += new System.EventHandler(this.openToolStripMenuItem3_Click);
      // 
      // settingsToolStripMenuItem
      // 
      this.settingsToolStripMenuItem.Enabled = false;
      this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
      this.settingsToolStripMenuItem.Size = new System.Drawing.Size(125, 22);
      this.settingsToolStripMenuItem.Text = "Settings...";
      this.settingsToolStripMenuItem.Click += new System.EventHandler(this.settingsToolStripMenuItem_Click);
      // 
      // toolStripSeparator14
      // 
      this.toolStripSeparator14.Name = "toolStripSeparator14";
      this.toolStripSeparator14.Size = new System.Drawing.Size(122, 6);
      // 
      // clearToolStripMenuItem2
      // 
      this.clearToolStripMenuItem2.Name = "clearToolStripMenuItem2";
      this.clearToolStripMenuItem2.Size = new System.Drawing.Size(125, 22);
      this.clearToolStripMenuItem2.Text = "Clear";
      this.clearToolStripMenuItem2.Click += new System.EventHandler(this.clearToolStripMenuItem2_Click);
      // 
      // toolStripSeparator9
      // 
      this.toolStripSeparator9.Name = "toolStripSeparator9";
      this.toolStripSeparator9.Size = new System.Drawing.Size(233, 6);
      // 
      // paletteToolStripMenuItem
      // 
      this.paletteToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.defaultToolStripMenuItem,
            this.clearToolStripMenuItem1,
            this.toolStripSeparator8,
            this.openToolStripMenuItem2,
            this.saveAsToolStripMenuItem2,
            this.toolStripSeparator17,
            this.presetToolStripMenuItem});
      this.paletteToolStripMenuItem.Name = "paletteToolStripMenuItem";
      this.paletteToolStripMenuItem.Size = new System.Drawing.Size(236, 22);
      this.paletteToolStripMenuItem.Text = "Palette";
      // 
      // defaultToolStripMenuItem
      // 
      this.defaultToolStripMenuItem.Name = "defaultToolStripMenuItem";
      this.defaultToolStripMenuItem.Size = new System.Drawing.Size(123, 22);
      this.defaultToolStripMenuItem.Text = "Default";
      this.defaultToolStripMenuItem.Click += new System.EventHandler(this.defaultToolStripMenuItem_Click);
      // 
      // clearToolStripMenuItem1
      // 
      this.clearToolStripMenuItem1.Name = "clearToolStripMenuItem1";
      this.clearToolStripMenuItem1.Size = new System.Drawing.Size(123, 22);
      this.clearToolStripMenuItem1.Text = "Clear";
      this.clearToolStripMenuItem1.Click += new System.EventHandler(this.clearToolStripMenuItem1_Click);
      // 
      // toolStripSeparator8
      // 
      this.toolStripSeparator8.Name = "toolStripSeparator8";
      this.toolStripSeparator8.Size = new System.Drawing.Size(120, 6);
      // 
      // openToolStripMenuItem2
      // 
      this.openToolStripMenuItem2.Name = "openToolStripMenuItem2";
      this.openToolStripMenuItem2.Size = new System.Drawing.Size(123, 22);
      this.openToolStripMenuItem2.Text = "&Open...";
      this.openToolStripMenuItem2.Click += new System.EventHandler(this.openToolStripMenuItem2_Click);
      // 
      // saveAsToolStripMenuItem2
      // 
      this.saveAsToolStripMenuItem2.Enabled = false;
      this.saveAsToolStripMenuItem2.Name = "saveAsToolStripMenuItem2";
      this.saveAsToolStripMenuItem2.Size = new System.Drawing.Size(123, 22);
      this.saveAsToolStripMenuItem2.Text = "Save &As...";
      // 
      // presetToolStripMenuItem
      // 
      this.presetToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.detailsToolStripMenuItem,
            this.toolStripSeparator16});
      this.presetToolStripMenuItem.Name = "presetToolStripMenuItem";
      this.presetToolStripMenuItem.Size = new System.Drawing.Size(123, 22);
      this.presetToolStripMenuItem.Text = "Presets";
      // 
      // detailsToolStripMenuItem
      // 
      this.detailsToolStripMenuItem.Name = "detailsToolStripMenuItem";
      this.detailsToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
      this.detailsToolStripMenuItem.Text = "More Information";
      // 
      // toolStripSeparator16
      // 
      this.toolStripSeparator16.Name = "toolStripSeparator16";
      this.toolStripSeparator16.Size = new System.Drawing.Size(165, 6);
      // 
      // windowsToolStripMenuItem
      // 
      this.windowsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addNewViewToolStripMenuItem});
      this.windowsToolStripMenuItem.Name = "windowsToolStripMenuItem";
      this.windowsToolStripMenuItem.Size = new System.Drawing.Size(63, 20);
      this.windowsToolStripMenuItem.Text = "&Window";
      // 
      // addNewViewToolStripMenuItem
      // 
      this.addNewViewToolStripMenuItem.Name = "addNewViewToolStripMenuItem";
      this.addNewViewToolStripMenuItem.Size = new System.Drawing.Size(126, 22);
      this.addNewViewToolStripMenuItem.Text = "New View";
      this.addNewViewToolStripMenuItem.Click += new System.EventHandler(this.addNewViewToolStripMenuItem_Click);
      // 
      // helpToolStripMenuItem
      // 
      this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.supportTheIxreVanToolStripMenuItem,
            this.checkForUpdatesToolStripMenuItem,
            this.toolStripSeparator15,
            this.aboutToolStripMenuItem});
      this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
      this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
      this.helpToolStripMenuItem.Text = "&Help";
      // 
      // supportTheIxreVanToolStripMenuItem
      // 
      this.supportTheIxreVanToolStripMenuItem.Name = "supportTheIxreVanToolStripMenuItem";
      this.supportTheIxreVanToolStripMenuItem.Size = new System.Drawing.Size(215, 22);
      this.supportTheIxreVanToolStripMenuItem.Text = "Support @ Example Studio";
      this.supportTheIxreVanToolStripMenuItem.Click += new System.EventHandler(this.supportTheIxreVanToolStripMenuItem_Click);
      // 
      // checkForUpdatesToolStripMenuItem
      // 
      this.checkForUpdatesToolStripMenuItem.Name = "checkForUpdatesToolStripMenuItem";
      this.checkForUpdatesToolStripMenuItem.Size = new System.Drawing.Size(215, 22);
      this.checkForUpdatesToolStripMenuItem.Text = "Check for Updates...";
      this.checkForUpdatesToolStripMenuItem.Click += new System.EventHandler(this.checkForUpdatesToolStripMenuItem_Click);
      // 
      // toolStripSeparator15
      // 
      this.toolStripSeparator15.Name = "toolStripSeparator15";
      this.toolStripSeparator15.Size = new System.Drawing.Size(212, 6);
      // 
      // aboutToolStripMenuItem
      // 
      this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
      this.aboutToolStripMenuItem.Size = new System.Drawing.Size(215, 22);
      this.aboutToolStripMenuItem.Text = "About";
      this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
      // 
      // toolStripSeparator11
      // 
      this.toolStripSeparator11.Name = "toolStripSeparator11";
      this.toolStripSeparator11.Size = new System.Drawing.Size(28, 6);
      // 
      // toolStripSeparator4
      // 
      this.toolStripSeparator4.Name = "toolStripSeparator4";
      this.toolStripSeparator4.Size = new System.Drawing.Size(149, 6);
      // 
      // toolStrip1
      // 
      this.toolStrip1.AutoSize = false;
      this.toolStrip1.Dock = System.Windows.Forms.DockStyle.Left;
      this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
      this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonZoomIn,
            this.toolStripButtonZoomOut,
            this.toolStripSeparator10,
            this.toolStripButtonPencil,
            this.toolStripButtonErase,
            this.toolStripButtonLine,
            this.toolStripButtonFill,
            this.toolStripButtonSelect,
            this.toolStripButtonMove,
            this.toolStripSeparator11,
            this.toolStripButtonFramePrev,
            this.toolStripButtonFrameNext,
            this.toolStripButtonPlay,
            this.toolStripSeparator3});
      this.toolStrip1.Location = new System.Drawing.Point(0, 24);
      this.toolStrip1.Name = "toolStrip1";
      this.toolStrip1.Padding = new System.Windows.Forms.Padding(2, 0, 1, 0);
      this.toolStrip1.Size = new System.Drawing.Size(32, 435);
      this.toolStrip1.TabIndex = 2;
      // 
      // toolStripButtonZoomIn
      // 
      this.toolStripButtonZoomIn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.toolStripButtonZoomIn.Image = global::PPaintAnim.Properties.Resources.iconZoomIn;
      this.toolStripButtonZoomIn.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolStripButtonZoomIn.Name = "toolStripButtonZoomIn";
      this.toolStripButtonZoomIn.Size = new System.Drawing.Size(28, 20);
      this.toolStripButtonZoomIn.Text = "Zoom In";
      this.toolStripButtonZoomIn.Click += new System.EventHandler(this.toolStripButtonZoomIn_Click);
      // 
      // toolStripButtonZoomOut
      // 
      this.toolStripButtonZoomOut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.toolStripButtonZoomOut.Image = global::PPaintAnim.Properties.Resources.iconZoomOut;
      this.toolStripButtonZoomOut.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolStripButtonZoomOut.Name = "toolStripButtonZoomOut";
      this.toolStripButtonZoomOut.Size = new System.Drawing.Size(28, 20);
      this.toolStripButtonZoomOut.Text = "Zoom Out";
      this.toolStripButtonZoomOut.Click += new System.EventHandler(this.toolStripButtonZoomOut_Click);
      // 
      // toolStripSeparator10
      // 
      this.toolStripSeparator10.Name = "toolStripSeparator10";
      this.toolStripSeparator10.Size = new System.Drawing.Size(28, 6);
      // 
      // toolStripButtonPencil
      // 
      this.toolStripButtonPencil.BackColor = System.Drawing.SystemColors.Control;
      this.toolStripButtonPencil.Checked = true;
      this.toolStripButtonPencil.CheckOnClick = true;
      this.toolStripButtonPencil.CheckState = System.Windows.Forms.CheckState.Checked;
      this.toolStripButtonPencil.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.toolStripButtonPencil.Image = global::PPaintAnim.Properties.Resources.IconPencil;
      this.toolStripButtonPencil.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolStripButtonPencil.Name = "toolStripButtonPencil";
      this.toolStripButtonPencil.Size = new System.Drawing.Size(28, 20);
      this.toolStripButtonPencil.Text = "Pencil Tool";
      // 
      // toolStripButtonErase
      // 
      this.toolStripButtonErase.CheckOnClick = true;
      this.toolStripButtonErase.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.toolStripButtonErase.Image = global::PPaintAnim.Properties.Resources.iconErase;
      this.toolStripButtonErase.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolStripButtonErase.Name = "toolStripButtonErase";
      this.toolStripButtonErase.Size = new System.Drawing.Size(28, 20);
      this.toolStripButtonErase.Text = "Eraser Tool";
      // 
      // toolStripButtonLine
      // 
      this.toolStripButtonLine.CheckOnClick = true;
      this.toolStripButtonLine.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.toolStripButtonLine.Image = global::PPaintAnim.Properties.Resources.IconLine;
      this.toolStripButtonLine.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolStripButtonLine.Name = "toolStripButtonLine";
      this.toolStripButtonLine.Size = new System.Drawing.Size(28, 20);
      this.toolStripButtonLine.Text = "Line Tool";
      // 
      // toolStripButtonFill
      // 
      this.toolStripButtonFill.CheckOnClick = true;
      this.toolStripButtonFill.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.toolStripButtonFill.Image = global::PPaintAnim.Properties.Resources.iconFill;
      this.toolStripButtonFill.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolStripButtonFill.Name = "toolStripButtonFill";
      this.toolStripButtonFill.Size = new System.Drawing.Size(28, 20);
      this.toolStripButtonFill.Text = "Fill Tool";
      // 
      // toolStripButtonSelect
      // 
      this.toolStripButtonSelect.CheckOnClick = true;
      this.toolStripButtonSelect.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.toolStripButtonSelect.Image = global::PPaintAnim.Properties.Resources.iconSelect;
      this.toolStripButtonSelect.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolStripButtonSelect.Name = "toolStripButtonSelect";
      this.toolStripButtonSelect.Size = new System.Drawing.Size(28, 20);
      this.toolStripButtonSelect.Text = "Selection Marquee";
      // 
      // toolStripButtonMove
      // 
      this.toolStripButtonMove.CheckOnClick = true;
      this.toolStripButtonMove.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.toolStripButtonMove.Image = global::PPaintAnim.Properties.Resources.IconMove;
      this.toolStripButtonMove.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolStripButtonMove.Name = "toolStripButtonMove";
      this.toolStripButtonMove.Size = new System.Drawing.Size(28, 20);
      this.toolStripButtonMove.Text = "Move Layer";
      // 
      // toolStripButtonFramePrev
      // 
      this.toolStripButtonFramePrev.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.toolStripButtonFramePrev.Image = global::PPaintAnim.Properties.Resources.iconFrameDec;
      this.toolStripButtonFramePrev.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolStripButtonFramePrev.Name = "toolStripButtonFramePrev";
      this.toolStripButtonFramePrev.Size = new System.Drawing.Size(28, 20);
      this.toolStripButtonFramePrev.Text = "Previous Frame";
      // 
      // toolStripButtonFrameNext
      // 
      this.toolStripButtonFrameNext.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.toolStripButtonFrameNext.Image = global::PPaintAnim.Properties.Resources.iconFrameAdv;
      this.toolStripButtonFrameNext.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolStripButtonFrameNext.Name = "toolStripButtonFrameNext";
      this.toolStripButtonFrameNext.Size = new System.Drawing.Size(28, 20);
      this.toolStripButtonFrameNext.Text = "Next Frame";
      // 
      // toolStripButtonPlay
      // 
      this.toolStripButtonPlay.CheckOnClick = true;
      this.toolStripButtonPlay.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.toolStripButtonPlay.Image = global::PPaintAnim.Properties.Resources.iconPlay;
      this.toolStripButtonPlay.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolStripButtonPlay.Name = "toolStripButtonPlay";
      this.toolStripButtonPlay.Size = new System.Drawing.Size(28, 20);
      this.toolStripButtonPlay.Text = "Play / Pause";
      this.toolStripButtonPlay.CheckedChanged += new System.EventHandler(this.toolStripButtonPlay_CheckedChanged);
      // 
      // toolStripSeparator3
      // 
      this.toolStripSeparator3.Name = "toolStripSeparator3";
      this.toolStripSeparator3.Size = new System.Drawing.Size(28, 6);
      // 
      // splitContainer1
      // 
      this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
      this.splitContainer1.IsSplitterFixed = true;
      this.splitContainer1.Location = new System.Drawing.Point(32, 24);
      this.splitContainer1.Name = "splitContainer1";
      // 
      // splitContainer1.Panel1
      // 
      this.splitContainer1.Panel1.BackColor = System.Drawing.SystemColors.ControlDark;
      this.splitContainer1.Panel1.Controls.Add(this.vScrollBarMain);
      this.splitContainer1.Panel1.Controls.Add(this.hScrollBarMain);
      this.splitContainer1.Panel1.Controls.Add(this.panelScrollBarFiller);
      this.splitContainer1.Panel1.Controls.Add(this.pictureBoxMain);
      // 
      // splitContainer1.Panel2
      // 
      this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
      this.splitContainer1.Size = new System.Drawing.Size(911, 435);
      this.splitContainer1.SplitterDistance = 640;
      this.splitContainer1.TabIndex = 3;
      this.splitContainer1.TabStop = false;
      // 
      // vScrollBarMain
      // 
      this.vScrollBarMain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.vScrollBarMain.Location = new System.Drawing.Point(620, 0);
      this.vScrollBarMain.Name = "vScrollBarMain";
      this.vScrollBarMain.Size = new System.Drawing.Size(20, 278);
      this.vScrollBarMain.TabIndex = 11;
      this.vScrollBarMain.Scroll += new System.Windows.Forms.ScrollEventHandler(this.vScrollBarMain_Scroll);
      // 
      // hScrollBarMain
      // 
      this.hScrollBarMain.Location = new System.Drawing.Point(0, 414);
      this.hScrollBarMain.Name = "hScrollBarMain";
      this.hScrollBarMain.Size = new System.Drawing.Size(329, 20);
      this.hScrollBarMain.TabIndex = 10;
      this.hScrollBarMain.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBarMain_Scroll);
      // 
      // panelScrollBarFiller
      // 
      this.panelScrollBarFiller.BackColor = System.Drawing.SystemColors.Control;
      this.panelScrollBarFiller.Location = new System.Drawing.Point(619, 415);
      this.panelScrollBarFiller.Name = "panelScrollBarFiller";
      this.panelScrollBarFiller.Size = new System.Drawing.Size(20, 20);
      this.panelScrollBarFiller.TabIndex = 9;
      // 
      // splitContainer2
      // 
      this.splitContainer2.BackColor = System.Drawing.SystemColors.Control;
      this.splitContainer2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.splitContainer2.Cursor = System.Windows.Forms.Cursors.SizeNS;
      this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
      this.splitContainer2.Location = new System.Drawing.Point(0, 0);
      this.splitContainer2.Name = "splitContainer2";
      this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
      // 
      // splitContainer2.Panel1
      // 
      this.splitContainer2.Panel1.Controls.Add(this.listLayers);
      this.splitContainer2.Panel1.Controls.Add(this.toolStripLayers);
      // 
      // splitContainer2.Panel2
      // 
      this.splitContainer2.Panel2.Controls.Add(this.splitContainer3);
      this.splitContainer2.Size = new System.Drawing.Size(267, 435);
      this.splitContainer2.SplitterDistance = 125;
      this.splitContainer2.TabIndex = 4;
      this.splitContainer2.TabStop = false;
      this.splitContainer2.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitContainer2_SplitterMoved);
      this.splitContainer2.Paint += new System.Windows.Forms.PaintEventHandler(this.paintSplitContainer);
      // 
      // menuLayers
      // 
      this.menuLayers.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.renameLayerToolStripMenuItem,
            this.deleteLayerToolStripMenuItem,
            this.toolStripSeparator13,
            this.collapseToToolStripMenuItem,
            this.collapseAllToolStripMenuItem});
      this.menuLayers.Name = "menuLayers";
      this.menuLayers.Size = new System.Drawing.Size(158, 98);
      // 
      // renameLayerToolStripMenuItem
      // 
      this.renameLayerToolStripMenuItem.Name = "renameLayerToolStripMenuItem";
      this.renameLayerToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
      this.renameLayerToolStripMenuItem.Text = "Rename Layer...";
      this.renameLayerToolStripMenuItem.Click += new System.EventHandler(this.renameLayerToolStripMenuItem_Click);
      // 
      // deleteLayerToolStripMenuItem
      // 
      this.deleteLayerToolStripMenuItem.Name = "deleteLayerToolStripMenuItem";
      this.deleteLayerToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
      this.deleteLayerToolStripMenuItem.Text = "Delete Layer";
      this.deleteLayerToolStripMenuItem.Click += new System.EventHandler(this.deleteLayerToolStripMenuItem_Click);
      // 
      // toolStripSeparator13
      // 
      this.toolStripSeparator13.Name = "toolStripSeparator13";
      this.toolStripSeparator13.Size = new System.Drawing.Size(154, 6);
      // 
      // collapseToToolStripMenuItem
      // 
      this.collapseToToolStripMenuItem.Name = "collapseToToolStripMenuItem";
      this.collapseToToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
      this.collapseToToolStripMenuItem.Text = "Collapse To";
      this.collapseToToolStripMenuItem.Click += new System.EventHandler(this.collapseToToolStripMenuItem_Click);
      // 
      // collapseAllToolStripMenuItem
      // 
      this.collapseAllToolStripMenuItem.Name = "collapseAllToolStripMenuItem";
      this.collapseAllToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
      this.collapseAllToolStripMenuItem.Text = "Collapse All";
      this.collapseAllToolStripMenuItem.Click += new System.EventHandler(this.collapseAllToolStripMenuItem_Click);
      // 
      // toolStripLayers
      // 
      this.toolStripLayers.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.toolStripLayers.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
      this.toolStripLayers.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLayerDelete,
            this.toolStripLayerNew});
      this.toolStripLayers.Location = new System.Drawing.Point(0, 98);
      this.toolStripLayers.Name = "toolStripLayers";
      this.toolStripLayers.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
      this.toolStripLayers.Size = new System.Drawing.Size(265, 25);
      this.toolStripLayers.TabIndex = 1;
      // 
      // toolStripLayerDelete
      // 
      this.toolStripLayerDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.toolStripLayerDelete.Image = global::PPaintAnim.Properties.Resources.iconTrash;
      this.toolStripLayerDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolStripLayerDelete.Name = "toolStripLayerDelete";
      this.toolStripLayerDelete.Size = new System.Drawing.Size(23, 22);
      this.toolStripLayerDelete.Text = "toolStripButton2";
      this.toolStripLayerDelete.Click += new System.EventHandler(this.toolStripLayerDelete_Click);
      // 
      // toolStripLayerNew
      // 
      this.toolStripLayerNew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.toolStripLayerNew.Image = global::PPaintAnim.Properties.Resources.iconNewLayer;
      this.toolStripLayerNew.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolStripLayerNew.Name = "toolStripLayerNew";
      this.toolStripLayerNew.Size = new System.Drawing.Size(23, 22);
      this.toolStripLayerNew.Text = "toolStripButton1";
      this.toolStripLayerNew.Click += new System.EventHandler(this.toolStripLayerNew_Click);
      // 
      // splitContainer3
      // 
      this.splitContainer3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.splitContainer3.Cursor = System.Windows.Forms.Cursors.SizeNS;
      this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
      this.splitContainer3.Location = new System.Drawing.Point(0, 0);
      this.splitContainer3.Name = "splitContainer3";
      this.splitContainer3.Orientation = System.Windows.Forms.Orientation.Horizontal;
      // 
      // splitContainer3.Panel1
      // 
      this.splitContainer3.Panel1.Controls.Add(this.panelPalette);
      // 
      // splitContainer3.Panel2
      // 
      this.splitContainer3.Panel2.Controls.Add(this.splitContainer4);
      this.splitContainer3.Size = new System.Drawing.Size(267, 306);
      this.splitContainer3.SplitterDistance = 98;
      this.splitContainer3.TabIndex = 0;
      this.splitContainer3.TabStop = false;
      this.splitContainer3.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitContainer3_SplitterMoved);
      this.splitContainer3.Paint += new System.Windows.Forms.PaintEventHandler(this.paintSplitContainer);
      // 
      // splitContainer4
      // 
      this.splitContainer4.Cursor = System.Windows.Forms.Cursors.Default;
      this.splitContainer4.Dock = System.Windows.Forms.DockStyle.Fill;
      this.splitContainer4.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
      this.splitContainer4.IsSplitterFixed = true;
      this.splitContainer4.Location = new System.Drawing.Point(0, 0);
      this.splitContainer4.Name = "splitContainer4";
      this.splitContainer4.Orientation = System.Windows.Forms.Orientation.Horizontal;
      // 
      // splitContainer4.Panel1
      // 
      this.splitContainer4.Panel1.Controls.Add(this.listStoredSprites);
      this.splitContainer4.Panel1.Controls.Add(this.buttonSpriteStore);
      this.splitContainer4.Panel1.Controls.Add(this.checkSpriteSelect);
      this.splitContainer4.Panel1.Controls.Add(this.menuStripSpriteAnimation);
      this.splitContainer4.Panel1.Cursor = System.Windows.Forms.Cursors.Default;
      // 
      // splitContainer4.Panel2
      // 
      this.splitContainer4.Panel2.Controls.Add(this.panelPreview);
      this.splitContainer4.Panel2.Controls.Add(this.panel1);
      this.splitContainer4.Size = new System.Drawing.Size(265, 202);
      this.splitContainer4.TabIndex = 0;
      this.splitContainer4.TabStop = false;
      // 
      // listStoredSprites
      // 
      this.listStoredSprites.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.listStoredSprites.FormattingEnabled = true;
      this.listStoredSprites.Location = new System.Drawing.Point(98, 24);
      this.listStoredSprites.Name = "listStoredSprites";
      this.listStoredSprites.Size = new System.Drawing.Size(164, 21);
      this.listStoredSprites.TabIndex = 10;
      this.listStoredSprites.SelectedIndexChanged += new System.EventHandler(this.listStoredSprites_SelectedIndexChanged);
      // 
      // buttonSpriteStore
      // 
      this.buttonSpriteStore.Image = global::PPaintAnim.Properties.Resources.iconAdd;
      this.buttonSpriteStore.Location = new System.Drawing.Point(63, 23);
      this.buttonSpriteStore.Name = "buttonSpriteStore";
      this.buttonSpriteStore.Size = new System.Drawing.Size(30, 23);
      this.buttonSpriteStore.TabIndex = 9;
      this.buttonSpriteStore.UseVisualStyleBackColor = true;
      this.buttonSpriteStore.Click += new System.EventHandler(this.buttonSpriteStore_Click);
      // 
      // checkSpriteSelect
      // 
      this.checkSpriteSelect.Appearance = System.Windows.Forms.Appearance.Button;
      this.checkSpriteSelect.Location = new System.Drawing.Point(3, 24);
      this.checkSpriteSelect.Name = "checkSpriteSelect";
      this.checkSpriteSelect.Size = new System.Drawing.Size(54, 22);
      this.checkSpriteSelect.TabIndex = 5;
      this.checkSpriteSelect.Text = "Select";
      this.checkSpriteSelect.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      this.checkSpriteSelect.UseVisualStyleBackColor = true;
      // 
      // menuStripSpriteAnimation
      // 
      this.menuStripSpriteAnimation.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.spriteToolStripMenuItem});
      this.menuStripSpriteAnimation.Location = new System.Drawing.Point(0, 0);
      this.menuStripSpriteAnimation.Name = "menuStripSpriteAnimation";
      this.menuStripSpriteAnimation.Size = new System.Drawing.Size(265, 24);
      this.menuStripSpriteAnimation.TabIndex = 11;
      this.menuStripSpriteAnimation.Text = "menuStrip2";
      // 
      // spriteToolStripMenuItem
      // 
      this.spriteToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exportGIFAnimationToolStripMenuItem,
            this.exportSpriteSheetToolStripMenuItem});
      this.spriteToolStripMenuItem.Name = "spriteToolStripMenuItem";
      this.spriteToolStripMenuItem.Size = new System.Drawing.Size(49, 20);
      this.spriteToolStripMenuItem.Text = "Sprite";
      // 
      // exportGIFAnimationToolStripMenuItem
      // 
      this.exportGIFAnimationToolStripMenuItem.Name = "exportGIFAnimationToolStripMenuItem";
      this.exportGIFAnimationToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
      this.exportGIFAnimationToolStripMenuItem.Text = "Export GIF Animation...";
      this.exportGIFAnimationToolStripMenuItem.Click += new System.EventHandler(this.exportGIFAnimationToolStripMenuItem_Click);
      // 
      // exportSpriteSheetToolStripMenuItem
      // 
      this.exportSpriteSheetToolStripMenuItem.Enabled = false;
      this.exportSpriteSheetToolStripMenuItem.Name = "exportSpriteSheetToolStripMenuItem";
      this.exportSpriteSheetToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
      this.exportSpriteSheetToolStripMenuItem.Text = "Export Sprite Sheet...";
      // 
      // panelPreview
      // 
      this.panelPreview.AutoScroll = true;
      this.panelPreview.BackColor = System.Drawing.SystemColors.ControlDark;
      this.panelPreview.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.panelPreview.Controls.Add(this.pictureBoxPreview);
      this.panelPreview.Cursor = System.Windows.Forms.Cursors.Default;
      this.panelPreview.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panelPreview.Location = new System.Drawing.Point(0, 0);
      this.panelPreview.Name = "panelPreview";
      this.panelPreview.Size = new System.Drawing.Size(265, 118);
      this.panelPreview.TabIndex = 4;
      // 
      // pictureBoxPreview
      // 
      this.pictureBoxPreview.BackColor = System.Drawing.SystemColors.ControlLight;
      this.pictureBoxPreview.BackgroundImage = global::PPaintAnim.Properties.Resources.tileTransparent;
      this.pictureBoxPreview.Location = new System.Drawing.Point(0, 0);
      this.pictureBoxPreview.Margin = new System.Windows.Forms.Padding(0);
      this.pictureBoxPreview.Name = "pictureBoxPreview";
      this.pictureBoxPreview.Size = new System.Drawing.Size(32, 32);
      this.pictureBoxPreview.TabIndex = 9;
      this.pictureBoxPreview.TabStop = false;
      this.pictureBoxPreview.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBoxPreview_Paint);
      // 
      // panel1
      // 
      this.panel1.Controls.Add(this.flipPreviewHorz);
      this.panel1.Controls.Add(this.buttonSpriteZoomOut);
      this.panel1.Controls.Add(this.buttonSpriteZoomIn);
      this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.panel1.Location = new System.Drawing.Point(0, 118);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(265, 30);
      this.panel1.TabIndex = 3;
      // 
      // flipPreviewHorz
      // 
      this.flipPreviewHorz.AutoSize = true;
      this.flipPreviewHorz.Location = new System.Drawing.Point(75, 6);
      this.flipPreviewHorz.Name = "flipPreviewHorz";
      this.flipPreviewHorz.Size = new System.Drawing.Size(67, 17);
      this.flipPreviewHorz.TabIndex = 10;
      this.flipPreviewHorz.Text = "Flip Horz";
      this.flipPreviewHorz.UseVisualStyleBackColor = true;
      this.flipPreviewHorz.CheckedChanged += new System.EventHandler(this.flipPreviewHorz_CheckedChanged);
      // 
      // buttonSpriteZoomOut
      // 
      this.buttonSpriteZoomOut.Image = global::PPaintAnim.Properties.Resources.iconZoomOut;
      this.buttonSpriteZoomOut.Location = new System.Drawing.Point(39, 3);
      this.buttonSpriteZoomOut.Name = "buttonSpriteZoomOut";
      this.buttonSpriteZoomOut.Size = new System.Drawing.Size(30, 23);
      this.buttonSpriteZoomOut.TabIndex = 9;
      this.buttonSpriteZoomOut.UseVisualStyleBackColor = true;
      this.buttonSpriteZoomOut.Click += new System.EventHandler(this.buttonSpriteZoomOut_Click);
      // 
      // buttonSpriteZoomIn
      // 
      this.buttonSpriteZoomIn.Image = global::PPaintAnim.Properties.Resources.iconZoomIn;
      this.buttonSpriteZoomIn.Location = new System.Drawing.Point(3, 3);
      this.buttonSpriteZoomIn.Name = "buttonSpriteZoomIn";
      this.buttonSpriteZoomIn.Size = new System.Drawing.Size(30, 23);
      this.buttonSpriteZoomIn.TabIndex = 8;
      this.buttonSpriteZoomIn.UseVisualStyleBackColor = true;
      this.buttonSpriteZoomIn.Click += new System.EventHandler(this.buttonSpriteZoomIn_Click);
      // 
      // animTimer
      // 
      this.animTimer.Tick += new System.EventHandler(this.animTimer_Tick);
      // 
      // timerNoPaint
      // 
      this.timerNoPaint.Tick += new System.EventHandler(this.timerNoPaint_Tick);
      // 
      // timerDrag
      // 
      this.timerDrag.Enabled = true;
      this.timerDrag.Tag = "";
      this.timerDrag.Tick += new System.EventHandler(this.timerDrag_Tick);
      // 
      // toolStripSeparator12
      // 
      this.toolStripSeparator12.Name = "toolStripSeparator12";
      this.toolStripSeparator12.Size = new System.Drawing.Size(149, 6);
      // 
      // toolStripSeparator17
      // 
      this.toolStripSeparator17.Name = "toolStripSeparator17";
      this.toolStripSeparator17.Size = new System.Drawing.Size(120, 6);
      // 
      // pictureBoxMain
      // 
      this.pictureBoxMain.BackColor = System.Drawing.Color.White;
      this.pictureBoxMain.Location = new System.Drawing.Point(14, 10);
      this.pictureBoxMain.Name = "pictureBoxMain";
      this.pictureBoxMain.Size = new System.Drawing.Size(411, 229);
      this.pictureBoxMain.TabIndex = 0;
      this.pictureBoxMain.Text = "picturePanel1";
      this.pictureBoxMain.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBoxMain_Paint);
      this.pictureBoxMain.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBoxMain_MouseDown);
      this.pictureBoxMain.MouseEnter += new System.EventHandler(this.pictureBoxMain_MouseEnter);
      this.pictureBoxMain.MouseLeave += new System.EventHandler(this.pictureBoxMain_MouseLeave);
      this.pictureBoxMain.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBoxMain_MouseMove);
      this.pictureBoxMain.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBoxMain_MouseUp);
      // 
      // listLayers
      // 
      this.listLayers.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.listLayers.ContextMenuStrip = this.menuLayers;
      this.listLayers.Cursor = System.Windows.Forms.Cursors.Default;
      this.listLayers.Dock = System.Windows.Forms.DockStyle.Fill;
      this.listLayers.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
      this.listLayers.FormattingEnabled = true;
      this.listLayers.Location = new System.Drawing.Point(0, 0);
      this.listLayers.Name = "listLayers";
      this.listLayers.Size = new System.Drawing.Size(265, 98);
      this.listLayers.TabIndex = 2;
      this.listLayers.MouseClick += new System.Windows.Forms.MouseEventHandler(this.listLayers_MouseClick);
      this.listLayers.SelectedIndexChanged += new System.EventHandler(this.listLayers_SelectedIndexChanged);
      // 
      // panelPalette
      // 
      this.panelPalette.AutoScroll = true;
      this.panelPalette.Controls.Add(this.picturePalette);
      this.panelPalette.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panelPalette.Location = new System.Drawing.Point(0, 0);
      this.panelPalette.Name = "panelPalette";
      this.panelPalette.Size = new System.Drawing.Size(265, 96);
      this.panelPalette.TabIndex = 0;
      // 
      // picturePalette
      // 
      this.picturePalette.Cursor = System.Windows.Forms.Cursors.Default;
      this.picturePalette.Location = new System.Drawing.Point(0, 0);
      this.picturePalette.Name = "picturePalette";
      this.picturePalette.PaletteSize = 16;
      this.picturePalette.Rows = 4;
      this.picturePalette.Size = new System.Drawing.Size(1024, 64);
      this.picturePalette.TabIndex = 0;
      // 
      // toolStripSeparator7
      // 
      this.toolStripSeparator7.Name = "toolStripSeparator7";
      this.toolStripSeparator7.Size = new System.Drawing.Size(156, 6);
      // 
      // clearToolStripMenuItem
      // 
      this.clearToolStripMenuItem.Enabled = false;
      this.clearToolStripMenuItem.Name = "clearToolStripMenuItem";
      this.clearToolStripMenuItem.Size = new System.Drawing.Size(159, 22);
      this.clearToolStripMenuItem.Text = "Clear";
      // 
      // MainForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(943, 481);
      this.Controls.Add(this.splitContainer1);
      this.Controls.Add(this.toolStrip1);
      this.Controls.Add(this.statusStrip1);
      this.Controls.Add(this.menuStrip1);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.KeyPreview = true;
      this.MainMenuStrip = this.menuStrip1;
      this.Name = "MainForm";
      this.Text = "Pulchritudinous Paint Animation v1.0";
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
      this.Load += new System.EventHandler(this.Form1_Load);
      this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MainForm_KeyDown);
      this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.MainForm_KeyUp);
      this.Resize += new System.EventHandler(this.Form1_Resize);
      this.statusStrip1.ResumeLayout(false);
      this.statusStrip1.PerformLayout();
      this.menuStrip1.ResumeLayout(false);
      this.menuStrip1.PerformLayout();
      this.toolStrip1.ResumeLayout(false);
      this.toolStrip1.PerformLayout();
      this.splitContainer1.Panel1.ResumeLayout(false);
      this.splitContainer1.Panel2.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
      this.splitContainer1.ResumeLayout(false);
      this.splitContainer2.Panel1.ResumeLayout(false);
      this.splitContainer2.Panel1.PerformLayout();
      this.splitContainer2.Panel2.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
      this.splitContainer2.ResumeLayout(false);
      this.menuLayers.ResumeLayout(false);
      this.toolStripLayers.ResumeLayout(false);
      this.toolStripLayers.PerformLayout();
      this.splitContainer3.Panel1.ResumeLayout(false);
      this.splitContainer3.Panel2.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).EndInit();
      this.splitContainer3.ResumeLayout(false);
      this.splitContainer4.Panel1.ResumeLayout(false);
      this.splitContainer4.Panel1.PerformLayout();
      this.splitContainer4.Panel2.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.splitContainer4)).EndInit();
      this.splitContainer4.ResumeLayout(false);
      this.menuStripSpriteAnimation.ResumeLayout(false);
      this.menuStripSpriteAnimation.PerformLayout();
      this.panelPreview.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPreview)).EndInit();
      this.panel1.ResumeLayout(false);
      this.panel1.PerformLayout();
      this.panelPalette.ResumeLayout(false);
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion

    private System.Windows.Forms.StatusStrip statusStrip1;
    private System.Windows.Forms.MenuStrip menuStrip1;
    private System.Windows.Forms.ToolStrip toolStrip1;
    private System.Windows.Forms.SplitContainer splitContainer1;
    private System.Windows.Forms.VScrollBar vScrollBarMain;
    private System.Windows.Forms.HScrollBar hScrollBarMain;
    private System.Windows.Forms.Panel panelScrollBarFiller;
    private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem newToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
    private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem saveAsToolStripMenuItem;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
    private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
    private System.Windows.Forms.Timer animTimer;
    private System.Windows.Forms.ToolStripStatusLabel toolStripStatusFrame;
    private System.Windows.Forms.ToolStripButton toolStripButtonZoomIn;
    private System.Windows.Forms.ToolStripButton toolStripButtonZoomOut;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
    private System.Windows.Forms.ToolStripButton toolStripButtonPencil;
    private System.Windows.Forms.ToolStripButton toolStripButtonErase;
    private System.Windows.Forms.ToolStripButton toolStripButtonFill;
    private System.Windows.Forms.ToolStripButton toolStripButtonSelect;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
    private System.Windows.Forms.ToolStripButton toolStripButtonFrameNext;
    private System.Windows.Forms.ToolStripButton toolStripButtonFramePrev;
    private System.Windows.Forms.ToolStripButton toolStripButtonPlay;
    private System.Windows.Forms.ToolStripMenuItem editToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem undoToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem redoToolStripMenuItem;
    private System.Windows.Forms.SplitContainer splitContainer2;
    private System.Windows.Forms.SplitContainer splitContainer3;
    private System.Windows.Forms.SplitContainer splitContainer4;
    private System.Windows.Forms.CheckBox checkSpriteSelect;
    private SimplePanel panelPalette;
    private System.Windows.Forms.ToolStripMenuItem animationToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem controlToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem setRateToolStripMenuItem;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
    private System.Windows.Forms.ToolStripMenuItem previousFrameToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem nextFrameToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem toFrameToolStripMenuItem;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
    private System.Windows.Forms.ToolStripMenuItem playToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem playOnceToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem frameToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem addFrameToolStripMenuItem;
    private PicturePanel pictureBoxMain;
    private System.Windows.Forms.ToolStripMenuItem copyToFramesToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem deleteFramesToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem imageToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem1;
    private System.Windows.Forms.ToolStripMenuItem saveAsToolStripMenuItem1;
    private System.Windows.Forms.ToolStripMenuItem displayToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem showCoordinatesToolStripMenuItem;
    private System.Windows.Forms.ToolStripStatusLabel toolStripStatusCoord;
    private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
    private LayerListBox listLayers;
    private System.Windows.Forms.ToolStrip toolStripLayers;
    private System.Windows.Forms.ToolStripButton toolStripLayerNew;
    private System.Windows.Forms.ToolStripButton toolStripLayerDelete;
    private System.Windows.Forms.ToolStripMenuItem paletteToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem defaultToolStripMenuItem;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
    private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem2;
    private System.Windows.Forms.ToolStripMenuItem saveAsToolStripMenuItem2;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
    private System.Windows.Forms.Timer timerNoPaint;
    private System.Windows.Forms.ContextMenuStrip menuLayers;
    private System.Windows.Forms.ToolStripMenuItem renameLayerToolStripMenuItem;
    private System.Windows.Forms.Button buttonSpriteStore;
    private System.Windows.Forms.ComboBox listStoredSprites;
    private System.Windows.Forms.Panel panelPreview;
    private System.Windows.Forms.PictureBox pictureBoxPreview;
    private System.Windows.Forms.Panel panel1;
    private System.Windows.Forms.CheckBox flipPreviewHorz;
    private System.Windows.Forms.Button buttonSpriteZoomOut;
    private System.Windows.Forms.Button buttonSpriteZoomIn;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
    private PalettePanel picturePalette;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
    private System.Windows.Forms.ToolStripMenuItem presetToolStripMenuItem;
    private System.Windows.Forms.ToolStripButton toolStripButtonLine;
    private System.Windows.Forms.Timer timerDrag;
    private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
    private System.Windows.Forms.MenuStrip menuStripSpriteAnimation;
    private System.Windows.Forms.ToolStripMenuItem spriteToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem exportGIFAnimationToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem exportSpriteSheetToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem brushesToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem deleteLayerToolStripMenuItem;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
    private System.Windows.Forms.ToolStripMenuItem collapseToToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem collapseAllToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem clearToolStripMenuItem1;
    private System.Windows.Forms.ToolStripMenuItem windowsToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem addNewViewToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem showTransparentBackgroundToolStripMenuItem;
    private System.Windows.Forms.ToolStripButton toolStripButtonMove;
    private System.Windows.Forms.ToolStripMenuItem backgroundImageToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem3;
    private System.Windows.Forms.ToolStripMenuItem clearToolStripMenuItem2;
    private System.Windows.Forms.ToolStripMenuItem settingsToolStripMenuItem;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator14;
    private System.Windows.Forms.ToolStripMenuItem supportTheIxreVanToolStripMenuItem;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator15;
    private System.Windows.Forms.ToolStripMenuItem checkForUpdatesToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem detailsToolStripMenuItem;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator16;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator17;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
    private System.Windows.Forms.ToolStripMenuItem clearToolStripMenuItem;
  }
}
