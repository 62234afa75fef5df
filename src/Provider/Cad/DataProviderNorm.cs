using DbInterfaceDotNet;
using DbInterfaceDotNet.Layer;
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
    /// <summary>
    /// DataProvider for Table Norm: name and description of each building norm, per language.
    /// </summary>
    public class DataProviderNorm : DataProviderTableCad
    {
        #region Field-Definitions

        public readonly DefinitionFieldIntegerId NormId;
        public readonly DefinitionFieldString Name;
        public readonly DefinitionFieldString Description;
        public readonly DefinitionFieldInteger LanguageId;

        #endregion

        public DataProviderNorm(DatabaseManager inDatabaseManager)
            : base(inDatabaseManager, "RMI_NORM", "Norm")
        {
            NormId = new DefinitionFieldIntegerId(this, "NORM_ID");
            Name = new DefinitionFieldString(this, "NAME", 255);
            Description = new DefinitionFieldString(this, "DESCRIPTION", 255);
            LanguageId = new DefinitionFieldInteger(this, "LANGUAGE_ID");

            // Norm id and language form the key, so a norm has one row per language.
            KeyFields(NormId);
            KeyFields(LanguageId);
        }
    }
}
