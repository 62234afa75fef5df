/*
 * Shows IFC import settings as a tree of nodes on the left and one settings page per node on the
 * right. Callers set the properties before showing the dialog and read them back after it closes
 * when Result is true. Most properties forward straight to the page controls. The column, beam and
 * wall limit-plane values are instead cached as Int16 codes: FormIfcImportSetting_Load pushes them
 * into the checkboxes, and UpdateData pulls them back each time a page's change handler calls it
 * through UserControlSettingImportBase. UpdateData also removes or restores the wall branch of the
 * tree according to CodingLevel.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using utilUIDotNet;
using utilUIDotNet.Controls;
using utilUIDotNet.Util;
using utilUIDotNet.Forms;

using CutilDotNet.Translation;

namespace arDotNet.Ifc
{
	/// <summary>
	/// IFCインポート：インポート設定一覧ダイアログ
	/// </summary>
	public class FormIfcImportSetting : FormDialog
	{
		/// <summary>
		/// Keeps UpdateData from running while FormIfcImportSetting_Load fills the checkboxes one
		/// by one.
		/// </summary>
		private bool loading;			// ロード中ならtrue
		private bool result;			// ダイアログをOK終了したならtrue

		// 値
		private Int16 columnCreateType;			// 柱 生成タイプ(1:ライナー生成しない)
		/// <summary>
		/// After UpdateData this is 1 when the beam checkbox is checked and 2 otherwise; any value
		/// other than 1 set before loading shows unchecked and is then rewritten to 2.
		/// </summary>
		private Int16 beamCreateType;			// 梁 生成タイプ(1:ライナー生成しない)
		private Int16 wallLimitPlaneType;		// 壁 押し出し制限面タイプ(2:使用しない)

		// ｺﾝﾄﾛｰﾙ
		private UserControlSettingImportGeneral userControlSettingGeneral = new UserControlSettingImportGeneral();
		/// <summary>
		/// The page controls are created when the fields initialize, so forwarding properties such
		/// as LoadType or DoorCreateType work right after construction, before the dialog is shown.
		/// </summary>
		private UserControlSettingImportColumn userControlSettingColumn = new UserControlSettingImportColumn();
		private UserControlSettingImportBeam userControlSettingBeam = new UserControlSettingImportBeam();
		private UserControlSettingImportWall userControlSettingWall = new UserControlSettingImportWall();
		private UserControlSettingImportWindow userControlSettingWindow = new UserControlSettingImportWindow();
		private UserControlSettingImportDoor userControlSettingDoor = new UserControlSettingImportDoor();

		// ツリー
		private TreeNode treeNodeGeneral;
		private TreeNode treeNodeColumn;
		private TreeNode treeNodeBeam;
		private TreeNode treeNodeWall;
		private TreeNode treeNodeDoor;
		private TreeNode treeNodeWindow;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel panelStatus;
		private utilUIDotNet.Controls.ControlButton controlButtonOk;
		private utilUIDotNet.Controls.ControlButton controlButtonAbort;
		private System.Windows.Forms.ImageList imageListTree;
		private System.Windows.Forms.SplitContainer splitContainerSetting;
		private System.Windows.Forms.TreeView treeViewSetting;

		#region ダイアログ属性
		/// <summary>
		/// 参照データロードを使用不可にする。
		/// 
		/// オブジェクトの3Dビューで誤操作すると参照データがアンロードされるので境界要素作成時はtrueにすること。
		/// </summary>
		public bool DisableLoadParam
		{
			set
			{
				userControlSettingGeneral.DisableLoadParam = value;
			}
		}

		/// <summary>
		/// ロードタイプ
		/// </summary>
		public Int16 LoadType
		{
			get
			{
				return userControlSettingGeneral.LoadType;
			}
			set
			{
				userControlSettingGeneral.LoadType = value;
			}
		}

		/// <summary>
		/// 整理レベル
		/// </summary>
		public Int16 CodingLevel
		{
			get
			{
				return userControlSettingGeneral.CodingLevel;
			}
			set
			{
				userControlSettingGeneral.CodingLevel = value;
			}
		}
		/// <summary>
		/// 通り芯生成
		/// </summary>
		public bool CalcGenerate
		{
			get
			{
				return userControlSettingGeneral.CalcGenerate;
			}
			set
			{
				userControlSettingGeneral.CalcGenerate = value;
			}
		}
		/// <summary>
		/// 建具を自動でオブスタットにかける
		/// </summary>
		public bool ObstatAutoFillOpen
		{
			get
			{
				return userControlSettingGeneral.ObstatAutoFillOpen;
			}
			set
			{
				userControlSettingGeneral.ObstatAutoFillOpen = value;
			}
		}

		/// <summary>
		/// 柱の生成タイプ
		/// </summary>
		public Int16 ColumnCreateType
		{
			get { return columnCreateType; }
			set { columnCreateType = value; }
		}

		/// <summary>
		/// 梁の生成タイプ
		/// </summary>
		public Int16 BeamCreateType
		{
			get { return beamCreateType; }
			set { beamCreateType = value; }
		}

		/// <summary>
		/// 引き出し壁を結合する壁結合タイプ
		/// </summary>
		public Int16 WallConnectType
		{
			get { return userControlSettingWall.ConnectType; }
			set { userControlSettingWall.ConnectType = value; }
		}

		/// <summary>
		/// 引き出し壁と引き出し元壁を結合する座標の誤差
		/// </summary>
		public double WallConnectTolerance
		{
			get { return userControlSettingWall.WallConnectTolerance; }
			set { userControlSettingWall.WallConnectTolerance = value; }
		}

		/// <summary>
		/// 壁の押し出し制限面
		/// </summary>
		public Int16 WallLimitPlaneType
		{
			get { return wallLimitPlaneType; }
			set { wallLimitPlaneType = value; }
		}

		/// <summary>
		/// 扉の作成タイプ
		/// </summary>
		public Int16 DoorCreateType
		{
			// Read live from the door page's radio group, so it needs no UpdateData call to be
			// current.
			get { return userControlSettingDoor.CreateType; }
			set { userControlSettingDoor.CreateType = value; }
		}

		/// <summary>
		/// 窓の作成タイプ
		/// </summary>
		public Int16 WindowCreateType
		{
			get { return userControlSettingWindow.CreateType; }
			set { userControlSettingWindow.CreateType = value; }
		}

		/// <summary>
		/// OK終了したならtrue
		/// </summary>
		public bool Result
		{
			// Only the OK handler sets this to true; cancelling or closing the window in any other
			// way leaves it false.
			get { return result; }
		}
		#endregion

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public FormIfcImportSetting()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
			loading = false;

			// ｱｲｺﾝを作成
			const int iconSize = 20;
			// The 20-pixel size is scaled for the current DPI and used both for loading the icons
			// and for the tree's image size, so the two stay equal.
			int iconSizeScaled = utilUI.DpiScale.ScaledValue(iconSize);
			ResourceImageList iconImageList = utilUI.ResourceImageList;
			int iconGen = iconImageList.AddResource("gear_wheel_", iconSizeScaled, utilUI.Colors.TransparencyImage);
			int iconColumn = iconImageList.AddResource("column_", iconSizeScaled, utilUI.Colors.TransparencyImage);
			int iconBeam = iconImageList.AddResource("grider_", iconSizeScaled, utilUI.Colors.TransparencyImage);
			int iconWall = iconImageList.AddResource("wall_", iconSizeScaled, utilUI.Colors.TransparencyImage);
			int iconDoor = iconImageList.AddResource("door_", iconSizeScaled, utilUI.Colors.TransparencyImage);
			int iconWindow = iconImageList.AddResource("window_", iconSizeScaled, utilUI.Colors.TransparencyImage);

			// ﾂﾘｰ用ｲﾒｰｼﾞﾘｽﾄ作成
			imageListTree.Images.Clear();
			imageListTree.ImageSize = new Size(iconSizeScaled, iconSizeScaled);
			imageListTree.Images.Add(iconImageList[iconGen]);
			imageListTree.Images.Add(iconImageList[iconColumn]);
			imageListTree.Images.Add(iconImageList[iconBeam]);
			imageListTree.Images.Add(iconImageList[iconWall]);
			imageListTree.Images.Add(iconImageList[iconDoor]);
			imageListTree.Images.Add(iconImageList[iconWindow]);

			// ParentとなるParanelへの追加順がそのままﾂﾘｰの順になる
			AddUserControl(splitContainerSetting.Panel2, userControlSettingGeneral);
			AddUserControl(splitContainerSetting.Panel2, userControlSettingColumn);
			AddUserControl(splitContainerSetting.Panel2, userControlSettingBeam);
			AddUserControl(splitContainerSetting.Panel2, userControlSettingWall);
			AddUserControl(splitContainerSetting.Panel2, userControlSettingWindow);
			AddUserControl(splitContainerSetting.Panel2, userControlSettingDoor);

			// ﾂﾘｰ作成
			treeNodeGeneral = new TreeNode(
				TrtMsg.Get(TrtMsg.Group.MAIN, 2931, "Allgemein"),	// 2931="AR#4694#Allgemeine Einstellungen"
				0, 0);
			treeNodeColumn = new TreeNode(
				TrtMsg.Get(TrtMsg.Group.MAIN, 2797, "Stütze"),		// 2797="AR#4216#Stützeneinstellungen"
				1, 1);
			treeNodeBeam = new TreeNode(
				TrtMsg.Get(TrtMsg.Group.MAIN,  617, "Träger"),		//  617="AR#617#Trägereinstellungen"
				2, 2);
			treeNodeWall = new TreeNode(
				TrtMsg.Get(TrtMsg.Group.MAIN,  161, "Wand"),		//  161="AR#161#Wandeinstellungen"
				3, 3);
			treeNodeDoor = new TreeNode(
				TrtMsg.Get(TrtMsg.Group.MAIN,  791, "Tür"),			//  791="AR#791#Türeinstellungen"
				4, 4);
			treeNodeWindow = new TreeNode(
				TrtMsg.Get(TrtMsg.Group.MAIN, 3120, "Fenster##Architektur"),	// 3120="AR#3120#Fenstereinstellungen"
				5, 5);

			// ﾂﾘｰへの追加順がそのままﾂﾘｰの順になる
			treeViewSetting.Nodes.Add(treeNodeGeneral);
			treeViewSetting.Nodes.Add(treeNodeColumn);
			treeViewSetting.Nodes.Add(treeNodeBeam);
			treeViewSetting.Nodes.Add(treeNodeWall);
			// Door and window are children of the wall node, so removing the wall node in
			// UpdateData takes their pages out of the tree too.
			treeNodeWall.Nodes.Add(treeNodeDoor);
			treeNodeWall.Nodes.Add(treeNodeWindow);

			treeViewSetting.ExpandAll();
			// Selecting the general node lets treeViewSetting_AfterSelect show its page; until
			// then every page stays hidden because AddUserControl hides them all.
			treeViewSetting.SelectedNode = treeNodeGeneral;

			result = false;
			ShowCentered = true;
		}

		/// <summary>
		/// 各項目からﾌﾟﾛﾊﾟﾃｨへの値の受け取り
		/// </summary>
		public void UpdateData()
		{
			// Load calls this method itself once the flag is cleared.
			if (loading)
				return;

			// Checked gives 1 and unchecked gives 2. For example, a columnCreateType of 0 left by
			// the caller loads as unchecked and becomes 2 here.
			columnCreateType = (userControlSettingColumn.NoHole ? (Int16)1 : (Int16)2);
			beamCreateType = (userControlSettingBeam.NoHole ? (Int16)1 : (Int16)2);
			wallLimitPlaneType = (userControlSettingWall.IgnoreLimitPlanes ? (Int16)2 : (Int16)1);

			// CodingLevel is read live from the general page, so each call follows the current
			// choice there.
			if (CodingLevel == 2)
			{
				// 整理ﾚﾍﾞﾙが"材料軸"なら壁はﾂﾘｰから削除する
				if (treeNodeWall.TreeView != null)
				{
					// The TreeView check means repeated calls remove the node only once; the node
					// stays detached with its children until re-added.
					treeNodeWall.Remove();
				}
			}
			else
			{
				// 整理ﾚﾍﾞﾙが"材料芯/図芯/CAD芯"ならﾂﾘｰに壁を表示する
				if (treeNodeWall.TreeView == null)
				{
					// Re-adding appends the wall node after beam, the last root node, which
					// restores the original order; ExpandAll reopens door and window.
					treeViewSetting.Nodes.Add(treeNodeWall);
					treeViewSetting.ExpandAll();
				}
			}
		}

		/// <summary>
		/// 通り芯生成ﾁｪｯｸﾎﾞｯｸｽを有効/無効にする
		/// </summary>
		/// <param name="flag">ﾁｪｯｸﾎﾞｯｸｽ使用可のときtrue</param>
		public void EnableCalcGenerate(bool flag)
		{
			userControlSettingGeneral.EnableCalcGenerate = flag;
		}
		/// <summary>
		/// 建具を自動でオブスタットにかける設定を有効/無効にする
		/// </summary>
		/// <param name="flag">設定を使用可のときtrue</param>
		public void EnableObstat(bool flag)
		{
			userControlSettingGeneral.EnableObstatAutoFillOpen = flag;
		}

		#region ﾊﾝﾄﾞﾗ
		/// <summary>
		/// ﾂﾘｰ上のﾉｰﾄﾞをｸﾘｯｸした
		/// </summary>
		private void treeViewSetting_AfterSelect(object sender, TreeViewEventArgs e)
		{
			// Each page is compared with its own node, so only the selected node's page is left
			// visible.
			userControlSettingGeneral.Visible = (e.Node == treeNodeGeneral);
			userControlSettingColumn.Visible = (e.Node == treeNodeColumn);
			userControlSettingBeam.Visible = (e.Node == treeNodeBeam);
			userControlSettingWall.Visible = (e.Node == treeNodeWall);
			userControlSettingWindow.Visible = (e.Node == treeNodeWindow);
			userControlSettingDoor.Visible = (e.Node == treeNodeDoor);
		}
		/// <summary>
		/// OKﾎﾞﾀﾝをｸﾘｯｸした
		/// </summary>
		private void controlButtonOK_Click(object sender, EventArgs e)
		{
			// Result is set before Close so the caller sees true once the dialog has closed.
			result = true;
			Close();
		}

		/// <summary>
		/// ｷｬﾝｾﾙﾎﾞﾀﾝをｸﾘｯｸした
		/// </summary>
		private void controlButtonCancel_Click(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// ﾌｫｰﾑﾛｰﾄﾞ時
		/// </summary>
		private void FormIfcImportSetting_Load(object sender, EventArgs e)
		{
			// Without this, setting the column checkbox would fire its handler, and UpdateData
			// would read the still-unchecked beam box and store beamCreateType 2 before the beam
			// code had been loaded.
			loading = true;

			userControlSettingColumn.NoHole = (columnCreateType == 1);
			userControlSettingBeam.NoHole = (this.beamCreateType == 1);
			userControlSettingWall.IgnoreLimitPlanes = (this.wallLimitPlaneType == 2);
			
			// ﾂﾘｰから削除している可能性があるのでﾛｰﾄﾞ時にも同じ更新処理を行う
			loading = false;
			// This pass turns the cached codes into 1 or 2 and applies the CodingLevel rule to the
			// wall node.
			UpdateData();
		}
		#endregion

		#region 汎用処理
		/// <summary>
		/// ﾕｰｻﾞｰｺﾝﾄﾛｰﾙをﾊﾟﾈﾙに追加
		/// </summary>
		/// <param name="parent">親ｺﾝﾄﾛｰﾙ</param>
		/// <param name="userControlSettingImportBase">追加する設定用ﾕｰｻﾞｰｺﾝﾄﾛｰﾙ</param>
		private void AddUserControl(Control parent, UserControlSettingImportBase userControlSettingImportBase)
		{
			// Pages start hidden and fill the same panel area, so switching pages only toggles
			// Visible.
			userControlSettingImportBase.Visible = false;
			userControlSettingImportBase.Dock = DockStyle.Fill;
			parent.Controls.Add(userControlSettingImportBase);
		}
		#endregion

		#region アリバイ
		#region 後始末
		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion
		#region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容をコード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormIfcImportSetting));
			this.imageListTree = new System.Windows.Forms.ImageList(this.components);
			this.panelStatus = new System.Windows.Forms.Panel();
			this.controlButtonAbort = new utilUIDotNet.Controls.ControlButton();
			this.controlButtonOk = new utilUIDotNet.Controls.ControlButton();
			this.splitContainerSetting = new System.Windows.Forms.SplitContainer();
			this.treeViewSetting = new System.Windows.Forms.TreeView();
			this.panelStatus.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainerSetting)).BeginInit();
			this.splitContainerSetting.Panel1.SuspendLayout();
			this.splitContainerSetting.SuspendLayout();
			this.SuspendLayout();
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
			// panelStatus
			// 
			this.panelStatus.Controls.Add(this.controlButtonAbort);
			this.panelStatus.Controls.Add(this.controlButtonOk);
			this.panelStatus.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelStatus.Location = new System.Drawing.Point(0, 196);
			this.panelStatus.Name = "panelStatus";
			this.panelStatus.Size = new System.Drawing.Size(552, 41);
			this.panelStatus.TabIndex = 2;
			// 
			// controlButtonAbort
			// 
			this.controlButtonAbort.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.controlButtonAbort.ButtonStyle = utilUIDotNet.Controls.ButtonStyles.OUTPUT_UNIFORM;
			this.controlButtonAbort.Image = null;
			this.controlButtonAbort.Label = "AR#16#Abbrechen";
			this.controlButtonAbort.Location = new System.Drawing.Point(419, 5);
			this.controlButtonAbort.Name = "controlButtonAbort";
			this.controlButtonAbort.Size = new System.Drawing.Size(129, 30);
			this.controlButtonAbort.TabIndex = 1;
			this.controlButtonAbort.Text = "AR#16#Abbrechen";
			this.controlButtonAbort.TooltipText = "";
			this.controlButtonAbort.Click += new System.EventHandler(this.controlButtonCancel_Click);
			// 
			// controlButtonOk
			// 
			this.controlButtonOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.controlButtonOk.ButtonStyle = utilUIDotNet.Controls.ButtonStyles.OUTPUT_UNIFORM;
			this.controlButtonOk.Image = null;
			this.controlButtonOk.Label = "AR#72#OK";
			this.controlButtonOk.Location = new System.Drawing.Point(282, 5);
			this.controlButtonOk.Name = "controlButtonOk";
			this.controlButtonOk.Size = new System.Drawing.Size(129, 30);
			this.controlButtonOk.TabIndex = 0;
			this.controlButtonOk.Text = "AR#72#OK";
			this.controlButtonOk.TooltipText = "";
			this.controlButtonOk.Click += new System.EventHandler(this.controlButtonOK_Click);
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
			this.splitContainerSetting.TabIndex = 1;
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
			// FormIfcImportSetting
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(552, 237);
			this.Controls.Add(this.splitContainerSetting);
			this.Controls.Add(this.panelStatus);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "FormIfcImportSetting";
			this.ShowInTaskbar = false;
			this.Text = "CAD#2159#Einstellungen";
			this.Load += new System.EventHandler(this.FormIfcImportSetting_Load);
			this.panelStatus.ResumeLayout(false);
			this.splitContainerSetting.Panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainerSetting)).EndInit();
			this.splitContainerSetting.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		#endregion
	}
}
