using System.ComponentModel;
using System.Windows.Forms;

namespace arDotNet.Ifc
{
    /// <summary>
    /// Summary description for UserControlSettingExportBase.
    /// </summary>
    public class UserControlSettingExportBase : utilUIDotNet.UserControls.UserControlBase
    {
        /// <summary>
        /// Meaning depends on the subclass. Each derived panel maps it to its own controls in
        /// UpdateControl.
        /// </summary>
        private short settingValue;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public short SettingValue
        {
            get
            {
                return settingValue;
            }
            // Every assignment calls UpdateControl, even when the value is unchanged, so overrides
            // must tolerate re-entry from their own event handlers.
            set
            {
                settingValue = value;
                UpdateControl();
            }
        }
        
        protected virtual void UpdateControl()
        {
        }

        /// <summary>
        /// Does nothing unless the control is hosted in a FormIfcExportSetting. ParentForm is null
        /// before the control is attached to a form.
        /// </summary>
        protected void UpdateData()
        {
            FormIfcExportSetting formSetting = ParentForm as FormIfcExportSetting;
            if(formSetting != null)
                formSetting.UpdateData();
        }

        /// <summary>
        /// This runs before any derived constructor, so UpdateControl is never called from here and
        /// derived controls are not yet built.
        /// </summary>
        public UserControlSettingExportBase() : base()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            // initialisierung
            settingValue = 0;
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
            this.SuspendLayout();
            // 
            // UserControlSettingExportBase
            // 
            this.Name = "UserControlSettingExportBase";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
