namespace arDotNet.Ifc4
{
    partial class UserControlSettingImportGeneral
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
            this.userControlGroupBoxCodingLevel = new utilUIDotNet.Controls.ControlGroupBox();
            this.userControlRadioButtonCodingLevel1 = new utilUIDotNet.UserControls.UserControlRadioButton();
            this.userControlRadioButtonCodingLevel2 = new utilUIDotNet.UserControls.UserControlRadioButton();
            this.userControlGroupBoxLoadType = new utilUIDotNet.Controls.ControlGroupBox();
            this.userControlRadioButtonLoadElements = new utilUIDotNet.UserControls.UserControlRadioButton();
            this.userControlRadioButtonLoadReference = new utilUIDotNet.UserControls.UserControlRadioButton();
            this.checkboxCalcGenerate = new utilUIDotNet.UserControls.UserControlCheckBox();
            this.checkboxObstatEnabled = new utilUIDotNet.UserControls.UserControlCheckBox();
            this.checkboxObstatAutoFillOpen = new utilUIDotNet.UserControls.UserControlCheckBox();
            this.checkboxUseLoadBearing = new utilUIDotNet.UserControls.UserControlCheckBox();
            this.userControlGroupBoxCodingLevel.SuspendLayout();
            this.userControlGroupBoxLoadType.SuspendLayout();
            this.SuspendLayout();
            // 
            // userControlGroupBoxCodingLevel
            // 
            this.userControlGroupBoxCodingLevel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.userControlGroupBoxCodingLevel.Controls.Add(this.userControlRadioButtonCodingLevel1);
            this.userControlGroupBoxCodingLevel.Controls.Add(this.userControlRadioButtonCodingLevel2);
            this.userControlGroupBoxCodingLevel.Location = new System.Drawing.Point(3, 3);
            this.userControlGroupBoxCodingLevel.Name = "userControlGroupBoxCodingLevel";
            this.userControlGroupBoxCodingLevel.Size = new System.Drawing.Size(496, 46);
            this.userControlGroupBoxCodingLevel.TabIndex = 0;
            this.userControlGroupBoxCodingLevel.TabStop = false;
            this.userControlGroupBoxCodingLevel.Text = "AR#4329#Kodierungsstufe";
            this.userControlGroupBoxCodingLevel.CheckedChanged += new System.EventHandler(this.userControlGroupBoxCodingLevel_CheckedChanged);
            // 
            // userControlRadioButtonCodingLevel1
            // 
            this.userControlRadioButtonCodingLevel1.AllowDrop = true;
            this.userControlRadioButtonCodingLevel1.Checked = false;
            this.userControlRadioButtonCodingLevel1.Label = "AR#4330#Stufe 1";
            this.userControlRadioButtonCodingLevel1.Location = new System.Drawing.Point(12, 17);
            this.userControlRadioButtonCodingLevel1.Name = "userControlRadioButtonCodingLevel1";
            this.userControlRadioButtonCodingLevel1.Size = new System.Drawing.Size(150, 25);
            this.userControlRadioButtonCodingLevel1.TabIndex = 0;
            this.userControlRadioButtonCodingLevel1.Value = ((short)(1));
            // 
            // userControlRadioButtonCodingLevel2
            // 
            this.userControlRadioButtonCodingLevel2.AllowDrop = true;
            this.userControlRadioButtonCodingLevel2.Checked = false;
            this.userControlRadioButtonCodingLevel2.Label = "AR#4331#Stufe 2";
            this.userControlRadioButtonCodingLevel2.Location = new System.Drawing.Point(168, 17);
            this.userControlRadioButtonCodingLevel2.Name = "userControlRadioButtonCodingLevel2";
            this.userControlRadioButtonCodingLevel2.Size = new System.Drawing.Size(150, 25);
            this.userControlRadioButtonCodingLevel2.TabIndex = 1;
            this.userControlRadioButtonCodingLevel2.Value = ((short)(2));
            // 
            // userControlGroupBoxLoadType
            // 
            this.userControlGroupBoxLoadType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.userControlGroupBoxLoadType.Controls.Add(this.userControlRadioButtonLoadElements);
            this.userControlGroupBoxLoadType.Controls.Add(this.userControlRadioButtonLoadReference);
            this.userControlGroupBoxLoadType.Location = new System.Drawing.Point(3, 52);
            this.userControlGroupBoxLoadType.Name = "userControlGroupBoxLoadType";
            this.userControlGroupBoxLoadType.Size = new System.Drawing.Size(496, 62);
            this.userControlGroupBoxLoadType.TabIndex = 1;
            this.userControlGroupBoxLoadType.TabStop = false;
            this.userControlGroupBoxLoadType.Text = "AR#4345#Laden";
            this.userControlGroupBoxLoadType.CheckedChanged += new System.EventHandler(this.userControlGroupBoxLoadType_CheckedChanged);
            // 
            // userControlRadioButtonLoadElements
            // 
            this.userControlRadioButtonLoadElements.AllowDrop = true;
            this.userControlRadioButtonLoadElements.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.userControlRadioButtonLoadElements.Checked = false;
            this.userControlRadioButtonLoadElements.Label = "AR#4347#Als Bauteile laden";
            this.userControlRadioButtonLoadElements.Location = new System.Drawing.Point(12, 15);
            this.userControlRadioButtonLoadElements.Name = "userControlRadioButtonLoadElements";
            this.userControlRadioButtonLoadElements.Size = new System.Drawing.Size(478, 22);
            this.userControlRadioButtonLoadElements.TabIndex = 0;
            this.userControlRadioButtonLoadElements.Value = ((short)(1));
            // 
            // userControlRadioButtonLoadReference
            // 
            this.userControlRadioButtonLoadReference.AllowDrop = true;
            this.userControlRadioButtonLoadReference.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.userControlRadioButtonLoadReference.Checked = false;
            this.userControlRadioButtonLoadReference.Label = "AR#4350#Als Referenzdaten laden";
            this.userControlRadioButtonLoadReference.Location = new System.Drawing.Point(12, 37);
            this.userControlRadioButtonLoadReference.Name = "userControlRadioButtonLoadReference";
            this.userControlRadioButtonLoadReference.Size = new System.Drawing.Size(478, 22);
            this.userControlRadioButtonLoadReference.TabIndex = 1;
            this.userControlRadioButtonLoadReference.Value = ((short)(2));
            // 
            // checkboxCalcGenerate
            // 
            this.checkboxCalcGenerate.AllowDrop = true;
            this.checkboxCalcGenerate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.checkboxCalcGenerate.Caption = "AR#4351#Rasterachsen erzeugen";
            this.checkboxCalcGenerate.Checked = false;
            this.checkboxCalcGenerate.Location = new System.Drawing.Point(15, 118);
            this.checkboxCalcGenerate.Name = "checkboxCalcGenerate";
            this.checkboxCalcGenerate.Size = new System.Drawing.Size(484, 24);
            this.checkboxCalcGenerate.TabIndex = 2;
            this.checkboxCalcGenerate.CheckedChanged += new System.EventHandler(this.checkbox_CheckedChanged);
            // 
            // checkboxObstatEnabled
            // 
            this.checkboxObstatEnabled.AllowDrop = true;
            this.checkboxObstatEnabled.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.checkboxObstatEnabled.Caption = "AR#5518#Obstat verwenden";
            this.checkboxObstatEnabled.Checked = false;
            this.checkboxObstatEnabled.Location = new System.Drawing.Point(15, 142);
            this.checkboxObstatEnabled.Name = "checkboxObstatEnabled";
            this.checkboxObstatEnabled.Size = new System.Drawing.Size(484, 24);
            this.checkboxObstatEnabled.TabIndex = 3;
            this.checkboxObstatEnabled.CheckedChanged += new System.EventHandler(this.checkboxObstatEnabled_CheckedChanged);
            // 
            // checkboxObstatAutoFillOpen
            // 
            this.checkboxObstatAutoFillOpen.AllowDrop = true;
            this.checkboxObstatAutoFillOpen.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.checkboxObstatAutoFillOpen.Caption = "AR#4352#Türen und Fenster automatisch mit Obstat versehen";
            this.checkboxObstatAutoFillOpen.Checked = false;
            this.checkboxObstatAutoFillOpen.Location = new System.Drawing.Point(35, 166);
            this.checkboxObstatAutoFillOpen.Name = "checkboxObstatAutoFillOpen";
            this.checkboxObstatAutoFillOpen.Size = new System.Drawing.Size(464, 24);
            this.checkboxObstatAutoFillOpen.TabIndex = 4;
            this.checkboxObstatAutoFillOpen.CheckedChanged += new System.EventHandler(this.checkbox_CheckedChanged);
            // 
            // checkboxUseLoadBearing
            // 
            this.checkboxUseLoadBearing.AllowDrop = true;
            this.checkboxUseLoadBearing.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.checkboxUseLoadBearing.Caption = "AR#5519#Tragende Eigenschaft übernehmen";
            this.checkboxUseLoadBearing.Checked = false;
            this.checkboxUseLoadBearing.Location = new System.Drawing.Point(15, 190);
            this.checkboxUseLoadBearing.Name = "checkboxUseLoadBearing";
            this.checkboxUseLoadBearing.Size = new System.Drawing.Size(484, 24);
            this.checkboxUseLoadBearing.TabIndex = 5;
            this.checkboxUseLoadBearing.CheckedChanged += new System.EventHandler(this.checkbox_CheckedChanged);
            // 
            // UserControlSettingImportGeneral
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.Controls.Add(this.userControlGroupBoxCodingLevel);
            this.Controls.Add(this.userControlGroupBoxLoadType);
            this.Controls.Add(this.checkboxCalcGenerate);
            this.Controls.Add(this.checkboxObstatEnabled);
            this.Controls.Add(this.checkboxObstatAutoFillOpen);
            this.Controls.Add(this.checkboxUseLoadBearing);
            this.Name = "UserControlSettingImportGeneral";
            this.Size = new System.Drawing.Size(509, 217);
            this.userControlGroupBoxCodingLevel.ResumeLayout(false);
            this.userControlGroupBoxLoadType.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private utilUIDotNet.Controls.ControlGroupBox userControlGroupBoxCodingLevel;
        private utilUIDotNet.UserControls.UserControlRadioButton userControlRadioButtonCodingLevel1;
        private utilUIDotNet.UserControls.UserControlRadioButton userControlRadioButtonCodingLevel2;
        private utilUIDotNet.Controls.ControlGroupBox userControlGroupBoxLoadType;
        private utilUIDotNet.UserControls.UserControlRadioButton userControlRadioButtonLoadElements;
        private utilUIDotNet.UserControls.UserControlRadioButton userControlRadioButtonLoadReference;
        private utilUIDotNet.UserControls.UserControlCheckBox checkboxCalcGenerate;
        private utilUIDotNet.UserControls.UserControlCheckBox checkboxObstatEnabled;
        private utilUIDotNet.UserControls.UserControlCheckBox checkboxObstatAutoFillOpen;
        private utilUIDotNet.UserControls.UserControlCheckBox checkboxUseLoadBearing;
    }
}
