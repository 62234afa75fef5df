/*
 * Maps table RMI_CAD_DOCU_TEXT to five integer columns; the first four are registered as a
 * composite key, so a row is addressed only by all four values together.
 */
using DbInterfaceDotNet;
using DbInterfaceDotNet.Layer;
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
    /// <summary>
    /// DataProvider for Table CadDocuText: the docu number counter per project, variant, storey
    /// and object kind.
    /// </summary>
    public class DataProviderCadDocuText : DataProviderTableCad
    {
        #region Field-Definitions

        public readonly DefinitionFieldInteger ProjectId;
        public readonly DefinitionFieldInteger VariantId;
        public readonly DefinitionFieldInteger StoreyId;
        public readonly DefinitionFieldInteger ObjectKindId;
        /// <summary>
        /// The only column outside the key, so it is the one value that changes for a given
        /// project, variant, storey and object kind.
        /// </summary>
        public readonly DefinitionFieldInteger LastDocuNr;

        #endregion

        public DataProviderCadDocuText(DatabaseManager inDatabaseManager)
            : base(inDatabaseManager, "RMI_CAD_DOCU_TEXT", "CadDocuText")
        {
            ProjectId = new DefinitionFieldInteger(this, "PROJECT_ID");
            VariantId = new DefinitionFieldInteger(this, "VARIANT_ID");
            StoreyId = new DefinitionFieldInteger(this, "STOREY_ID");
            ObjectKindId = new DefinitionFieldInteger(this, "OBJECT_KIND_ID");
            LastDocuNr = new DefinitionFieldInteger(this, "LAST_DOCU_NR");

            // One counter per project, variant, storey and object kind.
            KeyFields(ProjectId);
            // KeyFields must run after the field assignments, because before them these fields are
            // still null.
            KeyFields(VariantId);
            KeyFields(StoreyId);
            KeyFields(ObjectKindId);
        }
    }
}
