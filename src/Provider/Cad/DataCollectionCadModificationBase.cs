/*
 * Loads modification rows filtered by project and variant, optionally narrowed by Id, ModType or
 * CadId, using conditions built with DatabaseHelper and joined with literal " AND " text. The
 * filtered lists are sorted by Id ascending; the single-row lookup passes no order. One overload
 * writes raw SQL by hand for an Id threshold, an optional type filter and an exclusion list, and
 * passes it to Query. CountModifications returns the base's count for the same project and variant
 * filter, and GenerateObject and the indexer fix the row type to DataObjectCadModificationBase.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using DbInterfaceDotNet.Layer;
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
    public class DataCollectionCadModificationBase : DataCollectionTableCad
    {
        private DataProviderCadModificationBase dataProviderCadModificationBase;

        public DataCollectionCadModificationBase(DataProviderCadModificationBase dataProviderCadModificationBase)
            : base(dataProviderCadModificationBase)
        {
            this.dataProviderCadModificationBase = dataProviderCadModificationBase;
        }

        public DataProviderCadModificationBase DataProviderCadModificationBase
        {
            get
            {
                return this.dataProviderCadModificationBase;
            }
        }
        
        public override DataObjectBase GenerateObject()
        {
            return new DataObjectCadModificationBase(this);
        }

        public new DataObjectCadModificationBase this[int index]
        {
            get
            {
                return (DataObjectCadModificationBase)base[index];
            }
        }

        /// <summary>
        /// Combines project, variant and Id into one condition and leaves the result in the base's
        /// default order.
        /// </summary>
        public void SelectModification(int projectId, int variantId, int id)
        {
            DefinitionConditionApplicationBase condition = DatabaseHelper.Condition(dataProviderCadModificationBase.ProjectId.FullName, DatabaseHelper.Operator.Equal, projectId)
                                + " AND " + DatabaseHelper.Condition(dataProviderCadModificationBase.VariantId.FullName, DatabaseHelper.Operator.Equal, variantId)
                                + " AND " + DatabaseHelper.Condition(dataProviderCadModificationBase.Id.FullName, DatabaseHelper.Operator.Equal, id);

            Select(condition);
        }

        /// <summary>
        /// Finde alle Modifikationen mit der projectId und variantId.
        /// </summary>
        public void SelectModifications(int projectId, int variantId)
        {
            DefinitionConditionApplicationBase condition = DatabaseHelper.Condition(dataProviderCadModificationBase.ProjectId.FullName, DatabaseHelper.Operator.Equal, projectId)
                                + " AND " + DatabaseHelper.Condition(dataProviderCadModificationBase.VariantId.FullName, DatabaseHelper.Operator.Equal, variantId);
                                
            // The order text is the second Select argument; every filtered list below uses the
            // same Id ascending order.
            Select(condition, dataProviderCadModificationBase.Id.FullName + " ASC");
        }

        public void SelectModifications(int projectId, int variantId, int modType)
        {
            DefinitionConditionApplicationBase condition = DatabaseHelper.Condition(dataProviderCadModificationBase.ProjectId.FullName, DatabaseHelper.Operator.Equal, projectId)
                                + " AND " + DatabaseHelper.Condition(dataProviderCadModificationBase.VariantId.FullName, DatabaseHelper.Operator.Equal, variantId)
                                + " AND " + DatabaseHelper.Condition(dataProviderCadModificationBase.ModType.FullName, DatabaseHelper.Operator.Equal, modType);

            Select(condition, dataProviderCadModificationBase.Id.FullName + " ASC");
        }

        /// <summary>
        /// Same filter as the modType overload but on the CadId column with a string key; the
        /// overloads differ only in the third parameter's type, so an int argument always picks the
        /// modType version.
        /// </summary>
        public void SelectModifications(int projectId, int variantId, string cadDbKey)
        {
            DefinitionConditionApplicationBase condition = DatabaseHelper.Condition(dataProviderCadModificationBase.ProjectId.FullName, DatabaseHelper.Operator.Equal, projectId)
                              + " AND " + DatabaseHelper.Condition(dataProviderCadModificationBase.VariantId.FullName, DatabaseHelper.Operator.Equal, variantId)
                              + " AND " + DatabaseHelper.Condition(dataProviderCadModificationBase.CadId.FullName, DatabaseHelper.Operator.Equal, cadDbKey);

            Select(condition, dataProviderCadModificationBase.Id.FullName + " ASC");
        }

        /// <summary>
        /// CadId and ModType must both match here, on top of project and variant.
        /// </summary>
        public void SelectModifications(int projectId, int variantId, string cadDbKey, int modType)
        {
            DefinitionConditionApplicationBase condition = DatabaseHelper.Condition(dataProviderCadModificationBase.ProjectId.FullName, DatabaseHelper.Operator.Equal, projectId)
                              + " AND " + DatabaseHelper.Condition(dataProviderCadModificationBase.VariantId.FullName, DatabaseHelper.Operator.Equal, variantId)
                              + " AND " + DatabaseHelper.Condition(dataProviderCadModificationBase.CadId.FullName, DatabaseHelper.Operator.Equal, cadDbKey)
                              + " AND " + DatabaseHelper.Condition(dataProviderCadModificationBase.ModType.FullName, DatabaseHelper.Operator.Equal, modType);

            Select(condition, dataProviderCadModificationBase.Id.FullName + " ASC");
        }

        /// <summary>
        /// Builds raw SQL that returns the rows of the project and variant for cadDbKey with an Id
        /// greater than id.
        /// </summary>
        public void SelectModifications(int projectId, int variantId, string cadDbKey, int id, int typeFilter, List<int> ignoreDependentIdList)
        {
            System.Text.StringBuilder query = new System.Text.StringBuilder();

            // The project and variant conditions are placeholders {5} and {6} but come first in
            // the WHERE clause, formatted through their string form. cadDbKey is quoted by hand:
            // null becomes an empty string and each single quote is doubled, so a'b is written as
            // 'a''b'. The Id comparison is strict, so id 0 returns every matching row whose Id is
            // above 0.
            query.AppendFormat(
                "SELECT * FROM {0} WHERE {5} AND {6} AND {1} = '{2}' AND {3} > {4}",
                dataProviderCadModificationBase.TableName,
                dataProviderCadModificationBase.CadId.FullName,
                (cadDbKey ?? string.Empty).Replace("'", "''"),
                dataProviderCadModificationBase.Id.FullName,
                id,
                DatabaseHelper.Condition(dataProviderCadModificationBase.ProjectId.FullName, DatabaseHelper.Operator.Equal, projectId),
                DatabaseHelper.Condition(dataProviderCadModificationBase.VariantId.FullName, DatabaseHelper.Operator.Equal, variantId)
                );
             
            // A zero or negative typeFilter means no ModType restriction; a positive value is
            // written as a literal equality.
            if (typeFilter > 0)
            {
                query.AppendFormat(" AND {0} = {1}", dataProviderCadModificationBase.ModType.FullName, typeFilter);
            }
                
            // ignoreDependentIdList must not be null, because Count is read directly; an empty
            // list adds no clause. For [4, 7, 9] the loop produces " AND <Id column> NOT IN (4, 7,
            // 9)", with the first item opening the list so no leading comma is needed.
            if (ignoreDependentIdList.Count > 0)
            {
                query.AppendFormat(" AND {0} NOT IN ({1}", dataProviderCadModificationBase.Id.FullName, ignoreDependentIdList[0]);

                for (int i = 1; i < ignoreDependentIdList.Count; i++)
                {
                    query.AppendFormat(", {0}", ignoreDependentIdList[i]);
                }

                query.Append(")");
            }

            // The finished text goes to Query, not Select, because it is a full statement and not
            // only a condition.
            base.Query(query.ToString());
        }

        /// <summary>
        /// Uses the same project and variant filter as the two-argument SelectModifications but
        /// returns the base's SelectCount result.
        /// </summary>
        public Int32 CountModifications(int projectId, int variantId)
        {
            DefinitionConditionApplicationBase condition = DatabaseHelper.Condition(
                dataProviderCadModificationBase.ProjectId.FullName, 
                DatabaseHelper.Operator.Equal, 
                projectId) 
                + " AND " 
                + DatabaseHelper.Condition(
                dataProviderCadModificationBase.VariantId.FullName, 
                DatabaseHelper.Operator.Equal, 
                variantId);

            return base.SelectCount(condition);
        }
    }
}
