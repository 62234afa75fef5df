/*
 * Builds a settings dialog for export in which a tree on the left picks which of seven settings
 * panels fills the right half of a split container. The panels are created with the fields and
 * stacked hidden in the same panel, and the tree's AfterSelect shows only the one that belongs to
 * the selected node. The public properties read and write the panels' values directly, so a caller
 * sets them before showing the dialog and reads them back after checking Result. UpdateData,
 * called on Load and by the panels, hides or restores the element nodes depending on the general
 * panel's value.
 */
#region << Microsoft.NET - Using >>
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
#endregion
namespace arDotNet.Ifc4
{
	/// <summary>
	/// Summary description for FormIfc4ExportSetting.
	/// </summary>
	public class FormIfc4ExportSetting : utilUIDotNet.Forms.FormDialog
	{
		#region constructor
		public FormIfc4ExportSetting()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// UpdateData does nothing while this flag is true; from here on it reacts to every
			// call.
			loading = false;
			// Image für Tree einfügen
			int imageSize = utilUIDotNet.utilUI.DpiScale.ScaledValue(20);
			utilUIDotNet.Util.ResourceImageList rImageList = utilUIDotNet.utilUI.ResourceImageList;
			int generalIndex  = rImageList.AddResource("gear_wheel_" , imageSize, utilUIDotNet.utilUI.Colors.TransparencyImage);
			int spaceIndex    = rImageList.AddResource("room_"       , imageSize, utilUIDotNet.utilUI.Colors.TransparencyImage);
			int wallIndex     = rImageList.AddResource("wall_"       , imageSize, utilUIDotNet.utilUI.Colors.TransparencyImage);
			int doorIndex     = rImageList.AddResource("door_"       , imageSize, utilUIDotNet.utilUI.Colors.TransparencyImage);
			int roofIndex     = rImageList.AddResource("roof_"       , imageSize, utilUIDotNet.utilUI.Colors.TransparencyImage);
			int windowIndex   = rImageList.AddResource("window_"     , imageSize, utilUIDotNet.utilUI.Colors.TransparencyImage);
			int proxyIndex    = rImageList.AddResource("pb3d_free_"  , imageSize, utilUIDotNet.utilUI.Colors.TransparencyImage);

			// Drops the images loaded by the designer; the order of the Add calls below fixes the
			// indexes 0 to 6 (general, space, roof, wall, door, window, proxy) that the tree nodes
			// refer to as normal and selected image, so adding or reordering an icon means
			// changing those indexes too.
			this.imageListTree.Images.Clear();
			this.imageListTree.ImageSize  = new System.Drawing.Size(imageSize, imageSize);
			this.imageListTree.Images.Add(rImageList[generalIndex ]);
			this.imageListTree.Images.Add(rImageList[spaceIndex   ]);
			this.imageListTree.Images.Add(rImageList[roofIndex    ]);
			this.imageListTree.Images.Add(rImageList[wallIndex    ]);
			this.imageListTree.Images.Add(rImageList[doorIndex    ]);
			this.imageListTree.Images.Add(rImageList[windowIndex  ]);
			this.imageListTree.Images.Add(rImageList[proxyIndex   ]);

			// Zellen mit den User Controls plaziert
			this.AddUserControl(this.splitContainerSetting.Panel2, this.userControlSettingGeneral);
			this.AddUserControl(this.splitContainerSetting.Panel2, this.userControlSettingRoof   );
			this.AddUserControl(this.splitContainerSetting.Panel2, this.userControlSettingWall   );
			this.AddUserControl(this.splitContainerSetting.Panel2, this.userControlSettingWindow );
			this.AddUserControl(this.splitContainerSetting.Panel2, this.userControlSettingDoor   );
			this.AddUserControl(this.splitContainerSetting.Panel2, this.userControlSettingSpace  );
			this.AddUserControl(this.splitContainerSetting.Panel2, this.userControlSettingProxy  );

