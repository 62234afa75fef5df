/*
 * Pairs one norm with one language.
 */
namespace arDotNet
{
	public class NormLanguage
	{
		#region Fields
		private Norm norm_;
		private LanguageInfo languageInfo_;
		#endregion
		
		#region Properties
		public Norm Norm
		{
			get
			{
				return this.norm_;
			}
		}

		public LanguageInfo LanguageInfo
		{
			get
			{
				return this.languageInfo_;
			}
		}
		#endregion
		
		#region Constructors
		public NormLanguage(Norm norm, LanguageInfo languageInfo)
		{
			this.norm_ = norm;
			this.languageInfo_ = languageInfo;
		}
		#endregion
	}
}
