namespace arDotNet.Ifc4
{
    partial class UserControlSettingImportWall
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.userControlRadioButtonDontConnectWalls = new utilUIDotNet.UserControls.UserControlRadioButton();
            this.userControlRadioButtonConnectWalls = new utilUIDotNet.UserControls.UserControlRadioButton();
            this.checkboxConnectWallsOfVaryingHeights = new utilUIDotNet.UserControls.UserControlCheckBox();
            this.checkboxConnectRoundWalls = new utilUIDotNet.UserControls.UserControlCheckBox();
            this.checkboxImportClippingPlane = new utilUIDotNet.UserControls.UserControlCheckBox();
            this.userControlGroupBoxConnectType = new utilUIDotNet.Controls.ControlGroupBox();
            this.userControlGroupBoxConnectType.SuspendLayout();
            this.SuspendLayout();
            // 
            // userControlRadioButtonDontConnectWalls
            // 
            this.userControlRadioButtonDontConnectWalls.AllowDrop = true;
            this.userControlRadioButtonDontConnectWalls.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.userControlRadioButtonDontConnectWalls.Checked = false;
            this.userControlRadioButtonDontConnectWalls.Label = "AR#4346#Wandteile nicht verbinden";
            this.userControlRadioButtonDontConnectWalls.Location = new System.Drawing.Point(12, 16);
            this.userControlRadioButtonDontConnectWalls.Name = "userControlRadioButtonDontConnectWalls";
            this.userControlRadioButtonDontConnectWalls.Size = new System.Drawing.Size(478, 25);
            this.userControlRadioButtonDontConnectWalls.TabIndex = 1;
            this.userControlRadioButtonDontConnectWalls.Value = ((short)(2));
            // 
            // userControlRadioButtonConnectWalls
            // 
            this.userControlRadioButtonConnectWalls.AllowDrop = true;
            this.userControlRadioButtonConnectWalls.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.userControlRadioButtonConnectWalls.Checked = false;
            this.userControlRadioButtonConnectWalls.Label = "AR#5520#Wandteile verbinden";
            this.userControlRadioButtonConnectWalls.Location = new System.Drawing.Point(12, 37);
            this.userControlRadioButtonConnectWalls.Name = "userControlRadioButtonConnectWalls";
            this.userControlRadioButtonConnectWalls.Size = new System.Drawing.Size(478, 25);
            this.userControlRadioButtonConnectWalls.TabIndex = 2;
            this.userControlRadioButtonConnectWalls.Value = ((short)(1));
            // 
            // checkboxConnectWallsOfVaryingHeights
            // 
            this.checkboxConnectWallsOfVaryingHeights.AllowDrop = true;
            this.checkboxConnectWallsOfVaryingHeights.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.checkboxConnectWallsOfVaryingHeights.Caption = "AR#5521#auch bei abweichender Höhe";
            this.checkboxConnectWallsOfVaryingHeights.Checked = false;
            this.checkboxConnectWallsOfVaryingHeights.Location = new System.Drawing.Point(35, 58);
            this.checkboxConnectWallsOfVaryingHeights.Name = "checkboxConnectWallsOfVaryingHeights";
            this.checkboxConnectWallsOfVaryingHeights.Size = new System.Drawing.Size(457, 26);
            this.checkboxConnectWallsOfVaryingHeights.TabIndex = 3;
            this.checkboxConnectWallsOfVaryingHeights.Visible = true;
            this.checkboxConnectWallsOfVaryingHeights.CheckedChanged += new System.EventHandler(this.checkboxConnectWallsOfVaryingHeights_CheckedChanged);
            // 
            // checkboxConnectRoundWalls
            // 
            this.checkboxConnectRoundWalls.AllowDrop = true;
            this.checkboxConnectRoundWalls.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.checkboxConnectRoundWalls.Caption = "AR#5522#runde Wandteile verbinden";
            this.checkboxConnectRoundWalls.Checked = false;
            this.checkboxConnectRoundWalls.Location = new System.Drawing.Point(35, 79);
            this.checkboxConnectRoundWalls.Name = "checkboxConnectRoundWalls";
            this.checkboxConnectRoundWalls.Size = new System.Drawing.Size(457, 26);
            this.checkboxConnectRoundWalls.TabIndex = 4;
            this.checkboxConnectRoundWalls.Visible = true;
            this.checkboxConnectRoundWalls.CheckedChanged += new System.EventHandler(this.checkboxConnectRoundWalls_CheckedChanged);
            // 
            // checkboxImportClippingPlane
            // 
            this.checkboxImportClippingPlane.AllowDrop = true;
            this.checkboxImportClippingPlane.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.checkboxImportClippingPlane.Caption = "AR#5523#Clippingebenen übernehmen";
            this.checkboxImportClippingPlane.Checked = false;
            this.checkboxImportClippingPlane.Location = new System.Drawing.Point(17, 121);
            this.checkboxImportClippingPlane.Name = "checkboxImportClippingPlane";
            this.checkboxImportClippingPlane.Size = new System.Drawing.Size(478, 26);
            this.checkboxImportClippingPlane.TabIndex = 5;
            this.checkboxImportClippingPlane.Visible = true;
            this.checkboxImportClippingPlane.CheckedChanged += new System.EventHandler(this.checkboxImportClippingPlane_CheckedChanged);
            // 
            // userControlGroupBoxConnectType
            // 
            this.userControlGroupBoxConnectType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.userControlGroupBoxConnectType.Controls.Add(this.userControlRadioButtonDontConnectWalls);
            this.userControlGroupBoxConnectType.Controls.Add(this.userControlRadioButtonConnectWalls);
            this.userControlGroupBoxConnectType.Controls.Add(this.checkboxConnectWallsOfVaryingHeights);
            this.userControlGroupBoxConnectType.Controls.Add(this.checkboxConnectRoundWalls);
            this.userControlGroupBoxConnectType.Location = new System.Drawing.Point(3, 3);
            this.userControlGroupBoxConnectType.Name = "userControlGroupBoxConnectType";
            this.userControlGroupBoxConnectType.Size = new System.Drawing.Size(496, 112);
            this.userControlGroupBoxConnectType.TabIndex = 0;
            this.userControlGroupBoxConnectType.TabStop = false;
            this.userControlGroupBoxConnectType.CheckedChanged += new System.EventHandler(this.userControlGroupBoxConnectType_CheckedChanged);
            // 
            // UserControlSettingImportWall
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.Controls.Add(this.userControlGroupBoxConnectType);
            this.Controls.Add(this.checkboxImportClippingPlane);
            this.Name = "UserControlSettingImportWall";
            this.Size = new System.Drawing.Size(509, 181);
            this.userControlGroupBoxConnectType.ResumeLayout(false);
            this.userControlGroupBoxConnectType.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private utilUIDotNet.UserControls.UserControlRadioButton userControlRadioButtonDontConnectWalls;
        private utilUIDotNet.UserControls.UserControlRadioButton userControlRadioButtonConnectWalls;
        private utilUIDotNet.UserControls.UserControlCheckBox checkboxConnectWallsOfVaryingHeights;
        private utilUIDotNet.UserControls.UserControlCheckBox checkboxConnectRoundWalls;
        private utilUIDotNet.Controls.ControlGroupBox userControlGroupBoxConnectType;
        private utilUIDotNet.UserControls.UserControlCheckBox checkboxImportClippingPlane;
    }
}
