/*
 * Item data that pairs with the tree item control: the type name and the factory both refer to
 * UserControlElementTreeMgrAnalysisItemAcCalcStructure, so any change must keep the two in step.
 */
namespace arDotNet.Manager
{
    using utilUIDotNet.UserControls;
	
    public class UserControlElementTreeMgrAnalysisItemDataAcCalcStructure : cadUIDotNet.Manager.UserControlElementTreeMgrAnalysisItemDataBase
	{
        // Constructors

        public UserControlElementTreeMgrAnalysisItemDataAcCalcStructure()
        {
        }

        // Methods

        protected override string GetControlType()
        {
            // typeof(...).Name gives the bare class name, without the namespace.
            return typeof(UserControlElementTreeMgrAnalysisItemAcCalcStructure).Name;
        }

        protected override UserControlElementItem GenerateControl()
        {
            return new UserControlElementTreeMgrAnalysisItemAcCalcStructure();
        }

        protected override void LoadControl()
        {
            base.LoadControl();
        }
	}
}
