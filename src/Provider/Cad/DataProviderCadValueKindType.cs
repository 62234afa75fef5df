/*
 * Table definition for the CAD value kind type table, keyed by VALUE_KIND_ID, with one TYPE string
 * of up to 255 characters.
 */
using System;
using DbInterfaceDotNet;
using DbInterfaceDotNet.Layer;
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
	public class DataProviderCadValueKindType : DataProviderTableCad
	{
		public readonly DefinitionFieldIntegerId ValueKindId;
		public readonly DefinitionFieldString Type;
		
		
		#region Constructors
		public DataProviderCadValueKindType(DatabaseManager inDatabaseManager)
			: base(inDatabaseManager, "RMI_CAD_VALUE_KIND_TYPE", "CadValueKindType")
		{
			this.ValueKindId = new DefinitionFieldIntegerId(this, "VALUE_KIND_ID");
			this.Type = new DefinitionFieldString(this, "TYPE", 255);
			
			this.KeyFields(this.ValueKindId);
		}
		#endregion
	}
}
