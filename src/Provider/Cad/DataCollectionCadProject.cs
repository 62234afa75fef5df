/*
 * Loads project rows into this collection, either by project ID or by norm and project number.
 * Each method passes an equality condition, or two joined with AND, to the base Select.
 * GenerateObject builds the rows as DataObjectCadProject objects tied to this collection, and
 * callers read them back through the typed indexer.
 */
using DbInterfaceDotNet.Layer;
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
    /// <summary>
    /// Collection of project rows, looked up by id or by number within a norm.
    /// </summary>
    public class DataCollectionCadProject : DataCollectionTableCad
    {
        private DataProviderCadProject dataProviderCadProject;

        public DataCollectionCadProject(DataProviderCadProject dataProviderCadProject)
            : base(dataProviderCadProject)
        {
            this.dataProviderCadProject = dataProviderCadProject;
        }

        public DataProviderCadProject DataProviderCadProject
        {
            get
            {
                return this.dataProviderCadProject;
            }
        }

        public override DataObjectBase GenerateObject()
        {
            return new DataObjectCadProject(this);
        }

        public new DataObjectCadProject this[int index]
        {
            get
            {
                return (DataObjectCadProject)base[index];
            }
        }

        public void SelectByProjectId(int projectId)
        {
            DefinitionConditionApplicationBase condition = DatabaseHelper.Condition(dataProviderCadProject.ProjectId.FullName, DatabaseHelper.Operator.Equal, projectId);

            Select(condition);
        }

        /// <summary>
        /// The projects with this number in one norm; the number is matched exactly.
        /// </summary>
        public void SelectByNumber(int normId, string number)
        {
            // The norm condition is required alongside the number, so the same number under
            // another norm is not loaded; for example normId 4 with number "12" skips a project
            // numbered "12" in norm 5.
            DefinitionConditionApplicationBase condition = DatabaseHelper.Condition(dataProviderCadProject.NormId.FullName, DatabaseHelper.Operator.Equal, normId)
                + " AND " + DatabaseHelper.Condition(dataProviderCadProject.Number.FullName, DatabaseHelper.Operator.Equal, number);

            Select(condition);
        }
    }
}
