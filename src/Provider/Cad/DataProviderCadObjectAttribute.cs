/*
 * Table definition for the CAD object attribute table. It adds a bulk delete by key ids.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DbInterfaceDotNet;
using DbInterfaceDotNet.Layer;
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
	/// <summary>
	/// Keyed by OBJECT_ATTRIBUTE_ID. VALUE holds strings up to 8191.
	/// </summary>
	public class DataProviderCadObjectAttribute : DataProviderCadObjectData
	{
		public readonly DefinitionFieldIntegerId ObjectAttributeId;
		public readonly DefinitionFieldInteger AttributeId;
		public readonly DefinitionFieldInteger AttributeValueId;
		public readonly DefinitionFieldString Value;
		
		
		#region Constructors
		public DataProviderCadObjectAttribute(DatabaseManager inDatabaseManager)
			: base(inDatabaseManager, "RMI_CAD_OBJECT_ATTRIBUTE", "CadObjectAttribute")
		{
			this.ObjectAttributeId = new DefinitionFieldIntegerId(this, "OBJECT_ATTRIBUTE_ID");
			this.AttributeId = new DefinitionFieldInteger(this, "ATTRIBUTE_ID");
			this.AttributeValueId = new DefinitionFieldInteger(this, "ATTRIBUTE_VALUE_ID");
			this.Value = new DefinitionFieldString(this, "VALUE", 8191);
			
			this.KeyFields(this.ObjectAttributeId);
		}
		#endregion
	
		#region Own methods
		/// <summary>
		/// With ids 5 and 9 the condition is "(&lt;full field name&gt; IN (5, 9))", and all
		/// matching rows are deleted within the given transaction. An empty list deletes nothing; a
		/// null list throws at Count.
		/// </summary>
		public void DeleteByObjectAttributeIdList(Transaction transaction, List<int> objectAttributeIdList)
		{
			if (objectAttributeIdList.Count > 0)
			{
				StringBuilder condition = new StringBuilder();
				// The first id is written here and each further id by the loop.
				condition.AppendFormat("({0} IN ({1}", this.ObjectAttributeId.FullName, objectAttributeIdList[0]);
				// Each further id is written with a leading ", ". The ids are ints, so only digits
				// enter the condition.
				for (int i = 1; i < objectAttributeIdList.Count; ++i)
				{
					condition.AppendFormat(", {0}", objectAttributeIdList[i]);
				}
				condition.Append("))");

				this.Delete(transaction, condition.ToString());
			}
		}
		#endregion
	}
}
