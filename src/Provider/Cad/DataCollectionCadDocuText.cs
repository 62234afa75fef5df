/*
 * Reads and advances docu number counters: Select loads the stored counter row by four keys, while
 * GetNewDocuTextNumber asks the database function get_new_docu_text for the next number and shapes
 * the answer as a row of the same table, so both methods fill the collection with
 * DataObjectCadDocuText rows.
 */
using System.Text;
using DbInterfaceDotNet.Layer;
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
    /// <summary>
    /// Collection of docu number counter rows.
    /// </summary>
    public class DataCollectionCadDocuText : DataCollectionTableCad
    {
        private DataProviderCadDocuText dataProviderCadDocuText;

        public DataCollectionCadDocuText(DataProviderCadDocuText dataProviderCadDocuText)
            : base(dataProviderCadDocuText)
        {
            this.dataProviderCadDocuText = dataProviderCadDocuText;
        }

        public DataProviderCadDocuText DataProviderCadDocuText
        {
            get
            {
                return this.dataProviderCadDocuText;
            }
        }

        public override DataObjectBase GenerateObject()
        {
            return new DataObjectCadDocuText(this);
        }

        public new DataObjectCadDocuText this[int index]
        {
            get
            {
                return (DataObjectCadDocuText)base[index];
            }
        }

        /// <summary>
        /// Loads the counter row of one object kind on one storey of a project variant.
        /// </summary>
        public void Select(int projectId, int variantId, int storeyId, int objectKindId)
        {
            // The four keys are joined with " AND ", so a match needs project, variant, storey and
            // object kind all equal.
            base.Select(DatabaseHelper.Condition(this.DataProviderCadDocuText.ProjectId.FullName, DatabaseHelper.Operator.Equal, projectId)
                + " AND " + DatabaseHelper.Condition(this.DataProviderCadDocuText.VariantId.FullName, DatabaseHelper.Operator.Equal, variantId)
                + " AND " + DatabaseHelper.Condition(this.DataProviderCadDocuText.StoreyId.FullName, DatabaseHelper.Operator.Equal, storeyId)
                + " AND " + DatabaseHelper.Condition(this.DataProviderCadDocuText.ObjectKindId.FullName, DatabaseHelper.Operator.Equal, objectKindId));
        }

        /// <summary>
        /// Advances the counter in the database through get_new_docu_text and loads a single row
        /// whose LastDocuNr is the new number.
        /// </summary>
        public void GetNewDocuTextNumber(int projectId, int variantId, int storeyId, int objectKindId)
        {
            // Drops rows from earlier selects before the function result is loaded.
            base.Clear();

            StringBuilder queryBuilder = new StringBuilder();
            // Aliases use FieldName rather than FullName because a SELECT without FROM has no
            // table to qualify; the echoed key columns and the LastDocuNr alias let the result map
            // onto the table's fields.
            queryBuilder.AppendFormat("SELECT ? AS {0}, ? AS {1}, ? AS {2}, ? AS {3}, get_new_docu_text(?, ?, ?, ?) AS {4}",
                this.DataProviderCadDocuText.ProjectId.FieldName,
                this.DataProviderCadDocuText.VariantId.FieldName,
                this.DataProviderCadDocuText.StoreyId.FieldName,
                this.DataProviderCadDocuText.ObjectKindId.FieldName,
                this.DataProviderCadDocuText.LastDocuNr.FieldName);
            // The ? placeholders bind by position, so the keys go in twice: first for the four
            // echoed columns, then for the function call; project 7, variant 1, storey 3, kind 12
            // binds 7, 1, 3, 12, 7, 1, 3, 12.
            base.Query(queryBuilder.ToString(), projectId, variantId, storeyId, objectKindId,
                projectId, variantId, storeyId, objectKindId);
        }
    }
}
