/*
 * Checks that the start-up licence check, run against the registration web service as the tests
 * see it, finds no database connection and gets nothing back from any question it asks. The
 * service reports no registration, no user name, no privileges, no connection details and no
 * compatibility data.
 */
using System.Data;
using AL.AlneRenWebService;
using AL.CPQ;
using Xunit;

namespace Enterprise.Tests.Outside
{
    /// <summary>
    /// The start-up licence check (SplashScreen) as it runs against the registration web
    /// service: every question is refused, so the start goes to registration.
    /// </summary>
    public class LicenceCheckTests
    {
        [Fact]
        public void LicenceServerIsNotReachedSoTheCheckTakesTheOfflineBranch()
        {
            Assert.False(CommonAL.isDBaseConnected());
        }

        [Fact]
        public void NoUserIsRegisteredAndNothingIsGranted()
        {
            int uses;
            int error;
            int success;
            CPQWebService service = CommonAL.GetWebServiceInstance();

            Assert.False(service.CheckUserRegisteredAlready("user@example.com", "Company", out uses, out error));
            Assert.Equal(0, uses);

            int records;
            Assert.Equal(string.Empty, service.GetUserName("user@example.com", "Company", out records, out success));
            DataTable privileges = service.getUserPrivileges("user@example.com", "Company", out records, out success);
            // A null table and an empty table both pass, so the test holds either way the service
            // reports no rows.
            Assert.True(privileges == null || privileges.Rows.Count == 0);
            DataTable connection = service.GetDBConnectionDetails(out success, out error);
            Assert.True(connection == null || connection.Rows.Count == 0);
            Assert.Null(service.GetCompatibilityCheckData(out success, out error));
        }
    }
}
