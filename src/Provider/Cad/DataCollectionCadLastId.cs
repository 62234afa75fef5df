/*
 * Typed collection over the table that DataProviderCadLastId describes. It keeps the concrete
 * provider for its column names, returns DataObjectCadLastId rows from GenerateObject and narrows
 * the indexer to that type. SelectByName loads the rows whose Name column equals the given text.
 */
using DbInterfaceDotNet.Layer;
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
    public class DataCollectionCadLastId : DataCollectionTableCad
    {
        private DataProviderCadLastId dataProviderCadLastId;

        public DataCollectionCadLastId(DataProviderCadLastId dataProviderCadLastId)
            : base(dataProviderCadLastId)
        {
            this.dataProviderCadLastId = dataProviderCadLastId;
        }

        public DataProviderCadLastId DataProviderCadLastId
        {
            get
            {
                return this.dataProviderCadLastId;
            }
        }

        public override DataObjectBase GenerateObject()
        {
            return new DataObjectCadLastId(this);
        }

        /// <summary>
        /// The cast throws InvalidCastException if the base collection holds an element of another
        /// type.
        /// </summary>
        public new DataObjectCadLastId this[int index]
        {
            get
            {
                return (DataObjectCadLastId)base[index];
            }
        }

        public void SelectByName(string tableName)
        {
            base.Select(base.DatabaseHelper.Condition(this.DataProviderCadLastId.Name.FullName, DatabaseHelper.Operator.Equal, tableName));
        }
    }
}
