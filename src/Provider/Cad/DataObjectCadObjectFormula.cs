using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
    /// <summary>
    /// Dataobject class to handle data of the dataprovider class "DataProviderCadObjectFormula"
    /// </summary>
    public class DataObjectCadObjectFormula : DataObjectCadObjectFormulaBase
    {
        #region Fields

        /// <summary>
        /// Data field "DocuText". 
        /// </summary>
        public readonly DataFieldString DocuText;

        /// <summary>
        /// Data field "Formula". 
        /// </summary>
        public readonly DataFieldString Formula;

        /// <summary>
        /// Data field "Value". 
        /// </summary>
        public readonly DataFieldDouble Value;

        /// <summary>
        /// Data field "Geometry". 
        /// </summary>
        public readonly DataFieldBinary Geometry;

        /// <summary>
        /// Data field "GeometrySize". 
        /// </summary>
        public readonly DataFieldInteger GeometrySize;


        #endregion

        #region Constructor

        /// <summary>
        /// The key fields are bound by the base; this adds the text, value and geometry columns.
        /// </summary>
        public DataObjectCadObjectFormula(
            DataCollectionCadObjectFormula dataCollectionCadObjectFormula)
            : base(dataCollectionCadObjectFormula)
        {
            // Custom data fields
            this.DocuText = new DataFieldString(
                this, dataCollectionCadObjectFormula.DataProviderCadObjectFormula.DocuText);
            this.Formula = new DataFieldString(
                this, dataCollectionCadObjectFormula.DataProviderCadObjectFormula.Formula);
            this.Value = new DataFieldDouble(
                this, dataCollectionCadObjectFormula.DataProviderCadObjectFormula.Value);
            this.Geometry = new DataFieldBinary(
                this, dataCollectionCadObjectFormula.DataProviderCadObjectFormula.Geometry);
            this.GeometrySize = new DataFieldInteger(
                this, dataCollectionCadObjectFormula.DataProviderCadObjectFormula.GeometrySize);


        }

        #endregion
    }
}
