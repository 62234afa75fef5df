/*
 * The column counterpart of the beam page: one checkbox exposed as NoHole. Its changes call the
 * base UpdateData, so the containing FormIfcImportSetting recomputes columnCreateType as 1 when
 * checked and 2 when not.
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
	/// 柱インポート設定ユーザーコントロール
	/// </summary>
	public class UserControlSettingImportColumn : UserControlSettingImportBase
	{
		/// <summary>
		/// ライナー生成しない
		/// </summary>
		public bool NoHole
		{
			// Reads and writes the checkbox directly, so this class caches no separate value.
			get
			{
				return this.userControlCheckboxNoHole.Checked;
			}
			set
			{
				this.userControlCheckboxNoHole.Checked = value;
			}
		}
		public UserControlSettingImportColumn()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
		}

		/// <summary>
		/// 使用されているすべてのリソースをクリーンアップします。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// チェックボックスの値が変化した
		/// </summary>
		private void userControlCheckboxNoHole_CheckedChanged(object sender, EventArgs e)
		{
			// This has no effect unless the control sits inside a FormIfcImportSetting, because
			// the base UpdateData forwards only when ParentForm is that dialog.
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
			this.userControlCheckboxNoHole.Caption = "AR#4340#Stützen vereinfacht ohne Öffnungselemente importieren";
			this.userControlCheckboxNoHole.Checked = false;
			this.userControlCheckboxNoHole.Location = new System.Drawing.Point(12, 11);
			this.userControlCheckboxNoHole.Name = "userControlCheckboxNoHole";
			this.userControlCheckboxNoHole.Size = new System.Drawing.Size(494, 26);
			this.userControlCheckboxNoHole.TabIndex = 1;
			this.userControlCheckboxNoHole.CheckedChanged += new System.EventHandler(this.userControlCheckboxNoHole_CheckedChanged);
			// 
			// UserControlSettingImportColumn
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.Controls.Add(this.userControlCheckboxNoHole);
			this.Name = "UserControlSettingImportColumn";
			this.Size = new System.Drawing.Size(509, 181);
			this.ResumeLayout(false);

		}

		#endregion

		private utilUIDotNet.UserControls.UserControlCheckBox userControlCheckboxNoHole;
		private System.ComponentModel.IContainer components;
	}
}
