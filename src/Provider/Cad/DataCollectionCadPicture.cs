/*
 * Loads picture rows, either for one PictureId through a DatabaseHelper condition or for a list of
 * ids through a hand-built IN query passed to Query. GenerateObject and the indexer fix the row
 * type to DataObjectCadPicture.
 */
using DbInterfaceDotNet.Layer;
using DbInterfaceDotNet.Provider;
using System.Collections.Generic;
using System.Text;

namespace arDotNet.Provider.Cad
{
    public class DataCollectionCadPicture : DataCollectionTableCad
    {
        private DataProviderCadPicture dataProviderCadPicture;

        public DataCollectionCadPicture(DataProviderCadPicture dataProviderCadPicture)
            : base(dataProviderCadPicture)
        {
            this.dataProviderCadPicture = dataProviderCadPicture;
        }
        public DataProviderCadPicture DataProviderCadPicture
        {
            get
            {
                return this.dataProviderCadPicture;
            }
        }

        /// <summary>
        /// Reaches the object provider through the picture provider's DatabaseManagerCad.
        /// </summary>
        private DataProviderCadObject DataProviderCadObject
        {
            get
            {
                return this.DataProviderCadPicture.DatabaseManagerCad.DataProviderCadObject;
            }
        }

        public override DataObjectBase GenerateObject()
        {
            return new DataObjectCadPicture(this);
        }

        public new DataObjectCadPicture this[int index]
        {
            get
            {
                return (DataObjectCadPicture)base[index];
            }
        }

        public void SelectByPictureId(int pictureId)
        {
            DefinitionConditionApplicationBase condition = DatabaseHelper.Condition(dataProviderCadPicture.PictureId.FullName, DatabaseHelper.Operator.Equal, pictureId);

            Select(condition);
        }

        public void SelectByPictureIds(List<int> pictureIdList)
        {
            // Clearing before the count check means an empty list leaves the collection empty and
            // sends no query.
            base.Clear();
            if (pictureIdList.Count > 0)
            {
                StringBuilder query = new StringBuilder();
                // For [5, 2] the text becomes "... IN (5, 2) ORDER BY <PictureId column>", so rows
                // come back sorted by PictureId whatever the list order.
                query.AppendFormat("SELECT * FROM {0} WHERE {1} IN ({2}", dataProviderCadPicture.TableName, dataProviderCadPicture.PictureId.FullName, pictureIdList[0]);
                for (int i = 1; i < pictureIdList.Count; i++)
                {
                    query.AppendFormat(", {0}", pictureIdList[i]);
                }
                query.AppendFormat(") ORDER BY {0}", dataProviderCadPicture.PictureId.FullName);
                base.Query(query.ToString());
            }
        }
    }
}
