/*
 * Holds the four shared LanguageMode instances and maps a range number to one of them.
 */
using CutilDotNet.Util;
using DbInterfaceDotNet;

namespace arDotNet
{
	/// <summary>
	/// The ranges follow each other without gaps from 0 to int.MaxValue. LanguageTree gives these
	/// same instances to its nodes, and its name lookup compares modes by reference.
	/// </summary>
	public abstract class LanguageModes
	{
		public static LanguageMode Master = new LanguageMode(LanguageMode.eMode.Master, 0, 0, 99999);
		public static LanguageMode Main = new LanguageMode(LanguageMode.eMode.Main, 1, 100000, 199999);
		public static LanguageMode SystemRegion = new LanguageMode(LanguageMode.eMode.SystemRegion, 2, 200000, 299999);
		public static LanguageMode UserRegion = new LanguageMode(LanguageMode.eMode.UserRegion, 3, 300000, int.MaxValue);
		
		
		#region Public methods
		/// <summary>
		/// Range numbers 0 to 3 match the tree depth that LanguageTree passes in. Any other value
		/// logs a warning, leaves the mode null and returns false.
		/// </summary>
		public static bool GetLanguageMode(int rangeId, out LanguageMode languageMode)
		{
			languageMode = null;
			
			switch (rangeId)
			{
				case 0:
				{
					languageMode = LanguageModes.Master;
				}
					break;
				case 1:
				{
					languageMode = LanguageModes.Main;
				}
					break;
				case 2:
				{
					languageMode = LanguageModes.SystemRegion;
				}
					break;
				case 3:
				{
					languageMode = LanguageModes.UserRegion;
				}
					break;
				default:
				{
					AppLogging.LogWarning("invalid languageMode");
				}
					break;
			}
			
			return languageMode != null;
		}
		#endregion
	}
}
