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
	/// Zusammenfassung für UserControlSettingExportRoof.
	/// </summary>
	public class UserControlSettingExportRoof : UserControlSettingExportBase
	{
		/// <summary>
		/// Roof pattern codes: 1 exports roofs as standard slabs or parts (the default, unchecked), 2 as
		/// one complex (grouped) slab (checked).
		/// </summary>
		private const int EXPORT_ROOF_PAT_STANDARD_SLAB_OR_PART = 1;
		private const int EXPORT_ROOF_PAT_COMPLEX_SLAB = 2;
		/// <summary>
		/// Set while the check box is synced from SettingValue, so the CheckedChanged handler does
		/// not write the value back.
		/// </summary>
		private bool isUpdating;
		private utilUIDotNet.Controls.ControlGroupBox userControlGroupBoxRoofRep;
		private utilUIDotNet.UserControls.UserControlCheckBox userControlCheckBoxGrouped;
		/// <summary>
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		#region Konstruktor
		public UserControlSettingExportRoof()
			: base()
		{
			// Diese Aufrufe sind für Windows.Forms-Komponenten-Designer erforderlich.
			InitializeComponent();
			// Setting SettingValue also runs UpdateControl, which syncs the check box.
			this.SettingValue = UserControlSettingExportRoof.EXPORT_ROOF_PAT_STANDARD_SLAB_OR_PART;
			this.isUpdating = false;
		}
		#endregion

		#region overrides
		protected override void UpdateControl()
		{
			this.isUpdating = true;
			this.userControlCheckBoxGrouped.Checked = this.SettingValue == UserControlSettingExportRoof.EXPORT_ROOF_PAT_COMPLEX_SLAB;
			this.isUpdating = false;
		}

		#endregion

		#region Ereignisbehandlung
		/// <summary>
		/// Maps the check box to its code, then lets the dialog refresh its tree.
		/// </summary>
		private void userControlCheckBoxGrouped_CheckedChanged(object sender, EventArgs e)
		{
			if(this.isUpdating == false)
			{
				if(this.userControlCheckBoxGrouped.Checked == true)
				{
					this.SettingValue = UserControlSettingExportRoof.EXPORT_ROOF_PAT_COMPLEX_SLAB;
				}
				else
				{
					this.SettingValue = UserControlSettingExportRoof.EXPORT_ROOF_PAT_STANDARD_SLAB_OR_PART;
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
			this.userControlGroupBoxRoofRep = new utilUIDotNet.Controls.ControlGroupBox();
			this.userControlCheckBoxGrouped = new utilUIDotNet.UserControls.UserControlCheckBox();
			this.userControlGroupBoxRoofRep.SuspendLayout();
			this.SuspendLayout();
			// 
			// userControlGroupBoxRoofRep
			// 
			this.userControlGroupBoxRoofRep.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.userControlGroupBoxRoofRep.Controls.Add(this.userControlCheckBoxGrouped);
			this.userControlGroupBoxRoofRep.Location = new System.Drawing.Point(3, 3);
			this.userControlGroupBoxRoofRep.Name = "userControlGroupBoxRoofRep";
			this.userControlGroupBoxRoofRep.Size = new System.Drawing.Size(496, 54);
			this.userControlGroupBoxRoofRep.TabIndex = 4;
			this.userControlGroupBoxRoofRep.TabStop = false;
			this.userControlGroupBoxRoofRep.Text = "AR#880#Darstellung";
			// 
			// userControlCheckBoxGrouped
			// 
			this.userControlCheckBoxGrouped.AllowDrop = true;
			this.userControlCheckBoxGrouped.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.userControlCheckBoxGrouped.Caption = "AR#5427#Dach bevorzugt gruppiert exportieren##IFC";
			this.userControlCheckBoxGrouped.Checked = false;
			this.userControlCheckBoxGrouped.Location = new System.Drawing.Point(12, 17);
			this.userControlCheckBoxGrouped.Name = "userControlCheckBoxGrouped";
			this.userControlCheckBoxGrouped.Size = new System.Drawing.Size(478, 26);
			this.userControlCheckBoxGrouped.TabIndex = 13;
			this.userControlCheckBoxGrouped.CheckedChanged += new System.EventHandler(this.userControlCheckBoxGrouped_CheckedChanged);
			// 
			// UserControlSettingExportRoof
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.Controls.Add(this.userControlGroupBoxRoofRep);
			this.Name = "UserControlSettingExportRoof";
			this.Size = new System.Drawing.Size(509, 231);
			this.userControlGroupBoxRoofRep.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
