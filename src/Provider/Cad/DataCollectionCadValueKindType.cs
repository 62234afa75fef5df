using DbInterfaceDotNet.Layer;
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
    /// <summary>
    /// Collection of value kind type rows; it adds no selects to the inherited ones.
    /// </summary>
    public class DataCollectionCadValueKindType : DataCollectionTableCad
    {
        private DataProviderCadValueKindType dataProviderCadValueKindType;

        public DataCollectionCadValueKindType(DataProviderCadValueKindType dataProviderCadValueKindType)
            : base(dataProviderCadValueKindType)
        {
            this.dataProviderCadValueKindType = dataProviderCadValueKindType;
        }

        public DataProviderCadValueKindType DataProviderCadValueKindType
        {
            get
            {
                return this.dataProviderCadValueKindType;
            }
        }

        /// <summary>
        /// Factory used by the base collection so that every loaded row becomes a
        /// DataObjectCadValueKindType.
        /// </summary>
        public override DataObjectBase GenerateObject()
        {
            return new DataObjectCadValueKindType(this);
        }
    }
}
