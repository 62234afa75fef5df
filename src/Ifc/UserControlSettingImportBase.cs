using System.ComponentModel;
using System.Windows.Forms;

using utilUIDotNet;

namespace arDotNet.Ifc
{
	/// <summary>
	/// IFCインポート設定
	/// 個別設定ユーザーコントロール基底クラス
	/// </summary>
	public class UserControlSettingImportBase : utilUIDotNet.UserControls.UserControlBase
	{
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// 各項目から親ﾌｫｰﾑのﾌﾟﾛﾊﾟﾃｨへの値の受け取り
		/// </summary>
		protected void UpdateData()
		{
			// Only a control placed in FormIfcImportSetting forwards the change; in any other
			// parent or before parenting the call does nothing.
			FormIfcImportSetting parentForm = ParentForm as FormIfcImportSetting;
			if (parentForm != null)
			{
				parentForm.UpdateData();
			}
		}


		/// <summary>
		/// コンストラクタ
		/// </summary>
		public UserControlSettingImportBase()
		{
			InitializeComponent();
		}
		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region コンポーネント デザイナで生成されたコード

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの 
		/// 内容をコード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}

		#endregion
	}
}
