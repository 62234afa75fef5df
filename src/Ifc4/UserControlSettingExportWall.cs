/*
 * Edits three wall export values. The ply code is kept in the inherited SettingValue and set by
 * the layers box (1 single, 2 layers). The representation code is kept in wallRep and set by the
 * geometric box (1 geometric, 2 parametric). The maximum number of clipping planes per wall is
 * kept in wallMaxClipping and set by a numeric field. Each value flows into its control through
 * UpdateControl or the WallRep or WallMaxClipping setter, which raise isUpdating while they write.
 * Each control flows back through a handler that ignores flagged changes, stores the field and
 * calls UpdateData.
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
	/// Zusammenfassung für UserControlSettingExportWall.
	/// </summary>
	public class UserControlSettingExportWall : UserControlSettingExportBase
	{
		/// <summary>
		/// Wall ply codes held in SettingValue: 1 exports a wall as one element (the default,
		/// unchecked), 2 exports its layers as elements of their own (checked).
		/// </summary>
		private const int EXPORT_WALL_PLY_SINGLE = 1;
		private const int EXPORT_WALL_PLY_LAYERS = 2;
		/// <summary>
		/// Wall representation codes held in wallRep, as for doors: 1 exports geometry only
		/// (checked), 2 exports parametric (the default, unchecked).
		/// </summary>
		private const int EXPORT_WALL_PARAMETRIC = 2;
		/// <summary>
		/// Set while the controls are synced from the values, so their handlers do not write the
		/// values back.
		/// </summary>
		private bool isUpdating;
		/// <summary>
		/// Read by callers through WallRep; the geometric handler writes this field directly.
		/// </summary>
		private short wallRep;
		private uint wallMaxClipping;
		private utilUIDotNet.Controls.ControlGroupBox userControlGroupBoxWallRep;
		private utilUIDotNet.UserControls.UserControlCheckBox userControlCheckBoxGeometric;
		private utilUIDotNet.UserControls.UserControlCheckBox userControlCheckBoxLayers;
		private System.Windows.Forms.Label labelMaxClipping;
		private System.Windows.Forms.NumericUpDown numericUpDownMaxClipping;
		/// <summary>
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Wall representation and the maximum number of clipping planes per wall; the ply is
		/// SettingValue.
		/// </summary>
		public short WallRep
		{
			get { return this.wallRep; }
			set
			{
				this.wallRep = value;
				this.isUpdating = true;
				// Only code 1 checks the geometric box; 2 or any other value leaves it unchecked.
				this.userControlCheckBoxGeometric.Checked = this.wallRep == 1;
				this.isUpdating = false;
			}
		}

		public uint WallMaxClipping
		{
			get { return this.wallMaxClipping; }
			set
			{
				this.wallMaxClipping = value;
				this.isUpdating = true;
				// The uint converts to decimal without loss. NumericUpDown throws if the value
				// lies outside Minimum..Maximum. If the value equals the current one, no
				// ValueChanged is raised.
				this.numericUpDownMaxClipping.Value = value;
				this.isUpdating = false;
			}
		}

		#region Konstruktor
		public UserControlSettingExportWall()
			: base()
		{
			// Diese Aufrufe sind für Windows.Forms-Komponenten-Designer erforderlich.
			InitializeComponent();
			// Setting the values also syncs the check boxes.
			this.SettingValue = UserControlSettingExportWall.EXPORT_WALL_PLY_SINGLE;
			// Goes through the property rather than the field so that the geometric box is synced
			// as well.
			this.WallRep = UserControlSettingExportWall.EXPORT_WALL_PARAMETRIC;
			this.isUpdating = false;
		}
		#endregion

		#region overrides
		protected override void UpdateControl()
		{
			this.isUpdating = true;
			// Only ply code 2 checks the layers box; 1 leaves it unchecked.
			this.userControlCheckBoxLayers.Checked = this.SettingValue == UserControlSettingExportWall.EXPORT_WALL_PLY_LAYERS;
			this.isUpdating = false;
		}

		#endregion

		#region Ereignisbehandlung
		private void userControlCheckBoxLayers_CheckedChanged(object sender, EventArgs e)
		{
			if(this.isUpdating == false)
			{
				if(this.userControlCheckBoxLayers.Checked == true)
				{
					this.SettingValue = UserControlSettingExportWall.EXPORT_WALL_PLY_LAYERS;
				}
				else
				{
					this.SettingValue = UserControlSettingExportWall.EXPORT_WALL_PLY_SINGLE;
				}
				this.UpdateData();
			}
		}

		private void userControlCheckBoxGeometric_CheckedChanged(object sender, EventArgs e)
		{
			if(this.isUpdating == false)
			{
				if(this.userControlCheckBoxGeometric.Checked == true)
				{
					// Writes the field, not WallRep, so the box that raised this event is not set
					// a second time.
					this.wallRep = 1;
				}
				else
				{
					this.wallRep = UserControlSettingExportWall.EXPORT_WALL_PARAMETRIC;
				}
				this.UpdateData();
			}
		}

		private void numericUpDownMaxClipping_ValueChanged(object sender, EventArgs e)
		{
			if(this.isUpdating == false)
			{
				// The field keeps the designer's defaults of Minimum 0 and no decimal places, and
				// its Maximum is built from decimal bits with the low word all ones, which is
				// uint.MaxValue. Every value it allows therefore fits the uint cast.
				this.wallMaxClipping = (uint)this.numericUpDownMaxClipping.Value;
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
			this.userControlGroupBoxWallRep = new utilUIDotNet.Controls.ControlGroupBox();
			this.userControlCheckBoxGeometric = new utilUIDotNet.UserControls.UserControlCheckBox();
			this.userControlCheckBoxLayers = new utilUIDotNet.UserControls.UserControlCheckBox();
			this.labelMaxClipping = new System.Windows.Forms.Label();
			this.numericUpDownMaxClipping = new System.Windows.Forms.NumericUpDown();
			this.userControlGroupBoxWallRep.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownMaxClipping)).BeginInit();
			this.SuspendLayout();
			// 
			// userControlGroupBoxWallRep
			// 
			this.userControlGroupBoxWallRep.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.userControlGroupBoxWallRep.Controls.Add(this.userControlCheckBoxGeometric);
			this.userControlGroupBoxWallRep.Controls.Add(this.userControlCheckBoxLayers);
			this.userControlGroupBoxWallRep.Controls.Add(this.labelMaxClipping);
			this.userControlGroupBoxWallRep.Controls.Add(this.numericUpDownMaxClipping);
			this.userControlGroupBoxWallRep.Location = new System.Drawing.Point(3, 3);
			this.userControlGroupBoxWallRep.Name = "userControlGroupBoxWallRep";
			this.userControlGroupBoxWallRep.Size = new System.Drawing.Size(496, 128);
			this.userControlGroupBoxWallRep.TabIndex = 4;
			this.userControlGroupBoxWallRep.TabStop = false;
			this.userControlGroupBoxWallRep.Text = "AR#880#Darstellung";
			// 
			// userControlCheckBoxGeometric
			// 
			this.userControlCheckBoxGeometric.AllowDrop = true;
			this.userControlCheckBoxGeometric.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.userControlCheckBoxGeometric.Caption = "AR#4337#Wände nur geometrisch exportieren.";
			this.userControlCheckBoxGeometric.Checked = false;
			this.userControlCheckBoxGeometric.Location = new System.Drawing.Point(12, 17);
			this.userControlCheckBoxGeometric.Name = "userControlCheckBoxGeometric";
			this.userControlCheckBoxGeometric.Size = new System.Drawing.Size(478, 26);
			this.userControlCheckBoxGeometric.TabIndex = 0;
			this.userControlCheckBoxGeometric.CheckedChanged += new System.EventHandler(this.userControlCheckBoxGeometric_CheckedChanged);
			// 
			// userControlCheckBoxLayers
			// 
			this.userControlCheckBoxLayers.AllowDrop = true;
			this.userControlCheckBoxLayers.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.userControlCheckBoxLayers.Caption = "AR#5524#Wandschichten als einzelne Bauteile exportieren";
			this.userControlCheckBoxLayers.Checked = false;
			this.userControlCheckBoxLayers.Location = new System.Drawing.Point(12, 43);
			this.userControlCheckBoxLayers.Name = "userControlCheckBoxLayers";
			this.userControlCheckBoxLayers.Size = new System.Drawing.Size(478, 26);
			this.userControlCheckBoxLayers.TabIndex = 1;
			this.userControlCheckBoxLayers.CheckedChanged += new System.EventHandler(this.userControlCheckBoxLayers_CheckedChanged);
			// 
			// labelMaxClipping
			// 
			this.labelMaxClipping.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.labelMaxClipping.Location = new System.Drawing.Point(12, 74);
			this.labelMaxClipping.Name = "labelMaxClipping";
			this.labelMaxClipping.Size = new System.Drawing.Size(478, 20);
			this.labelMaxClipping.TabIndex = 2;
			this.labelMaxClipping.Text = "AR#4334#Maximale Anzahl Clippingebenen je Wand";
			// 
			// numericUpDownMaxClipping
			// 
			this.numericUpDownMaxClipping.Location = new System.Drawing.Point(15, 96);
			this.numericUpDownMaxClipping.Maximum = new decimal(new int[] {
			-1,
			0,
			0,
			0});
			this.numericUpDownMaxClipping.Name = "numericUpDownMaxClipping";
			this.numericUpDownMaxClipping.Size = new System.Drawing.Size(90, 23);
			this.numericUpDownMaxClipping.TabIndex = 3;
			this.numericUpDownMaxClipping.ValueChanged += new System.EventHandler(this.numericUpDownMaxClipping_ValueChanged);
			// 
			// UserControlSettingExportWall
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.Controls.Add(this.userControlGroupBoxWallRep);
			this.Name = "UserControlSettingExportWall";
			this.Size = new System.Drawing.Size(509, 231);
			this.userControlGroupBoxWallRep.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownMaxClipping)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
