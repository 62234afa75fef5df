/*
 * Maps each CAD id to its DocuNumber for all storeys of one project variant.
 */
using System;
using System.Collections.Generic;
using DbInterfaceDotNet;
using arDotNet.Provider.Cad;

namespace arDotNet.Model.Cad
{
	public class DocuNumberDictionary: Dictionary<String, DocuNumber>
	{
		#region Own methods
		/// <summary>
		/// Walks storeys, then the objects of each storey. Entries are never replaced, so the first
		/// object for a CadId wins. The dictionary is not cleared first, so keys from an earlier
		/// Load stay as they were.
		/// </summary>
		public void Load(int projectId, int variantId)
		{
			DataCollectionCadStorey dataCollectionCadStorey = DB.Get().NewDataCollectionCadStorey();
			dataCollectionCadStorey.SelectStoreys(projectId, variantId);
			
			foreach (DataObjectCadStorey dataObjectCadStorey in dataCollectionCadStorey)
			{
				DataCollectionCadObject dataCollectionCadObject = DB.Get().NewDataCollectionCadObject();
				dataCollectionCadObject.SelectByStoreyId(dataObjectCadStorey.StoreyId.Value);
				
				foreach (DataObjectCadObject dataObjectCadObject in dataCollectionCadObject)
				{
					if (!this.ContainsKey(dataObjectCadObject.CadId.Value))
					{
						this.Add(dataObjectCadObject.CadId.Value, new DocuNumber(dataObjectCadObject.DocuText.Value, dataObjectCadObject.ObjectKindId.Value));
					}
				}
			}
		}
		#endregion
	}
}
