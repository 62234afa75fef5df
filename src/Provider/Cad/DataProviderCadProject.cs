/*
 * Table definition for the CAD project table and its columns.
 */
using DbInterfaceDotNet;
using DbInterfaceDotNet.Layer;
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
	/// <summary>
	/// Keyed by PROJECT_ID. Number and Name hold up to 255 characters, Description up to 4095.
	/// CatOwner and CatVersion map to the KAT_EIGNER and KAT_VERSION columns.
	/// </summary>
	public class DataProviderCadProject : DataProviderTableCad
	{
		public readonly DefinitionFieldIntegerId ProjectId;
		public readonly DefinitionFieldInteger NormId;
		public readonly DefinitionFieldString Number;
		public readonly DefinitionFieldString Name;
		public readonly DefinitionFieldString Description;
		public readonly DefinitionFieldInteger CatOwner;
		public readonly DefinitionFieldInteger CatVersion;
		
		
		#region Constructors
		public DataProviderCadProject(DatabaseManager inDatabaseManager)
			: base(inDatabaseManager, "RMI_CAD_PROJECT", "CadProject")
		{
			this.ProjectId = new DefinitionFieldIntegerId(this, "PROJECT_ID");
			this.NormId = new DefinitionFieldInteger(this, "NORM_ID");
			this.Number = new DefinitionFieldString(this, "NUMBER", 255);
			this.Name = new DefinitionFieldString(this, "NAME", 255);
			this.Description = new DefinitionFieldString(this, "DESCRIPTION", 4095);
			this.CatOwner = new DefinitionFieldInteger(this, "KAT_EIGNER");
			this.CatVersion = new DefinitionFieldInteger(this, "KAT_VERSION");
			
			this.KeyFields(this.ProjectId);
		}
		#endregion
	}
}
