/*
 * Edits IFC4 import settings in a dialog: a tree on the left picks one of seven settings pages
 * hosted in the right-hand panel, and OK or Cancel closes it. Callers set the properties before
 * showing the dialog and read them back afterwards, checking Result first. Some properties pass
 * straight through to a page, while the space, column, beam and clipping-plane choices are cached
 * as short codes. The Load handler pushes these codes into the radio buttons, and UpdateData turns
 * the buttons back into codes whenever a page reports a change. The loading flag stops that round
 * trip from overwriting the codes while Load is still setting the buttons.
 */
namespace arDotNet.Ifc4
{
  using System;
  using System.ComponentModel;
  using System.Drawing;
  using System.Windows.Forms;
  using utilUIDotNet;
  using utilUIDotNet.Controls;
  using utilUIDotNet.Forms;
  using utilUIDotNet.UserControls;

  public class FormIfc4ImportSetting : FormDialog
  {
    /// <summary>
    /// True only inside the Load handler, so that UpdateData and UpdateCodingLevel do nothing while
    /// the pages are being filled from the cached codes.
    /// </summary>
    private bool loading;
    /// <summary>
    /// Stays false unless the OK button closed the dialog.
    /// </summary>
    private bool result;
    /// <summary>
    /// Cached codes: space 1 ignore, 2 parametric, 3 geometric; column and beam 1 no holes and no
    /// CSG, 2 no holes, 3 complete; clipping plane 1 import, 2 not.
    /// </summary>
    private short spaceCreateType;
    private short columnCreateType;
    private short beamCreateType;
    private short wallClippingPlaneType;
    private TreeNode treeNodeGeneral;
    private TreeNode treeNodeSpace;
    private TreeNode treeNodeColumn;
    private TreeNode treeNodeBeam;
    private TreeNode treeNodeWall;
    private TreeNode treeNodeDoor;
    private TreeNode treeNodeWindow;
    private IContainer components;
    private Panel panelStatus;
    private ControlButton controlButtonOk;
    private ControlButton controlButtonAbort;
    private ImageList imageListTree;
    private SplitContainer splitContainerSetting;
    private TreeView treeViewSetting;

    /// <summary>
    /// Write-only; it passes straight to the general page.
    /// </summary>
    public bool DisableLoadParam { set => userControlSettingGeneral.DisableLoadParam = value; }
    public short LoadType { get => userControlSettingGeneral.LoadType; set => userControlSettingGeneral.LoadType = value; }
    public short CodingLevel { get => userControlSettingGeneral.CodingLevel; set => userControlSettingGeneral.CodingLevel = value; }
    public bool CalcGenerate { get => userControlSettingGeneral.CalcGenerate; set => userControlSettingGeneral.CalcGenerate = value; }
    public bool ObstatEnabled { get => userControlSettingGeneral.ObstatEnabled; set => userControlSettingGeneral.ObstatEnabled = value; }
    public bool ObstatAutoFillOpen { get => userControlSettingGeneral.ObstatAutoFillOpen; set => userControlSettingGeneral.ObstatAutoFillOpen = value; }
    public bool UseLoadBearing { get => userControlSettingGeneral.UseLoadBearing; set => userControlSettingGeneral.UseLoadBearing = value; }
    /// <summary>
    /// These four read and write the cached codes rather than the pages, so a value set after Load
    /// has run never reaches the radio buttons.
    /// </summary>
    public short SpaceCreateType { get => spaceCreateType; set => spaceCreateType = value; }
    public short ColumnCreateType { get => columnCreateType; set => columnCreateType = value; }
    public short BeamCreateType { get => beamCreateType; set => beamCreateType = value; }
    public short WallConnectType { get => userControlSettingWall.ConnectType; set => userControlSettingWall.ConnectType = value; }
    public bool ConnectWallsOfVaryingHeights { get => userControlSettingWall.ConnectWallsOfVaryingHeights; set => userControlSettingWall.ConnectWallsOfVaryingHeights = value; }
    public bool ConnectRoundWalls { get => userControlSettingWall.ConnectRoundWalls; set => userControlSettingWall.ConnectRoundWalls = value; }
    public short WallClippingPlaneType { get => wallClippingPlaneType; set => wallClippingPlaneType = value; }
    public short DoorCreateType { get => userControlSettingDoor.CreateType; set => userControlSettingDoor.CreateType = value; }
    public short WindowCreateType { get => userControlSettingWindow.CreateType; set => userControlSettingWindow.CreateType = value; }
    public bool Result { get => result; }

