/*
 * Checks the country lists of the Customer and End User dialogs and of the project screen. One Run
 * checks the list and default in a Customer dialog, adds two customers with different countries,
 * and tries a taken name. It then opens a fresh Customer dialog to read each customer's country
 * back, checks the End User list, and selects a customer on a new project. The shown texts are
 * gathered in a dictionary and checked after Run together with the messages. Dispose checks after
 * each job that no window was left disabled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using AL.CPQ.Forms;
using Enterprise.Tests.Database;
using Telerik.WinControls.UI;
using Xunit;

namespace Enterprise.Tests.AL.Projects
{
    /// <summary>
    /// The country lists of the Customer and End User dialogs and the project screen: they name
    /// the countries, and a customer's country is kept and shown again.
    /// </summary>
    [Collection("SqlServer")]
    public class CountryJobTests : IDisposable
    {
        /// <summary>
        /// Expected items in list order, starting with a blank entry.
        /// </summary>
        private static readonly string[] Countries = { "", "United States", "Canada", "Germany", "Italy", "India" };
        private readonly ProgramSession _program;

        public CountryJobTests(SqlServerFixture server)
        {
            _program = ProgramSession.Open(server);
        }

        /// <summary>
        /// Each job leaves the main window taking input again, as its user finds it afterwards.
        /// </summary>
        public void Dispose()
        {
            // Runs after each test, so a job that leaves a window disabled fails even if its own
            // assertions passed.
            Assert.Empty(_program.DisabledWindows());
        }

        private static RadDropDownList List(object form, string control)
        {
            return ProgramSession.Field<RadDropDownList>(form, control);
        }

        /// <summary>
        /// A new customer with its country and the first contact that the dialog asks for.
        /// </summary>
        private static void AddCustomer(Customer form, string name, string country)
        {
            // Add starts a new customer before the country and name fields are filled.
            ProgramSession.Click(form, "radbtnAdd_Click");
            List(form, "csddlcountry").Text = country;
            ProgramSession.Field<Control>(form, "radTxtCustomerName").Text = name;
            // The short name is the first word of the name.
            ProgramSession.Field<Control>(form, "radTxtCustomerShortName").Text = name.Split(' ')[0];
            // The mail address is built from that same first word, so each customer gets a
            // different one.
            ProgramSession.Field<Control>(form, "radtxtEmail").Text = "buyer@" + name.Split(' ')[0].ToLowerInvariant() + ".example";
            // The customer save is followed by the contact fields, which have a save of their own.
            ProgramSession.Click(form, "btnSave_Click");
            ProgramSession.Field<Control>(form, "radTxtContactPersonName").Text = "Alex";
            ProgramSession.Field<Control>(form, "radTxtContactPersonLastName").Text = "Buyer";
            ProgramSession.Click(form, "btnContactSave_Click");
        }

        [Fact]
        public void Countries_ListedByName_AndACustomersCountryReopens()
        {
            // Filled inside Run and compared only after it, keyed by customer name or by screen.
            Dictionary<string, string> shown = new Dictionary<string, string>();
            List<string> messages = _program.Run(() =>
            {
                using (Customer form = new Customer())
                {
                    form.Show();
                    Assert.Equal(Countries, List(form, "csddlcountry").Items.Select(i => i.Text).ToArray());
                    // A new dialog selects United States before anything is picked.
                    Assert.Equal("United States", List(form, "csddlcountry").Text);
                    AddCustomer(form, "Rhein Armaturen", "Germany");
                    AddCustomer(form, "Pune Process Works", "India");
                    // A taken name is refused and keeps the customer's country.
                    ProgramSession.Click(form, "radbtnAdd_Click");
                    // The refused duplicate is given Italy; the later read-back still has to show
                    // the first customer's original country.
                    List(form, "csddlcountry").Text = "Italy";
                    ProgramSession.Field<Control>(form, "radTxtCustomerName").Text = "Rhein Armaturen";
                    ProgramSession.Field<Control>(form, "radTxtCustomerShortName").Text = "RA";
                    ProgramSession.Click(form, "btnSave_Click");
                }
                // A fresh dialog, so the countries shown come from saved data and not from the
                // first dialog's state.
                using (Customer form = new Customer())
                {
                    form.Show();
                    foreach (string name in new[] { "Rhein Armaturen", "Pune Process Works" })
                    {
                        // Setting the text selects the customer by name, which fills the country
                        // list with that customer's country.
                        List(form, "radddlCustName").Text = name;
                        shown[name] = List(form, "csddlcountry").Text;
                    }
                }
                using (EndUser form = new EndUser())
                {
                    form.Show();
                    Assert.Equal(Countries, List(form, "csddCountry").Items.Select(i => i.Text).ToArray());
                    shown["End User"] = List(form, "csddCountry").Text;
                }
                ModifyProject project = ProjectJobTests.OpenNewProject();
                try
                {
                    // Choosing the customer fills csddlCustcountry with its country; csddlcountry
                    // is the project screen's own list, checked separately.
                    List(project, "radddlCustName").Text = "Pune Process Works";
                    shown["Project"] = List(project, "csddlCustcountry").Text;
                    Assert.Equal(Countries, List(project, "csddlcountry").Items.Select(i => i.Text).ToArray());
                }
                finally
                {
                    ProjectJobTests.CloseWithoutSaving(project);
                }
            });

            // Exactly two adds succeeded; the third attempt gives the taken-name message instead.
            Assert.Equal(2, messages.Count(m => m == "Customer details added successfully. "));
            Assert.Contains("Customer Name already exist. ", messages);
            Assert.Equal("Germany", shown["Rhein Armaturen"]);
            Assert.Equal("India", shown["Pune Process Works"]);
            // No customer is chosen in the End User dialog, so it keeps the default country.
            Assert.Equal("United States", shown["End User"]);
            Assert.Equal("India", shown["Project"]);
        }
    }
}
