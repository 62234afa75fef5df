/*
 * Shows one checkbox for how windows are exported and keeps it in step with the base class's
 * SettingValue code. A value of 1 shows checked and any other value shows unchecked. Unchecking
 * stores EXPORT_WINDOW_PARAMETRIC (2), which is also the default set by the constructor.
 * UpdateControl copies the code into the checkbox, and the change handler copies it back and calls
 * UpdateData.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using utilUIDotNet;

namespace arDotNet.Ifc
{
	/// <summary>
	/// 外部からパラメータを指定しない場合は必ずデフォルトで使用すること
	/// </summary>
	public class UserControlSettingExportWindow : UserControlSettingExportBase
	{
		private const int EXPORT_WINDOW_PARAMETRIC = 2; // パラメトリック(アリコン)オブジェクトとしてエクスポート
		/// <summary>
		/// Set while UpdateControl writes the checkbox, so the CheckedChanged that this triggers
		/// neither writes SettingValue back nor calls UpdateData.
		/// </summary>
		private bool isUpdating;										// 再入ロック用

		private utilUIDotNet.Controls.ControlGroupBox userControlGroupBoxWindowRep;
		public utilUIDotNet.Controls.ControlGroupBox GroupBoxWindowRep { get { return userControlGroupBoxWindowRep; } }
		private utilUIDotNet.UserControls.UserControlCheckBox userControlCheckBoxGeometric;
		private System.ComponentModel.IContainer components;

		public UserControlSettingExportWindow()
		{
			// このメソッドは、デザイナ サポートに必要です。
			InitializeComponent();

			SettingValue = EXPORT_WINDOW_PARAMETRIC;			// デフォルト値

			isUpdating = false;
		}
		protected override void UpdateControl()
		{
			isUpdating = true;

			userControlCheckBoxGeometric.Checked = (SettingValue == 1 ? true : false);

			isUpdating = false;
		}

		private void userControlCheckBoxGeometric_CheckedChanged(object sender, EventArgs e)
		{
			if (isUpdating) return;

			if (userControlCheckBoxGeometric.Checked)
				SettingValue = 1;
			else
				SettingValue = EXPORT_WINDOW_PARAMETRIC;

			UpdateData();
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

		#region コンポーネント デザイナで生成されたコード

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの 
		/// 内容をコード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.userControlGroupBoxWindowRep = new utilUIDotNet.Controls.ControlGroupBox();
			this.userControlCheckBoxGeometric = new utilUIDotNet.UserControls.UserControlCheckBox();
			this.userControlGroupBoxWindowRep.SuspendLayout();
			this.SuspendLayout();
			// 
			// userControlGroupBoxWindowRep
			// 
			this.userControlGroupBoxWindowRep.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.userControlGroupBoxWindowRep.Controls.Add(this.userControlCheckBoxGeometric);
			this.userControlGroupBoxWindowRep.Location = new System.Drawing.Point(3, 3);
			this.userControlGroupBoxWindowRep.Name = "userControlGroupBoxWindowRep";
			this.userControlGroupBoxWindowRep.Size = new System.Drawing.Size(496, 54);
			this.userControlGroupBoxWindowRep.TabIndex = 5;
			this.userControlGroupBoxWindowRep.TabStop = false;
			this.userControlGroupBoxWindowRep.Text = "AR#880#Darstellung";
			// 
			// userControlCheckBoxGeometric
			// 
			this.userControlCheckBoxGeometric.AllowDrop = true;
			this.userControlCheckBoxGeometric.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.userControlCheckBoxGeometric.Caption = "AR#4338#Fenster nur geometrisch exportieren.";
			this.userControlCheckBoxGeometric.Checked = false;
			this.userControlCheckBoxGeometric.Location = new System.Drawing.Point(12, 17);
			this.userControlCheckBoxGeometric.Name = "userControlCheckBoxGeometric";
			this.userControlCheckBoxGeometric.Size = new System.Drawing.Size(478, 26);
			this.userControlCheckBoxGeometric.TabIndex = 14;
			this.userControlCheckBoxGeometric.CheckedChanged += new System.EventHandler(this.userControlCheckBoxGeometric_CheckedChanged);
			// 
			// UserControlSettingExportWindow
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.Controls.Add(this.userControlGroupBoxWindowRep);
			this.Name = "UserControlSettingExportWindow";
			this.Size = new System.Drawing.Size(509, 181);
			this.userControlGroupBoxWindowRep.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion
	}
}
