using DbInterfaceDotNet.Layer;
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
    /// <summary>
    /// Collection of the object kind and value kind pairs that may be selected.
    /// </summary>
    public class DataCollectionObjectValueSel : DataCollectionTableCad
    {
        private DataProviderObjectValueSel dataProviderObjectValueSel;

        public DataCollectionObjectValueSel(DataProviderObjectValueSel dataProviderObjectValueSel)
            : base(dataProviderObjectValueSel)
        {
            this.dataProviderObjectValueSel = dataProviderObjectValueSel;
        }

        public DataProviderObjectValueSel DataProviderObjectValueSel
        {
            get
            {
                return this.dataProviderObjectValueSel;
            }
        }

        /// <summary>
        /// Factory used by the base collection so that every loaded row becomes a
        /// DataObjectObjectValueSel.
        /// </summary>
        public override DataObjectBase GenerateObject()
        {
            return new DataObjectObjectValueSel(this);
        }

        /// <summary>
        /// Replaces the collection contents with the row of one object kind and value kind pair, if
        /// it exists.
        /// </summary>
        public void SelectByObjectValueId(int objectKindId, int valueKindId)
        {
            base.Select(base.DatabaseHelper.Condition(this.DataProviderObjectValueSel.ObjectKindId.FullName, DatabaseHelper.Operator.Equal, objectKindId)
                + " AND " + base.DatabaseHelper.Condition(this.DataProviderObjectValueSel.ValueKindId.FullName, DatabaseHelper.Operator.Equal, valueKindId));
        }
    }
}
