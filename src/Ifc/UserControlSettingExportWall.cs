/*
 * Edits one export setting, the maximum number of clipping planes per wall, in a single number
 * field. The value lives in wallMaxClipping. The WallMaxClipping setter pushes it into the field
 * with the isUpdating flag set. User edits flow the other way, through the ValueChanged handler,
 * which stores the number and calls UpdateData.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace arDotNet.Ifc
{
    /// <summary>
    /// Summary description for UserControlSettingExportWall.
    /// </summary>
    public class UserControlSettingExportWall : UserControlSettingExportBase
    {
        /// <summary>
        /// Set while the WallMaxClipping setter writes the number field, so the ValueChanged handler
        /// does not write it back.
        /// </summary>
        private bool isUpdating;

        /// <summary>
        /// Maximum number of clipping planes per wall. SettingValue is not used by this panel.
        /// </summary>
        private uint wallMaxClipping;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private utilUIDotNet.Controls.ControlGroupBox userControlGroupBoxWallRep;
        private System.Windows.Forms.Label labelMaxClipping;
        private System.Windows.Forms.NumericUpDown numericUpDownMaxClipping;

        public uint WallMaxClipping
        {
            get
            {
                return wallMaxClipping;
            }
            set
            {
                wallMaxClipping = value;

                isUpdating = true;
                // NumericUpDown raises ValueChanged synchronously when Value changes, so the
                // handler runs before the next line clears the flag. A value outside the field's
                // Minimum and Maximum makes this assignment throw ArgumentOutOfRangeException.
                numericUpDownMaxClipping.Value = value;
                isUpdating = false;
            }
        }

        public UserControlSettingExportWall() : base()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            isUpdating = false;
        }

        /// <summary>
        /// Takes the user's number and notifies the hosting dialog.
        /// </summary>
        private void numericUpDownMaxClipping_ValueChanged(object sender, System.EventArgs e)
        {
            if (!isUpdating)
            {
                // The field's Minimum is left at the NumericUpDown default of 0, so this cast is
                // never given a negative number.
                wallMaxClipping = (uint)numericUpDownMaxClipping.Value;

                // Reached only for user edits; programmatic sets through WallMaxClipping skip it.
                UpdateData();
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // Runs on both the disposing and the finalizer path, so the base control always
            // releases its own resources.
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.userControlGroupBoxWallRep = new utilUIDotNet.Controls.ControlGroupBox();
            this.labelMaxClipping = new System.Windows.Forms.Label();
            this.numericUpDownMaxClipping = new System.Windows.Forms.NumericUpDown();
            this.userControlGroupBoxWallRep.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMaxClipping)).BeginInit();
            this.SuspendLayout();
            // 
            // userControlGroupBoxWallRep
            // 
            this.userControlGroupBoxWallRep.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.userControlGroupBoxWallRep.Controls.Add(this.labelMaxClipping);
            this.userControlGroupBoxWallRep.Controls.Add(this.numericUpDownMaxClipping);
            this.userControlGroupBoxWallRep.Location = new System.Drawing.Point(3, 3);
            this.userControlGroupBoxWallRep.Name = "userControlGroupBoxWallRep";
            this.userControlGroupBoxWallRep.Size = new System.Drawing.Size(496, 80);
            this.userControlGroupBoxWallRep.TabIndex = 4;
            this.userControlGroupBoxWallRep.TabStop = false;
            this.userControlGroupBoxWallRep.Text = "AR#880#Darstellung";
            // 
            // labelMaxClipping
            // 
            this.labelMaxClipping.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelMaxClipping.Location = new System.Drawing.Point(12, 20);
            this.labelMaxClipping.Name = "labelMaxClipping";
            this.labelMaxClipping.Size = new System.Drawing.Size(478, 20);
            this.labelMaxClipping.TabIndex = 0;
            this.labelMaxClipping.Text = "AR#4334#Maximale Anzahl Clippingebenen je Wand";
            // 
            // numericUpDownMaxClipping
            // 
            this.numericUpDownMaxClipping.Location = new System.Drawing.Point(15, 44);
            this.numericUpDownMaxClipping.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.numericUpDownMaxClipping.Name = "numericUpDownMaxClipping";
            this.numericUpDownMaxClipping.Size = new System.Drawing.Size(90, 23);
            this.numericUpDownMaxClipping.TabIndex = 1;
            this.numericUpDownMaxClipping.ValueChanged += new System.EventHandler(this.numericUpDownMaxClipping_ValueChanged);
            // 
            // UserControlSettingExportWall
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);

            this.Controls.Add(this.userControlGroupBoxWallRep);
            this.Name = "UserControlSettingExportWall";
            this.Size = new System.Drawing.Size(509, 179);
            this.userControlGroupBoxWallRep.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMaxClipping)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
