// Stand-in for the maker's cadUIDotNet library (cadUIDotNet.Manager.UserControlElementTreeMgrAnalysisBase):
// the element tree of the analysis manager windows; everything it does comes from UserControlElementTree.
using utilUIDotNet.UserControls;

namespace cadUIDotNet.Manager
{
    public class UserControlElementTreeMgrAnalysisBase : UserControlElementTree
    {
        public UserControlElementTreeMgrAnalysisBase()
        {
        }
    }
}