			// String und Knoten der TreeView bestimmen
			this.treeNodeGeneral  = new TreeNode(CutilDotNet.Translation.TrtMsg.Get(CutilDotNet.Translation.TrtMsg.Group.ARCAD, 2931, "Allgemein")            , 0, 0);
			this.treeNodeSpace    = new TreeNode(CutilDotNet.Translation.TrtMsg.Get(CutilDotNet.Translation.TrtMsg.Group.ARCAD, 2664, "Raum"   )            , 1, 1);
			this.treeNodeRoof     = new TreeNode(CutilDotNet.Translation.TrtMsg.Get(CutilDotNet.Translation.TrtMsg.Group.ARCAD, 337 , "Dach"   )            , 2, 2);
			this.treeNodeWall     = new TreeNode(CutilDotNet.Translation.TrtMsg.Get(CutilDotNet.Translation.TrtMsg.Group.ARCAD, 161 , "Wand"   )            , 3, 3);
			this.treeNodeDoor     = new TreeNode(CutilDotNet.Translation.TrtMsg.Get(CutilDotNet.Translation.TrtMsg.Group.ARCAD, 791 , "Tür"    )            , 4, 4);
			this.treeNodeWindow   = new TreeNode(CutilDotNet.Translation.TrtMsg.Get(CutilDotNet.Translation.TrtMsg.Group.ARCAD, 3120, "Fenster##Architektur"), 5, 5);
			this.treeNodeProxy    = new TreeNode(CutilDotNet.Translation.TrtMsg.Get(CutilDotNet.Translation.TrtMsg.Group.ARCAD, 4438, "Freies Bauelement"), 6, 6);

			//TreeViewWidth add Child Nodes to Root Nodes
			this.treeViewSetting.Nodes.Add(this.treeNodeGeneral);
			// Root order is general, space, proxy, roof, wall; UpdateData re-adds the last four in
			// the same order after general.
			this.treeViewSetting.Nodes.Add(this.treeNodeSpace);
			this.treeViewSetting.Nodes.Add(this.treeNodeProxy);
			this.treeViewSetting.Nodes.Add(this.treeNodeRoof);
			this.treeViewSetting.Nodes.Add(this.treeNodeWall);

			// Door and window hang under wall, so removing the wall node in UpdateData takes them
			// out too.
			this.treeNodeWall.Nodes.Add(this.treeNodeDoor);
			this.treeNodeWall.Nodes.Add(this.treeNodeWindow);
			this.treeViewSetting.ExpandAll();
			// With general selected, AfterSelect shows only the general panel.
			this.treeViewSetting.SelectedNode = this.treeNodeGeneral;
			// Stays false unless the OK button is pressed, so closing the dialog any other way
			// reports no acceptance.
			this.result = false;
			this.ShowCentered = true;
		}
		#endregion

		#region member
		/// <summary>
		/// Each property forwards to the matching panel without storing anything here; the
		/// SettingValue setters also call the panel's UpdateControl.
		/// </summary>
		public short CodingLevel		{ get { return this.userControlSettingGeneral.SettingValue; } set { this.userControlSettingGeneral.SettingValue = value; } }
		public bool ExportCalcData		{ get { return this.userControlSettingGeneral.ExportCalcData; } set { this.userControlSettingGeneral.ExportCalcData = value; } }
		public bool CalcDataBeforeExport{ get { return this.userControlSettingGeneral.CalcDataBeforeExport; } set { this.userControlSettingGeneral.CalcDataBeforeExport = value; } }
		public short SpaceRep			{ get { return this.userControlSettingSpace.SettingValue; } set { this.userControlSettingSpace.SettingValue = value; } }
		public short DoorRep			{ get { return this.userControlSettingDoor.SettingValue; } set { this.userControlSettingDoor.SettingValue = value; } }
		public short RoofPatRep			{ get { return this.userControlSettingRoof.SettingValue; } set { this.userControlSettingRoof.SettingValue = value; } }
		public short WallPly			{ get { return this.userControlSettingWall.SettingValue; } set { this.userControlSettingWall.SettingValue = value; } }
		public short WindowRep			{ get { return this.userControlSettingWindow.SettingValue; } set { this.userControlSettingWindow.SettingValue = value; } }
		public short MappingLevel		{ get { return this.userControlSettingProxy.SettingValue; } set { this.userControlSettingProxy.SettingValue = value; } }

