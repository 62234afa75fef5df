/*
 * Wraps one checkbox for beam import and exposes its state as NoHole. Every change calls the base
 * UpdateData, so the containing FormIfcImportSetting recomputes beamCreateType: 1 when checked, 2
 * when not.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using utilUIDotNet;
using utilUIDotNet.Util;

using CutilDotNet.Translation;

namespace arDotNet.Ifc
{
	/// <summary>
	/// IFCインポート設定
	/// 梁インポート設定ユーザーコントロール
	/// </summary>
	public class UserControlSettingImportBeam : UserControlSettingImportBase
	{
		/// <summary>
		/// ライナー生成しない
		/// </summary>
		public bool NoHole
		{
			get
			{
				return this.userControlCheckboxNoHole.Checked;
			}
			set
			{
				this.userControlCheckboxNoHole.Checked = value;
			}
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public UserControlSettingImportBeam()
		{
			InitializeComponent();
		}

		/// <summary>
		/// チェックボックスの値が変化した
		/// </summary>
		private void userControlCheckboxNoHole_CheckedChanged(object sender, EventArgs e)
		{
			// This also fires when FormIfcImportSetting_Load sets NoHole; the dialog's loading
			// flag makes that call return early.
			UpdateData();
		}

		#region コンポーネント デザイナで生成されたコード

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの 
		/// 内容をコード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.userControlCheckboxNoHole = new utilUIDotNet.UserControls.UserControlCheckBox();
			this.SuspendLayout();
			// 
			// userControlCheckboxNoHole
			// 
			this.userControlCheckboxNoHole.AllowDrop = true;
			this.userControlCheckboxNoHole.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.userControlCheckboxNoHole.Caption = "AR#4339#Träger vereinfacht ohne Öffnungselemente importieren";
			this.userControlCheckboxNoHole.Checked = false;
			this.userControlCheckboxNoHole.Location = new System.Drawing.Point(12, 11);
			this.userControlCheckboxNoHole.Name = "userControlCheckboxNoHole";
			this.userControlCheckboxNoHole.Size = new System.Drawing.Size(494, 26);
			this.userControlCheckboxNoHole.TabIndex = 1;
			this.userControlCheckboxNoHole.CheckedChanged += new System.EventHandler(this.userControlCheckboxNoHole_CheckedChanged);
			// 
			// UserControlSettingImportBeam
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.Controls.Add(this.userControlCheckboxNoHole);
			this.Name = "UserControlSettingImportBeam";
			this.Size = new System.Drawing.Size(509, 181);
			this.ResumeLayout(false);

		}

		#endregion

		private utilUIDotNet.UserControls.UserControlCheckBox userControlCheckboxNoHole;
	}
}
