/*
 * Door settings panel that maps one checkbox to the door value held in the base SettingValue:
 * ticked stores 1, clear stores 2, which is also the default the constructor sets.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace arDotNet.Ifc
{
    /// <summary>
    /// Summary description for UserControlSettingExportDoor.
    /// </summary>
    public class UserControlSettingExportDoor : UserControlSettingExportBase
    {
        /// <summary>
        /// Default value and the one stored when the checkbox is clear; any value other than 1
        /// shows the box clear.
        /// </summary>
        private const int EXPORT_DOOR_PARAMETRIC = 2;

        /// <summary>
        /// Set while UpdateControl writes the checkbox so the handler ignores that change.
        /// </summary>
        private bool isUpdating;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private utilUIDotNet.Controls.ControlGroupBox userControlGroupBoxDoorRep;
        private utilUIDotNet.UserControls.UserControlCheckBox userControlCheckBoxGeometric;

        public utilUIDotNet.Controls.ControlGroupBox GroupBoxDoorRep
        {
            get
            {
                return userControlGroupBoxDoorRep;
            }
        }

        public UserControlSettingExportDoor() : base()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            // set default value
            SettingValue = EXPORT_DOOR_PARAMETRIC;
            
            isUpdating = false;
        }

        /// <summary>
        /// Called from the base setter on every assignment, including DoorRep on the dialog; it
        /// checks the box only when the value is exactly 1.
        /// </summary>
        protected override void UpdateControl()
        {
            isUpdating = true;
            // geometric export 
            userControlCheckBoxGeometric.Checked = SettingValue == 1;

            isUpdating = false;
        }

        /// <summary>
        /// On a user click, ticked gives 1 and clear gives 2, then UpdateData lets the dialog
        /// refresh its tree.
        /// </summary>
        private void userControlCheckBoxGeometric_CheckedChanged(object sender, System.EventArgs e)
        {
            if (!isUpdating)
            {
                if (userControlCheckBoxGeometric.Checked)
                    SettingValue = 1;
                else
                    SettingValue = EXPORT_DOOR_PARAMETRIC;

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
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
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
            this.userControlGroupBoxDoorRep.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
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
            this.userControlCheckBoxGeometric.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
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
            this.Size = new System.Drawing.Size(509, 179);
            this.userControlGroupBoxDoorRep.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
