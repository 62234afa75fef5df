using System.Collections.Generic;
using System.Text;
using DbInterfaceDotNet.Layer;
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
    /// <summary>
    /// Collection of storey rows, looked up by storey, by building or by project variant.
    /// </summary>
    public class DataCollectionCadStorey : DataCollectionTableCad
    {
        private DataProviderCadStorey dataProviderCadStorey;

        public DataCollectionCadStorey(DataProviderCadStorey dataProviderCadStorey)
            : base(dataProviderCadStorey)
        {
            this.dataProviderCadStorey = dataProviderCadStorey;
        }

        public DataProviderCadStorey DataProviderCadStorey
        {
            get
            {
                return this.dataProviderCadStorey;
            }
        }

        private DataProviderCadBuilding DataProviderCadBuilding
        {
            get
            {
                return this.DataProviderCadStorey.DatabaseManagerCad.DataProviderCadBuilding;
            }
        }

        public override DataObjectBase GenerateObject()
        {
            return new DataObjectCadStorey(this);
        }

        public new DataObjectCadStorey this[int index]
        {
            get
            {
                return (DataObjectCadStorey)base[index];
            }
        }

        public void SelectByStoreyId(int storeyId)
        {
            DefinitionConditionApplicationBase condition = DatabaseHelper.Condition(dataProviderCadStorey.StoreyId.FullName, DatabaseHelper.Operator.Equal, storeyId);

            Select(condition);
        }

        public void SelectByBuildingId(int buildingId)
        {
            DefinitionConditionApplicationBase condition = DatabaseHelper.Condition(dataProviderCadStorey.BuildingId.FullName, DatabaseHelper.Operator.Equal, buildingId);

            Select(condition);
        }

        /// <summary>
        /// The storeys of one building with this name; the name is matched exactly.
        /// </summary>
        public void SelectUniqueStorey(int buildingId, string name)
        {
            DefinitionConditionApplicationBase condition = DatabaseHelper.Condition(dataProviderCadStorey.BuildingId.FullName, DatabaseHelper.Operator.Equal, buildingId)
                + " AND " + DatabaseHelper.Condition(dataProviderCadStorey.Name.FullName, DatabaseHelper.Operator.Equal, name);

            Select(condition);
        }

        /// <summary>
        /// The collection is cleared first, so an empty buildingIdList leaves it empty without a
        /// query.
        /// </summary>
        public void SelectByBuildingIdList(List<int> buildingIdList)
        {
            string condition = string.Empty;
            this.Clear();
            AcDatabaseUtility.GenerateSimpleSelectQuery(ref condition, dataProviderCadStorey.TableName, dataProviderCadStorey.BuildingId.FullName, buildingIdList);

            if (!string.IsNullOrEmpty(condition))
            {
                Query(condition);
            }
        }

        /// <summary>
        /// All storeys of a project variant. The storey table has no project or variant column, so
        /// the scope comes from joining the building.
        /// </summary>
        public void SelectStoreys(int projectId, int variantId)
        {
            // Query appends to the loaded rows, so the old rows are cleared first.
            Clear();

            StringBuilder query = new StringBuilder();
            query.AppendFormat("SELECT {0}.* FROM {0} INNER JOIN {1} ON {2} = {3}",
                dataProviderCadStorey.TableName, this.DataProviderCadBuilding.TableName,
                dataProviderCadStorey.BuildingId.FullName, this.DataProviderCadBuilding.BuildingId.FullName);
            query.AppendFormat(" WHERE {0} AND {1}",
                DatabaseHelper.Condition(this.DataProviderCadBuilding.ProjectId.FullName, DatabaseHelper.Operator.Equal, projectId),
                DatabaseHelper.Condition(this.DataProviderCadBuilding.VariantId.FullName, DatabaseHelper.Operator.Equal, variantId));

            Query(query.ToString());
        }
    }
}
