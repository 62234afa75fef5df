using DbInterfaceDotNet.Layer;
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
    /// <summary>
    /// Collection of room code rows. The room use selects apply as well; the selects here add the
    /// type, which is the number of dot-separated parts of a code.
    /// </summary>
    public class DataCollectionRoomCode : DataCollectionRoomUse
    {
        private DataProviderRoomCode dataProviderRoomCode;

        public DataCollectionRoomCode(DataProviderRoomCode dataProviderRoomCode)
            : base(dataProviderRoomCode)
        {
            this.dataProviderRoomCode = dataProviderRoomCode;
        }

        public DataProviderRoomCode DataProviderRoomCode
        {
            get
            {
                return this.dataProviderRoomCode;
            }
        }

        /// <summary>
        /// Factory used by the base collection so that every loaded row becomes a
        /// DataObjectRoomCode.
        /// </summary>
        public override DataObjectBase GenerateObject()
        {
            return new DataObjectRoomCode(this);
        }

        public new DataObjectRoomCode this[int index]
        {
            get
            {
                return (DataObjectRoomCode)base[index];
            }
        }

        /// <summary>
        /// Replaces the collection contents with the rows of one type and code in the norms of the
        /// list.
        /// </summary>
        public void Select(int type, string code, NormList normList)
        {
            this.SelectByNorms(base.DatabaseHelper.Condition(this.DataProviderRoomCode.Type.FullName, DatabaseHelper.Operator.Equal, type)
                + " AND " + base.DatabaseHelper.Condition(this.DataProviderRoomCode.Code.FullName, DatabaseHelper.Operator.Equal, code), normList);
        }

        /// <summary>
        /// Replaces the collection contents with the rows of the given type whose code starts with
        /// parentCode and a dot, in the norms of the list: type 2 and "3" give "3.1", "3.2" and so
        /// on. An empty parentCode gives all rows of the type.
        /// </summary>
        public void SelectChildren(int type, string parentCode, NormList normList)
        {
            string condition = base.DatabaseHelper.Condition(this.DataProviderRoomCode.Type.FullName, DatabaseHelper.Operator.Equal, type);
            if (!string.IsNullOrEmpty(parentCode))
            {
                condition += " AND " + base.DatabaseHelper.Condition(this.DataProviderRoomCode.Code.FullName, DatabaseHelper.Operator.Like, parentCode + ".%");
            }
            this.SelectByNorms(condition, normList);
        }
    }
}
