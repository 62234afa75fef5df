/*
 * Offers two radio buttons in one group box for how doors are imported, and exposes the checked
 * one as CreateType. The preferred-parametric button carries value 1 and the geometric button
 * carries value 2. The group box converts between code and buttons through GetValue and SetValue,
 * and its CheckedChanged calls the base UpdateData so the containing dialog refreshes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using utilUIDotNet;

namespace arDotNet.Ifc
{
	/// <summary>
	/// IFCインポート設定
	/// 扉インポート設定ユーザーコントロール
	/// </summary>
	public class UserControlSettingImportDoor : UserControlSettingImportBase
	{
		/// <summary>
		/// 作成タイプ
		/// </summary>
		public Int16 CreateType
		{
			get
			{
				Int16 val;
				// The dialog's DoorCreateType reads this getter directly, so the value comes from
				// the buttons at the moment of reading, not from a cached copy.
				userControlGroupBoxCreateType.GetValue(out val);

				return val;
			}
			set
			{
				userControlGroupBoxCreateType.SetValue(value);
			}
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public UserControlSettingImportDoor()
		{
			InitializeComponent();
		}

		/// <summary>
		/// ラジオボタンがロードされた
		/// </summary>
		private void userControlRadPreferGeometric_Load(object sender, EventArgs e)
		{

		}

		/// <summary>
		/// ラジオボタンの選択が変化した
		/// </summary>
		private void userControlGroupBoxCreateType_CheckedChanged(object sender, EventArgs e)
		{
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
		/// デザイナ サポートに必要なメソッドです。
		/// このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.userControlRadPreferGeometric = new utilUIDotNet.UserControls.UserControlRadioButton();
			this.userControlRadioButtonPreferParametric = new utilUIDotNet.UserControls.UserControlRadioButton();
			this.userControlGroupBoxCreateType = new utilUIDotNet.Controls.ControlGroupBox();
			this.userControlGroupBoxCreateType.SuspendLayout();
			this.SuspendLayout();
			// 
			// userControlRadPreferGeometric
			// 
			this.userControlRadPreferGeometric.AllowDrop = true;
			this.userControlRadPreferGeometric.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.userControlRadPreferGeometric.Checked = false;
			this.userControlRadPreferGeometric.Label = "AR#4342#Türen geometrisch importieren";
			this.userControlRadPreferGeometric.Location = new System.Drawing.Point(12, 32);
			this.userControlRadPreferGeometric.Name = "userControlRadPreferGeometric";
			this.userControlRadPreferGeometric.Size = new System.Drawing.Size(478, 25);
			this.userControlRadPreferGeometric.TabIndex = 1;
			this.userControlRadPreferGeometric.Value = ((short)(2));
			this.userControlRadPreferGeometric.Load += new System.EventHandler(this.userControlRadPreferGeometric_Load);
			// 
			// userControlRadioButtonPreferParametric
			// 
			this.userControlRadioButtonPreferParametric.AllowDrop = true;
			this.userControlRadioButtonPreferParametric.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.userControlRadioButtonPreferParametric.Checked = false;
			this.userControlRadioButtonPreferParametric.Label = "AR#4341#Türen bevorzugt parametrisch importieren";
			this.userControlRadioButtonPreferParametric.Location = new System.Drawing.Point(12, 11);
			this.userControlRadioButtonPreferParametric.Name = "userControlRadioButtonPreferParametric";
			this.userControlRadioButtonPreferParametric.Size = new System.Drawing.Size(478, 25);
			this.userControlRadioButtonPreferParametric.TabIndex = 0;
			this.userControlRadioButtonPreferParametric.Value = ((short)(1));
			// 
			// userControlGroupBoxCreateType
			// 
			this.userControlGroupBoxCreateType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.userControlGroupBoxCreateType.Controls.Add(this.userControlRadPreferGeometric);
			this.userControlGroupBoxCreateType.Controls.Add(this.userControlRadioButtonPreferParametric);
			this.userControlGroupBoxCreateType.Location = new System.Drawing.Point(3, 3);
			this.userControlGroupBoxCreateType.Name = "userControlGroupBoxCreateType";
			this.userControlGroupBoxCreateType.Size = new System.Drawing.Size(496, 64);
			this.userControlGroupBoxCreateType.TabIndex = 4;
			this.userControlGroupBoxCreateType.TabStop = false;
			this.userControlGroupBoxCreateType.CheckedChanged += new System.EventHandler(this.userControlGroupBoxCreateType_CheckedChanged);
			// 
			// UserControlSettingImportDoor
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.Controls.Add(this.userControlGroupBoxCreateType);
			this.Name = "UserControlSettingImportDoor";
			this.Size = new System.Drawing.Size(509, 181);
			this.userControlGroupBoxCreateType.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		private utilUIDotNet.UserControls.UserControlRadioButton userControlRadPreferGeometric;
		private utilUIDotNet.UserControls.UserControlRadioButton userControlRadioButtonPreferParametric;
		private utilUIDotNet.Controls.ControlGroupBox userControlGroupBoxCreateType;
		private System.ComponentModel.IContainer components;
	}
}
