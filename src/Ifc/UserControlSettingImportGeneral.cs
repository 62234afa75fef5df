/*
 * Holds the general IFC import options in two radio groups and two check boxes. Each option is
 * exposed as a property that reads or writes its control directly, with no backing field. Each
 * radio button carries a short Value of 1 or 2, set in InitializeComponent, and the group box maps
 * between that value and the checked button through GetValue and SetValue. Every change event ends
 * in UpdateData. There is no isUpdating flag here, so programmatic sets can raise those events
 * too.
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
	/// 一般インポート設定ユーザーコントロール
	/// </summary>
	public class UserControlSettingImportGeneral : UserControlSettingImportBase
	{
		/// <summary>
		/// 参照データロードを使用不可にする
		/// </summary>
		public bool DisableLoadParam
		{
			set
			{
				// Only the "reference data" choice is locked; the load type itself is kept.
				this.userControlRadioButtonLoadReference.Enabled = !value;
			}
		}

		/// <summary>
		/// ロードタイプ
		/// </summary>
		public Int16 LoadType
		{
			// The Value of the checked radio button: 1 loads building elements, 2 loads reference
			// data.
			get
			{
				Int16 val;
				// Read from the group box on each call rather than cached, so it reflects the
				// button that is checked right now.
				userControlGroupBoxLoadType.GetValue(out val);

				return val;
			}
			set
			{
				// Any CheckedChanged the group box raises for this set also reaches UpdateData,
				// since the handler has no guard.
				userControlGroupBoxLoadType.SetValue(value);
			}
		}

		/// <summary>
		/// 整理レベル
		/// </summary>
		public Int16 CodingLevel
		{
			// The Value of the checked radio button. The form removes the wall node at level 2.
			get
			{
				Int16 val;
				userControlGroupBoxCodingLevel.GetValue(out val);

				return val;
			}
			set
			{
				userControlGroupBoxCodingLevel.SetValue(value);
			}
		}

		/// <summary>
		/// 通り芯生成
		/// </summary>
		public bool CalcGenerate
		{
			get
			{
				return this.userControlCheckboxCalcGenerate.Checked;
			}
			set
			{
				this.userControlCheckboxCalcGenerate.Checked = value;
			}
		}

		/// <summary>
		/// 建具を自動でオブスタットにかける
		/// </summary>
		public bool ObstatAutoFillOpen
		{
			get
			{
				return this.userControlCheckboxObstatAutoFillOpen.Checked;
			}
			set
			{
				this.userControlCheckboxObstatAutoFillOpen.Checked = value;
			}
		}

		/// <summary>
		/// 通り芯生成ﾁｪｯｸﾎﾞｯｸｽを有効/無効にする
		/// </summary>
		public bool EnableCalcGenerate
		{
			set
			{
				// Only greys the box out; Checked is untouched, so CalcGenerate still returns the
				// last value.
				this.userControlCheckboxCalcGenerate.Enabled = value;
			}
		}

		/// <summary>
		/// 建具を自動でオブスタットにかける設定を有効/無効にする
		/// </summary>
		public bool EnableObstatAutoFillOpen
		{
			set
			{
				// As with EnableCalcGenerate, ObstatAutoFillOpen keeps returning Checked while the
				// box is disabled.
				this.userControlCheckboxObstatAutoFillOpen.Enabled = value;
			}
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public UserControlSettingImportGeneral()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();

			// Defaults until the dialog's caller sets its values: building elements, level 1.
			LoadType = 1;
			// Set after InitializeComponent, since both setters go through group boxes created
			// there.
			CodingLevel = 1;
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose(bool disposing)
		{
			// components is disposed only on the explicit Dispose path, not from a finalizer.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// ラジオボタンの選択が変化した
		/// </summary>
		private void userControlGroupBoxCodingLevel_CheckedChanged(object sender, EventArgs e)
		{
			// The parent form removes or restores the wall node for the new level.
			UpdateData();
		}

		/// <summary>
		/// ラジオボタンの選択が変化した
		/// </summary>
		private void userControlGroupBoxLoadType_CheckedChanged(object sender, EventArgs e)
		{
			UpdateData();
		}

		/// <summary>
		/// チェックボックスの値が変化した
		/// </summary>
		private void userControlCheckbox_CheckedChanged(object sender, EventArgs e)
		{
			// Shared by both check boxes. The sender is not inspected, so a change to either box
			// sends the same notification.
			UpdateData();
		}

		#region コンポーネント デザイナで生成されたコード

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの 
		/// 内容をコード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.userControlGroupBoxCodingLevel = new utilUIDotNet.Controls.ControlGroupBox();
			this.userControlRadioButtonCodingLevel1 = new utilUIDotNet.UserControls.UserControlRadioButton();
			this.userControlRadioButtonCodingLevel2 = new utilUIDotNet.UserControls.UserControlRadioButton();
			this.userControlGroupBoxLoadType = new utilUIDotNet.Controls.ControlGroupBox();
			this.userControlRadioButtonLoadElements = new utilUIDotNet.UserControls.UserControlRadioButton();
			this.userControlRadioButtonLoadReference = new utilUIDotNet.UserControls.UserControlRadioButton();
			this.userControlCheckboxCalcGenerate = new utilUIDotNet.UserControls.UserControlCheckBox();
			this.userControlCheckboxObstatAutoFillOpen = new utilUIDotNet.UserControls.UserControlCheckBox();
			this.userControlGroupBoxCodingLevel.SuspendLayout();
			this.userControlGroupBoxLoadType.SuspendLayout();
			this.SuspendLayout();
			// 
			// userControlGroupBoxCodingLevel
			// 
			this.userControlGroupBoxCodingLevel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.userControlGroupBoxCodingLevel.Controls.Add(this.userControlRadioButtonCodingLevel1);
			this.userControlGroupBoxCodingLevel.Controls.Add(this.userControlRadioButtonCodingLevel2);
			this.userControlGroupBoxCodingLevel.Location = new System.Drawing.Point(3, 3);
			this.userControlGroupBoxCodingLevel.Name = "userControlGroupBoxCodingLevel";
			this.userControlGroupBoxCodingLevel.Size = new System.Drawing.Size(496, 64);
			this.userControlGroupBoxCodingLevel.TabIndex = 0;
			this.userControlGroupBoxCodingLevel.TabStop = false;
			this.userControlGroupBoxCodingLevel.Text = "AR#4329#Kodierungsstufe";
			this.userControlGroupBoxCodingLevel.CheckedChanged += new System.EventHandler(this.userControlGroupBoxCodingLevel_CheckedChanged);
			// 
			// userControlRadioButtonCodingLevel1
			// 
			this.userControlRadioButtonCodingLevel1.AllowDrop = true;
			this.userControlRadioButtonCodingLevel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.userControlRadioButtonCodingLevel1.Checked = false;
			this.userControlRadioButtonCodingLevel1.Label = "AR#4330#Stufe 1";
			this.userControlRadioButtonCodingLevel1.Location = new System.Drawing.Point(12, 16);
			this.userControlRadioButtonCodingLevel1.Name = "userControlRadioButtonCodingLevel1";
			this.userControlRadioButtonCodingLevel1.Size = new System.Drawing.Size(478, 22);
			this.userControlRadioButtonCodingLevel1.TabIndex = 0;
			this.userControlRadioButtonCodingLevel1.Value = ((short)(1));
			// 
			// userControlRadioButtonCodingLevel2
			// 
			this.userControlRadioButtonCodingLevel2.AllowDrop = true;
			this.userControlRadioButtonCodingLevel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.userControlRadioButtonCodingLevel2.Checked = false;
			this.userControlRadioButtonCodingLevel2.Label = "AR#4331#Stufe 2";
			this.userControlRadioButtonCodingLevel2.Location = new System.Drawing.Point(12, 38);
			this.userControlRadioButtonCodingLevel2.Name = "userControlRadioButtonCodingLevel2";
			this.userControlRadioButtonCodingLevel2.Size = new System.Drawing.Size(478, 22);
			this.userControlRadioButtonCodingLevel2.TabIndex = 1;
			this.userControlRadioButtonCodingLevel2.Value = ((short)(2));
			// 
			// userControlGroupBoxLoadType
			// 
			this.userControlGroupBoxLoadType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.userControlGroupBoxLoadType.Controls.Add(this.userControlRadioButtonLoadElements);
			this.userControlGroupBoxLoadType.Controls.Add(this.userControlRadioButtonLoadReference);
			this.userControlGroupBoxLoadType.Location = new System.Drawing.Point(3, 70);
			this.userControlGroupBoxLoadType.Name = "userControlGroupBoxLoadType";
			this.userControlGroupBoxLoadType.Size = new System.Drawing.Size(496, 64);
			this.userControlGroupBoxLoadType.TabIndex = 1;
			this.userControlGroupBoxLoadType.TabStop = false;
			this.userControlGroupBoxLoadType.Text = "AR#4345#Laden";
			this.userControlGroupBoxLoadType.CheckedChanged += new System.EventHandler(this.userControlGroupBoxLoadType_CheckedChanged);
			// 
			// userControlRadioButtonLoadElements
			// 
			this.userControlRadioButtonLoadElements.AllowDrop = true;
			this.userControlRadioButtonLoadElements.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.userControlRadioButtonLoadElements.Checked = false;
			this.userControlRadioButtonLoadElements.Label = "AR#4347#Als Bauteile laden";
			this.userControlRadioButtonLoadElements.Location = new System.Drawing.Point(12, 16);
			this.userControlRadioButtonLoadElements.Name = "userControlRadioButtonLoadElements";
			this.userControlRadioButtonLoadElements.Size = new System.Drawing.Size(478, 22);
			this.userControlRadioButtonLoadElements.TabIndex = 0;
			this.userControlRadioButtonLoadElements.Value = ((short)(1));
			// 
			// userControlRadioButtonLoadReference
			// 
			this.userControlRadioButtonLoadReference.AllowDrop = true;
			this.userControlRadioButtonLoadReference.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.userControlRadioButtonLoadReference.Checked = false;
			this.userControlRadioButtonLoadReference.Label = "AR#4350#Als Referenzdaten laden";
			this.userControlRadioButtonLoadReference.Location = new System.Drawing.Point(12, 38);
			this.userControlRadioButtonLoadReference.Name = "userControlRadioButtonLoadReference";
			this.userControlRadioButtonLoadReference.Size = new System.Drawing.Size(478, 22);
			this.userControlRadioButtonLoadReference.TabIndex = 1;
			this.userControlRadioButtonLoadReference.Value = ((short)(2));
			// 
			// userControlCheckboxCalcGenerate
			// 
			this.userControlCheckboxCalcGenerate.AllowDrop = true;
			this.userControlCheckboxCalcGenerate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.userControlCheckboxCalcGenerate.Caption = "AR#4351#Rasterachsen erzeugen";
			this.userControlCheckboxCalcGenerate.Checked = false;
			this.userControlCheckboxCalcGenerate.Location = new System.Drawing.Point(15, 138);
			this.userControlCheckboxCalcGenerate.Name = "userControlCheckboxCalcGenerate";
			this.userControlCheckboxCalcGenerate.Size = new System.Drawing.Size(484, 26);
			this.userControlCheckboxCalcGenerate.TabIndex = 2;
			this.userControlCheckboxCalcGenerate.CheckedChanged += new System.EventHandler(this.userControlCheckbox_CheckedChanged);
			// 
			// userControlCheckboxObstatAutoFillOpen
			// 
			this.userControlCheckboxObstatAutoFillOpen.AllowDrop = true;
			this.userControlCheckboxObstatAutoFillOpen.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.userControlCheckboxObstatAutoFillOpen.Caption = "AR#4352#Türen und Fenster automatisch mit Obstat versehen";
			this.userControlCheckboxObstatAutoFillOpen.Checked = false;
			this.userControlCheckboxObstatAutoFillOpen.Location = new System.Drawing.Point(15, 164);
			this.userControlCheckboxObstatAutoFillOpen.Name = "userControlCheckboxObstatAutoFillOpen";
			this.userControlCheckboxObstatAutoFillOpen.Size = new System.Drawing.Size(484, 26);
			this.userControlCheckboxObstatAutoFillOpen.TabIndex = 3;
			this.userControlCheckboxObstatAutoFillOpen.CheckedChanged += new System.EventHandler(this.userControlCheckbox_CheckedChanged);
			// 
			// UserControlSettingImportGeneral
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.Controls.Add(this.userControlGroupBoxCodingLevel);
			this.Controls.Add(this.userControlGroupBoxLoadType);
			this.Controls.Add(this.userControlCheckboxCalcGenerate);
			this.Controls.Add(this.userControlCheckboxObstatAutoFillOpen);
			this.Name = "UserControlSettingImportGeneral";
			this.Size = new System.Drawing.Size(509, 193);
			this.userControlGroupBoxCodingLevel.ResumeLayout(false);
			this.userControlGroupBoxLoadType.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		/// <summary>
		/// Assigned in InitializeComponent; every property and handler above relies on the
		/// constructor having run it first.
		/// </summary>
		private utilUIDotNet.Controls.ControlGroupBox userControlGroupBoxCodingLevel;
		private utilUIDotNet.UserControls.UserControlRadioButton userControlRadioButtonCodingLevel1;
		private utilUIDotNet.UserControls.UserControlRadioButton userControlRadioButtonCodingLevel2;
		private utilUIDotNet.Controls.ControlGroupBox userControlGroupBoxLoadType;
		private utilUIDotNet.UserControls.UserControlRadioButton userControlRadioButtonLoadElements;
		private utilUIDotNet.UserControls.UserControlRadioButton userControlRadioButtonLoadReference;
		private utilUIDotNet.UserControls.UserControlCheckBox userControlCheckboxCalcGenerate;
		private utilUIDotNet.UserControls.UserControlCheckBox userControlCheckboxObstatAutoFillOpen;
		private System.ComponentModel.IContainer components;
	}
}
