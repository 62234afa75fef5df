/*
 * Holds the wall import options: a connect-or-not radio group with a tolerance field, and a check
 * box for ignoring limit planes. ConnectType and IgnoreLimitPlanes read and write their controls
 * directly. The tolerance is kept in wallConnectTolerance and copied into the number field with
 * the isUpdating flag set. UpdateControl enables the tolerance controls only for connect type 1
 * and runs after construction, on each ConnectType set and on each radio change.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using utilUIDotNet;

namespace arDotNet.Ifc
{
	/// <summary>
	/// IFCインポート設定
	/// 壁インポート設定ユーザーコントロール
	/// </summary>
	public class UserControlSettingImportWall : UserControlSettingImportBase
	{
		/// <summary>
		/// Set while WallConnectTolerance writes the number field, so its ValueChanged handler does
		/// not write the value back.
		/// </summary>
		private bool isUpdating;		// 再入ロック用
		/// <summary>
		/// Holds the exact tolerance, which can lie outside the number field's range of 0 to
		/// 100000.
		/// </summary>
		private double wallConnectTolerance;

		/// <summary>
		/// 壁結合タイプ
		/// </summary>
		public Int16 ConnectType
		{
			// The Value of the checked radio button: 1 connects wall parts, 2 does not.
			get
			{
				Int16 val;
				userControlGroupBoxConnectType.GetValue(out val);

				return val;
			}
			set
			{
				userControlGroupBoxConnectType.SetValue(value);
				// Runs here as well as in the CheckedChanged handler, so the tolerance controls
				// follow a programmatic set even if the group box raises no event for it.
				UpdateControl();
			}
		}

		/// <summary>
		/// 結合する座標の誤差
		/// </summary>
		public double WallConnectTolerance
		{
			get
			{
				return wallConnectTolerance;
			}
			set
			{
				wallConnectTolerance = value;

				// The field keeps the exact value; the number field shows it within its range.
				isUpdating = true;
				// Clamping avoids the ArgumentOutOfRangeException that NumericUpDown throws for
				// out-of-range values. For example, 250000 shows as 100000 and -1 shows as 0,
				// while wallConnectTolerance stays 250000 or -1. A NaN or infinite value makes the
				// decimal cast throw OverflowException.
				numericUpDownTolerance.Value = Math.Min(Math.Max((decimal)value, numericUpDownTolerance.Minimum), numericUpDownTolerance.Maximum);
				isUpdating = false;
			}
		}

		/// <summary>
		/// 押し出し制限面を使用しない
		/// </summary>
		public bool IgnoreLimitPlanes
		{
			get
			{
				// Checked means the form stores wall limit plane type 2, otherwise 1.
				return this.userControlCheckboxIgnoreLimitPlanes.Checked;
			}
			set
			{
				this.userControlCheckboxIgnoreLimitPlanes.Checked = value;
			}
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public UserControlSettingImportWall()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
			isUpdating = false;
			// Must follow InitializeComponent, because UpdateControl uses labelTolerance and
			// numericUpDownTolerance, which are created there.
			UpdateControl();
		}

		/// <summary>
		/// The tolerance only applies when wall parts are connected.
		/// </summary>
		protected void UpdateControl()
		{
			labelTolerance.Enabled = (ConnectType == 1);
			// Any ConnectType other than 1, including the value read while neither button is
			// checked, disables both controls.
			numericUpDownTolerance.Enabled = (ConnectType == 1);
		}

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

		/// <summary>
		/// ラジオボタンの選択が変化した
		/// </summary>
		private void userControlGroupBoxConnectType_CheckedChanged(object sender, EventArgs e)
		{
			// Enabling is updated before the dialog is notified, so the tolerance field already
			// matches the new choice.
			UpdateControl();
			UpdateData();
		}

		/// <summary>
		/// 誤差が変化した
		/// </summary>
		private void numericUpDownTolerance_ValueChanged(object sender, EventArgs e)
		{
			if (isUpdating) return;

			// A user edit replaces the stored value with the field's decimal value. This includes
			// an out-of-range value that the setter clamped only for display.
			wallConnectTolerance = (double)numericUpDownTolerance.Value;
			UpdateData();
		}

		/// <summary>
		/// チェックボックスの値が変化した
		/// </summary>
		private void userControlCheckboxIgnoreLimitPlanes_CheckedChanged(object sender, EventArgs e)
		{
			// Fires too when the form sets IgnoreLimitPlanes during load; the parent skips it while
			// loading is true.
			UpdateData();
		}

		#region コンポーネント デザイナで生成されたコード

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの 
		/// 内容をコード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.userControlGroupBoxConnectType = new utilUIDotNet.Controls.ControlGroupBox();
			this.userControlRadioButtonConnectWalls = new utilUIDotNet.UserControls.UserControlRadioButton();
			this.userControlRadioButtonDontConnectWalls = new utilUIDotNet.UserControls.UserControlRadioButton();
			this.labelTolerance = new System.Windows.Forms.Label();
			this.numericUpDownTolerance = new System.Windows.Forms.NumericUpDown();
			this.userControlCheckboxIgnoreLimitPlanes = new utilUIDotNet.UserControls.UserControlCheckBox();
			this.userControlGroupBoxConnectType.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownTolerance)).BeginInit();
			this.SuspendLayout();
			// 
			// userControlGroupBoxConnectType
			// 
			this.userControlGroupBoxConnectType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.userControlGroupBoxConnectType.Controls.Add(this.userControlRadioButtonConnectWalls);
			this.userControlGroupBoxConnectType.Controls.Add(this.userControlRadioButtonDontConnectWalls);
			this.userControlGroupBoxConnectType.Controls.Add(this.labelTolerance);
			this.userControlGroupBoxConnectType.Controls.Add(this.numericUpDownTolerance);
			this.userControlGroupBoxConnectType.Location = new System.Drawing.Point(3, 3);
			this.userControlGroupBoxConnectType.Name = "userControlGroupBoxConnectType";
			this.userControlGroupBoxConnectType.Size = new System.Drawing.Size(496, 96);
			this.userControlGroupBoxConnectType.TabIndex = 0;
			this.userControlGroupBoxConnectType.TabStop = false;
			this.userControlGroupBoxConnectType.CheckedChanged += new System.EventHandler(this.userControlGroupBoxConnectType_CheckedChanged);
			// 
			// userControlRadioButtonConnectWalls
			// 
			this.userControlRadioButtonConnectWalls.AllowDrop = true;
			this.userControlRadioButtonConnectWalls.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.userControlRadioButtonConnectWalls.Checked = false;
			this.userControlRadioButtonConnectWalls.Label = "AR#5520#Wandteile verbinden";
			this.userControlRadioButtonConnectWalls.Location = new System.Drawing.Point(12, 11);
			this.userControlRadioButtonConnectWalls.Name = "userControlRadioButtonConnectWalls";
			this.userControlRadioButtonConnectWalls.Size = new System.Drawing.Size(478, 25);
			this.userControlRadioButtonConnectWalls.TabIndex = 0;
			this.userControlRadioButtonConnectWalls.Value = ((short)(1));
			// 
			// labelTolerance
			// 
			this.labelTolerance.Location = new System.Drawing.Point(32, 39);
			this.labelTolerance.Name = "labelTolerance";
			this.labelTolerance.Size = new System.Drawing.Size(190, 20);
			this.labelTolerance.TabIndex = 1;
			this.labelTolerance.Text = "AR#4343#Toleranz für das Verbinden";
			this.labelTolerance.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// numericUpDownTolerance
			// 
			this.numericUpDownTolerance.DecimalPlaces = 3;
			this.numericUpDownTolerance.Increment = new decimal(new int[] {
			1,
			0,
			0,
			131072});
			this.numericUpDownTolerance.Location = new System.Drawing.Point(228, 38);
			this.numericUpDownTolerance.Maximum = new decimal(new int[] {
			100000,
			0,
			0,
			0});
			this.numericUpDownTolerance.Name = "numericUpDownTolerance";
			this.numericUpDownTolerance.Size = new System.Drawing.Size(90, 23);
			this.numericUpDownTolerance.TabIndex = 2;
			this.numericUpDownTolerance.ValueChanged += new System.EventHandler(this.numericUpDownTolerance_ValueChanged);
			// 
			// userControlRadioButtonDontConnectWalls
			// 
			this.userControlRadioButtonDontConnectWalls.AllowDrop = true;
			this.userControlRadioButtonDontConnectWalls.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.userControlRadioButtonDontConnectWalls.Checked = false;
			this.userControlRadioButtonDontConnectWalls.Label = "AR#4346#Wandteile nicht verbinden";
			this.userControlRadioButtonDontConnectWalls.Location = new System.Drawing.Point(12, 64);
			this.userControlRadioButtonDontConnectWalls.Name = "userControlRadioButtonDontConnectWalls";
			this.userControlRadioButtonDontConnectWalls.Size = new System.Drawing.Size(478, 25);
			this.userControlRadioButtonDontConnectWalls.TabIndex = 3;
			this.userControlRadioButtonDontConnectWalls.Value = ((short)(2));
			// 
			// userControlCheckboxIgnoreLimitPlanes
			// 
			this.userControlCheckboxIgnoreLimitPlanes.AllowDrop = true;
			this.userControlCheckboxIgnoreLimitPlanes.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.userControlCheckboxIgnoreLimitPlanes.Caption = "AR#4344#Extrusionsbegrenzungen ignorieren";
			this.userControlCheckboxIgnoreLimitPlanes.Checked = false;
			this.userControlCheckboxIgnoreLimitPlanes.Location = new System.Drawing.Point(15, 105);
			this.userControlCheckboxIgnoreLimitPlanes.Name = "userControlCheckboxIgnoreLimitPlanes";
			this.userControlCheckboxIgnoreLimitPlanes.Size = new System.Drawing.Size(484, 26);
			this.userControlCheckboxIgnoreLimitPlanes.TabIndex = 1;
			this.userControlCheckboxIgnoreLimitPlanes.CheckedChanged += new System.EventHandler(this.userControlCheckboxIgnoreLimitPlanes_CheckedChanged);
			// 
			// UserControlSettingImportWall
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.Controls.Add(this.userControlGroupBoxConnectType);
			this.Controls.Add(this.userControlCheckboxIgnoreLimitPlanes);
			this.Name = "UserControlSettingImportWall";
			this.Size = new System.Drawing.Size(509, 181);
			this.userControlGroupBoxConnectType.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownTolerance)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private utilUIDotNet.Controls.ControlGroupBox userControlGroupBoxConnectType;
		private utilUIDotNet.UserControls.UserControlRadioButton userControlRadioButtonConnectWalls;
		private utilUIDotNet.UserControls.UserControlRadioButton userControlRadioButtonDontConnectWalls;
		private System.Windows.Forms.Label labelTolerance;
		private System.Windows.Forms.NumericUpDown numericUpDownTolerance;
		private utilUIDotNet.UserControls.UserControlCheckBox userControlCheckboxIgnoreLimitPlanes;
		private System.ComponentModel.IContainer components;
	}
}
