/*
 * Typed collection for the CAD object cost table, loading rows by object id, craft id, cost id and
 * cost name. Single-value filters join DatabaseHelper.Condition strings with " AND " and go
 * through the base Select, while the cost-name list builds a raw SELECT with a quoted IN list and
 * goes through Query after Clear. GenerateObject supplies DataObjectCadObjectCost rows, which the
 * typed indexer casts to.
 */
using System.Collections.Generic;
using arDotNet.Provider.Cad;
using DbInterfaceDotNet.Layer;
using DbInterfaceDotNet.Provider;
using System.Text;

namespace arDotNet.Provider.Cad
{
    public class DataCollectionCadObjectCost : DataCollectionTableCad
    {
        private DataProviderCadObjectCost dataProviderCadObjectCost;


        public DataCollectionCadObjectCost(DataProviderCadObjectCost dataProviderCadObjectCost)
            : base(dataProviderCadObjectCost)
        {
            this.dataProviderCadObjectCost = dataProviderCadObjectCost;
        }


        public DataProviderCadObjectCost DataProviderCadObjectCost
        {
            get { return dataProviderCadObjectCost; }
        }


        public override DataObjectBase GenerateObject()
        {
            return new DataObjectCadObjectCost(this);
        }


        new public DataObjectCadObjectCost this[int index]
        {
            get { return (DataObjectCadObjectCost)base[index]; }
        }


        /// <summary>
        /// Doubles single quotes so a cost name can sit inside a quoted SQL literal; null stays
        /// null.
        /// </summary>
        private static string EscapeSqlString(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }


        public void SelectByObjectId(int objectId)
        {
            Select(DatabaseHelper.Condition(DataProviderCadObjectCost.ObjectId.FullName, 
                DatabaseHelper.Operator.Equal, objectId));
        }


        public void SelectByObjectIdCraftId(int objectId, int craftId)
        {
            Select(DatabaseHelper.Condition(DataProviderCadObjectCost.ObjectId.FullName, 
                DatabaseHelper.Operator.Equal, objectId) + " AND " +
                DatabaseHelper.Condition(DataProviderCadObjectCost.CraftId.FullName, 
                DatabaseHelper.Operator.Equal, craftId));
        }


        /// <summary>
        /// All three conditions must match: object, craft and cost name.
        /// </summary>
        public void SelectByObjectIdCraftIdCostName(int objectId, int craftId, string costName)
        {
            Select(DatabaseHelper.Condition(DataProviderCadObjectCost.ObjectId.FullName,
                DatabaseHelper.Operator.Equal, objectId) + " AND " +
                DatabaseHelper.Condition(DataProviderCadObjectCost.CraftId.FullName, 
                DatabaseHelper.Operator.Equal, craftId) + " AND " +
                DatabaseHelper.Condition(DataProviderCadObjectCost.CostName.FullName, 
                DatabaseHelper.Operator.Equal, costName));
        }


        public void SelectByCostId(int costId)
        {
            Select(DatabaseHelper.Condition(DataProviderCadObjectCost.CostId.FullName, 
                DatabaseHelper.Operator.Equal, costId));
        }


        public void SelectByCostIdCraftId(int costId, int craftId)
        {
            Select(DatabaseHelper.Condition(DataProviderCadObjectCost.CostId.FullName, 
                DatabaseHelper.Operator.Equal, costId) + " AND " +
                DatabaseHelper.Condition(DataProviderCadObjectCost.CraftId.FullName, 
                DatabaseHelper.Operator.Equal, craftId));
        }


        public void SelectByCostName(string costName)
        {
            Select(DatabaseHelper.Condition(DataProviderCadObjectCost.CostName.FullName, 
                DatabaseHelper.Operator.Equal, costName));
        }


        /// <summary>
        /// Clear comes before the count check, so an empty name list leaves the collection cleared
        /// without running a query.
        /// </summary>
        public void SelectByCostNameList(List<string> costNameList)
        {
            Clear();
            
            if (costNameList.Count > 0)
            {
                StringBuilder strBuilder = new StringBuilder();

                // The first name opens the quoted IN list and the loop adds the others, e.g.
                // ["Labour", "Owner's"] gives "IN ('Labour', 'Owner''s')".
                strBuilder.AppendFormat("SELECT * FROM {0} WHERE {1} IN ('{2}'", 
                    this.DataProviderCadObjectCost.TableName, this.DataProviderCadObjectCost.CostName.FullName, EscapeSqlString(costNameList[0]));

                for (int id = 1; id < costNameList.Count; id++)
                {
                    strBuilder.AppendFormat(", '{0}'", EscapeSqlString(costNameList[id]));
                }

                strBuilder.Append(")");

                Query(strBuilder.ToString());
            }
        }
    }
}
