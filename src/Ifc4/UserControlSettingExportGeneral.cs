/*
 * Holds the IFC4 general export options: the coding level, kept in the base SettingValue and shown
 * as two radio buttons, plus two calculation-data check boxes. The UpdateControl override copies
 * SettingValue into the radio group with isUpdating set. That way the group's CheckedChanged
 * handler acts only on user choices, writing the chosen level back to SettingValue and calling
 * UpdateData. The check boxes store nothing here. Their handlers keep the second box enabled only
 * while the first is checked, then call UpdateData.
 */
#region << Microsoft.NET - Using >>
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using utilUIDotNet.Controls;
#endregion
namespace arDotNet.Ifc4
{
	/// <summary>
	/// Zusammenfassung für UserControlSettingExportGeneral.
	/// </summary>
	public class UserControlSettingExportGeneral : UserControlSettingExportBase
	{
		/// <summary>
		/// Coding level codes held in SettingValue, one radio button each. Level 1 is the default;
		/// level 2 leaves only the general node in the dialog's tree (FormIfc4ExportSetting.UpdateData).
		/// </summary>
		private const short EXPORT_CODING_LEVEL_1 = 1;
		private const short EXPORT_CODING_LEVEL_2 = 2;
		/// <summary>
		/// Set while the radio buttons are synced from SettingValue, so the CheckedChanged handler
		/// does not write the value back.
		/// </summary>
		private bool isUpdating;
		private utilUIDotNet.Controls.ControlGroupBox userControlGroupBoxCodingLevel;
		private utilUIDotNet.UserControls.UserControlRadioButton userControlRadioButtonCodingLevel1;
		private utilUIDotNet.UserControls.UserControlRadioButton userControlRadioButtonCodingLevel2;
		private utilUIDotNet.UserControls.UserControlCheckBox userControlCheckBoxExportCalcData;
		private utilUIDotNet.UserControls.UserControlCheckBox userControlCheckBoxCalcDataBeforeExport;
		/// <summary>
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Both flags live in their check boxes. CalcDataBeforeExport is only offered while
		/// ExportCalcData is on, and keeps its value while it is not.
		/// </summary>
		public bool ExportCalcData { get { return this.userControlCheckBoxExportCalcData.Checked; } set { this.userControlCheckBoxExportCalcData.Checked = value; } }
		public bool CalcDataBeforeExport { get { return this.userControlCheckBoxCalcDataBeforeExport.Checked; } set { this.userControlCheckBoxCalcDataBeforeExport.Checked = value; } }

		#region Konstruktor
		public UserControlSettingExportGeneral()
			: base()
		{
			// Diese Aufrufe sind für Windows.Forms-Komponenten-Designer erforderlich.
			InitializeComponent();
			// Level 1 keeps all categories in the tree; setting SettingValue also runs
			// UpdateControl, which checks its radio button.
			this.SettingValue = UserControlSettingExportGeneral.EXPORT_CODING_LEVEL_1;
			this.isUpdating = false;
			// InitializeComponent leaves ExportCalcData unchecked, so the dependent box starts
			// disabled. After this, its Enabled state is re-synced only by the ExportCalcData
			// CheckedChanged handler.
			this.userControlCheckBoxCalcDataBeforeExport.Enabled = this.ExportCalcData;
		}
		#endregion

		#region overrides
		protected override void UpdateControl()
		{
			// Set before SetValue, so any CheckedChanged it triggers is ignored by the handler
			// rather than written back into SettingValue.
			this.isUpdating = true;
			// A level without a radio button leaves both unchecked; SettingValue keeps it.
			this.userControlGroupBoxCodingLevel.SetValue(this.SettingValue);
			this.isUpdating = false;
		}

		#endregion

		#region Ereignisbehandlung
		/// <summary>
		/// Takes the user's level into SettingValue, then lets the dialog prune or restore its tree.
		/// </summary>
		private void userControlGroupBoxCodingLevel_CheckedChanged(object sender, EventArgs e)
		{
			if(this.isUpdating == false)
			{
				short codingLevel;
				this.userControlGroupBoxCodingLevel.GetValue(out codingLevel);
				// A zero level is not stored, so SettingValue keeps its last level, but the dialog
				// is still notified.
				if(codingLevel != 0)
				{
					// For example, choosing Stufe 2 yields 2 here. Writing SettingValue re-runs
					// UpdateControl, whose guard stops that re-sync from re-entering this handler.
					this.SettingValue = codingLevel;
				}
				this.UpdateData();
			}
		}

		private void userControlCheckBoxExportCalcData_CheckedChanged(object sender, EventArgs e)
		{
			// There is no isUpdating guard here. A programmatic ExportCalcData set that raises
			// CheckedChanged also re-syncs Enabled and notifies the dialog.
			this.userControlCheckBoxCalcDataBeforeExport.Enabled = this.userControlCheckBoxExportCalcData.Checked;
			this.UpdateData();
		}

		private void userControlCheckBoxCalcDataBeforeExport_CheckedChanged(object sender, EventArgs e)
		{
			this.UpdateData();
		}
		#endregion

