/*
 * Connects the dialog's controls to a new CpiXmlImportSettings. Six checkboxes bind straight to
 * its flags. The two radio buttons bind to AddTo and MakeNew on this object, which write
 * ImportOption and tie PlaceObjectInOrigin to it: Add gives false and New gives true. The view
 * passed in must already have run InitializeComponent, because the constructor reaches into the
 * controls of userControlSettingImportGeneral1.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace arDotNet.Cpixml.Import
{
	public class FormCpiXmlImportSettingViewModel : INotifyPropertyChanged
	{
		private readonly FormCpiXmlImportSettingView mView;

		/// <summary>
		/// The bindings are made once against the instance created in the constructor, so assigning
		/// a different object here leaves the controls bound to the first one.
		/// </summary>
		private CpiXmlImportSettings importSettings;

		public CpiXmlImportSettings ImportSettings
		{
			get { return importSettings; }
			set { importSettings = value; }
		}

		public FormCpiXmlImportSettingViewModel(FormCpiXmlImportSettingView view)
		{
			mView = view;
			ImportSettings = new CpiXmlImportSettings();
			mView.userControlSettingImportGeneral1.checkBoxRotation.DataBindings.Add(new Binding("Checked", ImportSettings, "Rotation"));
			mView.userControlSettingImportGeneral1.checkBoxTranslation.DataBindings.Add(new Binding("Checked", ImportSettings, "Translation"));
			mView.userControlSettingImportGeneral1.checkBoxProperties.DataBindings.Add(new Binding("Checked", ImportSettings, "Properties"));
			mView.userControlSettingImportGeneral1.checkBoxFillHollows.DataBindings.Add(new Binding("Checked", ImportSettings, "FillHollows"));
			mView.userControlSettingImportGeneral1.checkBoxCreateLayer.DataBindings.Add(new Binding("Checked", ImportSettings, "CreateLayer"));
			mView.userControlSettingImportGeneral1.checkBoxPlace.DataBindings.Add(new Binding("Checked", ImportSettings, "PlaceObjectInOrigin"));
			// OnPropertyChanged writes back as soon as Checked changes, so ImportOption follows
			// the radio button at once rather than when focus leaves it.
			mView.userControlSettingImportGeneral1.radioButtonMakeNew.DataBindings.Add(new Binding("Checked", this, "MakeNew", false, DataSourceUpdateMode.OnPropertyChanged));
			mView.userControlSettingImportGeneral1.radioButtonAddTo.DataBindings.Add(new Binding("Checked", this, "AddTo", false, DataSourceUpdateMode.OnPropertyChanged));
			// Set after the bindings exist, so the change notification ticks the bound checkbox.
			ImportSettings.Properties = true;
			// The start state is Add, which also clears PlaceObjectInOrigin through the AddTo
			// setter.
			AddTo = true;
		}

		/// <summary>
		/// AddTo and MakeNew read and write one enum, so false on one means true on the other. For
		/// example, AddTo = false stores New and sets PlaceObjectInOrigin to true, exactly as
		/// MakeNew = true does.
		/// </summary>
		public bool AddTo
		{
			get { return ImportSettings.ImportOption == CpiXmlImportSettings.Import.Add; }
			set
			{
				if (value == true)
				{
					ImportSettings.ImportOption = CpiXmlImportSettings.Import.Add;
					ImportSettings.PlaceObjectInOrigin = false;
				}
				else
				{
					ImportSettings.ImportOption = CpiXmlImportSettings.Import.New;
					ImportSettings.PlaceObjectInOrigin = true;
				}
				OnNotifyPropertyChanged("AddTo");
			}
		}

		public bool MakeNew
		{
			get { return ImportSettings.ImportOption == CpiXmlImportSettings.Import.New; }
			set
			{
				if (value == true)
				{
					ImportSettings.ImportOption = CpiXmlImportSettings.Import.New;
					ImportSettings.PlaceObjectInOrigin = true;
				}
				else
				{
					ImportSettings.ImportOption = CpiXmlImportSettings.Import.Add;
					ImportSettings.PlaceObjectInOrigin = false;
				}
				OnNotifyPropertyChanged("MakeNew");
			}
		}

		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Disabling first forces the mode to New so a locked choice cannot remain on Add; enabling
		/// keeps the current mode.
		/// </summary>
		public void EnableImportOption(bool enabled)
		{
			if (!enabled)
			{
				MakeNew = true;
			}

			mView.userControlSettingImportGeneral1.radioButtonMakeNew.Enabled = enabled;
			mView.userControlSettingImportGeneral1.radioButtonAddTo.Enabled = enabled;
		}

		public void OnNotifyPropertyChanged(string propertyName)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
