/*
 * Loads preview rows for CAD objects, either for one ObjectId through a DatabaseHelper condition
 * or for a list of ids through a hand-built IN query passed to Query. GenerateObject and the
 * indexer fix the row type to DataObjectCadObjectPreview.
 */
using DbInterfaceDotNet.Layer;
using DbInterfaceDotNet.Provider;
using System.Collections.Generic;
using System.Text;

namespace arDotNet.Provider.Cad
{
    public class DataCollectionCadObjectPreview : DataCollectionTableCad
    {
        private DataProviderCadObjectPreview dataProviderCadObjectPreview;

        public DataCollectionCadObjectPreview(DataProviderCadObjectPreview dataProviderCadObjectPreview)
            : base(dataProviderCadObjectPreview)
        {
            this.dataProviderCadObjectPreview = dataProviderCadObjectPreview;
        }
        public DataProviderCadObjectPreview DataProviderCadObjectPreview
        {
            get
            {
                return this.dataProviderCadObjectPreview;
            }
        }

        /// <summary>
        /// Reaches the object provider through the preview provider's DatabaseManagerCad and holds
        /// no reference of its own.
        /// </summary>
        private DataProviderCadObject DataProviderCadObject
        {
            get
            {
                return this.DataProviderCadObjectPreview.DatabaseManagerCad.DataProviderCadObject;
            }
        }

        public override DataObjectBase GenerateObject()
        {
            return new DataObjectCadObjectPreview(this);
        }

        public new DataObjectCadObjectPreview this[int index]
        {
            get
            {
                return (DataObjectCadObjectPreview)base[index];
            }
        }

        public void SelectByObjectId(int objectId)
        {
            DefinitionConditionApplicationBase condition = DatabaseHelper.Condition(dataProviderCadObjectPreview.ObjectId.FullName, DatabaseHelper.Operator.Equal, objectId);

            Select(condition);
        }

        public void SelectByObjectIds(List<int> objectIdList)
        {
            // Clearing before the count check means an empty list leaves the collection empty and
            // sends no IN clause without values.
            base.Clear();
            if (objectIdList.Count > 0)
            {
                System.Text.StringBuilder query = new StringBuilder();
                // The first id opens the list and the loop adds the rest, each with a leading
                // comma; the ids are ints, so they need no quoting. For [3, 8] the text ends in
                // "IN (3, 8)", with no ORDER BY.
                query.AppendFormat("SELECT * FROM {0} WHERE {1} IN ({2}", dataProviderCadObjectPreview.TableName, dataProviderCadObjectPreview.ObjectId.FullName, objectIdList[0]);
                for (int i = 1; i < objectIdList.Count; i++)
                {
                    query.AppendFormat(", {0}", objectIdList[i]);
                }
                query.Append(")");
                base.Query(query.ToString());
            }
        }
    }
}