    /// <summary>
    /// The pages exist from field initialization onwards, so the pass-through properties work even
    /// before the dialog is shown.
    /// </summary>
    private UserControlSettingImportGeneral userControlSettingGeneral = new UserControlSettingImportGeneral();
    private UserControlSettingImportSpace userControlSettingSpace = new UserControlSettingImportSpace();
    private UserControlSettingImportColumn userControlSettingColumn = new UserControlSettingImportColumn();
    private UserControlSettingImportBeam userControlSettingBeam = new UserControlSettingImportBeam();
    private UserControlSettingImportWall userControlSettingWall = new UserControlSettingImportWall();
    private UserControlSettingImportWindow userControlSettingWindow = new UserControlSettingImportWindow();
    private UserControlSettingImportDoor userControlSettingDoor = new UserControlSettingImportDoor();

    #region Constructor
    public FormIfc4ImportSetting()
    {
      // Must run first, because it creates the image list, tree view and split container used
      // below.
      InitializeComponent();

      this.loading = false;
      //--- Images for TreeView
      int dimension = utilUI.DpiScale.ScaledValue( 20 );
      var resourceImageList = utilUI.ResourceImageList;
      int indexGeneral = resourceImageList.AddResource( "gear_wheel_", dimension, utilUI.Colors.TransparencyImage );
      int indexRaum = resourceImageList.AddResource( "room_", dimension, utilUI.Colors.TransparencyImage );
      int indexStuetze = resourceImageList.AddResource( "column_", dimension, utilUI.Colors.TransparencyImage );
      int indexTraeger = resourceImageList.AddResource( "grider_", dimension, utilUI.Colors.TransparencyImage );
      int indexWand = resourceImageList.AddResource( "wall_", dimension, utilUI.Colors.TransparencyImage );
      int indexTuer = resourceImageList.AddResource( "door_", dimension, utilUI.Colors.TransparencyImage );
      int indexFenster = resourceImageList.AddResource( "window_", dimension, utilUI.Colors.TransparencyImage );

      // Drops the images the designer loaded from the resource stream; the Add order below fixes
      // indexes 0 to 6, which the tree nodes refer to.
      imageListTree.Images.Clear();
      imageListTree.ImageSize = new Size( dimension, dimension );
      imageListTree.Images.Add( resourceImageList[indexGeneral] );
      imageListTree.Images.Add( resourceImageList[indexRaum] );
      imageListTree.Images.Add( resourceImageList[indexStuetze] );
      imageListTree.Images.Add( resourceImageList[indexTraeger] );
      imageListTree.Images.Add( resourceImageList[indexWand] );
      imageListTree.Images.Add( resourceImageList[indexTuer] );
      imageListTree.Images.Add( resourceImageList[indexFenster] );

      #region Add user controls
      // Every page starts hidden and docked to fill the right panel; the AfterSelect handler shows
      // one at a time.
      AddUserControl( this.splitContainerSetting.Panel2, this.userControlSettingGeneral );
      AddUserControl( this.splitContainerSetting.Panel2, this.userControlSettingSpace );
      AddUserControl( this.splitContainerSetting.Panel2, this.userControlSettingColumn );
      AddUserControl( this.splitContainerSetting.Panel2, this.userControlSettingBeam );
      AddUserControl( this.splitContainerSetting.Panel2, this.userControlSettingWall );
      AddUserControl( this.splitContainerSetting.Panel2, this.userControlSettingWindow );
      AddUserControl( this.splitContainerSetting.Panel2, this.userControlSettingDoor );
      #endregion
      #region Add tree view nodes
      // The two numbers after the text are the image and selected-image indexes, matching the Add
      // order above (general 0 up to window 6).
      this.treeNodeGeneral = new TreeNode( CutilDotNet.Translation.TrtMsg.Get( CutilDotNet.Translation.TrtMsg.Group.Ar, 2931, "Allgemein" ), 0, 0 );
      this.treeNodeSpace = new TreeNode( CutilDotNet.Translation.TrtMsg.Get( CutilDotNet.Translation.TrtMsg.Group.Ar, 2664, "Raum" ), 1, 1 );
      this.treeNodeColumn = new TreeNode( CutilDotNet.Translation.TrtMsg.Get( CutilDotNet.Translation.TrtMsg.Group.Ar, 2797, "Stütze" ), 2, 2 );
      this.treeNodeBeam = new TreeNode( CutilDotNet.Translation.TrtMsg.Get( CutilDotNet.Translation.TrtMsg.Group.Ar, 617, "Träger" ), 3, 3 );
      this.treeNodeWall = new TreeNode( CutilDotNet.Translation.TrtMsg.Get( CutilDotNet.Translation.TrtMsg.Group.Ar, 161, "Wand" ), 4, 4 );
      this.treeNodeDoor = new TreeNode( CutilDotNet.Translation.TrtMsg.Get( CutilDotNet.Translation.TrtMsg.Group.Ar, 791, "Tür" ), 5, 5 );
      this.treeNodeWindow = new TreeNode( CutilDotNet.Translation.TrtMsg.Get( CutilDotNet.Translation.TrtMsg.Group.Ar, 3120, "Fenster##Architektur" ), 6, 6 );

      this.treeViewSetting.Nodes.Add( this.treeNodeGeneral );
      this.treeViewSetting.Nodes.Add( this.treeNodeSpace );
      this.treeViewSetting.Nodes.Add( this.treeNodeColumn );
      this.treeViewSetting.Nodes.Add( this.treeNodeBeam );
      this.treeViewSetting.Nodes.Add( this.treeNodeWall );
      // Door and window hang under the wall node, so removing the wall node also takes them out of
      // the tree.
      this.treeNodeWall.Nodes.Add( this.treeNodeDoor );
      this.treeNodeWall.Nodes.Add( this.treeNodeWindow );
      this.treeViewSetting.ExpandAll();
      this.treeViewSetting.SelectedNode = this.treeNodeGeneral;
      #endregion
      this.result = false;
      base.ShowCentered = true;
    }
    #endregion
    #region Update methods
    /// <summary>
    /// Maps radio buttons to codes, checking them in order. Example: for spaces with parametric
    /// unchecked and geometric checked the code is 3, and with neither checked it is 1. For columns
    /// with no button checked it falls through to 3.
    /// </summary>
    public void UpdateData()
    {
      if (!this.loading) {
        this.spaceCreateType = userControlSettingSpace.ParametricSpaces ? (short) 2 : userControlSettingSpace.GeometricSpaces ? (short) 3 : (short) 1;
        this.columnCreateType = userControlSettingColumn.NoHolesNoCSG ? (short) 1 : userControlSettingColumn.NoHoles ? (short) 2 : (short) 3;
        this.beamCreateType = userControlSettingBeam.NoHolesNoCSG ? (short) 1 : userControlSettingBeam.NoHoles ? (short) 2 : (short) 3;
        this.wallClippingPlaneType = userControlSettingWall.ImportClippingPlane ? (short) 1 : (short) 2;
      }
    }
    /// <summary>
    /// CodingLevel 2 takes the wall node out of the tree and makes the space page ignore spaces,
    /// with the parametric choice turned off. Any other level turns the parametric choice on; when
    /// it puts the wall node back at the end (the level was 2), it selects parametric spaces.
    /// </summary>
    public void UpdateCodingLevel()
    {
      if (!this.loading) {
        if (this.CodingLevel == 2) {
          // A node's TreeView is null once it is out of the tree, so this test makes repeated
          // calls harmless.
          if (this.treeNodeWall.TreeView != null)
            this.treeNodeWall.Remove();
          userControlSettingSpace.IgnoreSpaces = true;
          userControlSettingSpace.EnableUserControlRadioButtonParamSpaces( false );
        }
        else {
          if (this.treeNodeWall.TreeView == null) {
            this.treeViewSetting.Nodes.Add( this.treeNodeWall );
            this.treeViewSetting.ExpandAll();
            // Selects parametric spaces only when the wall node comes back, not on every call with
            // a level other than 2.
            userControlSettingSpace.ParametricSpaces = true;
          }
          userControlSettingSpace.EnableUserControlRadioButtonParamSpaces( true );
        }
      }
    }
    /// <summary>
    /// Both of these methods only forward the flag to the general page.
    /// </summary>
    public void EnableCalcGenerateUI( bool flag )
    {
      this.userControlSettingGeneral.EnableCalcGenerateUI( flag );
    }
    public void EnableObstatUI( bool flag )
    {
      this.userControlSettingGeneral.EnableObstatUI( flag );
    }

