/*
 * Lets each settings page report a change back to the import settings dialog that hosts it, so
 * that the dialog can refresh its cached codes.
 */
namespace arDotNet.Ifc4
{
  using System.ComponentModel;
  using utilUIDotNet.UserControls;

  public class UserControlSettingImportBase : UserControlBase
  {
    private IContainer components;

    /// <summary>
    /// Succeeds only when the page's form is that dialog.
    /// </summary>
    protected bool TryGetParent( out FormIfc4ImportSetting formIFCImport )
    {
      return (formIFCImport = ParentForm as FormIfc4ImportSetting) != null;
    }
    /// <summary>
    /// Does nothing when the page sits on any other form or none, so it is a no-op until the page
    /// has been added to the dialog.
    /// </summary>
    protected void UpdateData()
    {
      if (TryGetParent( out FormIfc4ImportSetting formIFCImport ))
      {
        formIFCImport.UpdateData();
      }
    }
    #region Constructor
    public UserControlSettingImportBase()
    {
      this.InitializeComponent();
    }
    #endregion
    #region Windows.Forms Designer generated
    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose( bool disposing )
    {
      if (disposing
      && components != null) {
        components.Dispose();
      }
      base.Dispose( disposing );
    }

    private void InitializeComponent()
    {
      this.components = new Container();
    }
    #endregion
  }
}
