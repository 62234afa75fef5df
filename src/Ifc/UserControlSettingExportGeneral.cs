/*
 * Builds the general page of the IFC export settings. The coding level lives in the inherited
 * SettingValue, while the two calculation-data checkboxes hold their own state. The group box's
 * CheckedChanged copies the checked radio button's code into SettingValue and calls UpdateData.
 * UpdateControl goes the other way and raises isUpdating around its write, so that handler ignores
 * the echo. Both checkbox handlers call UpdateData on every change, and the first one also enables
 * or disables the second.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace arDotNet.Ifc
{
    /// <summary>
    /// Summary description for UserControlSettingExportGeneral.
    /// </summary>
    public class UserControlSettingExportGeneral : UserControlSettingExportBase
    {
        /// <summary>
        /// Coding level codes held in SettingValue, one radio button each. Level 1 leaves only the
        /// general node in the dialog's tree (FormIfcExportSetting.UpdateData); level 2 keeps all
        /// categories and is the default.
        /// </summary>
        private const short EXPORT_CODING_LEVEL_1 = 1;
        /// <summary>
        /// Equals the Value given to userControlRadioButtonCodingLevel2 in InitializeComponent.
        /// Keep the two in step so the default code set in the constructor matches a radio button.
        /// </summary>
        private const short EXPORT_CODING_LEVEL_2 = 2;

        /// <summary>
        /// Set while UpdateControl writes the radio buttons, so the CheckedChanged handler does not
        /// write SettingValue back.
        /// </summary>
        private bool isUpdating;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The coding-level handler listens to this group box's CheckedChanged, not to the radio
        /// buttons' own events.
        /// </summary>
        private utilUIDotNet.Controls.ControlGroupBox userControlGroupBoxCodingLevel;
        private utilUIDotNet.UserControls.UserControlRadioButton userControlRadioButtonCodingLevel1;
        private utilUIDotNet.UserControls.UserControlRadioButton userControlRadioButtonCodingLevel2;
        /// <summary>
        /// Its CheckedChanged handler has no isUpdating guard, so every change it raises reaches
        /// UpdateData.
        /// </summary>
        private utilUIDotNet.UserControls.UserControlCheckBox userControlCheckBoxExportCalcData;
        private utilUIDotNet.UserControls.UserControlCheckBox userControlCheckBoxCalcDataBeforeExport;

        /// <summary>
        /// The checkbox is the only store of this flag.
        /// </summary>
        public bool ExportCalcData
        {
            get
            {
                return userControlCheckBoxExportCalcData.Checked;
            }
            set
            {
                userControlCheckBoxExportCalcData.Checked = value;
            }
        }

        /// <summary>
        /// Only offered while ExportCalcData is on; the value is kept when the checkbox is disabled.
        /// </summary>
        public bool CalcDataBeforeExport
        {
            get
            {
                return userControlCheckBoxCalcDataBeforeExport.Checked;
            }
            set
            {
                userControlCheckBoxCalcDataBeforeExport.Checked = value;
            }
        }

        /// <summary>
        /// The default is level 2, so the dialog starts with all categories.
        /// </summary>
        public UserControlSettingExportGeneral() : base()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            // set default value
            SettingValue = EXPORT_CODING_LEVEL_2;

            isUpdating = false;
            // The designer leaves both checkboxes unchecked, so the dependent checkbox starts
            // disabled. After that, userControlCheckBoxExportCalcData_CheckedChanged keeps it in
            // step.
            userControlCheckBoxCalcDataBeforeExport.Enabled = ExportCalcData;
        }

        /// <summary>
        /// Checks the radio button of the coding level. A level without a radio button leaves both
        /// unchecked, and SettingValue keeps it.
        /// </summary>
        protected override void UpdateControl()
        {
            // Raised before SetValue so that the group box's CheckedChanged, if it fires while the
            // buttons change, returns without writing back or calling UpdateData.
            isUpdating = true;
            // coding level
            userControlGroupBoxCodingLevel.SetValue(SettingValue);

            isUpdating = false;
        }

        /// <summary>
        /// Takes the user's level into SettingValue and lets the dialog prune or restore its tree.
        /// </summary>
        private void userControlGroupBoxCodingLevel_CheckedChanged(object sender, System.EventArgs e)
        {
            if (!isUpdating)
            {
                short codingLevel;
                userControlGroupBoxCodingLevel.GetValue(out codingLevel);
                // A code of 0 leaves SettingValue at its last level, yet UpdateData still runs.
                // Example: clicking the first button gives 1, and SettingValue becomes 1.
                if (codingLevel != 0)
                    SettingValue = codingLevel;

                UpdateData();
            }
        }

        private void userControlCheckBoxExportCalcData_CheckedChanged(object sender, System.EventArgs e)
        {
            // Changes only the enabled state, never the dependent checkbox's Checked value.
            userControlCheckBoxCalcDataBeforeExport.Enabled = userControlCheckBoxExportCalcData.Checked;

            UpdateData();
        }

        private void userControlCheckBoxCalcDataBeforeExport_CheckedChanged(object sender, System.EventArgs e)
        {
            UpdateData();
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
            // Runs whether or not disposing is true, so the base class always gets its own cleanup
            // call.
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.userControlGroupBoxCodingLevel = new utilUIDotNet.Controls.ControlGroupBox();
            this.userControlRadioButtonCodingLevel1 = new utilUIDotNet.UserControls.UserControlRadioButton();
            this.userControlRadioButtonCodingLevel2 = new utilUIDotNet.UserControls.UserControlRadioButton();
            this.userControlCheckBoxExportCalcData = new utilUIDotNet.UserControls.UserControlCheckBox();
            this.userControlCheckBoxCalcDataBeforeExport = new utilUIDotNet.UserControls.UserControlCheckBox();
            this.userControlGroupBoxCodingLevel.SuspendLayout();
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
            this.userControlGroupBoxCodingLevel.Size = new System.Drawing.Size(496, 70);
            this.userControlGroupBoxCodingLevel.TabIndex = 4;
            this.userControlGroupBoxCodingLevel.TabStop = false;
            this.userControlGroupBoxCodingLevel.Text = "AR#4329#Kodierungsstufe";
            this.userControlGroupBoxCodingLevel.CheckedChanged += new System.EventHandler(this.userControlGroupBoxCodingLevel_CheckedChanged);
            // 
            // userControlRadioButtonCodingLevel1
            // 
            this.userControlRadioButtonCodingLevel1.AllowDrop = true;
            this.userControlRadioButtonCodingLevel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.userControlRadioButtonCodingLevel1.Checked = false;
            this.userControlRadioButtonCodingLevel1.Label = "AR#4330#Stufe 1";
            this.userControlRadioButtonCodingLevel1.Location = new System.Drawing.Point(12, 17);
            this.userControlRadioButtonCodingLevel1.Name = "userControlRadioButtonCodingLevel1";
            this.userControlRadioButtonCodingLevel1.Size = new System.Drawing.Size(478, 25);
            this.userControlRadioButtonCodingLevel1.TabIndex = 0;
            this.userControlRadioButtonCodingLevel1.Value = ((short)(1));
            // 
            // userControlRadioButtonCodingLevel2
            // 
            this.userControlRadioButtonCodingLevel2.AllowDrop = true;
            this.userControlRadioButtonCodingLevel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.userControlRadioButtonCodingLevel2.Checked = false;
            this.userControlRadioButtonCodingLevel2.Label = "AR#4331#Stufe 2";
            this.userControlRadioButtonCodingLevel2.Location = new System.Drawing.Point(12, 40);
            this.userControlRadioButtonCodingLevel2.Name = "userControlRadioButtonCodingLevel2";
            this.userControlRadioButtonCodingLevel2.Size = new System.Drawing.Size(478, 25);
            this.userControlRadioButtonCodingLevel2.TabIndex = 1;
            this.userControlRadioButtonCodingLevel2.Value = ((short)(2));
            // 
            // userControlCheckBoxExportCalcData
            // 
            this.userControlCheckBoxExportCalcData.AllowDrop = true;
            this.userControlCheckBoxExportCalcData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.userControlCheckBoxExportCalcData.Caption = "AR#4332#Berechnungsdaten exportieren";
            this.userControlCheckBoxExportCalcData.Checked = false;
            this.userControlCheckBoxExportCalcData.Location = new System.Drawing.Point(15, 81);
            this.userControlCheckBoxExportCalcData.Name = "userControlCheckBoxExportCalcData";
            this.userControlCheckBoxExportCalcData.Size = new System.Drawing.Size(484, 26);
            this.userControlCheckBoxExportCalcData.TabIndex = 5;
            this.userControlCheckBoxExportCalcData.CheckedChanged += new System.EventHandler(this.userControlCheckBoxExportCalcData_CheckedChanged);
            // 
            // userControlCheckBoxCalcDataBeforeExport
            // 
            this.userControlCheckBoxCalcDataBeforeExport.AllowDrop = true;
            this.userControlCheckBoxCalcDataBeforeExport.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.userControlCheckBoxCalcDataBeforeExport.Caption = "AR#4333#Berechnung vor dem Export ausführen";
            this.userControlCheckBoxCalcDataBeforeExport.Checked = false;
            this.userControlCheckBoxCalcDataBeforeExport.Location = new System.Drawing.Point(35, 107);
            this.userControlCheckBoxCalcDataBeforeExport.Name = "userControlCheckBoxCalcDataBeforeExport";
            this.userControlCheckBoxCalcDataBeforeExport.Size = new System.Drawing.Size(464, 26);
            this.userControlCheckBoxCalcDataBeforeExport.TabIndex = 6;
            this.userControlCheckBoxCalcDataBeforeExport.CheckedChanged += new System.EventHandler(this.userControlCheckBoxCalcDataBeforeExport_CheckedChanged);
            // 
            // UserControlSettingExportGeneral
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);

            this.Controls.Add(this.userControlGroupBoxCodingLevel);
            this.Controls.Add(this.userControlCheckBoxExportCalcData);
            this.Controls.Add(this.userControlCheckBoxCalcDataBeforeExport);
            this.Name = "UserControlSettingExportGeneral";
            this.Size = new System.Drawing.Size(509, 179);
            this.userControlGroupBoxCodingLevel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
