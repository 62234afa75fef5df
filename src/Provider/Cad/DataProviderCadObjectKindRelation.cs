/*
 * Table definition for the CAD object kind relation table, with a helper for the last-id
 * bookkeeping.
 */
using DbInterfaceDotNet;
using DbInterfaceDotNet.Layer;
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
	/// <summary>
	/// Keyed by OBJECT_KIND_ID alone. The RelationKind field maps to the RELATION_TYPE column.
	/// </summary>
	public class DataProviderCadObjectKindRelation : DataProviderTableCad
	{
		public readonly DefinitionFieldIntegerId ObjectKindId;
		public readonly DefinitionFieldIntegerId ParentObjectKindId;
		public readonly DefinitionFieldInteger RelationKind;
		
		
		#region Constructors
		public DataProviderCadObjectKindRelation(DatabaseManager inDatabaseManager)
			: base(inDatabaseManager, "RMI_CAD_OBJECT_KIND_RELATION", "CadObjectKindRelation")
		{
			this.ObjectKindId = new DefinitionFieldIntegerId(this, "OBJECT_KIND_ID");
			this.ParentObjectKindId = new DefinitionFieldIntegerId(this, "PARENT_OBJECT_KIND_ID");
			this.RelationKind = new DefinitionFieldInteger(this, "RELATION_TYPE");
			
			this.KeyFields(this.ObjectKindId);
		}
		#endregion
		
		#region Own methods
		/// <summary>
		/// Hands this table, its key column name and the given id to the shared
		/// DataProviderCadLastId of the CAD database manager.
		/// </summary>
		public void EnsureCorrectLastId(int objectKindId)
		{
			this.DatabaseManagerCad.DataProviderCadLastId.EnsureCorrectLastId(this, this.ObjectKindId.FieldName, objectKindId);
		}
		#endregion
	}
}