    #endregion
    #region Method
    private void AddUserControl( Control parent, UserControlSettingImportBase userControlSettingImportBase )
    {
      userControlSettingImportBase.Visible = false;
      userControlSettingImportBase.Dock = DockStyle.Fill;
      parent.Controls.Add( userControlSettingImportBase );
    }
    #endregion
    #region Event handling
    /// <summary>
    /// Each of the seven nodes matches exactly one page, so exactly one page is visible after any
    /// selection.
    /// </summary>
    private void treeViewSetting_AfterSelect(
      object sender,
      TreeViewEventArgs e )
    {
      userControlSettingGeneral.Visible = e.Node == this.treeNodeGeneral;
      userControlSettingSpace.Visible = e.Node == this.treeNodeSpace;
      userControlSettingColumn.Visible = e.Node == this.treeNodeColumn;
      userControlSettingBeam.Visible = e.Node == this.treeNodeBeam;
      userControlSettingWall.Visible = e.Node == this.treeNodeWall;
      userControlSettingWindow.Visible = e.Node == this.treeNodeWindow;
      userControlSettingDoor.Visible = e.Node == this.treeNodeDoor;
    }
    private void controlButtonOK_Click(
      object sender,
      EventArgs e )
    {
      // Result is set before Close so that the caller can read it once the dialog has closed.
      this.result = true;
      this.Close();
    }
    private void controlButtonCancel_Click(
      object sender,
      EventArgs e )
    {
      // Leaves result false, the same as closing the window.
      this.Close();
    }
    private void FormIfc4ImportSetting_Load(
      object sender,
      EventArgs e )
    {
      // Guards the assignments below: a page reacting to one of them and calling UpdateData would
      // otherwise re-read half-set buttons and overwrite the codes still to be read.
      this.loading = true;
      // A code outside 1 to 3 leaves all three unchecked; the UpdateData call at the end then
      // reads this as 1 for spaces and as 3 for columns and beams.
      userControlSettingSpace.ParametricSpaces = this.spaceCreateType == 2;
      userControlSettingSpace.GeometricSpaces = this.spaceCreateType == 3;
      userControlSettingSpace.IgnoreSpaces = this.spaceCreateType == 1;
      userControlSettingColumn.NoHolesNoCSG = this.columnCreateType == 1;
      userControlSettingColumn.NoHoles = this.columnCreateType == 2;
      userControlSettingColumn.Complete = this.ColumnCreateType == 3;
      userControlSettingBeam.NoHolesNoCSG = this.beamCreateType == 1;
      userControlSettingBeam.NoHoles = this.beamCreateType == 2;
      userControlSettingBeam.Complete = this.beamCreateType == 3;
      // Any code other than 1 leaves the box unchecked, which UpdateData reads back as 2.
      userControlSettingWall.ImportClippingPlane = this.wallClippingPlaneType == 1;
      this.loading = false;
      // Runs only after loading is false, because it returns early while loading. UpdateData
      // follows so that the codes take in any space choice that UpdateCodingLevel changed.
      UpdateCodingLevel();
      UpdateData();
    }
    #endregion
    #region Windows.Forms Designer generated
    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose( bool disposing )
    {
      if (disposing
      && components != null) {
        components.Dispose();
      }
      base.Dispose( disposing );
    }

