/*
 * Builds the proxy page of the IFC export settings, a single checkbox mapped onto the inherited
 * SettingValue. The checkbox's CheckedChanged writes 1 or EXPORT_PROXY_MAPPED into SettingValue
 * and then calls UpdateData. UpdateControl sets the checkbox from SettingValue and raises
 * isUpdating around that write, so the handler skips it.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace arDotNet.Ifc
{
    /// <summary>
    /// Summary description for UserControlSettingExportProxy.
    /// </summary>
    public class UserControlSettingExportProxy : UserControlSettingExportBase
    {
        /// <summary>
        /// Mapping level codes: 1 exports free elements only as proxies (checkbox checked), 2 maps
        /// them further (the default, unchecked).
        /// </summary>
        private const int EXPORT_PROXY_MAPPED = 2;

        /// <summary>
        /// True only while UpdateControl writes the checkbox, so the handler can tell its own write
        /// from a user's click.
        /// </summary>
        private bool isUpdating;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private utilUIDotNet.Controls.ControlGroupBox userControlGroupBoxProxyRep;
        private utilUIDotNet.UserControls.UserControlCheckBox userControlCheckBoxProxyOnly;

        /// <summary>
        /// Because SettingValue starts at EXPORT_PROXY_MAPPED, UpdateControl shows a fresh page
        /// with the box unchecked.
        /// </summary>
        public UserControlSettingExportProxy() : base()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            // set default value
            SettingValue = EXPORT_PROXY_MAPPED;
            
            isUpdating = false;
        }

        /// <summary>
        /// Only the value 1 checks the box. Every other value shows as unchecked.
        /// </summary>
        protected override void UpdateControl()
        {
            // Set before the write so the handler returns early if the write raises
            // CheckedChanged. Example: SettingValue 3 unchecks the box; without the flag, the
            // handler would store 2 in its place.
            isUpdating = true;
            // free element export 
            userControlCheckBoxProxyOnly.Checked = SettingValue == 1;

            isUpdating = false;
        }

        private void userControlCheckBoxProxyOnly_CheckedChanged(object sender, System.EventArgs e)
        {
            if (!isUpdating)
            {
                // Once the user toggles the box, SettingValue holds only 1 or 2. Any other code
                // read in through UpdateControl lasts only until then.
                if (userControlCheckBoxProxyOnly.Checked)
                    SettingValue = 1;
                else
                    SettingValue = EXPORT_PROXY_MAPPED;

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
            this.userControlGroupBoxProxyRep = new utilUIDotNet.Controls.ControlGroupBox();
            this.userControlCheckBoxProxyOnly = new utilUIDotNet.UserControls.UserControlCheckBox();
            this.userControlGroupBoxProxyRep.SuspendLayout();
            this.SuspendLayout();
            // 
            // userControlGroupBoxProxyRep
            // 
            this.userControlGroupBoxProxyRep.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.userControlGroupBoxProxyRep.Controls.Add(this.userControlCheckBoxProxyOnly);
            this.userControlGroupBoxProxyRep.Location = new System.Drawing.Point(3, 3);
            this.userControlGroupBoxProxyRep.Name = "userControlGroupBoxProxyRep";
            this.userControlGroupBoxProxyRep.Size = new System.Drawing.Size(496, 54);
            this.userControlGroupBoxProxyRep.TabIndex = 4;
            this.userControlGroupBoxProxyRep.TabStop = false;
            this.userControlGroupBoxProxyRep.Text = "AR#880#Darstellung";
            // 
            // userControlCheckBoxProxyOnly
            // 
            this.userControlCheckBoxProxyOnly.AllowDrop = true;
            this.userControlCheckBoxProxyOnly.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.userControlCheckBoxProxyOnly.Caption = "AR#4336#Freie Bauelemente nur als Proxy exportieren.";
            this.userControlCheckBoxProxyOnly.Checked = false;
            this.userControlCheckBoxProxyOnly.Location = new System.Drawing.Point(12, 17);
            this.userControlCheckBoxProxyOnly.Name = "userControlCheckBoxProxyOnly";
            this.userControlCheckBoxProxyOnly.Size = new System.Drawing.Size(478, 26);
            this.userControlCheckBoxProxyOnly.TabIndex = 13;
            this.userControlCheckBoxProxyOnly.CheckedChanged += new System.EventHandler(this.userControlCheckBoxProxyOnly_CheckedChanged);
            // 
            // UserControlSettingExportProxy
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);

            this.Controls.Add(this.userControlGroupBoxProxyRep);
            this.Name = "UserControlSettingExportProxy";
            this.Size = new System.Drawing.Size(509, 179);
            this.userControlGroupBoxProxyRep.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
