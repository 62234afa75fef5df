/*
 * Represents one row of the table behind DataProviderObjectAttrSel, made of the two key fields
 * ObjectKindId and AttributeId and no other columns. Two rows are equal only when both ids match.
 */
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
    /// <summary>
    /// Dataobject class to handle data of the dataprovider class "DataProviderObjectAttrSel"
    /// </summary>
    public class DataObjectObjectAttrSel : arDotNet.Provider.Cad.DataObjectTableCad
    {
        #region Fields

        /// <summary>
        /// Data field "ObjectKindId". 
        /// </summary>
        public readonly DataFieldIntegerId ObjectKindId;

        /// <summary>
        /// Data field "AttributeId". 
        /// </summary>
        public readonly DataFieldIntegerId AttributeId;


        #endregion

        #region Constructor

        /// <summary>
        /// Both fields are built as DataFieldIntegerId after the base constructor has attached the
        /// object to its collection, so both columns are key fields.
        /// </summary>
        public DataObjectObjectAttrSel(
            DataCollectionObjectAttrSel dataCollectionObjectAttrSel)
            : base(dataCollectionObjectAttrSel)
        {
            // Id data fields
            this.ObjectKindId = new DataFieldIntegerId(
                this, dataCollectionObjectAttrSel.DataProviderObjectAttrSel.ObjectKindId);
            this.AttributeId = new DataFieldIntegerId(
                this, dataCollectionObjectAttrSel.DataProviderObjectAttrSel.AttributeId);


        }

        #endregion


        #region Methods
		
        public override bool IsEqualTo(DataObjectTableCad obj)
        {
            // Rows from a table of another name fail here; the same instance passes.
            if (!base.IsEqualTo(obj)) { return false; }

            // Another class with the same table name becomes null and yields false.
            DataObjectObjectAttrSel tmp = obj as DataObjectObjectAttrSel;
            if (tmp == null) { return false; }

            if (((DataFieldInteger)this.ObjectKindId).Value != ((DataFieldInteger)tmp.ObjectKindId).Value) { return false; }
            // With ObjectKindId 2 on both sides, an AttributeId of 4 against 5 fails here.
            if (((DataFieldInteger)this.AttributeId).Value != ((DataFieldInteger)tmp.AttributeId).Value) { return false; }

            return true;
        }
		
        #endregion
    }
}
