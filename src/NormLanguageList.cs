/*
 * Builds the NormList for the manager and pairs each of its norms with each language. A null
 * manager leaves the list empty and NormList null.
 */
using System.Collections.Generic;
using System.Windows;
using DbInterfaceDotNet;
using arDotNet.Provider.Cad;

namespace arDotNet
{
	public class NormLanguageList : List<NormLanguage>
	{
		#region Fields
		private NormList normList_;
		#endregion
		
		#region Properties
		public NormList NormList
		{
			get
			{
				return this.normList_;
			}
		}
		#endregion
		
		#region Constructors
		public NormLanguageList(DatabaseManagerCad databaseManagerCad)
		{
			this.Clear();
			
			if (databaseManagerCad != null)
			{
				normList_ = new NormList(databaseManagerCad);
				
				// Grouped by norm: 2 norms and 3 languages give 6 entries, the 3 of the first norm
				// coming first.
				foreach (Norm norm in this.normList_)
				{
					foreach (LanguageInfo languageInfo in databaseManagerCad.LanguageInfoList)
					{
						this.Add(new NormLanguage(norm, languageInfo));
					}
				}
			}
		}
		#endregion
	}
}
