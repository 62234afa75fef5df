using System.Collections.Generic;
using DbInterfaceDotNet;
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
    /// <summary>
    /// Base provider of the tables that hold data of one CAD object: each row belongs to the object
    /// in its OBJECT_ID column.
    /// </summary>
    public class DataProviderCadObjectData : DataProviderTableCad
    {
        public readonly DefinitionFieldInteger ObjectId;

        public DataProviderCadObjectData(DatabaseManager databaseManager, string tableName, string displayName)
            : base(databaseManager, tableName, displayName)
        {
            this.ObjectId = new DefinitionFieldInteger(this, "OBJECT_ID");
        }

        /// <summary>
        /// Deletes the rows of every object in the list; an empty list deletes nothing.
        /// </summary>
        public void DeleteByObjectIdList(Transaction transaction, List<int> objectIdList)
        {
            DeleteByIdList(transaction, this.ObjectId, objectIdList);
        }
    }
}
