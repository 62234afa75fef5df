/*
 * Maps the RMI_CAD_BUILDING table to typed field definitions keyed on BUILDING_ID and offers
 * queries limited to one project and variant. The constructor must create the fields first,
 * because every method builds its SQL from their FullName and reads results back by their
 * FieldName. Deletion goes through the inherited Delete with a condition string inside the
 * caller's transaction. The two list methods open a query on the manager's connection and append
 * to lists the caller supplies.
 */
using System.Collections.Generic;
using DbInterfaceDotNet;
using DbInterfaceDotNet.Layer;
using DbInterfaceDotNet.Provider;
using System.Text;

namespace arDotNet.Provider.Cad
{
    /// <summary>
    /// DataProvider for Table CadBuilding
    /// </summary>
    public class DataProviderCadBuilding : DataProviderTableCad
    {
        #region Field-Definitions

        public readonly DefinitionFieldInteger ProjectId;
        public readonly DefinitionFieldInteger VariantId;
        public readonly DefinitionFieldIntegerId BuildingId;
        public readonly DefinitionFieldString Name;
        public readonly DefinitionFieldString Description;
        public readonly DefinitionFieldDouble Niveau;

        #endregion

        public DataProviderCadBuilding(DatabaseManager inDatabaseManager)
            : base(inDatabaseManager, "RMI_CAD_BUILDING", "CadBuilding")
        {
            ProjectId = new DefinitionFieldInteger(this, "PROJECT_ID");
            VariantId = new DefinitionFieldInteger(this, "VARIANT_ID");
            BuildingId = new DefinitionFieldIntegerId(this, "BUILDING_ID");
            Name = new DefinitionFieldString(this, "NAME", 255);
            Description = new DefinitionFieldString(this, "DESCRIPTION", 255);
            Niveau = new DefinitionFieldDouble(this, "NIVEAU", 2);

            // BUILDING_ID is the only field registered as key; project and variant are plain
            // columns.
            KeyFields(BuildingId);
        }

        /// <summary>
        /// Joins both conditions with AND, so only rows matching the project and the variant are
        /// removed; the work joins the caller's transaction and is not committed here.
        /// </summary>
        public void DeleteByProjectIdVariantId(Transaction transaction, int projectId, int variantId)
        {
            this.Delete(transaction, DatabaseHelper.Condition(ProjectId.FullName, DatabaseHelper.Operator.Equal, projectId)
                + " AND " + DatabaseHelper.Condition(this.VariantId.FullName, DatabaseHelper.Operator.Equal, variantId));
        }

        /// <summary>
        /// Appends rather than replaces, so the list must not be null and keeps earlier entries.
        /// DISTINCT keeps each id once per call, but ids already in the list are not checked, and
        /// rows with a null BUILDING_ID are skipped.
        /// </summary>
        public void GetBuildingIdList(int projectId, int variantId, ref List<int> buildingIdList)
        {
            bool isNull;
            int iBuildingId = 0;
            StringBuilder query = new StringBuilder();
            query.AppendFormat("SELECT DISTINCT {0} FROM {1} WHERE {2} = {3} AND {4} = {5}",
                this.BuildingId.FullName,
                this.TableName,
                this.ProjectId.FullName, projectId,
                this.VariantId.FullName, variantId);
            DatabaseQuery reply = this.DatabaseManager.DatabaseConnection.OpenQuery(query.ToString());
            while (reply.Read())
            {
                iBuildingId = reply.FieldAsInteger(this.BuildingId.FieldName, out isNull);
                if (!isNull)
                {
                    buildingIdList.Add(iBuildingId);
                }
            }
        }

        /// <summary>
        /// Fills the two lists in step, so the name at index i belongs to the id at index i, and a
        /// row with a null id adds to neither. There is no DISTINCT here, so each matching row
        /// contributes one pair.
        /// </summary>
        public void GetBuildingList(int projectId, int variantId, ref List<int> buildingIdList, ref List<string> buildingNameList)
        {
            bool isNull;
            int iBuildingId = 0;
            string name;
            StringBuilder query = new StringBuilder();
            query.AppendFormat("SELECT {0}, {1} FROM {2} WHERE {3} = {4} AND {5} = {6}",
                this.BuildingId.FullName,
                this.Name.FullName,
                this.TableName,
                this.ProjectId.FullName, projectId,
                this.VariantId.FullName, variantId);
            DatabaseQuery reply = this.DatabaseManager.DatabaseConnection.OpenQuery(query.ToString());
            while (reply.Read())
            {
                iBuildingId = reply.FieldAsInteger(this.BuildingId.FieldName, out isNull);
                if (!isNull)
                {
                    name = reply.FieldAsString(this.Name.FieldName);
                    buildingIdList.Add(iBuildingId);
                    buildingNameList.Add(name);
                }
            }
        }
    }
}
