/*
 * A settings page for beam geometry with three radio buttons in one group box. Any change in the
 * group calls back to the dialog, which re-reads the buttons to rebuild its beam code.
 */
namespace arDotNet.Ifc4
{
  using System.ComponentModel;
  using utilUIDotNet.Controls;
  using utilUIDotNet.UserControls;

  public class UserControlSettingImportBeam : UserControlSettingImportBase
  {
    private UserControlRadioButton userControlRadioButtonNoHolesNoCSG;
    private UserControlRadioButton userControlRadioButtonNoHoles;
    private UserControlRadioButton userControlRadioButtonComplete;
    private ControlGroupBox userControlGroupBoxLevelOfDetail;

    /// <summary>
    /// The dialog reads only Checked, not each button's Value, though Value 1, 2 and 3 matches the
    /// beam codes.
    /// </summary>
    public bool NoHolesNoCSG { get => this.userControlRadioButtonNoHolesNoCSG.Checked; set => this.userControlRadioButtonNoHolesNoCSG.Checked = value; }
    public bool NoHoles { get => this.userControlRadioButtonNoHoles.Checked; set => this.userControlRadioButtonNoHoles.Checked = value; }
    public bool Complete { get => this.userControlRadioButtonComplete.Checked; set => this.userControlRadioButtonComplete.Checked = value; }
    #region Constructor
    public UserControlSettingImportBeam()
    {
      this.InitializeComponent();
    }
    #endregion
    #region Event handling
    /// <summary>
    /// One group-level handler covers all three radio buttons.
    /// </summary>
    private void userControlGroupBoxLevelOfDetail_CheckedChanged( object sender, System.EventArgs e )
    {
      UpdateData();
    }
    #endregion
    #region Windows.Forms Designer generated
    private void InitializeComponent()
    {
      this.userControlRadioButtonNoHolesNoCSG = new utilUIDotNet.UserControls.UserControlRadioButton();
      this.userControlRadioButtonNoHoles = new utilUIDotNet.UserControls.UserControlRadioButton();
      this.userControlRadioButtonComplete = new utilUIDotNet.UserControls.UserControlRadioButton();
      this.userControlGroupBoxLevelOfDetail = new utilUIDotNet.Controls.ControlGroupBox();
      this.userControlGroupBoxLevelOfDetail.SuspendLayout();
      this.SuspendLayout();
      // 
      // userControlRadioButtonNoHolesNoCSG
      // 
      this.userControlRadioButtonNoHolesNoCSG.AllowDrop = true;
      this.userControlRadioButtonNoHolesNoCSG.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.userControlRadioButtonNoHolesNoCSG.Checked = false;
      this.userControlRadioButtonNoHolesNoCSG.Label = "AR#5514#ohne Öffnungselemente und ohne CSG";
      this.userControlRadioButtonNoHolesNoCSG.Location = new System.Drawing.Point( 12, 21 );
      this.userControlRadioButtonNoHolesNoCSG.Name = "userControlRadioButtonNoHolesNoCSG";
      this.userControlRadioButtonNoHolesNoCSG.Size = new System.Drawing.Size( 478, 25 );
      this.userControlRadioButtonNoHolesNoCSG.TabIndex = 1;
      this.userControlRadioButtonNoHolesNoCSG.Value = ((short)(1));
      // 
      // userControlRadioButtonNoHoles
      // 
      this.userControlRadioButtonNoHoles.AllowDrop = true;
      this.userControlRadioButtonNoHoles.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.userControlRadioButtonNoHoles.Checked = false;
      this.userControlRadioButtonNoHoles.Label = "AR#5515#ohne Öffnungselemente";
      this.userControlRadioButtonNoHoles.Location = new System.Drawing.Point( 12, 42 );
      this.userControlRadioButtonNoHoles.Name = "userControlRadioButtonNoHoles";
      this.userControlRadioButtonNoHoles.Size = new System.Drawing.Size( 478, 25 );
      this.userControlRadioButtonNoHoles.TabIndex = 2;
      this.userControlRadioButtonNoHoles.Value = ((short)(2));
      // 
      // userControlRadioButtonComplete
      // 
      this.userControlRadioButtonComplete.AllowDrop = true;
      this.userControlRadioButtonComplete.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.userControlRadioButtonComplete.Checked = false;
      this.userControlRadioButtonComplete.Label = "AR#5516#komplett";
      this.userControlRadioButtonComplete.Location = new System.Drawing.Point( 12, 63 );
      this.userControlRadioButtonComplete.Name = "userControlRadioButtonComplete";
      this.userControlRadioButtonComplete.Size = new System.Drawing.Size( 478, 25 );
      this.userControlRadioButtonComplete.TabIndex = 3;
      this.userControlRadioButtonComplete.Value = ((short)(3));
      // 
      // userControlGroupBoxLevelOfDetail
      // 
      this.userControlGroupBoxLevelOfDetail.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.userControlGroupBoxLevelOfDetail.Controls.Add( this.userControlRadioButtonNoHolesNoCSG );
      this.userControlGroupBoxLevelOfDetail.Controls.Add( this.userControlRadioButtonNoHoles );
      this.userControlGroupBoxLevelOfDetail.Controls.Add( this.userControlRadioButtonComplete );
      this.userControlGroupBoxLevelOfDetail.Location = new System.Drawing.Point( 3, 3 );
      this.userControlGroupBoxLevelOfDetail.Name = "userControlGroupBoxLevelOfDetail";
      this.userControlGroupBoxLevelOfDetail.Size = new System.Drawing.Size( 496, 96 );
      this.userControlGroupBoxLevelOfDetail.TabIndex = 0;
      this.userControlGroupBoxLevelOfDetail.TabStop = false;
      this.userControlGroupBoxLevelOfDetail.Text = "AR#5517#Geometrische Darstellung";
      this.userControlGroupBoxLevelOfDetail.CheckedChanged += new System.EventHandler( this.userControlGroupBoxLevelOfDetail_CheckedChanged );
      // 
      // UserControlSettingImportBeam
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF( 7F, 15F );
      this.Controls.Add( this.userControlGroupBoxLevelOfDetail );
      this.Name = "UserControlSettingImportBeam";
      this.Size = new System.Drawing.Size( 509, 181 );
      this.userControlGroupBoxLevelOfDetail.ResumeLayout( false );
      this.ResumeLayout( false );

    }
    #endregion
  }
}
