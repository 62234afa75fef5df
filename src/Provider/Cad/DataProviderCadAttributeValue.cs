using DbInterfaceDotNet;
using DbInterfaceDotNet.Layer;
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
    /// <summary>
    /// DataProvider for Table CadAttributeValue: the named values an attribute can take for an
    /// object kind, one row per language.
    /// </summary>
    public class DataProviderCadAttributeValue : DataProviderTableCad
    {
        #region Field-Definitions

        public readonly DefinitionFieldIntegerId AttributeValueId;
        public readonly DefinitionFieldInteger AttributeId;
        public readonly DefinitionFieldInteger ObjectKindId;
        public readonly DefinitionFieldString Name;
        public readonly DefinitionFieldInteger LanguageId;

        #endregion

        public DataProviderCadAttributeValue(DatabaseManager inDatabaseManager)
            : base(inDatabaseManager, "RMI_CAD_ATTRIBUTE_VALUE", "CadAttributeValue")
        {
            AttributeValueId = new DefinitionFieldIntegerId(this, "ATTRIBUTE_VALUE_ID");
            AttributeId = new DefinitionFieldInteger(this, "ATTRIBUTE_ID");
            ObjectKindId = new DefinitionFieldInteger(this, "OBJECT_KIND_ID");
            Name = new DefinitionFieldString(this, "NAME", 255);
            LanguageId = new DefinitionFieldInteger(this, "LANGUAGE_ID");

            // One row per value and language, so the value id together with the language is the
            // key.
            KeyFields(AttributeValueId);
            KeyFields(LanguageId);
        }
    }
}
