namespace arDotNet.Cpixml.Import
{
    partial class FormCpiXmlImportSettingView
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.controlButtonOK = new utilUIDotNet.Controls.ControlButton();
            this.controlButtonAbort = new utilUIDotNet.Controls.ControlButton();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.formCpiXmlImportSettingViewModelBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.userControlSettingImportGeneral1 = new UserControlSettingImportGeneral();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.formCpiXmlImportSettingViewModelBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 3;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 73.96907F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 26.03093F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 146F));
            this.tableLayoutPanel2.Controls.Add(this.controlButtonOK, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.controlButtonAbort, 2, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 278);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(558, 38);
            this.tableLayoutPanel2.TabIndex = 2;
            // 
            // controlButtonOK
            // 
            this.controlButtonOK.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.controlButtonOK.ButtonStyle = utilUIDotNet.Controls.ButtonStyles.Iafg;
            this.controlButtonOK.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.controlButtonOK.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.controlButtonOK.Image = null;
            this.controlButtonOK.Label = "AR#72#OK";
            this.controlButtonOK.Location = new System.Drawing.Point(307, 4);
            this.controlButtonOK.Name = "controlButtonOK";
            this.controlButtonOK.Size = new System.Drawing.Size(101, 30);
            this.controlButtonOK.TabIndex = 0;
            this.controlButtonOK.Text = "AR#72#OK";
            this.controlButtonOK.TooltipText = "";
            this.controlButtonOK.UseVisualStyleBackColor = true;
            // 
            // controlButtonAbort
            // 
            this.controlButtonAbort.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.controlButtonAbort.ButtonStyle = utilUIDotNet.Controls.ButtonStyles.Iafg;
            this.controlButtonAbort.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.controlButtonAbort.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.controlButtonAbort.Image = null;
            this.controlButtonAbort.Label = "AR#16#Abbrechen";
            this.controlButtonAbort.Location = new System.Drawing.Point(449, 4);
            this.controlButtonAbort.Name = "controlButtonAbort";
            this.controlButtonAbort.Size = new System.Drawing.Size(106, 30);
            this.controlButtonAbort.TabIndex = 1;
            this.controlButtonAbort.Text = "AR#16#Abbrechen";
            this.controlButtonAbort.TooltipText = "";
            this.controlButtonAbort.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.userControlSettingImportGeneral1, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 53.33333F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 44F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(564, 319);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // formCpiXmlImportSettingViewModelBindingSource
            // 
            this.formCpiXmlImportSettingViewModelBindingSource.DataSource = typeof(arDotNet.Cpixml.Import.FormCpiXmlImportSettingViewModel);
            // 
            // userControlSettingImportGeneral1
            // 
            this.userControlSettingImportGeneral1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.userControlSettingImportGeneral1.Location = new System.Drawing.Point(3, 3);
            this.userControlSettingImportGeneral1.Name = "userControlSettingImportGeneral1";
            this.userControlSettingImportGeneral1.Size = new System.Drawing.Size(558, 269);
            this.userControlSettingImportGeneral1.TabIndex = 3;
            // 
            // FormCpiXmlImportSettingView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(564, 319);
            this.Controls.Add(this.tableLayoutPanel1);
            this.MinimumSize = new System.Drawing.Size(580, 358);
            this.Name = "FormCpiXmlImportSettingView";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "CpiXml Import";
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.formCpiXmlImportSettingViewModelBindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private utilUIDotNet.Controls.ControlButton controlButtonOK;
        private utilUIDotNet.Controls.ControlButton controlButtonAbort;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        public UserControlSettingImportGeneral userControlSettingImportGeneral1;
        private System.Windows.Forms.BindingSource formCpiXmlImportSettingViewModelBindingSource;
    }
}