		#region Designer generated code
		/// <summary>
		/// Bereinigen der verwendeten Ressourcen.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			this.userControlGroupBoxCodingLevel = new utilUIDotNet.Controls.ControlGroupBox();
			this.userControlRadioButtonCodingLevel1 = new utilUIDotNet.UserControls.UserControlRadioButton();
			this.userControlRadioButtonCodingLevel2 = new utilUIDotNet.UserControls.UserControlRadioButton();
			this.userControlCheckBoxExportCalcData = new utilUIDotNet.UserControls.UserControlCheckBox();
			this.userControlCheckBoxCalcDataBeforeExport = new utilUIDotNet.UserControls.UserControlCheckBox();
			this.userControlGroupBoxCodingLevel.SuspendLayout();
			this.SuspendLayout();
			// 
			// userControlGroupBoxCodingLevel
			// 
			this.userControlGroupBoxCodingLevel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.userControlGroupBoxCodingLevel.Controls.Add(this.userControlRadioButtonCodingLevel1);
			this.userControlGroupBoxCodingLevel.Controls.Add(this.userControlRadioButtonCodingLevel2);
			this.userControlGroupBoxCodingLevel.Location = new System.Drawing.Point(3, 3);
			this.userControlGroupBoxCodingLevel.Name = "userControlGroupBoxCodingLevel";
			this.userControlGroupBoxCodingLevel.Size = new System.Drawing.Size(496, 70);
			this.userControlGroupBoxCodingLevel.TabIndex = 4;
			this.userControlGroupBoxCodingLevel.TabStop = false;
			this.userControlGroupBoxCodingLevel.Text = "AR#4329#Kodierungsstufe";
			this.userControlGroupBoxCodingLevel.CheckedChanged += new System.EventHandler(this.userControlGroupBoxCodingLevel_CheckedChanged);
			// 
			// userControlRadioButtonCodingLevel1
			// 
			this.userControlRadioButtonCodingLevel1.AllowDrop = true;
			this.userControlRadioButtonCodingLevel1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.userControlRadioButtonCodingLevel1.Checked = false;
			this.userControlRadioButtonCodingLevel1.Label = "AR#4330#Stufe 1";
			this.userControlRadioButtonCodingLevel1.Location = new System.Drawing.Point(12, 17);
			this.userControlRadioButtonCodingLevel1.Name = "userControlRadioButtonCodingLevel1";
			this.userControlRadioButtonCodingLevel1.Size = new System.Drawing.Size(478, 25);
			this.userControlRadioButtonCodingLevel1.TabIndex = 0;
			this.userControlRadioButtonCodingLevel1.Value = ((short)(1));
			// 
			// userControlRadioButtonCodingLevel2
			// 
			this.userControlRadioButtonCodingLevel2.AllowDrop = true;
			this.userControlRadioButtonCodingLevel2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.userControlRadioButtonCodingLevel2.Checked = false;
			this.userControlRadioButtonCodingLevel2.Label = "AR#4331#Stufe 2";
			this.userControlRadioButtonCodingLevel2.Location = new System.Drawing.Point(12, 40);
			this.userControlRadioButtonCodingLevel2.Name = "userControlRadioButtonCodingLevel2";
			this.userControlRadioButtonCodingLevel2.Size = new System.Drawing.Size(478, 25);
			this.userControlRadioButtonCodingLevel2.TabIndex = 1;
			this.userControlRadioButtonCodingLevel2.Value = ((short)(2));
			// 
			// userControlCheckBoxExportCalcData
			// 
			this.userControlCheckBoxExportCalcData.AllowDrop = true;
			this.userControlCheckBoxExportCalcData.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.userControlCheckBoxExportCalcData.Caption = "AR#4332#Berechnungsdaten exportieren";
			this.userControlCheckBoxExportCalcData.Checked = false;
			this.userControlCheckBoxExportCalcData.Location = new System.Drawing.Point(15, 81);
			this.userControlCheckBoxExportCalcData.Name = "userControlCheckBoxExportCalcData";
			this.userControlCheckBoxExportCalcData.Size = new System.Drawing.Size(484, 26);
			this.userControlCheckBoxExportCalcData.TabIndex = 5;
			this.userControlCheckBoxExportCalcData.CheckedChanged += new System.EventHandler(this.userControlCheckBoxExportCalcData_CheckedChanged);
			// 
			// userControlCheckBoxCalcDataBeforeExport
			// 
			this.userControlCheckBoxCalcDataBeforeExport.AllowDrop = true;
			this.userControlCheckBoxCalcDataBeforeExport.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.userControlCheckBoxCalcDataBeforeExport.Caption = "AR#4333#Berechnung vor dem Export ausführen";
			this.userControlCheckBoxCalcDataBeforeExport.Checked = false;
			this.userControlCheckBoxCalcDataBeforeExport.Location = new System.Drawing.Point(35, 107);
			this.userControlCheckBoxCalcDataBeforeExport.Name = "userControlCheckBoxCalcDataBeforeExport";
			this.userControlCheckBoxCalcDataBeforeExport.Size = new System.Drawing.Size(464, 26);
			this.userControlCheckBoxCalcDataBeforeExport.TabIndex = 6;
			this.userControlCheckBoxCalcDataBeforeExport.CheckedChanged += new System.EventHandler(this.userControlCheckBoxCalcDataBeforeExport_CheckedChanged);
			// 
			// UserControlSettingExportGeneral
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.Controls.Add(this.userControlGroupBoxCodingLevel);
			this.Controls.Add(this.userControlCheckBoxExportCalcData);
			this.Controls.Add(this.userControlCheckBoxCalcDataBeforeExport);
			this.Name = "UserControlSettingExportGeneral";
			this.Size = new System.Drawing.Size(509, 231);
			this.userControlGroupBoxCodingLevel.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
