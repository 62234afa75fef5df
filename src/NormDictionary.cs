/*
 * Caches norms by id from the norm rows of each language in the manager's language list. Norms can
 * be looked up by enum, id or neutral name. The same cache gives a fixed display order and fills a
 * combo box in that order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DbInterfaceDotNet;
using arDotNet.Provider.Cad;

namespace arDotNet
{
	public class NormDictionary
	{
		private Dictionary<int, Norm> normDictionary = new Dictionary<int, Norm>();
		
		
		public Norm Get(Norm.eNorm normId)
		{
			return Get((int)normId);
		}
		
		/// <summary>
		/// Gives null for an unknown id, with no exception.
		/// </summary>
		public Norm Get(int normId)
		{
			Norm norm = null;

			if (!this.normDictionary.TryGetValue(normId, out norm))
			{
				return null;
			}
			
			return norm;
		}
		
		/// <summary>
		/// Linear search that returns the first match. Norms without a master-language row keep a
		/// null neutral name.
		/// </summary>
		public Norm Get(string neutralName)
		{
			foreach (var item in this.normDictionary.Values)
			{
				if (item.NeutralName == neutralName)
				{
					return item;
				}
			}
			
			return null;
		}
		
		/// <summary>
		/// Clears the cache first. Languages are read in list order, and the first language with a
		/// row for a norm id supplies its Name and Description. Rows of the Master-mode language
		/// also set NeutralName, on a new entry or an existing one. Returns the number of norms; it
		/// is 0 when the manager is null.
		/// </summary>
		public int Read(DatabaseManagerCad dbManager)
		{
			this.normDictionary.Clear();
			
			if ((dbManager != null))
			{
				DataCollectionNorm dataCollectionNorm = dbManager.NewDataCollectionNorm();
				
				foreach (LanguageInfo languageInfo in dbManager.LanguageInfoList)
				{
					dataCollectionNorm.SelectByLanguageId(languageInfo.Id);

					foreach (DataObjectNorm dataObjectNorm in dataCollectionNorm)
					{
						Norm norm = null;

						if (!this.normDictionary.ContainsKey(dataObjectNorm.NormId.Value))
						{
							norm = new Norm(dataObjectNorm.NormId.Value, dataObjectNorm.Name.Value, dataObjectNorm.Description.Value);
							this.normDictionary.Add(norm.Id, norm);
						}

						if (languageInfo.LanguageMode.Mode == LanguageMode.eMode.Master)
						{
							// The entry was made by an earlier language, so it is fetched from the
							// dictionary.
							if (norm == null) norm = this.normDictionary[dataObjectNorm.NormId.Value];

							norm.NeutralName = dataObjectNorm.Name.Value;
						}
					}

					dataCollectionNorm.Clear();
				}
			}
			
			return normDictionary.Count;
		}
		
		/// <summary>
		/// Ten fixed ids come first, even if they are not loaded. Other loaded ids follow in
		/// dictionary order, and NONE is left out.
		/// </summary>
		public void GetOrderedNormIdList(out List<int> normIdList)
		{
			normIdList = new List<int>();
			
			normIdList.Add((int)Norm.eNorm.EN152216);
			normIdList.Add((int)Norm.eNorm.OENORM2011);
			normIdList.Add((int)Norm.eNorm.OENORM);
			normIdList.Add((int)Norm.eNorm.DIN2016);
			normIdList.Add((int)Norm.eNorm.DIN);
			normIdList.Add((int)Norm.eNorm.SIAD);
			normIdList.Add((int)Norm.eNorm.SIAF);
			normIdList.Add((int)Norm.eNorm.FRANCAIS);
			normIdList.Add((int)Norm.eNorm.ENGLISH);
			normIdList.Add((int)Norm.eNorm.POLISH);
			
			foreach (Norm n in normDictionary.Values)
			{
				if (n.Id != (int)Norm.eNorm.NONE && !normIdList.Contains(n.Id))
				{
					normIdList.Add(n.Id);
				}
			}
		}
		
		public void FillComboBox(ComboBox comboBox)
		{
			if (comboBox != null)
			{
				comboBox.Items.Clear();

				List<int> normIdList = null;
				
				this.GetOrderedNormIdList(out normIdList);
				
				// Fixed ids that were not loaded give null here and are skipped.
				foreach (int normId in normIdList)
				{
					Norm norm = this.Get(normId);
					
					if (norm != null) comboBox.Items.Add(norm);
				}
			}
		}
	}
}