		/// <summary>
		/// Two further wall values beside WallPly, both held by the wall panel.
		/// </summary>
		public uint WallMaxClipping { get { return this.userControlSettingWall.WallMaxClipping; } set { this.userControlSettingWall.WallMaxClipping = value; } }
		public short WallRep { get { return this.userControlSettingWall.WallRep; } set { this.userControlSettingWall.WallRep = value; } }


		public bool Result		{ get { return this.result; } }
		#endregion

		#region member
		private bool loading;
		private bool result;
		private TreeNode treeNodeGeneral;
		private TreeNode treeNodeWall;
		private TreeNode treeNodeDoor;
		private TreeNode treeNodeRoof;
		private TreeNode treeNodeWindow;
		private TreeNode treeNodeSpace;
		private TreeNode treeNodeProxy;
		#endregion

		#region Methoden
		/// <summary>
		/// Keeps the tree in line with the general panel's SettingValue: at 2 only the general node
		/// remains, at any other value the space, proxy, roof and wall nodes (with door and window
		/// under wall) are present.
		/// </summary>
		public void UpdateData()
		{
			if(loading == false)
			{
				// Hide all element nodes, only general remains
				if(this.userControlSettingGeneral.SettingValue == 2)
				{
					// The space node's TreeView is null once it is detached; since all four nodes
					// are removed and added together it stands for all of them, which keeps
					// repeated calls from removing or adding them twice.
					if(this.treeNodeSpace.TreeView != null) 
					{ 
						this.treeNodeSpace.Remove(); 
						this.treeNodeProxy.Remove(); 
						this.treeNodeRoof.Remove(); 
						this.treeNodeWall.Remove();
					}
				}
				else
				{
					if(this.treeNodeSpace.TreeView == null)
					{
						this.treeViewSetting.Nodes.Add(this.treeNodeSpace);
						this.treeViewSetting.Nodes.Add(this.treeNodeProxy);
						this.treeViewSetting.Nodes.Add(this.treeNodeRoof);
						this.treeViewSetting.Nodes.Add(this.treeNodeWall);
						// Restores the expanded view so door and window show under wall again.
						this.treeViewSetting.ExpandAll();
					}
				}
			}
		}

		/// <summary>
		/// Every panel is added hidden and docked to fill the parent, so they lie on top of each
		/// other and visibility alone decides which one is seen.
		/// </summary>
		private void AddUserControl(Control parent, UserControlSettingExportBase userControlSettingExportBase)
		{
			userControlSettingExportBase.Visible = false;
			userControlSettingExportBase.Dock = DockStyle.Fill;
			parent.Controls.Add(userControlSettingExportBase);
		}
		#endregion

		#region Ereignisbehandlung
		/// <summary>
		/// Compares the selected node with each stored node, so exactly one panel is visible when
		/// one of the seven nodes is selected; a node the form does not know would hide them all.
		/// </summary>
		private void treeViewSetting_AfterSelect(object sender, TreeViewEventArgs e)
		{
			this.userControlSettingGeneral.Visible  = e.Node == this.treeNodeGeneral;
			this.userControlSettingSpace.Visible    = e.Node == this.treeNodeSpace;
			this.userControlSettingProxy.Visible    = e.Node == this.treeNodeProxy;
			this.userControlSettingRoof.Visible     = e.Node == this.treeNodeRoof;
			this.userControlSettingWall.Visible     = e.Node == this.treeNodeWall;
			this.userControlSettingWindow.Visible   = e.Node == this.treeNodeWindow;
			this.userControlSettingDoor.Visible     = e.Node == this.treeNodeDoor;
		}

