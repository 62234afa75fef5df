/*
 * Holds the choices for a CpiXml import: six on/off flags plus an Add/New import mode. Each bool
 * setter raises PropertyChanged with its property's name, so controls bound to these flags pick up
 * changes made in code as well as by the user.
 */
using System.ComponentModel;

namespace arDotNet.Cpixml.Import
{
	public class CpiXmlImportSettings : INotifyPropertyChanged
	{
		private bool rotation;
		public bool Rotation
		{
			get { return rotation; }
			set
			{
				rotation = value;
				OnNotifyPropertyChanged("Rotation");
			}
		}

		private bool translation;
		public bool Translation
		{
			get { return translation; }
			set
			{
				translation = value;
				OnNotifyPropertyChanged("Translation");
			}
		}

		private bool properties;
		public bool Properties
		{
			get { return properties; }
			set
			{
				properties = value;
				OnNotifyPropertyChanged("Properties");
			}
		}

		private bool fillHollows;
		public bool FillHollows
		{
			get { return fillHollows; }
			set
			{
				fillHollows = value;
				OnNotifyPropertyChanged("FillHollows");
			}
		}

		private bool createLayer;
		public bool CreateLayer
		{
			get { return createLayer; }
			set
			{
				createLayer = value;
				OnNotifyPropertyChanged("CreateLayer");
			}
		}

		private bool placeObjectInOrigin;

		public bool PlaceObjectInOrigin
		{
			get { return placeObjectInOrigin; }
			set
			{
				placeObjectInOrigin = value;
				OnNotifyPropertyChanged("PlaceObjectInOrigin");
			}
		}

		/// <summary>
		/// The ImportOption setter raises no PropertyChanged. Controls that show the mode bind to
		/// AddTo/MakeNew on the view model instead, and those properties raise their own events.
		/// </summary>
		private Import importOption;

		public Import ImportOption
		{
			get { return importOption; }
			set { importOption = value; }
		}

		public enum Import
		{
			Add,
			New

		}

		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Setters call this even when the new value equals the old one, so listeners can receive
		/// events with no real change.
		/// </summary>
		public void OnNotifyPropertyChanged(string propertyName)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		/// <summary>
		/// Goes through the property setters so each assignment notifies bound controls;
		/// FillHollows keeps its current value.
		/// </summary>
		public void SetDefaults()
		{
			Rotation = true;
			Translation = true;
			Properties = true;
			CreateLayer = true;
			PlaceObjectInOrigin = true;
			ImportOption = Import.New;
		}
	}
}
