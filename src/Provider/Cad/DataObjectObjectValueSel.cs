/*
 * Represents one row of the table behind DataProviderObjectValueSel, which holds only the two key
 * fields ObjectKindId and ValueKindId. Two rows count as equal when both ids agree, and the shape
 * mirrors DataObjectObjectAttrSel.
 */
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
    /// <summary>
    /// Dataobject class to handle data of the dataprovider class "DataProviderObjectValueSel"
    /// </summary>
    public class DataObjectObjectValueSel : arDotNet.Provider.Cad.DataObjectTableCad
    {
        #region Fields

        /// <summary>
        /// Data field "ObjectKindId". 
        /// </summary>
        public readonly DataFieldIntegerId ObjectKindId;

        /// <summary>
        /// Data field "ValueKindId". 
        /// </summary>
        public readonly DataFieldIntegerId ValueKindId;


        #endregion

        #region Constructor

        /// <summary>
        /// After the base constructor attaches the object to its collection, both fields are
        /// created as DataFieldIntegerId with this as owner.
        /// </summary>
        public DataObjectObjectValueSel(
            DataCollectionObjectValueSel dataCollectionObjectValueSel)
            : base(dataCollectionObjectValueSel)
        {
            // Id data fields
            this.ObjectKindId = new DataFieldIntegerId(
                this, dataCollectionObjectValueSel.DataProviderObjectValueSel.ObjectKindId);
            this.ValueKindId = new DataFieldIntegerId(
                this, dataCollectionObjectValueSel.DataProviderObjectValueSel.ValueKindId);


        }

        #endregion


        #region Methods
		
        public override bool IsEqualTo(DataObjectTableCad obj)
        {
            // Fails when the providers name different tables; the same instance passes.
            if (!base.IsEqualTo(obj)) { return false; }

            // Another class sharing the table name gives null and false.
            DataObjectObjectValueSel tmp = obj as DataObjectObjectValueSel;
            if (tmp == null) { return false; }

            // Both ids are read through their DataFieldInteger view and must match. The first
            // mismatch returns false.
            if (((DataFieldInteger)this.ObjectKindId).Value != ((DataFieldInteger)tmp.ObjectKindId).Value) { return false; }
            if (((DataFieldInteger)this.ValueKindId).Value != ((DataFieldInteger)tmp.ValueKindId).Value) { return false; }

            return true;
        }
		
        #endregion
    }
}
