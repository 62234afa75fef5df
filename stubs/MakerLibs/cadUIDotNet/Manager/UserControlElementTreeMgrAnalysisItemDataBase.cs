// Stand-in for the maker's cadUIDotNet library (cadUIDotNet.Manager.UserControlElementTreeMgrAnalysisItemDataBase):
// a node of the analysis manager trees; everything it does comes from UserControlElementTreeItemData.
using utilUIDotNet.UserControls;

namespace cadUIDotNet.Manager
{
    public class UserControlElementTreeMgrAnalysisItemDataBase : UserControlElementTreeItemData
    {
        public UserControlElementTreeMgrAnalysisItemDataBase()
        {
        }
    }
}
