using DbInterfaceDotNet.Layer;
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
    /// <summary>
    /// Collection of the object kind and attribute pairs that may be selected.
    /// </summary>
    public class DataCollectionObjectAttrSel : DataCollectionTableCad
    {
        private DataProviderObjectAttrSel dataProviderObjectAttrSel;

        public DataCollectionObjectAttrSel(DataProviderObjectAttrSel dataProviderObjectAttrSel)
            : base(dataProviderObjectAttrSel)
        {
            this.dataProviderObjectAttrSel = dataProviderObjectAttrSel;
        }

        public DataProviderObjectAttrSel DataProviderObjectAttrSel
        {
            get
            {
                return this.dataProviderObjectAttrSel;
            }
        }

        /// <summary>
        /// Factory used by the base collection so that every loaded row becomes a
        /// DataObjectObjectAttrSel.
        /// </summary>
        public override DataObjectBase GenerateObject()
        {
            return new DataObjectObjectAttrSel(this);
        }

        /// <summary>
        /// Replaces the collection contents with the row of one object kind and attribute pair, if
        /// it exists.
        /// </summary>
        public void SelectByObjAttrId(int objectKindId, int attributeId)
        {
            base.Select(base.DatabaseHelper.Condition(this.DataProviderObjectAttrSel.ObjectKindId.FullName, DatabaseHelper.Operator.Equal, objectKindId)
                + " AND " + base.DatabaseHelper.Condition(this.DataProviderObjectAttrSel.AttributeId.FullName, DatabaseHelper.Operator.Equal, attributeId));
        }
    }
}
