/*
 * Adds data-access and property-grid settings fields to the child form; only prjAccess is created
 * on construction, and the others start null.
 */
using AL.Common.ThemeElements;
using Telerik.WinControls;
using Telerik.WinControls.UI;
namespace AL.Common
{
    public partial class MDIChild : RadForm
    {
        public new AL.DataLayer.UsersData userData;
        public AL.DataLayer.sttApplication appData;
        public AL.DataLayer.ProjectDataAccess prjAccess = new AL.DataLayer.ProjectDataAccess();
        public PropertyGridSettings pgSettings;
    }
}
