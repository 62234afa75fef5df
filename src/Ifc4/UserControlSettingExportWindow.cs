/*
 * Edits the window export setting with one check box. Checked stores 1 (geometric only) in the
 * inherited SettingValue, and unchecked stores 2 (parametric). UpdateControl shows SettingValue in
 * the box while isUpdating is raised. The CheckedChanged handler ignores changes made under that
 * flag, so only a user click writes SettingValue back and calls UpdateData.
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
	/// Zusammenfassung für UserControlSettingExportWindow.
	/// </summary>
	public class UserControlSettingExportWindow : UserControlSettingExportBase
	{
		/// <summary>
		/// Value meaning parametric windows, the default; 1 means geometric only.
		/// </summary>
		private const int EXPORT_WINDOW_PARAMETRIC = 2;
		/// <summary>
		/// Raised only while UpdateControl sets the check box, so the handler skips that change.
		/// </summary>
		private bool isUpdating;
		private utilUIDotNet.Controls.ControlGroupBox userControlGroupBoxWindowRep;
		private utilUIDotNet.UserControls.UserControlCheckBox userControlCheckBoxGeometric;
		/// <summary>
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		#region Konstruktor
		public UserControlSettingExportWindow()
			: base()
		{
			// Diese Aufrufe sind für Windows.Forms-Komponenten-Designer erforderlich.
			InitializeComponent();
			// Setting SettingValue also runs UpdateControl, which syncs the check box.
			this.SettingValue = UserControlSettingExportWindow.EXPORT_WINDOW_PARAMETRIC;
			this.isUpdating = false;
		}
		#endregion

		#region overrides
		protected override void UpdateControl()
		{
			this.isUpdating = true;
			// Code 1 checks the box, and every other code, 2 included, clears it.
			this.userControlCheckBoxGeometric.Checked = this.SettingValue == 1;
			this.isUpdating = false;
		}

		#endregion

		#region Ereignisbehandlung
		/// <summary>
		/// Maps the check box to its code, then lets the dialog refresh its tree.
		/// </summary>
		private void userControlCheckBoxGeometric_CheckedChanged(object sender, EventArgs e)
		{
			// Without this check, syncing the box from SettingValue would write the same code back
			// and call UpdateData.
			if(this.isUpdating == false)
			{
				if(this.userControlCheckBoxGeometric.Checked == true)
				{
					this.SettingValue = 1;
				}
				else
				{
					this.SettingValue = UserControlSettingExportWindow.EXPORT_WINDOW_PARAMETRIC;
				}
				// Runs after SettingValue has been changed by the user's click.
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
			this.userControlGroupBoxWindowRep = new utilUIDotNet.Controls.ControlGroupBox();
			this.userControlCheckBoxGeometric = new utilUIDotNet.UserControls.UserControlCheckBox();
			this.userControlGroupBoxWindowRep.SuspendLayout();
			this.SuspendLayout();
			// 
			// userControlGroupBoxWindowRep
			// 
			this.userControlGroupBoxWindowRep.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.userControlGroupBoxWindowRep.Controls.Add(this.userControlCheckBoxGeometric);
			this.userControlGroupBoxWindowRep.Location = new System.Drawing.Point(3, 3);
			this.userControlGroupBoxWindowRep.Name = "userControlGroupBoxWindowRep";
			this.userControlGroupBoxWindowRep.Size = new System.Drawing.Size(496, 54);
			this.userControlGroupBoxWindowRep.TabIndex = 4;
			this.userControlGroupBoxWindowRep.TabStop = false;
			this.userControlGroupBoxWindowRep.Text = "AR#880#Darstellung";
			// 
			// userControlCheckBoxGeometric
			// 
			this.userControlCheckBoxGeometric.AllowDrop = true;
			this.userControlCheckBoxGeometric.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.userControlCheckBoxGeometric.Caption = "AR#4338#Fenster nur geometrisch exportieren.";
			this.userControlCheckBoxGeometric.Checked = false;
			this.userControlCheckBoxGeometric.Location = new System.Drawing.Point(12, 17);
			this.userControlCheckBoxGeometric.Name = "userControlCheckBoxGeometric";
			this.userControlCheckBoxGeometric.Size = new System.Drawing.Size(478, 26);
			this.userControlCheckBoxGeometric.TabIndex = 13;
			this.userControlCheckBoxGeometric.CheckedChanged += new System.EventHandler(this.userControlCheckBoxGeometric_CheckedChanged);
			// 
			// UserControlSettingExportWindow
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.Controls.Add(this.userControlGroupBoxWindowRep);
			this.Name = "UserControlSettingExportWindow";
			this.Size = new System.Drawing.Size(509, 231);
			this.userControlGroupBoxWindowRep.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
