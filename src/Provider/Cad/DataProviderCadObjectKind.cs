/*
 * Maps RMI_CAD_OBJECT_KIND, which names object kinds with a description, a norm and a language.
 * ObjectKindId, NormId and LanguageId are each passed to KeyFields. EnsureCorrectLastId passes
 * this provider, the OBJECT_KIND_ID field name and a given id to the shared DataProviderCadLastId
 * of DatabaseManagerCad.
 */
using DbInterfaceDotNet;
using DbInterfaceDotNet.Layer;
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
    /// <summary>
    /// DataProvider for Table CadObjectKind
    /// </summary>
    public class DataProviderCadObjectKind : DataProviderTableCad
    {
        #region Field-Definitions

        public readonly DefinitionFieldIntegerId ObjectKindId;
        public readonly DefinitionFieldString Name;
        public readonly DefinitionFieldString Description;
        public readonly DefinitionFieldInteger NormId;
        public readonly DefinitionFieldInteger LanguageId;

        #endregion

        public DataProviderCadObjectKind(DatabaseManager inDatabaseManager)
            : base(inDatabaseManager, "RMI_CAD_OBJECT_KIND", "CadObjectKind")
        {
            ObjectKindId = new DefinitionFieldIntegerId(this, "OBJECT_KIND_ID");
            Name = new DefinitionFieldString(this, "NAME", 255);
            Description = new DefinitionFieldString(this, "DESCRIPTION", 255);
            NormId = new DefinitionFieldInteger(this, "NORM_ID");
            LanguageId = new DefinitionFieldInteger(this, "LANGUAGE_ID");

            // Unlike the single-key tables beside it, three fields are registered here, one
            // KeyFields call each.
            KeyFields(ObjectKindId);
            KeyFields(NormId);
            KeyFields(LanguageId);
        }

        /// <summary>
        /// Delegates entirely; DataProviderCadLastId.EnsureCorrectLastId decides what a correct
        /// last id is for this table.
        /// </summary>
        public void EnsureCorrectLastId(int objectKindId)
        {
            this.DatabaseManagerCad.DataProviderCadLastId.EnsureCorrectLastId(this, this.ObjectKindId.FieldName, objectKindId);
        }
    }
}
