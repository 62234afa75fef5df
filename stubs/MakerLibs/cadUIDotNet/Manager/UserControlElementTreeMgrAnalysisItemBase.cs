// Stand-in for the maker's cadUIDotNet library (cadUIDotNet.Manager.UserControlElementTreeMgrAnalysisItemBase):
// the row control of the analysis manager trees; everything it does comes from UserControlElementItem.
using utilUIDotNet.UserControls;

namespace cadUIDotNet.Manager
{
    public class UserControlElementTreeMgrAnalysisItemBase : UserControlElementItem
    {
        public UserControlElementTreeMgrAnalysisItemBase()
        {
        }
    }
}
