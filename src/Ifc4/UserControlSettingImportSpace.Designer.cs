namespace arDotNet.Ifc4
{
    partial class UserControlSettingImportSpace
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
            this.userControlRadioButtonIgnoreSpaces = new utilUIDotNet.UserControls.UserControlRadioButton();
            this.userControlRadioButtonParamSpaces = new utilUIDotNet.UserControls.UserControlRadioButton();
            this.userControlRadioButtonGeomSpaces = new utilUIDotNet.UserControls.UserControlRadioButton();
            this.userControlGroupBoxCreateType = new utilUIDotNet.Controls.ControlGroupBox();
            this.userControlGroupBoxCreateType.SuspendLayout();
            this.SuspendLayout();
            // 
            // userControlRadioButtonIgnoreSpaces
            // 
            this.userControlRadioButtonIgnoreSpaces.AllowDrop = true;
            this.userControlRadioButtonIgnoreSpaces.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.userControlRadioButtonIgnoreSpaces.Checked = false;
            this.userControlRadioButtonIgnoreSpaces.Label = "AR#5525#Räume ignorieren";
            this.userControlRadioButtonIgnoreSpaces.Location = new System.Drawing.Point(12, 11);
            this.userControlRadioButtonIgnoreSpaces.Name = "userControlRadioButtonIgnoreSpaces";
            this.userControlRadioButtonIgnoreSpaces.Size = new System.Drawing.Size(478, 25);
            this.userControlRadioButtonIgnoreSpaces.TabIndex = 0;
            this.userControlRadioButtonIgnoreSpaces.Value = ((short)(1));
            // 
            // userControlRadioButtonParamSpaces
            // 
            this.userControlRadioButtonParamSpaces.AllowDrop = true;
            this.userControlRadioButtonParamSpaces.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.userControlRadioButtonParamSpaces.Checked = false;
            this.userControlRadioButtonParamSpaces.Label = "AR#5526#Räume parametrisch importieren";
            this.userControlRadioButtonParamSpaces.Location = new System.Drawing.Point(12, 32);
            this.userControlRadioButtonParamSpaces.Name = "userControlRadioButtonParamSpaces";
            this.userControlRadioButtonParamSpaces.Size = new System.Drawing.Size(478, 25);
            this.userControlRadioButtonParamSpaces.TabIndex = 1;
            this.userControlRadioButtonParamSpaces.Value = ((short)(2));
            // 
            // userControlRadioButtonGeomSpaces
            // 
            this.userControlRadioButtonGeomSpaces.AllowDrop = true;
            this.userControlRadioButtonGeomSpaces.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.userControlRadioButtonGeomSpaces.Checked = false;
            this.userControlRadioButtonGeomSpaces.Label = "AR#5527#Räume geometrisch importieren";
            this.userControlRadioButtonGeomSpaces.Location = new System.Drawing.Point(12, 53);
            this.userControlRadioButtonGeomSpaces.Name = "userControlRadioButtonGeomSpaces";
            this.userControlRadioButtonGeomSpaces.Size = new System.Drawing.Size(478, 25);
            this.userControlRadioButtonGeomSpaces.TabIndex = 2;
            this.userControlRadioButtonGeomSpaces.Value = ((short)(3));
            // 
            // userControlGroupBoxCreateType
            // 
            this.userControlGroupBoxCreateType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.userControlGroupBoxCreateType.Controls.Add(this.userControlRadioButtonIgnoreSpaces);
            this.userControlGroupBoxCreateType.Controls.Add(this.userControlRadioButtonParamSpaces);
            this.userControlGroupBoxCreateType.Controls.Add(this.userControlRadioButtonGeomSpaces);
            this.userControlGroupBoxCreateType.Location = new System.Drawing.Point(3, 3);
            this.userControlGroupBoxCreateType.Name = "userControlGroupBoxCreateType";
            this.userControlGroupBoxCreateType.Size = new System.Drawing.Size(496, 86);
            this.userControlGroupBoxCreateType.TabIndex = 4;
            this.userControlGroupBoxCreateType.TabStop = false;
            this.userControlGroupBoxCreateType.CheckedChanged += new System.EventHandler(this.userControlGroupBoxCreateType_CheckedChanged);
            // 
            // UserControlSettingImportSpace
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.Controls.Add(this.userControlGroupBoxCreateType);
            this.Name = "UserControlSettingImportSpace";
            this.Size = new System.Drawing.Size(509, 181);
            this.userControlGroupBoxCreateType.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private utilUIDotNet.UserControls.UserControlRadioButton userControlRadioButtonIgnoreSpaces;
        private utilUIDotNet.UserControls.UserControlRadioButton userControlRadioButtonParamSpaces;
        private utilUIDotNet.UserControls.UserControlRadioButton userControlRadioButtonGeomSpaces;
        private utilUIDotNet.Controls.ControlGroupBox userControlGroupBoxCreateType;
    }
}
