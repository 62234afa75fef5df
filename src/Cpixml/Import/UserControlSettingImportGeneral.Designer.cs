namespace arDotNet.Cpixml.Import
{
    partial class UserControlSettingImportGeneral
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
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
            this.groupBoxOptions = new System.Windows.Forms.GroupBox();
            this.checkBoxRotation = new System.Windows.Forms.CheckBox();
            this.checkBoxTranslation = new System.Windows.Forms.CheckBox();
            this.checkBoxProperties = new System.Windows.Forms.CheckBox();
            this.checkBoxFillHollows = new System.Windows.Forms.CheckBox();
            this.checkBoxCreateLayer = new System.Windows.Forms.CheckBox();
            this.checkBoxPlace = new System.Windows.Forms.CheckBox();
            this.groupBoxImport = new System.Windows.Forms.GroupBox();
            this.radioButtonAddTo = new System.Windows.Forms.RadioButton();
            this.radioButtonMakeNew = new System.Windows.Forms.RadioButton();
            this.groupBoxOptions.SuspendLayout();
            this.groupBoxImport.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxOptions
            // 
            this.groupBoxOptions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxOptions.Controls.Add(this.checkBoxRotation);
            this.groupBoxOptions.Controls.Add(this.checkBoxTranslation);
            this.groupBoxOptions.Controls.Add(this.checkBoxProperties);
            this.groupBoxOptions.Controls.Add(this.checkBoxFillHollows);
            this.groupBoxOptions.Controls.Add(this.checkBoxCreateLayer);
            this.groupBoxOptions.Controls.Add(this.checkBoxPlace);
            this.groupBoxOptions.Location = new System.Drawing.Point(3, 3);
            this.groupBoxOptions.Name = "groupBoxOptions";
            this.groupBoxOptions.Size = new System.Drawing.Size(552, 170);
            this.groupBoxOptions.TabIndex = 0;
            this.groupBoxOptions.TabStop = false;
            this.groupBoxOptions.Text = "AR#5528#Übernehmen";
            // 
            // checkBoxRotation
            // 
            this.checkBoxRotation.AutoSize = true;
            this.checkBoxRotation.Location = new System.Drawing.Point(15, 22);
            this.checkBoxRotation.Name = "checkBoxRotation";
            this.checkBoxRotation.Size = new System.Drawing.Size(240, 24);
            this.checkBoxRotation.TabIndex = 0;
            this.checkBoxRotation.Text = "AR#5529#Rotation";
            this.checkBoxRotation.UseVisualStyleBackColor = true;
            // 
            // checkBoxTranslation
            // 
            this.checkBoxTranslation.AutoSize = true;
            this.checkBoxTranslation.Location = new System.Drawing.Point(15, 46);
            this.checkBoxTranslation.Name = "checkBoxTranslation";
            this.checkBoxTranslation.Size = new System.Drawing.Size(240, 24);
            this.checkBoxTranslation.TabIndex = 1;
            this.checkBoxTranslation.Text = "AR#5530#Translation";
            this.checkBoxTranslation.UseVisualStyleBackColor = true;
            // 
            // checkBoxProperties
            // 
            this.checkBoxProperties.AutoSize = true;
            this.checkBoxProperties.Location = new System.Drawing.Point(15, 70);
            this.checkBoxProperties.Name = "checkBoxProperties";
            this.checkBoxProperties.Size = new System.Drawing.Size(240, 24);
            this.checkBoxProperties.TabIndex = 2;
            this.checkBoxProperties.Text = "AR#5531#Eigenschaften";
            this.checkBoxProperties.UseVisualStyleBackColor = true;
            // 
            // checkBoxFillHollows
            // 
            this.checkBoxFillHollows.AutoSize = true;
            this.checkBoxFillHollows.Location = new System.Drawing.Point(15, 94);
            this.checkBoxFillHollows.Name = "checkBoxFillHollows";
            this.checkBoxFillHollows.Size = new System.Drawing.Size(240, 24);
            this.checkBoxFillHollows.TabIndex = 3;
            this.checkBoxFillHollows.Text = "AR#5532#Hohlräume füllen";
            this.checkBoxFillHollows.UseVisualStyleBackColor = true;
            // 
            // checkBoxCreateLayer
            // 
            this.checkBoxCreateLayer.AutoSize = true;
            this.checkBoxCreateLayer.Location = new System.Drawing.Point(15, 118);
            this.checkBoxCreateLayer.Name = "checkBoxCreateLayer";
            this.checkBoxCreateLayer.Size = new System.Drawing.Size(240, 24);
            this.checkBoxCreateLayer.TabIndex = 4;
            this.checkBoxCreateLayer.Text = "AR#5533#Layer erzeugen";
            this.checkBoxCreateLayer.UseVisualStyleBackColor = true;
            // 
            // checkBoxPlace
            // 
            this.checkBoxPlace.AutoSize = true;
            this.checkBoxPlace.Location = new System.Drawing.Point(15, 142);
            this.checkBoxPlace.Name = "checkBoxPlace";
            this.checkBoxPlace.Size = new System.Drawing.Size(240, 24);
            this.checkBoxPlace.TabIndex = 5;
            this.checkBoxPlace.Text = "AR#5534#Objekt im Ursprung platzieren";
            this.checkBoxPlace.UseVisualStyleBackColor = true;
            // 
            // groupBoxImport
            // 
            this.groupBoxImport.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxImport.Controls.Add(this.radioButtonAddTo);
            this.groupBoxImport.Controls.Add(this.radioButtonMakeNew);
            this.groupBoxImport.Location = new System.Drawing.Point(3, 179);
            this.groupBoxImport.Name = "groupBoxImport";
            this.groupBoxImport.Size = new System.Drawing.Size(552, 78);
            this.groupBoxImport.TabIndex = 1;
            this.groupBoxImport.TabStop = false;
            this.groupBoxImport.Text = "AR#5535#Importieren";
            // 
            // radioButtonAddTo
            // 
            this.radioButtonAddTo.AutoSize = true;
            this.radioButtonAddTo.Location = new System.Drawing.Point(15, 22);
            this.radioButtonAddTo.Name = "radioButtonAddTo";
            this.radioButtonAddTo.Size = new System.Drawing.Size(240, 24);
            this.radioButtonAddTo.TabIndex = 0;
            this.radioButtonAddTo.TabStop = true;
            this.radioButtonAddTo.Text = "AR#5536#Zum aktuellen Modell hinzufügen";
            this.radioButtonAddTo.UseVisualStyleBackColor = true;
            // 
            // radioButtonMakeNew
            // 
            this.radioButtonMakeNew.AutoSize = true;
            this.radioButtonMakeNew.Location = new System.Drawing.Point(15, 46);
            this.radioButtonMakeNew.Name = "radioButtonMakeNew";
            this.radioButtonMakeNew.Size = new System.Drawing.Size(240, 24);
            this.radioButtonMakeNew.TabIndex = 1;
            this.radioButtonMakeNew.TabStop = true;
            this.radioButtonMakeNew.Text = "AR#5537#Neues Modell anlegen";
            this.radioButtonMakeNew.UseVisualStyleBackColor = true;
            // 
            // UserControlSettingImportGeneral
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxOptions);
            this.Controls.Add(this.groupBoxImport);
            this.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.Name = "UserControlSettingImportGeneral";
            this.Size = new System.Drawing.Size(558, 269);
            this.groupBoxOptions.ResumeLayout(false);
            this.groupBoxOptions.PerformLayout();
            this.groupBoxImport.ResumeLayout(false);
            this.groupBoxImport.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxOptions;
        private System.Windows.Forms.GroupBox groupBoxImport;
        public System.Windows.Forms.CheckBox checkBoxRotation;
        public System.Windows.Forms.CheckBox checkBoxTranslation;
        public System.Windows.Forms.CheckBox checkBoxProperties;
        public System.Windows.Forms.CheckBox checkBoxFillHollows;
        public System.Windows.Forms.CheckBox checkBoxCreateLayer;
        public System.Windows.Forms.CheckBox checkBoxPlace;
        public System.Windows.Forms.RadioButton radioButtonAddTo;
        public System.Windows.Forms.RadioButton radioButtonMakeNew;
    }
}