    /// <summary>
    /// Designer layout; it also wires the Load, AfterSelect and both button Click handlers. The
    /// image stream loaded here is replaced in the constructor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( arDotNet.Ifc4.FormIfc4ImportSetting ) );
      this.imageListTree = new System.Windows.Forms.ImageList( this.components );
      this.panelStatus = new System.Windows.Forms.Panel();
      this.controlButtonAbort = new utilUIDotNet.Controls.ControlButton();
      this.controlButtonOk = new utilUIDotNet.Controls.ControlButton();
      this.splitContainerSetting = new System.Windows.Forms.SplitContainer();
      this.treeViewSetting = new System.Windows.Forms.TreeView();
      this.panelStatus.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize) (this.splitContainerSetting)).BeginInit();
      this.splitContainerSetting.Panel1.SuspendLayout();
      this.splitContainerSetting.SuspendLayout();
      this.SuspendLayout();
      // 
      // imageListTree
      // 
      this.imageListTree.ImageStream = ((System.Windows.Forms.ImageListStreamer) (resources.GetObject( "imageListTree.ImageStream" )));
      this.imageListTree.TransparentColor = System.Drawing.Color.Transparent;
      this.imageListTree.Images.SetKeyName( 0, "" );
      this.imageListTree.Images.SetKeyName( 1, "" );
      this.imageListTree.Images.SetKeyName( 2, "" );
      this.imageListTree.Images.SetKeyName( 3, "" );
      this.imageListTree.Images.SetKeyName( 4, "" );
      this.imageListTree.Images.SetKeyName( 5, "" );
      this.imageListTree.Images.SetKeyName( 6, "" );
      // 
      // panelStatus
      // 
      this.panelStatus.Controls.Add( this.controlButtonAbort );
      this.panelStatus.Controls.Add( this.controlButtonOk );
      this.panelStatus.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.panelStatus.Location = new System.Drawing.Point( 0, 224 );
      this.panelStatus.Name = "panelStatus";
      this.panelStatus.Size = new System.Drawing.Size( 552, 41 );
      this.panelStatus.TabIndex = 2;
      // 
      // controlButtonAbort
      // 
      this.controlButtonAbort.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.controlButtonAbort.ButtonStyle = utilUIDotNet.Controls.ButtonStyles.Medium;
      this.controlButtonAbort.Image = null;
      this.controlButtonAbort.Label = "AR#16#Abbrechen";
      this.controlButtonAbort.Location = new System.Drawing.Point( 419, 5 );
      this.controlButtonAbort.Name = "controlButtonAbort";
      this.controlButtonAbort.Size = new System.Drawing.Size( 129, 30 );
      this.controlButtonAbort.TabIndex = 1;
      this.controlButtonAbort.Text = "AR#16#Abbrechen";
      this.controlButtonAbort.TooltipText = "";
      this.controlButtonAbort.Click += new System.EventHandler( this.controlButtonCancel_Click );
      // 
      // controlButtonOk
      // 
      this.controlButtonOk.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.controlButtonOk.ButtonStyle = utilUIDotNet.Controls.ButtonStyles.Medium;
      this.controlButtonOk.Image = null;
      this.controlButtonOk.Label = "AR#72#OK";
      this.controlButtonOk.Location = new System.Drawing.Point( 282, 5 );
      this.controlButtonOk.Name = "controlButtonOk";
      this.controlButtonOk.Size = new System.Drawing.Size( 129, 30 );
      this.controlButtonOk.TabIndex = 0;
      this.controlButtonOk.Text = "AR#72#OK";
      this.controlButtonOk.TooltipText = "";
      this.controlButtonOk.Click += new System.EventHandler( this.controlButtonOK_Click );
      // 
      // splitContainerSetting
      // 
      this.splitContainerSetting.Dock = System.Windows.Forms.DockStyle.Fill;
      this.splitContainerSetting.IsSplitterFixed = true;
      this.splitContainerSetting.Location = new System.Drawing.Point( 0, 0 );
      this.splitContainerSetting.Name = "splitContainerSetting";
      // 
      // splitContainerSetting.Panel1
      // 
      this.splitContainerSetting.Panel1.Controls.Add( this.treeViewSetting );
      this.splitContainerSetting.Size = new System.Drawing.Size( 552, 224 );
      this.splitContainerSetting.SplitterDistance = 190;
      this.splitContainerSetting.SplitterWidth = 5;
      this.splitContainerSetting.TabIndex = 1;
      // 
      // treeViewSetting
      // 
      this.treeViewSetting.Dock = System.Windows.Forms.DockStyle.Fill;
      this.treeViewSetting.HideSelection = false;
      this.treeViewSetting.ImageIndex = 0;
      this.treeViewSetting.ImageList = this.imageListTree;
      this.treeViewSetting.Location = new System.Drawing.Point( 0, 0 );
      this.treeViewSetting.Name = "treeViewSetting";
      this.treeViewSetting.SelectedImageIndex = 0;
      this.treeViewSetting.Size = new System.Drawing.Size( 190, 224 );
      this.treeViewSetting.TabIndex = 0;
      this.treeViewSetting.AfterSelect += new System.Windows.Forms.TreeViewEventHandler( this.treeViewSetting_AfterSelect );
      // 
      // FormIfc4ImportSetting
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF( 7F, 15F );
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size( 552, 295 );
      this.Controls.Add( this.splitContainerSetting );
      this.Controls.Add( this.panelStatus );
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
      this.Name = "FormIfc4ImportSetting";
      this.ShowInTaskbar = false;
      this.Text = "CAD#2159#Einstellungen";
      this.Load += new System.EventHandler( this.FormIfc4ImportSetting_Load );
      this.panelStatus.ResumeLayout( false );
      this.splitContainerSetting.Panel1.ResumeLayout( false );
      ((System.ComponentModel.ISupportInitialize) (this.splitContainerSetting)).EndInit();
      this.splitContainerSetting.ResumeLayout( false );
      this.ResumeLayout( false );
    }
    #endregion
  }
}
