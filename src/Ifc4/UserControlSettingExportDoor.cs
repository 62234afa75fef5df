/*
 * Maps a single check box to the door setting value: checked means 1, unchecked means
 * EXPORT_DOOR_PARAMETRIC (2), which is also the value set in the constructor. Changes made by the
 * user are written to SettingValue and then announced to the owning export dialog through
 * UpdateData.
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
	/// Zusammenfassung für UserControlSettingExportDoor.
	/// </summary>
	public class UserControlSettingExportDoor : UserControlSettingExportBase
	{
		private const int EXPORT_DOOR_PARAMETRIC = 2;
		/// <summary>
		/// Set while UpdateControl moves the check box, so the CheckedChanged raised by that change
		/// does not write SettingValue back or call UpdateData.
		/// </summary>
		private bool isUpdating;
		private utilUIDotNet.Controls.ControlGroupBox userControlGroupBoxDoorRep;
		private utilUIDotNet.UserControls.UserControlCheckBox userControlCheckBoxGeometric;
		/// <summary>
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public utilUIDotNet.Controls.ControlGroupBox GroupBoxDoorRep { get { return this.userControlGroupBoxDoorRep;} }

		#region Konstruktor
		public UserControlSettingExportDoor()
			: base()
		{
			// Diese Aufrufe sind für Windows.Forms-Komponenten-Designer erforderlich.
			InitializeComponent();
			this.SettingValue = UserControlSettingExportDoor.EXPORT_DOOR_PARAMETRIC;
			this.isUpdating = false;
		}
		#endregion

		#region overrides
		protected override void UpdateControl()
		{
			this.isUpdating = true;
			// Any value other than 1 clears the box; for example a value of 0 set from outside
			// stays 0 until the user toggles the box, which then writes 1 or 2.
			this.userControlCheckBoxGeometric.Checked = this.SettingValue == 1;
			this.isUpdating = false;
		}

		#endregion

		#region Ereignisbehandlung
		private void userControlCheckBoxGeometric_CheckedChanged(object sender, EventArgs e)
		{
			if(this.isUpdating == false)
			{
				if(this.userControlCheckBoxGeometric.Checked == true)
				{
					this.SettingValue = 1;
				}
				else
				{
					this.SettingValue = UserControlSettingExportDoor.EXPORT_DOOR_PARAMETRIC;
				}
				this.UpdateData();
			}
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
			this.userControlGroupBoxDoorRep = new utilUIDotNet.Controls.ControlGroupBox();
			this.userControlCheckBoxGeometric = new utilUIDotNet.UserControls.UserControlCheckBox();
			this.userControlGroupBoxDoorRep.SuspendLayout();
			this.SuspendLayout();
			// 
			// userControlGroupBoxDoorRep
			// 
			this.userControlGroupBoxDoorRep.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.userControlGroupBoxDoorRep.Controls.Add(this.userControlCheckBoxGeometric);
			this.userControlGroupBoxDoorRep.Location = new System.Drawing.Point(3, 3);
			this.userControlGroupBoxDoorRep.Name = "userControlGroupBoxDoorRep";
			this.userControlGroupBoxDoorRep.Size = new System.Drawing.Size(496, 54);
			this.userControlGroupBoxDoorRep.TabIndex = 4;
			this.userControlGroupBoxDoorRep.TabStop = false;
			this.userControlGroupBoxDoorRep.Text = "AR#880#Darstellung";
			// 
			// userControlCheckBoxGeometric
			// 
			this.userControlCheckBoxGeometric.AllowDrop = true;
			this.userControlCheckBoxGeometric.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.userControlCheckBoxGeometric.Caption = "AR#4328#Türen nur geometrisch exportieren.";
			this.userControlCheckBoxGeometric.Checked = false;
			this.userControlCheckBoxGeometric.Location = new System.Drawing.Point(12, 17);
			this.userControlCheckBoxGeometric.Name = "userControlCheckBoxGeometric";
			this.userControlCheckBoxGeometric.Size = new System.Drawing.Size(478, 26);
			this.userControlCheckBoxGeometric.TabIndex = 13;
			this.userControlCheckBoxGeometric.CheckedChanged += new System.EventHandler(this.userControlCheckBoxGeometric_CheckedChanged);
			// 
			// UserControlSettingExportDoor
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.Controls.Add(this.userControlGroupBoxDoorRep);
			this.Name = "UserControlSettingExportDoor";
			this.Size = new System.Drawing.Size(509, 231);
			this.userControlGroupBoxDoorRep.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
