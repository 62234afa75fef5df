/*
 * Maps the full formula row. The base class defines the object link and the five key columns, and
 * this constructor adds the docu text, formula, value and geometry columns to the same table under
 * the display name CadObjectFormula.
 */
using DbInterfaceDotNet;
using DbInterfaceDotNet.Layer;
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
    /// <summary>
    /// DataProvider for Table CadObjectFormula: the key columns of the base plus docu text,
    /// formula, value and geometry.
    /// </summary>
    public class DataProviderCadObjectFormula : DataProviderCadObjectFormulaBase
    {
        #region Field-Definitions

        public readonly DefinitionFieldString DocuText;
        public readonly DefinitionFieldString Formula;
        public readonly DefinitionFieldDouble Value;
        public readonly DefinitionFieldBinary Geometry;
        public readonly DefinitionFieldInteger GeometrySize;

        #endregion

        /// <summary>
        /// Goes through the base's protected constructor, so the key columns already exist when the
        /// columns below are added.
        /// </summary>
        public DataProviderCadObjectFormula(DatabaseManager inDatabaseManager)
            : base(inDatabaseManager, "RMI_CAD_OBJECT_FORMULA", "CadObjectFormula")
        {
            DocuText = new DefinitionFieldString(this, "DOCU_TEXT", 255);
            // A formula may hold up to 4095 characters, far more than the 255 of the docu text.
            Formula = new DefinitionFieldString(this, "FORMULA", 4095);
            Value = new DefinitionFieldDouble(this, "VALUE", 4);
            Geometry = new DefinitionFieldBinary(this, "GEOMETRY");
            GeometrySize = new DefinitionFieldInteger(this, "GEOMETRY_SIZE");
        }
    }
}
