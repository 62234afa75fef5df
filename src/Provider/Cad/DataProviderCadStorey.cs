/*
 * Table definition for the CAD storey table. It adds a delete of every storey of one building.
 */
using DbInterfaceDotNet;
using DbInterfaceDotNet.Layer;
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
	/// <summary>
	/// Keyed by STOREY_ID. BUILDING_ID is a plain integer field, so several storeys can share it.
	/// Height, start, raw height and the floor and ceiling widths are double fields, each given 2
	/// as its extra argument. Name holds up to 255 characters.
	/// </summary>
	public class DataProviderCadStorey : DataProviderTableCad
	{
		public readonly DefinitionFieldInteger BuildingId;
		public readonly DefinitionFieldIntegerId StoreyId;
		public readonly DefinitionFieldInteger Number;
		public readonly DefinitionFieldString Name;
		public readonly DefinitionFieldDouble Height;
		public readonly DefinitionFieldDouble Start;
		public readonly DefinitionFieldDouble RawHeight;
		public readonly DefinitionFieldDouble FloorWidth;
		public readonly DefinitionFieldDouble CeilingWidth;
		
		
		#region Constructors
		public DataProviderCadStorey(DatabaseManager inDatabaseManager)
			: base(inDatabaseManager, "RMI_CAD_STOREY", "CadStorey")
		{
			this.BuildingId = new DefinitionFieldInteger(this, "BUILDING_ID");
			this.StoreyId = new DefinitionFieldIntegerId(this, "STOREY_ID");
			this.Number = new DefinitionFieldInteger(this, "NUMBER");
			this.Name = new DefinitionFieldString(this, "NAME", 255);
			this.Height = new DefinitionFieldDouble(this, "HEIGHT", 2);
			this.Start = new DefinitionFieldDouble(this, "START", 2);
			this.RawHeight = new DefinitionFieldDouble(this, "RAW_HEIGHT", 2);
			this.FloorWidth = new DefinitionFieldDouble(this, "FLOOR_WIDTH", 2);
			this.CeilingWidth = new DefinitionFieldDouble(this, "CEILING_WIDTH", 2);
			
			this.KeyFields(this.StoreyId);
		}
		#endregion
		
		#region Own methods
		/// <summary>
		/// Deletes within the given transaction every storey row whose BUILDING_ID equals the given
		/// id. The condition comes from DatabaseHelper with the Equal operator.
		/// </summary>
		public void DeleteByBuildingId(Transaction transaction, int buildingId)
		{
			this.Delete(transaction, this.DatabaseHelper.Condition(this.BuildingId.FullName, DatabaseHelper.Operator.Equal, buildingId));
		}
		#endregion
	}
}
