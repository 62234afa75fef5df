using DbInterfaceDotNet.Provider;


namespace arDotNet.Provider.Cad
{
    /// <summary>
    /// Dataobject class to handle data of a data collection class which inherits the class DataCollectionTableCad
    /// </summary>
    public class DataObjectTableCad : DataObjectTable
    {

        #region Properties

        /// <summary>
        /// DataCollectionCad the DataProviderCad belongs to.
        /// </summary>
        public DataCollectionTableCad DataCollectionTableCad
        {
            // The cast assumes the collection passed to the constructor, which is always a
            // DataCollectionTableCad here.
            get { return ((DataCollectionTableCad)this.DataCollectionTable); }
        }
        #endregion

        #region Constructor

        /// <summary>
        /// Only a DataCollectionTableCad is accepted, which keeps the cast in
        /// DataCollectionTableCad valid.
        /// </summary>
        public DataObjectTableCad(DataCollectionTableCad dataCollectionTableCad)
            : base(dataCollectionTableCad)
        {
        }

        #endregion

        #region Methods
        /// <summary>
        /// Base check shared by all record classes: an object equals itself, otherwise records
        /// match only when their tables have the same name.
        /// </summary>
        public virtual bool IsEqualTo(DataObjectTableCad obj)
        {
            // Reference identity short-cuts all field comparisons.
            if (this == obj) { return true; }
            // Table names are compared as strings by value, case-sensitive.
            if (this.DataCollectionTableCad.DataProviderTableCad.TableName !=
                obj.DataCollectionTableCad.DataProviderTableCad.TableName) { return false; }

            return true;
        }
        #endregion
    }
}
