// Stand-in for the maker's utilUIDotNet library (utilUIDotNet.UserControls.UserControlBase): the base
// of the library's and the project's user controls. It adds nothing to UserControl.
using System.Windows.Forms;

namespace utilUIDotNet.UserControls
{
    public class UserControlBase : UserControl
    {
    }
}
