/*
 * Builds the IFC export settings dialog: a tree on the left selects which of seven setting panels
 * fills the right side, and the dialog's public properties read and write each panel's
 * SettingValue or other members. The roof panel maps its single checkbox to the values 1 and 2.
 * After a user change it calls the base UpdateData, which reaches FormIfcExportSetting.UpdateData
 * through ParentForm. That method removes or restores every tree node except General, depending on
 * whether the general panel's value is 1. It also runs on Load, so values set through properties
 * before showing are reflected. Result turns true only through the OK button.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using utilUIDotNet.Forms;

using utilUIDotNet.Util;

namespace arDotNet.Ifc
{
    /// <summary>
    /// Summary description for UserControlSettingExportRoof.
    /// </summary>
    public class UserControlSettingExportRoof : UserControlSettingExportBase
    {
        /// <summary>
        /// Value stored when the grouped checkbox is clear, and the default the constructor
        /// assigns.
        /// </summary>
        private const int EXPORT_ROOF_PAT_STANDARD_SLAB_OR_PART = 1;
        /// <summary>
        /// Value stored when the grouped checkbox is ticked; UpdateControl ticks the box only for
        /// exactly this value, so any other value, including 0, shows it clear.
        /// </summary>
        private const int EXPORT_ROOF_PAT_COMPLEX_SLAB = 2;

        /// <summary>
        /// True while UpdateControl writes the checkbox, so the CheckedChanged handler ignores that
        /// change instead of writing SettingValue back and calling UpdateData again.
        /// </summary>
        private bool isUpdating;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private utilUIDotNet.Controls.ControlGroupBox userControlGroupBoxRoofRep;
        private utilUIDotNet.UserControls.UserControlCheckBox userControlCheckBoxGrouped;

        /// <summary>
        /// Exposes the roof panel's representation group box.
        /// </summary>
        public utilUIDotNet.Controls.ControlGroupBox GroupBoxRoofRep
        {
            get
            {
                return userControlGroupBoxRoofRep;
            }
        }

        /// <summary>
        /// InitializeComponent must run before SettingValue is assigned, because the base setter
        /// calls UpdateControl, which writes to the checkbox created there.
        /// </summary>
        public UserControlSettingExportRoof() : base()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            // set default value
            SettingValue = EXPORT_ROOF_PAT_STANDARD_SLAB_OR_PART;
            
            isUpdating = false;
        }

        /// <summary>
        /// Called by the base SettingValue setter after every assignment, including ones made
        /// through FormIfcExportSetting.RoofPatRep; for example a value of 2 ticks the box and 1 or
        /// 0 clears it.
        /// </summary>
        protected override void UpdateControl()
        {
            isUpdating = true;
            // grouped export 
            userControlCheckBoxGrouped.Checked = SettingValue == EXPORT_ROOF_PAT_COMPLEX_SLAB;

            isUpdating = false;
        }

        /// <summary>
        /// Acts on user clicks only: ticked maps to 2 and clear to 1, the SettingValue setter then
        /// re-syncs the box under the isUpdating guard, and UpdateData asks the hosting dialog to
        /// refresh its tree.
        /// </summary>
        private void userControlCheckBoxGrouped_CheckedChanged(object sender, System.EventArgs e)
        {
            if (!isUpdating)
            {
                if (userControlCheckBoxGrouped.Checked)
                    SettingValue = EXPORT_ROOF_PAT_COMPLEX_SLAB;
                else
                    SettingValue = EXPORT_ROOF_PAT_STANDARD_SLAB_OR_PART;

                UpdateData();
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.userControlGroupBoxRoofRep = new utilUIDotNet.Controls.ControlGroupBox();
            this.userControlCheckBoxGrouped = new utilUIDotNet.UserControls.UserControlCheckBox();
            this.userControlGroupBoxRoofRep.SuspendLayout();
            this.SuspendLayout();
            // 
            // userControlGroupBoxRoofRep
            // 
            this.userControlGroupBoxRoofRep.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.userControlGroupBoxRoofRep.Controls.Add(this.userControlCheckBoxGrouped);
            this.userControlGroupBoxRoofRep.Location = new System.Drawing.Point(3, 3);
            this.userControlGroupBoxRoofRep.Name = "userControlGroupBoxRoofRep";
            this.userControlGroupBoxRoofRep.Size = new System.Drawing.Size(496, 54);
            this.userControlGroupBoxRoofRep.TabIndex = 4;
            this.userControlGroupBoxRoofRep.TabStop = false;
            this.userControlGroupBoxRoofRep.Text = "AR#880#Darstellung";
            // 
            // userControlCheckBoxGrouped
            // 
            this.userControlCheckBoxGrouped.AllowDrop = true;
            this.userControlCheckBoxGrouped.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.userControlCheckBoxGrouped.Caption = "AR#5427#Dach bevorzugt gruppiert exportieren##IFC";
            this.userControlCheckBoxGrouped.Checked = false;
            this.userControlCheckBoxGrouped.Location = new System.Drawing.Point(12, 17);
            this.userControlCheckBoxGrouped.Name = "userControlCheckBoxGrouped";
            this.userControlCheckBoxGrouped.Size = new System.Drawing.Size(478, 26);
            this.userControlCheckBoxGrouped.TabIndex = 13;
            this.userControlCheckBoxGrouped.CheckedChanged += new System.EventHandler(this.userControlCheckBoxGrouped_CheckedChanged);
            // 
            // UserControlSettingExportRoof
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);

            this.Controls.Add(this.userControlGroupBoxRoofRep);
            this.Name = "UserControlSettingExportRoof";
            this.Size = new System.Drawing.Size(509, 179);
            this.userControlGroupBoxRoofRep.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }

    /// <summary>
    /// Summary description for FormIfcExportSetting.
    /// </summary>
    public class FormIfcExportSetting : FormDialog
    {
        /// <summary>
        /// Checked by UpdateData, which does nothing while this is true.
        /// </summary>
        private bool loading;
        /// <summary>
        /// Backing field for Result; false from construction and set true only by the OK button.
        /// </summary>
        private bool result;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panelStatus;
        private System.Windows.Forms.ImageList imageListTree;
        /// <summary>
        /// These nodes are built in the constructor rather than the designer; UpdateData detaches
        /// and reattaches the same instances, so the fields stay valid whether or not a node is
        /// currently in the tree.
        /// </summary>
        private System.Windows.Forms.TreeNode treeNodeGeneral;
        private System.Windows.Forms.TreeNode treeNodeWall;
        private System.Windows.Forms.TreeNode treeNodeDoor;
        private System.Windows.Forms.TreeNode treeNodeRoof;
        private System.Windows.Forms.TreeNode treeNodeWindow;
        private System.Windows.Forms.TreeNode treeNodeSpace;
        private System.Windows.Forms.TreeNode treeNodeProxy;

        private utilUIDotNet.Controls.ControlButton controlButtonCancel;
        private utilUIDotNet.Controls.ControlButton controlButtonOK;
        private System.Windows.Forms.TreeView treeViewSetting;
        private System.Windows.Forms.SplitContainer splitContainerSetting;

        #region properties
        /// <summary>
        /// This and the following properties pass straight through to the panels, so they can be
        /// set before the dialog is shown and read after it closes; values set before showing reach
        /// the tree through the Load handler.
        /// </summary>
        public short CodingLevel
        {
            get
            {
                return userControlSettingGeneral.SettingValue;
            }

            set
            {
                userControlSettingGeneral.SettingValue = value;
            }
        }

        public bool ExportCalcData
        {
            get
            {
                return userControlSettingGeneral.ExportCalcData;
            }

            set
            {
                userControlSettingGeneral.ExportCalcData = value;
            }
        }

        public bool CalcDataBeforeExport
        {
            get
            {
                return userControlSettingGeneral.CalcDataBeforeExport;
            }

            set
            {
                userControlSettingGeneral.CalcDataBeforeExport = value;
            }
        }

        public short SpaceRep
        {
            get
            {
                return userControlSettingSpace.SettingValue;
            }
            set
            {
                userControlSettingSpace.SettingValue = value;
            }
        }

        public short DoorRep
        {
            get
            {
                return userControlSettingDoor.SettingValue;
            }
            set
            {
                userControlSettingDoor.SettingValue = value;
            }
        }

        public short RoofPatRep
        {
            get
            {
                return userControlSettingRoof.SettingValue;
            }
            set
            {
                userControlSettingRoof.SettingValue = value;
            }
        }

        public short WindowRep
        {
            get
            {
                return userControlSettingWindow.SettingValue;
            }
            set
            {
                userControlSettingWindow.SettingValue = value;
            }
        }

        public short MappingLevel
        {
            get
            {
                return userControlSettingProxy.SettingValue;
            }
            set
            {
                userControlSettingProxy.SettingValue = value;
            }
        }

        /// <summary>
        /// Unlike the other properties this forwards a dedicated WallMaxClipping member rather than
        /// SettingValue.
        /// </summary>
        public uint WallMaxClipping
        {
            get
            {
                return userControlSettingWall.WallMaxClipping;
            }
            set
            {
                userControlSettingWall.WallMaxClipping = value;
            }
        }
        /// <summary>
        /// True only if the dialog was closed with OK; closing with Cancel or the window frame
        /// leaves it false.
        /// </summary>
        public bool Result
        {
            get
            {
                return result;
            }
        }
        #endregion

        #region user controls
        /// <summary>
        /// Each panel is created with the form and lives as long as it does; the constructor adds
        /// all of them to the right split panel.
        /// </summary>
        private UserControlSettingExportGeneral userControlSettingGeneral = new UserControlSettingExportGeneral();
        private UserControlSettingExportWall userControlSettingWall = new UserControlSettingExportWall();
        private UserControlSettingExportWindow userControlSettingWindow = new UserControlSettingExportWindow();
        private UserControlSettingExportDoor userControlSettingDoor = new UserControlSettingExportDoor();
        private UserControlSettingExportRoof userControlSettingRoof = new UserControlSettingExportRoof();
        private UserControlSettingExportSpace userControlSettingSpace = new UserControlSettingExportSpace();
        private UserControlSettingExportProxy userControlSettingProxy = new UserControlSettingExportProxy();
        #endregion

        public FormIfcExportSetting():base()
        {
            InitializeComponent();

            loading = false;

            // Icon edge length: 20 scaled by the DPI helper, used both to load the resources and
            // as the tree's image size.
            int iImageSize = utilUIDotNet.utilUI.DpiScale.ScaledValue(20);
            ResourceImageList imageList = utilUIDotNet.utilUI.ResourceImageList;

            // The returned indices point into the shared resource image list, not into
            // imageListTree, so they are only used to copy images below.
            var imgIdxGear = imageList.AddResource("gear_wheel_", iImageSize, utilUIDotNet.utilUI.Colors.TransparencyImage);
            var imgIdxSpace = imageList.AddResource("room_", iImageSize, utilUIDotNet.utilUI.Colors.TransparencyImage);
            var imgIdxWall = imageList.AddResource("wall_", iImageSize, utilUIDotNet.utilUI.Colors.TransparencyImage);
            var imgIdxDoor = imageList.AddResource("door_", iImageSize, utilUIDotNet.utilUI.Colors.TransparencyImage);
            var imgIdxRoof = imageList.AddResource("roof_", iImageSize, utilUIDotNet.utilUI.Colors.TransparencyImage);
            var imgIdxWindow = imageList.AddResource("window_", iImageSize, utilUIDotNet.utilUI.Colors.TransparencyImage);
            var imgIdxProxy = imageList.AddResource("pb3d_free_", iImageSize, utilUIDotNet.utilUI.Colors.TransparencyImage);

            // Removes the images the designer loaded from the resource stream so the copies added
            // next occupy indices 0 to 6.
            imageListTree.Images.Clear();
            imageListTree.ImageSize = new System.Drawing.Size(iImageSize, iImageSize);
            // The order of these adds fixes the tree image indices: 0 gear, 1 space, 2 roof, 3
            // wall, 4 door, 5 window, 6 proxy, which the TreeNode constructors below rely on.
            imageListTree.Images.Add(imageList[imgIdxGear]);
            imageListTree.Images.Add(imageList[imgIdxSpace]);
            imageListTree.Images.Add(imageList[imgIdxRoof]);
            imageListTree.Images.Add(imageList[imgIdxWall]);
            imageListTree.Images.Add(imageList[imgIdxDoor]);
            imageListTree.Images.Add(imageList[imgIdxWindow]);
            imageListTree.Images.Add(imageList[imgIdxProxy]);

            // All panels are stacked in the same fill-docked area and start hidden;
            // treeViewSetting_AfterSelect makes the one matching the selected node visible.
            AddUserControl(splitContainerSetting.Panel2, userControlSettingGeneral);
            AddUserControl(splitContainerSetting.Panel2, userControlSettingRoof);
            AddUserControl(splitContainerSetting.Panel2, userControlSettingWall);
            AddUserControl(splitContainerSetting.Panel2, userControlSettingWindow);
            AddUserControl(splitContainerSetting.Panel2, userControlSettingDoor);
            AddUserControl(splitContainerSetting.Panel2, userControlSettingSpace);
            AddUserControl(splitContainerSetting.Panel2, userControlSettingProxy);

            // The last two arguments are the image and selected-image indices, matching the image
            // order set above.
            treeNodeGeneral = new TreeNode(CutilDotNet.Translation.TrtMsg.Get(CutilDotNet.Translation.TrtMsg.Group.GROUP_ARNT, 2931, "Allgemein"), 0, 0);
            treeNodeSpace = new TreeNode(CutilDotNet.Translation.TrtMsg.Get(CutilDotNet.Translation.TrtMsg.Group.GROUP_ARNT, 2664, "Raum"), 1, 1);
            treeNodeRoof = new TreeNode(CutilDotNet.Translation.TrtMsg.Get(CutilDotNet.Translation.TrtMsg.Group.GROUP_ARNT, 337, "Dach"), 2, 2);
            treeNodeWall = new TreeNode(CutilDotNet.Translation.TrtMsg.Get(CutilDotNet.Translation.TrtMsg.Group.GROUP_ARNT, 161, "Wand"), 3, 3);
            treeNodeDoor = new TreeNode(CutilDotNet.Translation.TrtMsg.Get(CutilDotNet.Translation.TrtMsg.Group.GROUP_ARNT, 791, "Tür"), 4, 4);
            treeNodeWindow = new TreeNode(CutilDotNet.Translation.TrtMsg.Get(CutilDotNet.Translation.TrtMsg.Group.GROUP_ARNT, 3120, "Fenster##Architektur"), 5, 5);
            treeNodeProxy = new TreeNode(CutilDotNet.Translation.TrtMsg.Get(CutilDotNet.Translation.TrtMsg.Group.GROUP_ARNT, 4438, "Freies Bauelement"), 6, 6);

            // General, Space, Proxy, Roof and Wall are top-level while Door and Window hang under
            // Wall, so removing Wall in UpdateData also takes both of them out of the tree.
            treeViewSetting.Nodes.Add(treeNodeGeneral);
            treeViewSetting.Nodes.Add(treeNodeSpace);
            treeViewSetting.Nodes.Add(treeNodeProxy);
            treeViewSetting.Nodes.Add(treeNodeRoof);
            treeViewSetting.Nodes.Add(treeNodeWall);
            treeNodeWall.Nodes.Add(treeNodeDoor);
            treeNodeWall.Nodes.Add(treeNodeWindow);
            treeViewSetting.ExpandAll();
            treeViewSetting.SelectedNode = treeNodeGeneral;

            result = false;
            ShowCentered = true;
        }


        /// <summary>
        /// Keeps the tree in step with the general panel: when its value is 1 only General remains,
        /// otherwise all nodes are shown. Called by panels after a user change and by the Load
        /// handler.
        /// </summary>
        public void UpdateData()
        {
            if (!loading)
            {
                if(userControlSettingGeneral.SettingValue == 1)
                {
                    // Space serves as the marker for the whole group because the four nodes are
                    // always removed and re-added together; the check makes repeated calls with
                    // the same value do nothing.
                    if (treeNodeSpace.TreeView != null)
                    {
                        treeNodeSpace.Remove();
                        treeNodeProxy.Remove();
                        treeNodeRoof.Remove();
                        treeNodeWall.Remove();
                    }
                }
                else
                {
                    // Re-adding appends after General in the same order the constructor used, and
                    // ExpandAll reopens Wall so Door and Window are visible again.
                    if (treeNodeSpace.TreeView == null)
                    {
                        treeViewSetting.Nodes.Add(treeNodeSpace);
                        treeViewSetting.Nodes.Add(treeNodeProxy);
                        treeViewSetting.Nodes.Add(treeNodeRoof);
                        treeViewSetting.Nodes.Add(treeNodeWall);
                        treeViewSetting.ExpandAll();
                    }
                }
            }
        }

        /// <summary>
        /// Hidden at first so the stacked panels do not show through each other; Dock Fill makes
        /// every panel occupy the whole right side.
        /// </summary>
        private void AddUserControl(Control parent, UserControlSettingExportBase userControlSettingExportBase)
        {
            userControlSettingExportBase.Visible = false;
            userControlSettingExportBase.Dock = DockStyle.Fill;

            parent.Controls.Add(userControlSettingExportBase);
        }

        /// <summary>
        /// Each panel's visibility is recomputed on every selection, so the previously shown panel
        /// is hidden without tracking which one it was.
        /// </summary>
        private void treeViewSetting_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            userControlSettingGeneral.Visible  = (e.Node == treeNodeGeneral);
            userControlSettingSpace.Visible    = (e.Node == treeNodeSpace);
            userControlSettingProxy.Visible    = (e.Node == treeNodeProxy);
            userControlSettingRoof.Visible     = (e.Node == treeNodeRoof);
            userControlSettingWall.Visible     = (e.Node == treeNodeWall);
            userControlSettingWindow.Visible   = (e.Node == treeNodeWindow);
            userControlSettingDoor.Visible     = (e.Node == treeNodeDoor);
        }

        /// <summary>
        /// The only path that sets Result to true; the caller reads it and the properties after the
        /// dialog closes.
        /// </summary>
        private void controlButtonOK_Click(object sender, System.EventArgs e)
        {
            result = true;
            Close();
        }

        /// <summary>
        /// Leaves Result at false.
        /// </summary>
        private void controlButtonCancel_Click(object sender, System.EventArgs e)
        {
           Close();
        }

        /// <summary>
        /// Applies the tree pruning for values assigned through the properties between construction
        /// and showing the dialog.
        /// </summary>
        private void FormIfcExportSetting_Load(object sender, System.EventArgs e)
        {
            UpdateData();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormIfcExportSetting));
            this.panelStatus = new System.Windows.Forms.Panel();
            this.controlButtonCancel = new utilUIDotNet.Controls.ControlButton();
            this.controlButtonOK = new utilUIDotNet.Controls.ControlButton();
            this.imageListTree = new System.Windows.Forms.ImageList(this.components);
            this.treeViewSetting = new System.Windows.Forms.TreeView();
            this.splitContainerSetting = new System.Windows.Forms.SplitContainer();
            this.panelStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerSetting)).BeginInit();
            this.splitContainerSetting.Panel1.SuspendLayout();
            this.splitContainerSetting.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelStatus
            // 
            this.panelStatus.Controls.Add(this.controlButtonCancel);
            this.panelStatus.Controls.Add(this.controlButtonOK);
            this.panelStatus.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelStatus.Location = new System.Drawing.Point(0, 196);
            this.panelStatus.Name = "panelStatus";
            this.panelStatus.Size = new System.Drawing.Size(552, 41);
            this.panelStatus.TabIndex = 0;
            // 
            // controlButtonCancel
            // 
            this.controlButtonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.controlButtonCancel.ButtonStyle = utilUIDotNet.Controls.ButtonStyles.Listbox;
            this.controlButtonCancel.Image = null;
            this.controlButtonCancel.Label = "AR#16#Abbrechen";
            this.controlButtonCancel.Location = new System.Drawing.Point(419, 5);
            this.controlButtonCancel.Name = "controlButtonCancel";
            this.controlButtonCancel.Size = new System.Drawing.Size(129, 30);
            this.controlButtonCancel.TabIndex = 4;
            this.controlButtonCancel.Text = "AR#16#Abbrechen";
            this.controlButtonCancel.TooltipText = "";
            this.controlButtonCancel.Click += new System.EventHandler(this.controlButtonCancel_Click);
            // 
            // controlButtonOK
            // 
            this.controlButtonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.controlButtonOK.ButtonStyle = utilUIDotNet.Controls.ButtonStyles.Listbox;
            this.controlButtonOK.Image = null;
            this.controlButtonOK.Label = "AR#72#OK";
            this.controlButtonOK.Location = new System.Drawing.Point(282, 5);
            this.controlButtonOK.Name = "controlButtonOK";
            this.controlButtonOK.Size = new System.Drawing.Size(129, 30);
            this.controlButtonOK.TabIndex = 3;
            this.controlButtonOK.Text = "AR#72#OK";
            this.controlButtonOK.TooltipText = "";
            this.controlButtonOK.Click += new System.EventHandler(this.controlButtonOK_Click);
            // 
            // imageListTree
            // 
            this.imageListTree.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListTree.ImageStream")));
            this.imageListTree.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListTree.Images.SetKeyName(0, "");
            this.imageListTree.Images.SetKeyName(1, "");
            this.imageListTree.Images.SetKeyName(2, "");
            this.imageListTree.Images.SetKeyName(3, "");
            this.imageListTree.Images.SetKeyName(4, "");
            this.imageListTree.Images.SetKeyName(5, "");
            // 
            // treeViewSetting
            // 
            this.treeViewSetting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewSetting.HideSelection = false;
            this.treeViewSetting.ImageIndex = 0;
            this.treeViewSetting.ImageList = this.imageListTree;
            this.treeViewSetting.Location = new System.Drawing.Point(0, 0);
            this.treeViewSetting.Name = "treeViewSetting";
            this.treeViewSetting.SelectedImageIndex = 0;
            this.treeViewSetting.Size = new System.Drawing.Size(190, 196);
            this.treeViewSetting.TabIndex = 0;
            this.treeViewSetting.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewSetting_AfterSelect);
            // 
            // splitContainerSetting
            // 
            this.splitContainerSetting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerSetting.IsSplitterFixed = true;
            this.splitContainerSetting.Location = new System.Drawing.Point(0, 0);
            this.splitContainerSetting.Name = "splitContainerSetting";
            // 
            // splitContainerSetting.Panel1
            // 
            this.splitContainerSetting.Panel1.Controls.Add(this.treeViewSetting);
            this.splitContainerSetting.Size = new System.Drawing.Size(552, 196);
            this.splitContainerSetting.SplitterDistance = 190;
            this.splitContainerSetting.SplitterWidth = 5;
            this.splitContainerSetting.TabIndex = 2;
            // 
            // FormIfcExportSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.ClientSize = new System.Drawing.Size(552, 237);
            this.Controls.Add(this.splitContainerSetting);
            this.Controls.Add(this.panelStatus);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FormIfcExportSetting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "CAD#2159#Einstellungen";
            this.Load += new System.EventHandler(this.FormIfcExportSetting_Load);
            this.panelStatus.ResumeLayout(false);
            this.splitContainerSetting.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerSetting)).EndInit();
            this.splitContainerSetting.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
