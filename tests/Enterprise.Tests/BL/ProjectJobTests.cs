using System;
using BL.CPQ;
using Enterprise.Tests.Database;
using Shared;
using Xunit;

namespace Enterprise.Tests.BL
{
    /// <summary>
    /// A project created and saved through ProjectBL, as the project form does, on the seeded
    /// user's active profile, and opened again by its GUID and revision the way the Project
    /// Manager opens a saved project for editing (FormMode.Edit).
    /// </summary>
    [Collection("SqlServer")]
    public class ProjectJobTests
    {
        public ProjectJobTests(SqlServerFixture server)
        {
            BusinessLayerDatabase.Open(server);
            // As the splash screen does for the user who logs in.
            CommonShared.LoginUserId = 1;
            CommonShared.ActiveUserProfileId = CommonBL.LoadActivePreferenceOfUser(CommonShared.LoginUserId);
            CommonBL.loadActiveProfile();
        }

        [Fact]
        public void NewProjectIsSavedAndReloaded()
        {
            ProjectBL project = new ProjectBL(CommonShared.FormMode.New, 1, 0, 0, string.Empty);
            project.ProjectName = "Cooling water loop";
            project.InquiryDate = DateTime.Today;

            project.Save();

            Assert.True(project.ProjectID > 0);
            ProjectBL reloaded = new ProjectBL(CommonShared.FormMode.Edit, 1, project.ProjectID, 0, project.ProjectGUID);
            Assert.Equal("Cooling water loop", reloaded.ProjectName);
            Assert.Equal(project.ProjectGUID, reloaded.ProjectGUID);
        }

        [Fact]
        public void SavingAgainUpdatesTheSameProject()
        {
            ProjectBL project = new ProjectBL(CommonShared.FormMode.New, 1, 0, 0, string.Empty);
            project.ProjectName = "First name";
            project.InquiryDate = DateTime.Today;
            project.Save();
            int projectId = project.ProjectID;

            // After the first save the project is in Edit mode, so a second save updates its row.
            project.ProjectName = "Second name";
            project.Save();

            Assert.Equal(projectId, project.ProjectID);
            ProjectBL reloaded = new ProjectBL(CommonShared.FormMode.Edit, 1, projectId, 0, project.ProjectGUID);
            Assert.Equal("Second name", reloaded.ProjectName);
        }
    }
}
