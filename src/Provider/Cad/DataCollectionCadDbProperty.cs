/*
 * Wraps the database property table: a lookup by name builds one equality condition for the base
 * collection, and the indexer returns the loaded rows typed as DataObjectCadDbProperty.
 */
using DbInterfaceDotNet.Layer;
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
    /// <summary>
    /// Collection of database property rows.
    /// </summary>
    public class DataCollectionCadDbProperty : DataCollectionTableCad
    {
        /// <summary>
        /// Provider with the column definitions; SelectByName takes the full name of the Name
        /// column from it.
        /// </summary>
        private DataProviderCadDbProperty dataProviderCadDbProperty;

        public DataCollectionCadDbProperty(DataProviderCadDbProperty dataProviderCadDbProperty)
            : base(dataProviderCadDbProperty)
        {
            this.dataProviderCadDbProperty = dataProviderCadDbProperty;
        }

        public DataProviderCadDbProperty DataProviderCadDbProperty
        {
            get
            {
                return this.dataProviderCadDbProperty;
            }
        }

        public override DataObjectBase GenerateObject()
        {
            return new DataObjectCadDbProperty(this);
        }

        /// <summary>
        /// The cast holds for rows created by GenerateObject; a row of another type would throw
        /// InvalidCastException.
        /// </summary>
        public new DataObjectCadDbProperty this[int index]
        {
            get
            {
                return (DataObjectCadDbProperty)base[index];
            }
        }

        /// <summary>
        /// Replaces the collection contents with the rows whose Name column equals name.
        /// </summary>
        public void SelectByName(string name)
        {
            base.Select(DatabaseHelper.Condition(this.DataProviderCadDbProperty.Name.FullName, DatabaseHelper.Operator.Equal, name));
        }
    }
}
