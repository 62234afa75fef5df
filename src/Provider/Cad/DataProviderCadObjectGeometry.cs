using System.Collections.Generic;
using DbInterfaceDotNet;
using DbInterfaceDotNet.Layer;
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
    /// <summary>
    /// DataProvider for Table CadObjectGeometry: one geometry blob per object value.
    /// </summary>
    public class DataProviderCadObjectGeometry : DataProviderTableCad
    {
        #region Field-Definitions

        public readonly DefinitionFieldInteger ObjectValueId;
        public readonly DefinitionFieldBinary Geometry;
        public readonly DefinitionFieldInteger GeometrySize;

        #endregion

        public DataProviderCadObjectGeometry(DatabaseManager inDatabaseManager)
            : base(inDatabaseManager, "RMI_CAD_OBJECT_GEOMETRY", "CadObjectGeometry")
        {
            ObjectValueId = new DefinitionFieldInteger(this, "OBJECT_VALUE_ID");
            Geometry = new DefinitionFieldBinary(this, "GEOMETRY");
            GeometrySize = new DefinitionFieldInteger(this, "GEOMETRY_SIZE");

            KeyFields(ObjectValueId);
        }

        /// <summary>
        /// Removes the geometry of one object value within the caller's transaction.
        /// </summary>
        public void DeleteByObjectValueId(Transaction transaction, int objectValueId)
        {
            this.Delete(transaction, DatabaseHelper.Condition(this.ObjectValueId.FullName, DatabaseHelper.Operator.Equal, objectValueId));
        }

        /// <summary>
        /// Removes the geometry of every value row loaded in the collection; an empty collection
        /// deletes nothing.
        /// </summary>
        public void DeleteByObjectValueIdList(Transaction transaction, DataCollectionCadObjectValue dataCollectionCadObjectValue)
        {
            List<int> objectValueIdList = new List<int>();
            foreach (DataObjectCadObjectValue dataObjectCadObjectValue in dataCollectionCadObjectValue)
            {
                objectValueIdList.Add(dataObjectCadObjectValue.ObjectValueId.Value);
            }
            DeleteByIdList(transaction, this.ObjectValueId, objectValueIdList);
        }
    }
}
