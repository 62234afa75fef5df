/*
 * Loads geometry rows into this collection, either for one object value ID or for a list of them.
 * A single ID becomes one equality condition that is passed to the base Select. A list is turned
 * into query text by AcDatabaseUtility and run with Query. GenerateObject creates each row as a
 * DataObjectCadObjectGeometry tied to this collection.
 */
using System.Collections.Generic;
using DbInterfaceDotNet.Layer;
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
    /// <summary>
    /// Collection of geometry rows, loaded by object value ID.
    /// </summary>
    public class DataCollectionCadObjectGeometry : DataCollectionTableCad
    {
        /// <summary>
        /// The same provider handed to the base constructor, kept with its concrete type so the
        /// select methods can read TableName and the ObjectValueId column.
        /// </summary>
        private DataProviderCadObjectGeometry dataProviderCadObjectGeometry;

        public DataCollectionCadObjectGeometry(DataProviderCadObjectGeometry dataProviderCadObjectGeometry)
            : base(dataProviderCadObjectGeometry)
        {
            this.dataProviderCadObjectGeometry = dataProviderCadObjectGeometry;
        }

        public DataProviderCadObjectGeometry DataProviderCadObjectGeometry
        {
            get
            {
                return this.dataProviderCadObjectGeometry;
            }
        }

        public override DataObjectBase GenerateObject()
        {
            return new DataObjectCadObjectGeometry(this);
        }

        public new DataObjectCadObjectGeometry this[int index]
        {
            get
            {
                return (DataObjectCadObjectGeometry)base[index];
            }
        }

        public void SelectByObjectValueId(int objectValueId)
        {
            DefinitionConditionApplicationBase condition = DatabaseHelper.Condition(dataProviderCadObjectGeometry.ObjectValueId.FullName, DatabaseHelper.Operator.Equal, objectValueId);

            Select(condition);
        }

        /// <summary>
        /// The collection is cleared first, so an empty objectValueIdList leaves it empty without
        /// a query.
        /// </summary>
        public void SelectByObjectValueIdList(List<int> objectValueIdList)
        {
            string condition = string.Empty;
            // Clear runs before the query text is built, so rows from an earlier load are gone
            // even when no query follows.
            this.Clear();
            AcDatabaseUtility.GenerateSimpleSelectQuery(ref condition, dataProviderCadObjectGeometry.TableName, dataProviderCadObjectGeometry.ObjectValueId.FullName, objectValueIdList);

            // When the generator leaves the text empty, Query is skipped, and the collection stays
            // as Clear left it.
            if (!string.IsNullOrEmpty(condition))
            {
                Query(condition);
            }
        }
    }
}
