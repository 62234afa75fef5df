using System.Collections.Generic;
using System.Text;
using DbInterfaceDotNet.Layer;
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
    /// <summary>
    /// Collection of room use rows. The selects take a norm list and return the rows of its norms
    /// sorted by code, so that the first row of a code comes from the first norm in the list that
    /// has it.
    /// </summary>
    public class DataCollectionRoomUse : DataCollectionTableCad
    {
        private DataProviderRoomUse dataProviderRoomUse;

        public DataCollectionRoomUse(DataProviderRoomUse dataProviderRoomUse)
            : base(dataProviderRoomUse)
        {
            this.dataProviderRoomUse = dataProviderRoomUse;
        }

        public DataProviderRoomUse DataProviderRoomUse
        {
            get
            {
                return this.dataProviderRoomUse;
            }
        }

        /// <summary>
        /// Factory used by the base collection so that every loaded row becomes a
        /// DataObjectRoomUse.
        /// </summary>
        public override DataObjectBase GenerateObject()
        {
            return new DataObjectRoomUse(this);
        }

        public new DataObjectRoomUse this[int index]
        {
            get
            {
                return (DataObjectRoomUse)base[index];
            }
        }

        /// <summary>
        /// Replaces the collection contents with all rows of the norms in the list.
        /// </summary>
        public void Select(NormList normList)
        {
            this.SelectByNorms(null, normList);
        }

        /// <summary>
        /// Replaces the collection contents with the rows of one code in the norms of the list.
        /// </summary>
        public void Select(string code, NormList normList)
        {
            this.SelectByNorms(base.DatabaseHelper.Condition(this.DataProviderRoomUse.Code.FullName, DatabaseHelper.Operator.Equal, code), normList);
        }

        /// <summary>
        /// Selects the rows that meet condition (none when it is null) and belong to a norm of the
        /// list, ordered by code and then by the norm's position in the list. Null entries of the
        /// list are skipped; a list without norms only clears the collection.
        /// </summary>
        protected void SelectByNorms(string condition, NormList normList)
        {
            List<int> normIdList = new List<int>();
            foreach (Norm norm in normList)
            {
                if (norm != null && !normIdList.Contains(norm.Id))
                {
                    normIdList.Add(norm.Id);
                }
            }
            if (normIdList.Count == 0)
            {
                base.Clear();
                return;
            }

            string normIdFullName = this.DataProviderRoomUse.NormId.FullName;
            StringBuilder where = new StringBuilder();
            where.AppendFormat("({0} IN ({1}))", normIdFullName, string.Join(", ", normIdList));
            if (condition != null)
            {
                where.Append(" AND ").Append(condition);
            }
            StringBuilder orderBy = new StringBuilder();
            orderBy.AppendFormat("{0}, CASE {1}", this.DataProviderRoomUse.Code.FullName, normIdFullName);
            for (int i = 0; i < normIdList.Count; i++)
            {
                orderBy.AppendFormat(" WHEN {0} THEN {1}", normIdList[i], i);
            }
            orderBy.Append(" END");
            base.Select(where.ToString(), orderBy.ToString());
        }
    }
}
