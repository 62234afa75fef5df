/*
 * Loads preview type rows in four ways: by object kind with a preview type name, by object kind
 * with a preview type id, by picture, or by a list of preview type ids split on whether PictureId
 * is 0. The two list methods clear the collection, build IN queries by hand and pass them to
 * Query. GenerateObject and the indexer fix the row type to DataObjectCadPreviewType.
 */
using DbInterfaceDotNet.Layer;
using DbInterfaceDotNet.Provider;
using System.Collections.Generic;
using System.Text;

namespace arDotNet.Provider.Cad
{
    public class DataCollectionCadPreviewType : DataCollectionTableCad
    {
        private DataProviderCadPreviewType dataProviderCadPreviewType;

        public DataCollectionCadPreviewType(DataProviderCadPreviewType dataProviderCadPreviewType)
            : base(dataProviderCadPreviewType)
        {
            this.dataProviderCadPreviewType = dataProviderCadPreviewType;
        }
        public DataProviderCadPreviewType DataProviderCadPreviewType
        {
            get
            {
                return this.dataProviderCadPreviewType;
            }
        }

        public override DataObjectBase GenerateObject()
        {
            return new DataObjectCadPreviewType(this);
        }

        public new DataObjectCadPreviewType this[int index]
        {
            get
            {
                return (DataObjectCadPreviewType)base[index];
            }
        }

        /// <summary>
        /// This overload takes objectKindId first, while the int, int overload takes previewTypeId
        /// first; a string second argument selects this one.
        /// </summary>
        public void Select(int objectKindId, string previewType)
        {
            DefinitionConditionApplicationBase condition = DatabaseHelper.Condition(this.DataProviderCadPreviewType.ObjectKindId.FullName, DatabaseHelper.Operator.Equal, objectKindId)
                    + " AND " + DatabaseHelper.Condition(this.DataProviderCadPreviewType.PreviewType.FullName, DatabaseHelper.Operator.Equal, previewType);
            Select(condition);
        }

        /// <summary>
        /// Both arguments are ints, so swapping them still compiles and filters the wrong columns.
        /// </summary>
        public void Select(int previewTypeId, int objectKindId)
        {
            DefinitionConditionApplicationBase condition = DatabaseHelper.Condition(this.DataProviderCadPreviewType.PreviewTypeId.FullName, DatabaseHelper.Operator.Equal, previewTypeId)
                    + " AND " + DatabaseHelper.Condition(this.DataProviderCadPreviewType.ObjectKindId.FullName, DatabaseHelper.Operator.Equal, objectKindId);
            Select(condition);
        }

        public void SelectByPictureId(int pictureId)
        {
            DefinitionConditionApplicationBase condition = DatabaseHelper.Condition(dataProviderCadPreviewType.PictureId.FullName, DatabaseHelper.Operator.Equal, pictureId);

            Select(condition);
        }

        public void SelectPreviewTypesWithoutPictures(List<int> previewTypeList)
        {
            // Clearing first means an empty list leaves the collection empty and sends no query.
            base.Clear();
            if (previewTypeList.Count > 0)
            {
                StringBuilder query = new StringBuilder();
                // PictureId is compared with a literal 0. For [1, 4] the query ends in
                // "<PictureId> = 0 AND <PreviewTypeId> IN (1, 4)", with no ORDER BY.
                query.AppendFormat("SELECT * FROM {0} WHERE {1} = 0 AND {2} IN ({3}", this.DataProviderCadPreviewType.TableName, this.DataProviderCadPreviewType.PictureId.FullName, this.DataProviderCadPreviewType.PreviewTypeId.FullName, previewTypeList[0]);
                for (int i = 1; i < previewTypeList.Count; i++)
                {
                    query.AppendFormat(", {0}", previewTypeList[i]);
                }
                query.Append(")");
                base.Query(query.ToString());
            }
        }

        public void SelectPreviewTypesWithPictures(List<int> previewTypeList)
        {
            base.Clear();
            if (previewTypeList.Count > 0)
            {
                StringBuilder query = new StringBuilder();
                // Same shape as the previous query but with PictureId <> 0 in place of = 0, and
                // this one adds ORDER BY PictureId.
                query.AppendFormat("SELECT * FROM {0} WHERE {1} <> 0 AND {2} IN ({3}", this.DataProviderCadPreviewType.TableName, this.DataProviderCadPreviewType.PictureId.FullName, this.DataProviderCadPreviewType.PreviewTypeId.FullName, previewTypeList[0]);
                for (int i = 1; i < previewTypeList.Count; i++)
                {
                    query.AppendFormat(", {0}", previewTypeList[i]);
                }
                query.AppendFormat(") ORDER BY {0}", dataProviderCadPreviewType.PictureId.FullName);
                base.Query(query.ToString());
            }
        }
    }
}