		/// <summary>
		/// Klassische OK-Schaltfläche.
		/// </summary>
		private void controlButtonOK_Click(object sender, System.EventArgs e)
		{
			// Set before closing so Result reads true once the dialog is gone.
			result = true;
			this.Close();
		}

		/// <summary>
		/// Schaltfläche abbrechen
		/// </summary>
		private void controlButtonCancel_Click(object sender, System.EventArgs e)
		{
			// Leaves result at false as set in the constructor.
			this.Close();
		}

		private void FormIfc4ExportSetting_Load(object sender, System.EventArgs e)
		{
			// Applies the general panel's value to the tree after the caller's settings are in
			// place, since the constructor builds the full tree regardless of them.
			this.UpdateData();
		}
		#endregion

		#region Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormIfc4ExportSetting));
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
			this.panelStatus.Location = new System.Drawing.Point(0, 246);
			this.panelStatus.Name = "panelStatus";
			this.panelStatus.Size = new System.Drawing.Size(552, 41);
			this.panelStatus.TabIndex = 0;
			// 
			// controlButtonCancel
			// 
			this.controlButtonCancel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.controlButtonCancel.ButtonStyle = utilUIDotNet.Controls.ButtonStyles.TransparentText;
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
			this.controlButtonOK.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.controlButtonOK.ButtonStyle = utilUIDotNet.Controls.ButtonStyles.TransparentText;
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
			this.treeViewSetting.Size = new System.Drawing.Size(190, 246);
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
			this.splitContainerSetting.Size = new System.Drawing.Size(552, 246);
			this.splitContainerSetting.SplitterDistance = 190;
			this.splitContainerSetting.SplitterWidth = 5;
			this.splitContainerSetting.TabIndex = 2;
			// 
			// FormIfc4ExportSetting
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.ClientSize = new System.Drawing.Size(552, 287);
			this.Controls.Add(this.splitContainerSetting);
			this.Controls.Add(this.panelStatus);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "FormIfc4ExportSetting";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "CAD#2159#Einstellungen";
			this.Load += new System.EventHandler(this.FormIfc4ExportSetting_Load);
			this.panelStatus.ResumeLayout(false);
			this.splitContainerSetting.Panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainerSetting)).EndInit();
			this.splitContainerSetting.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region VB: Windows-Formularbehandlung
		// Von der folgenden Methode für die Windows-Formularbehandlung erforderlich.
		// Sie kann mit dem Windows-Formular-Designer modifiziert werden.
		// Verwenden Sie nicht den Code-Editor zum Modifizieren.


		private System.Windows.Forms.Panel panelStatus;
		private System.Windows.Forms.ImageList imageListTree;
		private utilUIDotNet.Controls.ControlButton controlButtonCancel;
		private utilUIDotNet.Controls.ControlButton controlButtonOK;
		private System.Windows.Forms.TreeView treeViewSetting;
		private System.Windows.Forms.SplitContainer splitContainerSetting;
		/// <summary>
		/// Created by the field initializers, which run before the constructor body, so they exist
		/// when the constructor places them; InitializeComponent does not add them anywhere.
		/// </summary>
		private UserControlSettingExportGeneral userControlSettingGeneral = new UserControlSettingExportGeneral();
		private UserControlSettingExportWall userControlSettingWall = new UserControlSettingExportWall();
		private UserControlSettingExportWindow userControlSettingWindow = new UserControlSettingExportWindow();
		private UserControlSettingExportDoor userControlSettingDoor = new UserControlSettingExportDoor();
		private UserControlSettingExportRoof userControlSettingRoof = new UserControlSettingExportRoof();
		private UserControlSettingExportSpace userControlSettingSpace = new UserControlSettingExportSpace();
		private UserControlSettingExportProxy userControlSettingProxy = new UserControlSettingExportProxy();
		private System.ComponentModel.IContainer components = null;
		#endregion
	}
}
