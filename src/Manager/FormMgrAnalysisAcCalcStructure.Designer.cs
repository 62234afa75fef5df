namespace arDotNet.Manager
{
    using cadUIDotNet.Manager;

    partial class FormMgrAnalysisAcCalcStructure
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
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader12 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader13 = new System.Windows.Forms.ColumnHeader();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.userControlElementTreeMgrAnalysis1 = new UserControlElementTreeMgrAnalysisAcCalcStructure();
            this.tabCad = new System.Windows.Forms.TabControl();
            this.tpValAttr = new System.Windows.Forms.TabPage();
            this.listViewValAttr = new MgrAnalysisAcCalcStructureControlListViewValAttr();
            this.tpFormulas = new System.Windows.Forms.TabPage();
            this.listViewFormulas = new MgrAnalysisAcCalcStructureControlListViewFormulas();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tabCad.SuspendLayout();
            this.tpValAttr.SuspendLayout();
            this.tpFormulas.SuspendLayout();
            this.SuspendLayout();
            // 
            // userControlElementTreeMgrAnalysis1
            // 
            this.userControlElementTreeMgrAnalysis1.AllowDrop = true;
            this.userControlElementTreeMgrAnalysis1.AutoHeight = false;
            this.userControlElementTreeMgrAnalysis1.BackColor = System.Drawing.Color.White;
            this.userControlElementTreeMgrAnalysis1.ContextMenuStripCount = 2;
            this.userControlElementTreeMgrAnalysis1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.userControlElementTreeMgrAnalysis1.EnabledTree = false;
            this.userControlElementTreeMgrAnalysis1.ExtendStateClosedArrowImageIndex = 0;
            this.userControlElementTreeMgrAnalysis1.ExtendStateOpenArrowImageIndex = 0;
            this.userControlElementTreeMgrAnalysis1.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.userControlElementTreeMgrAnalysis1.LevelShifting = 8;
            this.userControlElementTreeMgrAnalysis1.Location = new System.Drawing.Point(0, 0);
            this.userControlElementTreeMgrAnalysis1.MultiSelect = false;
            this.userControlElementTreeMgrAnalysis1.Name = "userControlElementTreeMgrAnalysis1";
            this.userControlElementTreeMgrAnalysis1.Size = new System.Drawing.Size(335, 240);
            this.userControlElementTreeMgrAnalysis1.TabIndex = 0;
            this.userControlElementTreeMgrAnalysis1.UpdateStyle = false;
            this.userControlElementTreeMgrAnalysis1.Updating = false;
            this.userControlElementTreeMgrAnalysis1.Version = ((uint)(0u));
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "BIM#106#Bezeichnung";
            this.columnHeader1.Width = 200;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "BIM#107#Gewerk";
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "BIM#108#Wert";
            this.columnHeader2.Width = 100;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "BIM#106#Bezeichnung";
            this.columnHeader3.Width = 200;
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "BIM#107#Gewerk";
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "BIM#109#Ansatz";
            this.columnHeader4.Width = 100;
            // 
            // columnHeader10
            // 
            this.columnHeader10.Text = "BIM#108#Wert";
            this.columnHeader10.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "BIM#106#Bezeichnung";
            this.columnHeader5.Width = 200;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "BIM#108#Wert";
            this.columnHeader6.Width = 100;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "BIM#93#Formel";
            this.columnHeader7.Width = 150;
            // 
            // columnHeader11
            // 
            this.columnHeader11.Text = "BIM#106#Bezeichnung";
            this.columnHeader11.Width = 200;
            // 
            // columnHeader12
            // 
            this.columnHeader12.Text = "BIM#107#Gewerk";
            // 
            // columnHeader13
            // 
            this.columnHeader13.Text = "BIM#108#Wert";
            this.columnHeader13.Width = 100;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 25);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.userControlElementTreeMgrAnalysis1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.tabCad);
            this.splitContainer1.Size = new System.Drawing.Size(335, 397);
            this.splitContainer1.SplitterDistance = 240;
            this.splitContainer1.SplitterWidth = 5;
            this.splitContainer1.TabIndex = 1;
            // 
            // tabCad
            // 
            this.tabCad.Controls.Add(this.tpValAttr);
            this.tabCad.Controls.Add(this.tpFormulas);
            this.tabCad.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabCad.Location = new System.Drawing.Point(0, 0);
            this.tabCad.Name = "tabCad";
            this.tabCad.SelectedIndex = 0;
            this.tabCad.Size = new System.Drawing.Size(335, 152);
            this.tabCad.TabIndex = 1;
            // 
            // tpValAttr
            // 
            this.tpValAttr.Controls.Add(this.listViewValAttr);
            this.tpValAttr.Location = new System.Drawing.Point(4, 24);
            this.tpValAttr.Name = "tpValAttr";
            this.tpValAttr.Padding = new System.Windows.Forms.Padding(3);
            this.tpValAttr.Size = new System.Drawing.Size(327, 124);
            this.tpValAttr.TabIndex = 1;
            this.tpValAttr.Text = "BIM#105#Werte und Attribute";
            this.tpValAttr.UseVisualStyleBackColor = true;
            // 
            // listViewValAttr
            // 
            this.listViewValAttr.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.listViewValAttr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewValAttr.FilterEmptyElement = -1;
            this.listViewValAttr.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.listViewValAttr.FullRowSelect = true;
            this.listViewValAttr.HighlightItems = false;
            this.listViewValAttr.Location = new System.Drawing.Point(3, 3);
            this.listViewValAttr.Margin = new System.Windows.Forms.Padding(2);
            this.listViewValAttr.Name = "listViewValAttr";
            this.listViewValAttr.OwnerDraw = true;
            this.listViewValAttr.ScaledImages = false;
            this.listViewValAttr.SearchText = "";
            this.listViewValAttr.Size = new System.Drawing.Size(321, 118);
            this.listViewValAttr.TabIndex = 0;
            this.listViewValAttr.UseCompatibleStateImageBehavior = false;
            this.listViewValAttr.View = System.Windows.Forms.View.Details;
            // 
            // tpFormulas
            // 
            this.tpFormulas.Controls.Add(this.listViewFormulas);
            this.tpFormulas.Location = new System.Drawing.Point(4, 24);
            this.tpFormulas.Name = "tpFormulas";
            this.tpFormulas.Padding = new System.Windows.Forms.Padding(3);
            this.tpFormulas.Size = new System.Drawing.Size(327, 124);
            this.tpFormulas.TabIndex = 2;
            this.tpFormulas.Text = "BIM#37#Formeln";
            this.tpFormulas.UseVisualStyleBackColor = true;
            // 
            // listViewFormulas
            // 
            this.listViewFormulas.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.listViewFormulas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewFormulas.FilterEmptyElement = -1;
            this.listViewFormulas.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.listViewFormulas.FullRowSelect = true;
            this.listViewFormulas.HighlightItems = false;
            this.listViewFormulas.Location = new System.Drawing.Point(3, 3);
            this.listViewFormulas.Margin = new System.Windows.Forms.Padding(2);
            this.listViewFormulas.Name = "listViewFormulas";
            this.listViewFormulas.OwnerDraw = true;
            this.listViewFormulas.ScaledImages = false;
            this.listViewFormulas.SearchText = "";
            this.listViewFormulas.Size = new System.Drawing.Size(321, 118);
            this.listViewFormulas.TabIndex = 0;
            this.listViewFormulas.UseCompatibleStateImageBehavior = false;
            this.listViewFormulas.View = System.Windows.Forms.View.Details;
            // 
            // FormMgrAnalysisAcCalcStructure
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(335, 422);
            this.Controls.Add(this.splitContainer1);
            this.Name = "FormMgrAnalysisAcCalcStructure";
            this.Controls.SetChildIndex(this.splitContainer1, 0);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.tabCad.ResumeLayout(false);
            this.tpValAttr.ResumeLayout(false);
            this.tpFormulas.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private UserControlElementTreeMgrAnalysisAcCalcStructure userControlElementTreeMgrAnalysis1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.TabControl tabCad;
        private System.Windows.Forms.TabPage tpValAttr;
        private System.Windows.Forms.TabPage tpFormulas;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader9;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader10;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ColumnHeader columnHeader11;
        private System.Windows.Forms.ColumnHeader columnHeader12;
        private System.Windows.Forms.ColumnHeader columnHeader13;
        private MgrAnalysisAcCalcStructureControlListViewValAttr listViewValAttr;
        private MgrAnalysisAcCalcStructureControlListViewFormulas listViewFormulas;
    }
}
