using System.Collections.Generic;
using System.Windows;
using DbInterfaceDotNet;
using arDotNet.Provider.Cad;

namespace arDotNet
{
	/// <summary>
	/// The current norm, plus OENORM2011 when the current norm is EN152216, then NONE last.
	/// </summary>
	public class NormList: List<Norm>
	{
		public NormList(DatabaseManagerCad databaseManagerCad)
		{
			if (databaseManagerCad != null)
			{
				this.Add(databaseManagerCad.Norm);
				
				if (databaseManagerCad.Norm.Id == (int)Norm.eNorm.EN152216)
				{
					// Get returns null for missing norms, so the list can hold null entries.
					this.Add(databaseManagerCad.NormDictionary.Get(Norm.eNorm.OENORM2011));
				}
				
				this.Add(databaseManagerCad.NormDictionary.Get(Norm.eNorm.NONE));
			}
		}
	}
}
