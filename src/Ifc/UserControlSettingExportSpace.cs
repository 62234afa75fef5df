/*
 * Builds the space page of the IFC export settings, where one checkbox stands for the inherited
 * SettingValue. User clicks reach the CheckedChanged handler, which stores 1 or
 * EXPORT_SPACE_COMPLETE and calls UpdateData. UpdateControl writes the checkbox from SettingValue
 * under isUpdating, so that write is not fed back through the handler.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace arDotNet.Ifc
{
    /// <summary>
    /// Summary description for UserControlSettingExportSpace.
    /// </summary>
    public class UserControlSettingExportSpace : UserControlSettingExportBase
    {
        /// <summary>
        /// Space representation codes: 1 exports spaces as geometry only (checkbox checked), 2 exports
        /// them complete (the default, unchecked).
        /// </summary>
        private const int EXPORT_SPACE_COMPLETE = 2;

        /// <summary>
        /// Guards the handler during UpdateControl, so a value shown in the box is not rewritten or
        /// reported through UpdateData.
        /// </summary>
        private bool isUpdating;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private utilUIDotNet.Controls.ControlGroupBox userControlGroupBoxSpaceRep;
        private utilUIDotNet.UserControls.UserControlCheckBox userControlCheckBoxGeometric;

        /// <summary>
        /// With the default of EXPORT_SPACE_COMPLETE, UpdateControl leaves the box unchecked on a
        /// fresh page.
        /// </summary>
        public UserControlSettingExportSpace() : base()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            // set default value
            SettingValue = EXPORT_SPACE_COMPLETE;
            
            isUpdating = false;
        }

        /// <summary>
        /// Only the value 1 checks the box. Every other value shows as unchecked.
        /// </summary>
        protected override void UpdateControl()
        {
            // Example: SettingValue 5 unchecks the box. If that write raises CheckedChanged, the
            // flag keeps the handler from replacing 5 with 2.
            isUpdating = true;
            // space export 
            userControlCheckBoxGeometric.Checked = SettingValue == 1;

            isUpdating = false;
        }

        private void userControlCheckBoxGeometric_CheckedChanged(object sender, System.EventArgs e)
        {
            if (!isUpdating)
            {
                // Only two codes come out of a click, so after the first user toggle SettingValue
                // is 1 or 2.
                if (userControlCheckBoxGeometric.Checked)
                    SettingValue = 1;
                else
                    SettingValue = EXPORT_SPACE_COMPLETE;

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
            // Called on both paths so the base class always gets its own Dispose call.
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.userControlGroupBoxSpaceRep = new utilUIDotNet.Controls.ControlGroupBox();
            this.userControlCheckBoxGeometric = new utilUIDotNet.UserControls.UserControlCheckBox();
            this.userControlGroupBoxSpaceRep.SuspendLayout();
            this.SuspendLayout();
            // 
            // userControlGroupBoxSpaceRep
            // 
            this.userControlGroupBoxSpaceRep.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.userControlGroupBoxSpaceRep.Controls.Add(this.userControlCheckBoxGeometric);
            this.userControlGroupBoxSpaceRep.Location = new System.Drawing.Point(3, 3);
            this.userControlGroupBoxSpaceRep.Name = "userControlGroupBoxSpaceRep";
            this.userControlGroupBoxSpaceRep.Size = new System.Drawing.Size(496, 54);
            this.userControlGroupBoxSpaceRep.TabIndex = 4;
            this.userControlGroupBoxSpaceRep.TabStop = false;
            this.userControlGroupBoxSpaceRep.Text = "AR#880#Darstellung";
            // 
            // userControlCheckBoxGeometric
            // 
            this.userControlCheckBoxGeometric.AllowDrop = true;
            this.userControlCheckBoxGeometric.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.userControlCheckBoxGeometric.Caption = "AR#4335#Räume nur geometrisch exportieren.";
            this.userControlCheckBoxGeometric.Checked = false;
            this.userControlCheckBoxGeometric.Location = new System.Drawing.Point(12, 17);
            this.userControlCheckBoxGeometric.Name = "userControlCheckBoxGeometric";
            this.userControlCheckBoxGeometric.Size = new System.Drawing.Size(478, 26);
            this.userControlCheckBoxGeometric.TabIndex = 13;
            this.userControlCheckBoxGeometric.CheckedChanged += new System.EventHandler(this.userControlCheckBoxGeometric_CheckedChanged);
            // 
            // UserControlSettingExportSpace
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);

            this.Controls.Add(this.userControlGroupBoxSpaceRep);
            this.Name = "UserControlSettingExportSpace";
            this.Size = new System.Drawing.Size(509, 179);
            this.userControlGroupBoxSpaceRep.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
