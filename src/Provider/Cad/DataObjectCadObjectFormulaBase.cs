using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
    /// <summary>
    /// Dataobject class to handle data of the dataprovider class "DataProviderCadObjectFormulaBase"
    /// </summary>
    public class DataObjectCadObjectFormulaBase : arDotNet.Provider.Cad.DataObjectTableCad
    {
        #region Fields

        /// <summary>
        /// Data field "ObjectId". 
        /// </summary>
        public readonly DataFieldInteger ObjectId;

        /// <summary>
        /// Data field "ObjectValueId". 
        /// </summary>
        public readonly DataFieldInteger ObjectValueId;

        /// <summary>
        /// Data field "CraftId". 
        /// </summary>
        public readonly DataFieldInteger CraftId;

        /// <summary>
        /// Data field "Id". 
        /// </summary>
        public readonly DataFieldInteger Id;

        /// <summary>
        /// Data field "Part". 
        /// </summary>
        public readonly DataFieldInteger Part;


        #endregion

        #region Constructor

        /// <summary>
        /// The five key columns, all plain integers set by the caller.
        /// </summary>
        public DataObjectCadObjectFormulaBase(
            DataCollectionCadObjectFormulaBase dataCollectionCadObjectFormulaBase)
            : base(dataCollectionCadObjectFormulaBase)
        {
            // Data fields
            this.ObjectId = new DataFieldInteger(
                this, dataCollectionCadObjectFormulaBase.DataProviderCadObjectFormulaBase.ObjectId);
            this.ObjectValueId = new DataFieldInteger(
                this, dataCollectionCadObjectFormulaBase.DataProviderCadObjectFormulaBase.ObjectValueId);
            this.CraftId = new DataFieldInteger(
                this, dataCollectionCadObjectFormulaBase.DataProviderCadObjectFormulaBase.CraftId);
            this.Id = new DataFieldInteger(
                this, dataCollectionCadObjectFormulaBase.DataProviderCadObjectFormulaBase.Id);
            this.Part = new DataFieldInteger(
                this, dataCollectionCadObjectFormulaBase.DataProviderCadObjectFormulaBase.Part);


        }

        #endregion
    }
}
