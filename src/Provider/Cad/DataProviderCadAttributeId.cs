using DbInterfaceDotNet;
using DbInterfaceDotNet.Layer;
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
    /// <summary>
    /// DataProvider for Table CadAttributeId: the attribute kinds, named per norm and language.
    /// </summary>
    public class DataProviderCadAttributeId : DataProviderTableCad
    {
        #region Field-Definitions

        public readonly DefinitionFieldIntegerId AttributeId;
        public readonly DefinitionFieldString Name;
        public readonly DefinitionFieldString Description;
        public readonly DefinitionFieldInteger NormId;
        public readonly DefinitionFieldInteger LanguageId;

        #endregion

        public DataProviderCadAttributeId(DatabaseManager inDatabaseManager)
            : base(inDatabaseManager, "RMI_CAD_ATTRIBUTE_ID", "CadAttributeId")
        {
            AttributeId = new DefinitionFieldIntegerId(this, "ATTRIBUTE_ID");
            Name = new DefinitionFieldString(this, "NAME", 255);
            Description = new DefinitionFieldString(this, "DESCRIPTION", 255);
            NormId = new DefinitionFieldInteger(this, "NORM_ID");
            LanguageId = new DefinitionFieldInteger(this, "LANGUAGE_ID");

            // Attribute id together with norm and language is the key, as for the object kinds.
            KeyFields(AttributeId);
            KeyFields(NormId);
            KeyFields(LanguageId);
        }
    }
}
