using DbInterfaceDotNet;
using DbInterfaceDotNet.Layer;
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
    /// <summary>
    /// DataProvider for Table CadObjectAttrTree: the attribute tree of a CAD object; the object link
    /// comes from the DataProviderCadObjectData base.
    /// </summary>
    public class DataProviderCadObjectAttrTree : DataProviderCadObjectData
    {
        #region Field-Definitions

        public readonly DefinitionFieldIntegerId Id;
        public readonly DefinitionFieldInteger ParentId;
        public readonly DefinitionFieldString Type;
        public readonly DefinitionFieldInteger SubType;
        public readonly DefinitionFieldString Name;
        public readonly DefinitionFieldString Value;

        #endregion

        public DataProviderCadObjectAttrTree(DatabaseManager inDatabaseManager)
            : base(inDatabaseManager, "RMI_CAD_OBJECT_ATTR_TREE", "CadObjectAttrTree")
        {
            Id = new DefinitionFieldIntegerId(this, "ID");
            ParentId = new DefinitionFieldInteger(this, "PARENT_ID");
            Type = new DefinitionFieldString(this, "TYPE", 255);
            SubType = new DefinitionFieldInteger(this, "SUB_TYPE");
            Name = new DefinitionFieldString(this, "NAME", 255);
            // The value is as long as an object attribute value.
            Value = new DefinitionFieldString(this, "VALUE", 8191);

            KeyFields(Id);
        }
    }
}
