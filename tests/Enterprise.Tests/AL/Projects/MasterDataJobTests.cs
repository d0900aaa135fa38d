/*
 * Drives the project screen's master-data dialogs by calling their event handlers by name inside
 * the session's Run, then checks the messages Run hands back and counts rows in the user database
 * with plain SQL. Each test gets its own ProgramSession from the constructor, and Dispose asserts
 * that no window was left disabled. Inside a run, the steps follow a user's order: the form is
 * shown, Add or Modify is clicked, fields are typed, then Save or Close is clicked. Several cases
 * depend on rows the database already holds, such as the taken names and "30 days net". One case
 * empties BidValidity and puts its rows back.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using AL.CPQ.Forms;
using DL.Common;
using Enterprise.Tests.Database;
using Shared;
using Xunit;

namespace Enterprise.Tests.AL.Projects
{
    /// <summary>
    /// The master-data dialogs of the project screen, driven through their own handlers as a user
    /// clicks them: customers, representatives, end users, industries, processes and the
    /// commercial option lists.
    /// </summary>
    [Collection("SqlServer")]
    public class MasterDataJobTests : IDisposable
    {
        /// <summary>
        /// This is the exact text the dialogs show when a required field is left empty. Several
        /// tests compare messages against it verbatim, so any change to the forms' wording breaks
        /// all of them at once.
        /// </summary>
        private const string Required = "* Required fields are mandatory.";
        /// <summary>
        /// xUnit builds a new instance of this class for each test, so every test opens its own
        /// session on the shared SqlServer collection fixture.
        /// </summary>
        private readonly ProgramSession _program;

        public MasterDataJobTests(SqlServerFixture server)
        {
            _program = ProgramSession.Open(server);
        }

        /// <summary>
        /// Each job leaves the main window taking input again, as its user finds it afterwards.
        /// </summary>
        public void Dispose()
        {
            Assert.Empty(_program.DisabledWindows());
        }

        /// <summary>
        /// Counts the rows of the user database where the column equals the value. Only the value
        /// is passed as a parameter; table and column are joined into the SQL text, so callers must
        /// pass plain identifiers. Gives 0 when nothing matches.
        /// </summary>
        private static int Count(string table, string column, string value)
        {
            return Convert.ToInt32(SQLFunctions.ExecuteScalar("SELECT COUNT(*) FROM " + table + " WHERE " + column + " = @Value",
                CommonShared.ConnectionType.User, new SqlParameter("@Value", value)));
        }

        /// <summary>
        /// The control is looked up by field name as a plain Control, so the same helper can set
        /// the Text of text boxes, drop-downs or any other control type.
        /// </summary>
        private static void Type(Form form, string control, string text)
        {
            ProgramSession.Field<Control>(form, control).Text = text;
        }

        /// <summary>
        /// Close, and Yes to saving an entry whose name is taken, so the save is refused; then the
        /// name typed again and the window closed from its title bar. Gives whether the form was
        /// still open after each.
        /// </summary>
        private static bool[] CloseWithATakenName(Form form, string closeHandler, string nameBox, string name)
        {
            // The form's own close handler runs first. In these cases it asks whether to save, and
            // the save is refused because the name is taken.
            ProgramSession.Click(form, closeHandler);
            // True here means the close button's handler kept the form open after the refused
            // save.
            bool afterButton = form.Visible;
            // The name is typed again before the second close, so the form has an entry to offer
            // for saving when the title-bar close is tried.
            Type(form, nameBox, name);
            // Form.Close raises the form's closing events. If the form is still visible
            // afterwards, that path also kept the form open, which the tests expect as {true,
            // true}.
            form.Close();
            return new[] { afterButton, form.Visible };
        }

        [Fact]
        public void Customer_AddedWithNameAndShortName()
        {
            // The form is created, shown and disposed inside the delegate. The list holds the
            // messages the run returned, in the order they were shown.
            List<string> messages = _program.Run(() =>
            {
                using (Customer form = new Customer())
                {
                    form.Show();
                    // Add is clicked before any field is typed. Typing into the form without it
                    // would not follow a user's path to a new customer.
                    ProgramSession.Click(form, "radbtnAdd_Click");
                    Type(form, "radTxtCustomerName", "Brook Chemicals");
                    Type(form, "radTxtCustomerShortName", "Brook");
                    Type(form, "radtxtEmail", "orders@brook.example");
                    Type(form, "radTextboxCity", "Leeds");
                    ProgramSession.Click(form, "btnSave_Click");
                }
            });

            // The expected text ends with a space. Contains compares whole strings, so the
            // trailing space is part of the match.
            Assert.Contains("Customer details added successfully. ", messages);
            // Exactly one row proves the save went through once and stored the name as typed.
            Assert.Equal(1, Count("CustomerInfo", "Customer", "Brook Chemicals"));
        }

        [Fact]
        public void Customer_WithoutShortNameIsRefused()
        {
            List<string> messages = _program.Run(() =>
            {
                using (Customer form = new Customer())
                {
                    form.Show();
                    ProgramSession.Click(form, "radbtnAdd_Click");
                    Type(form, "radTxtCustomerName", "Nameless Works");
                    // Only the customer name is filled in. The empty short name is what makes the
                    // save show the required-fields message.
                    ProgramSession.Click(form, "btnSave_Click");
                }
            });

            Assert.Contains(Required, messages);
            // A count of 0 confirms the refused save wrote nothing to the database.
            Assert.Equal(0, Count("CustomerInfo", "Customer", "Nameless Works"));
        }

        [Fact]
        public void Customer_CloseWithSaveOfATakenNameKeepsTheForm()
        {
            bool open = false;
            string city = null;
            List<string> messages = _program.Run(() =>
            {
                using (Customer form = new Customer())
                {
                    form.Show();
                    ProgramSession.Click(form, "radbtnAdd_Click");
                    // This name is already taken in the database. The assertion below on "already
                    // exist" depends on that.
                    Type(form, "radTxtCustomerName", "Sample Process Co.");
                    Type(form, "radTxtCustomerShortName", "SPC North");
                    Type(form, "radtxtEmail", "north@spc.example");
                    Type(form, "radTextboxCity", "Leeds");
                    // Close, and Yes to saving: the name is taken, so the save is refused.
                    ProgramSession.Click(form, "rbtnClose_Click");
                    // Both values are read before the using block disposes the form. They show the
                    // form stayed open and that the city typed earlier was not cleared.
                    open = form.Visible;
                    city = ProgramSession.Field<Control>(form, "radTextboxCity").Text;
                }
            });

            Assert.Contains("Customer Name already exist. ", messages);
            Assert.True(open);
            Assert.Equal("Leeds", city);
        }

        [Fact]
        public void Customer_AddedInAnotherCountryKeepsItOnModify()
        {
            _program.Run(() =>
            {
                using (Customer form = new Customer())
                {
                    form.Show();
                    ProgramSession.Click(form, "radbtnAdd_Click");
                    Type(form, "radTxtCustomerName", "Rhine Chemie");
                    Type(form, "radTxtCustomerShortName", "Rhine");
                    Type(form, "radtxtEmail", "einkauf@rhine.example");
                    // The country is picked by its id as the drop-down's value, not by its display
                    // text. The same id is checked in the database below.
                    ProgramSession.Field<Telerik.WinControls.UI.RadDropDownList>(form, "csddlcountry").SelectedValue = 50084;
                    ProgramSession.Click(form, "btnSave_Click");
                    // The new customer stays picked; Modify and Save without a change.
                    ProgramSession.Click(form, "radBtnModify_Click");
                    ProgramSession.Click(form, "btnSave_Click");
                }
            });

            // The stored country must still be the id picked at add time after the Modify and Save
            // with no change.
            Assert.Equal(50084, Convert.ToInt32(SQLFunctions.ExecuteScalar("SELECT Country FROM CustomerInfo WHERE Customer = @Name",
                CommonShared.ConnectionType.User, new SqlParameter("@Name", "Rhine Chemie"))));
        }

        [Fact]
        public void Representative_AddedAndAnEmptyNameRefused()
        {
            List<string> messages = _program.Run(() =>
            {
                using (Representative form = new Representative())
                {
                    form.Show();
                    ProgramSession.Click(form, "radbtnAdd_Click");
                    // The first Save happens with nothing typed, so messages[0] must be the
                    // required-fields text. Add is then clicked again before the real entry is
                    // typed.
                    ProgramSession.Click(form, "btnSave_Click");
                    ProgramSession.Click(form, "radbtnAdd_Click");
                    Type(form, "radtxtName", "Dana Field");
                    Type(form, "radtxtEmail", "dana@reps.example");
                    Type(form, "radtxtRepPhone", "0113 496 0000");
                    ProgramSession.Click(form, "btnSave_Click");
                }
            });

            // Index 0 checks the order of messages as well as their presence: the refusal has to
            // come before the success message.
            Assert.Equal(Required, messages[0]);
            Assert.Contains("Representative details saved successfully. ", messages);
            Assert.Equal(1, Count("RepresentativeInfo", "RepresentativeName", "Dana Field"));
        }

        [Fact]
        public void Representative_CloseWithSaveOfATakenNameKeepsTheForm()
        {
            bool[] open = null;
            List<string> messages = _program.Run(() =>
            {
                using (Representative form = new Representative())
                {
                    form.Show();
                    ProgramSession.Click(form, "radbtnAdd_Click");
                    Type(form, "radtxtName", "Regional Sales");
                    Type(form, "radtxtEmail", "north@reps.example");
                    // "Regional Sales" is a name the database already holds, so both close paths
                    // meet a refused save.
                    open = CloseWithATakenName(form, "rbtnClose_Click", "radtxtName", "Regional Sales");
                }
            });

            Assert.Equal(new[] { true, true }, open);
            Assert.Contains("Representative Name already exist. ", messages);
        }

        [Fact]
        public void EndUser_AddedAndAnEmptyNameRefused()
        {
            List<string> messages = _program.Run(() =>
            {
                using (EndUser form = new EndUser())
                {
                    form.Show();
                    ProgramSession.Click(form, "btnAdd_Click");
                    Type(form, "radtxtEmail", "plant@refinery.example");
                    // This Save has only the email filled in and is refused. The name is then
                    // typed and saved again without clicking Add a second time.
                    ProgramSession.Click(form, "btnSave_Click");
                    Type(form, "radTxtName", "North Refinery");
                    ProgramSession.Click(form, "btnSave_Click");
                }
            });

            Assert.Equal(Required, messages[0]);
            Assert.Contains("End user details saved successfully. ", messages);
            Assert.Equal(1, Count("EndUserInfo", "EndUserName", "North Refinery"));
        }

        [Fact]
        public void EndUser_CloseWithSaveOfATakenNameKeepsTheForm()
        {
            bool[] open = null;
            List<string> messages = _program.Run(() =>
            {
                using (EndUser form = new EndUser())
                {
                    form.Show();
                    ProgramSession.Click(form, "btnAdd_Click");
                    Type(form, "radTxtName", "Sample Refinery");
                    Type(form, "radtxtEmail", "gate@refinery.example");
                    open = CloseWithATakenName(form, "btnClose_Click", "radTxtName", "Sample Refinery");
                }
            });

            Assert.Equal(new[] { true, true }, open);
            // Two copies of the message are expected, one from the close button and one from the
            // title-bar close. Each route tries to save the taken name.
            Assert.Equal(2, messages.FindAll(m => m == "End user name already exist. ").Count);
        }

        [Fact]
        public void EndUser_EditedThenCountryChangedAsksToSaveOnClose()
        {
            // The session's answer gives No whatever the text and buttons, so the save question
            // raised on close is declined.
            _program.Answer = (text, buttons) => DialogResult.No;
            List<string> messages = _program.Run(() =>
            {
                using (EndUser form = new EndUser())
                {
                    form.Show();
                    // The end user whose id is 1 is picked, then Modify makes its fields editable.
                    ProgramSession.Field<Telerik.WinControls.UI.RadDropDownList>(form, "radddlEndUser").SelectedValue = 1;
                    ProgramSession.Click(form, "btnModify_Click");
                    Type(form, "radtxtCity", "Dallas");
                    // Canada, in place of the end user's United States.
                    ProgramSession.Field<Telerik.WinControls.UI.RadDropDownList>(form, "csddCountry").SelectedValue = 50082;
                    ProgramSession.Click(form, "btnClose_Click");
                }
            });

            // The save question has to be the only message: declining it must not bring up any
            // other box.
            Assert.Equal(new[] { "Do you want to save your data ?" }, messages);
        }

        [Fact]
        public void Industry_AddedAndATakenNameRefused()
        {
            List<string> messages = _program.Run(() =>
            {
                using (Industry form = new Industry())
                {
                    form.Show();
                    // Three saves in a row: a new name, the same name again, and an empty name.
                    // The expected messages below follow that order exactly.
                    ProgramSession.Click(form, "btnAdd_Click");
                    Type(form, "radtxtIndustryName", "Desalination");
                    ProgramSession.Click(form, "btnSave_Click");
                    ProgramSession.Click(form, "btnAdd_Click");
                    Type(form, "radtxtIndustryName", "Desalination");
                    ProgramSession.Click(form, "btnSave_Click");
                    ProgramSession.Click(form, "btnAdd_Click");
                    ProgramSession.Click(form, "btnSave_Click");
                }
            });

            Assert.Equal(new[] { "Industry details saved successfully. ", "Industry already exist !!!", Required }, messages.ToArray());
            // One row shows the second Desalination save was refused and did not insert a
            // duplicate.
            Assert.Equal(1, Count("Industry", "IndustryName", "Desalination"));
        }

        [Fact]
        public void Industry_CloseWithSaveOfATakenNameKeepsTheForm()
        {
            bool[] open = null;
            List<string> messages = _program.Run(() =>
            {
                using (Industry form = new Industry())
                {
                    form.Show();
                    ProgramSession.Click(form, "btnAdd_Click");
                    Type(form, "radtxtIndustryName", "Chemical");
                    open = CloseWithATakenName(form, "btnClose_Click", "radtxtIndustryName", "Chemical");
                }
            });

            Assert.Equal(new[] { true, true }, open);
            Assert.Contains("Industry already exist !!!", messages);
        }

        [Fact]
        public void Process_CloseWithSaveOfATakenNameKeepsTheForm()
        {
            bool[] open = null;
            List<string> messages = _program.Run(() =>
            {
                using (Process form = new Process())
                {
                    form.Show();
                    // The industry is picked by id before Add, so the new process has an industry
                    // to belong to.
                    ProgramSession.Field<Telerik.WinControls.UI.RadDropDownList>(form, "raddlIndustry").SelectedValue = 55;
                    ProgramSession.Click(form, "btnAdd_Click");
                    Type(form, "radtxtProcessName", "Basic Chemical");
                    open = CloseWithATakenName(form, "btnClose_Click", "radtxtProcessName", "Basic Chemical");
                }
            });

            Assert.Equal(new[] { true, true }, open);
            Assert.Contains("Process already exist !!!", messages);
        }

        [Fact]
        public void Process_AddedToTheIndustryOfTheOpenProject()
        {
            // The lowest active industry id is read, and its name is looked up, so the test can
            // set the project's industry by name and then expect the id.
            int industryId = Convert.ToInt32(SQLFunctions.ExecuteScalar("SELECT MIN(IndustryID) FROM Industry WHERE Active = 1", CommonShared.ConnectionType.User));
            string industry = global::BL.CPQ.CommonBL.GetIndustryNameforID(industryId);
            List<string> messages = _program.Run(() =>
            {
                ModifyProject project = ProjectJobTests.OpenNewProject();
                try
                {
                    // Typing the name into the open project's industry box is what the Process
                    // form is expected to pick up when it opens.
                    ProgramSession.Field<Control>(project, "CSddlIndustry").Text = industry;
                    using (Process form = new Process())
                    {
                        form.Show();
                        // The Process form must open with the project's industry already selected
                        // in its drop-down.
                        Assert.Equal(industryId, Convert.ToInt32(ProgramSession.Field<Telerik.WinControls.UI.RadDropDownList>(form, "raddlIndustry").SelectedValue));
                        ProgramSession.Click(form, "btnAdd_Click");
                        // This first Save has an empty process name, so it gives the
                        // required-fields message before the named process is added.
                        ProgramSession.Click(form, "btnSave_Click");
                        ProgramSession.Click(form, "btnAdd_Click");
                        Type(form, "radtxtProcessName", "Brine Recirculation");
                        ProgramSession.Click(form, "btnSave_Click");
                    }
                }
                finally
                {
                    // The project is closed in finally, so a failed assertion inside the run still
                    // leaves no project window open for the next test.
                    ProjectJobTests.CloseWithoutSaving(project);
                }
            });

            Assert.Contains(Required, messages);
            Assert.Contains("Process details saved successfully. ", messages);
            // The stored IndustryID must be the one taken from the open project.
            Assert.Equal(industryId, Convert.ToInt32(SQLFunctions.ExecuteScalar("SELECT IndustryID FROM Process WHERE ProcessName = @Name",
                CommonShared.ConnectionType.User, new SqlParameter("@Name", "Brine Recirculation"))));
        }

        [Fact]
        public void Process_AddedAfterACancelledModify_IsSavedAndModifyWaitsForAProcess()
        {
            // The flag starts as true, so the assertion below passes only if the form actually
            // disabled Modify.
            bool modifyAfterCancel = true;
            string nameAfterSave = null;
            List<string> messages = _program.Run(() =>
            {
                ModifyProject project = ProjectJobTests.OpenNewProject();
                try
                {
                    ProgramSession.Field<Control>(project, "CSddlIndustry").Text = "Chemical";
                    using (Process form = new Process())
                    {
                        form.Show();
                        // Process id 62 is picked so that Modify has an entry to work on before it
                        // is cancelled.
                        ProgramSession.Field<Telerik.WinControls.UI.RadDropDownList>(form, "raddlProcess").SelectedValue = 62;
                        ProgramSession.Click(form, "btnModify_Click");
                        ProgramSession.Click(form, "btnCancel_Click");
                        // After a cancel, Modify must stay disabled until a process is picked
                        // again.
                        modifyAfterCancel = ProgramSession.Field<Control>(form, "btnModify").Enabled;
                        ProgramSession.Click(form, "btnAdd_Click");
                        Type(form, "radtxtProcessName", "Brine Softening");
                        ProgramSession.Click(form, "btnSave_Click");
                        // The name box is read after Save; it must be emptied once the save
                        // succeeds.
                        nameAfterSave = ProgramSession.Field<Control>(form, "radtxtProcessName").Text;
                    }
                }
                finally
                {
                    ProjectJobTests.CloseWithoutSaving(project);
                }
            });

            Assert.False(modifyAfterCancel);
            Assert.Equal(new[] { "Process details saved successfully. " }, messages.ToArray());
            Assert.Equal(string.Empty, nameAfterSave);
            // One row confirms the add after the cancelled modify was saved, and only once.
            Assert.Equal(1, Count("Process", "ProcessName", "Brine Softening"));
        }

        [Fact]
        public void CommercialOptions_AddedEditedAndADuplicateRefused()
        {
            List<string> messages = _program.Run(() =>
            {
                using (CommercialOptionManager form = new CommercialOptionManager())
                {
                    form.Show();
                    // The same text is added twice. The second add must be refused as already
                    // present.
                    Type(form, "radtxtAddDeliveryTerms", "FCA Rotterdam");
                    ProgramSession.Click(form, "radbtnAddDeliveryTerms_Click");
                    Type(form, "radtxtAddDeliveryTerms", "FCA Rotterdam");
                    ProgramSession.Click(form, "radbtnAddDeliveryTerms_Click");

                    // Picking the new row in the grid and changing its text.
                    Telerik.WinControls.UI.RadGridView grid = ProgramSession.Field<Telerik.WinControls.UI.RadGridView>(form, "rgvAllDeliveryTerms");
                    // Every matching row is selected and made current. The grid's click handler
                    // reads the current row to load it for editing.
                    foreach (Telerik.WinControls.UI.GridViewRowInfo row in grid.Rows)
                    {
                        if (Convert.ToString(row.Cells["Details"].Value) == "FCA Rotterdam")
                        {
                            row.IsSelected = true;
                            grid.CurrentRow = row;
                        }
                    }
                    // The grid's click handler is called directly. Per the messages asserted
                    // below, the add button then updates the picked row rather than adding a new
                    // one.
                    ProgramSession.Click(form, "rgvAllDeliveryTerms_Click");
                    Type(form, "radtxtAddDeliveryTerms", "FCA Antwerp");
                    ProgramSession.Click(form, "radbtnAddDeliveryTerms_Click");
                }
            });

            Assert.Equal(new[] { "Details Added Sccessfully !!!", "Details Already Present !!!.", "Details Updated Sccessfully !!!" }, messages.ToArray());
            // No row with the old text remains, so the edit replaced the entry instead of adding a
            // second one.
            Assert.Equal(0, Count("DeliveryTerms", "Details", "FCA Rotterdam"));
            Assert.Equal(1, Count("DeliveryTerms", "Details", "FCA Antwerp"));
        }

        [Fact]
        public void CommercialOptions_FirstOfAnEmptyListIsAdded()
        {
            // The list is emptied for this case and put back afterwards, as the other jobs use it.
            DataTable kept = SQLFunctions.GetDataTable("SELECT ID, Details, Sequence FROM BidValidity", CommonShared.ConnectionType.User);
            // The table's rows are copied into kept before the delete, so they can be put back
            // afterwards.
            SQLFunctions.ExecuteNonQuery("DELETE FROM BidValidity", CommonShared.ConnectionType.User);
            try
            {
                List<string> messages = _program.Run(() =>
                {
                    using (CommercialOptionManager form = new CommercialOptionManager())
                    {
                        form.Show();
                        Type(form, "radtxtBidValidity", "120 days");
                        ProgramSession.Click(form, "radbtnAddBidValidity_Click");
                    }
                });

                Assert.Equal(new[] { "Details Added Sccessfully !!!" }, messages.ToArray());
                Assert.Equal(1, Count("BidValidity", "Details", "120 days"));
            }
            finally
            {
                // The table is emptied again before the copy is inserted, so the row this test
                // added does not stay alongside the restored ones.
                SQLFunctions.ExecuteNonQuery("DELETE FROM BidValidity", CommonShared.ConnectionType.User);
                foreach (DataRow row in kept.Rows)
                {
                    // Each kept row goes back with its own ID, Details and Sequence, so other
                    // tests find the list as it was.
                    SQLFunctions.ExecuteNonQuery("INSERT INTO BidValidity (ID, Details, Sequence) VALUES (@ID, @Details, @Sequence)", CommonShared.ConnectionType.User,
                        new SqlParameter("@ID", row["ID"]), new SqlParameter("@Details", row["Details"]), new SqlParameter("@Sequence", row["Sequence"]));
                }
            }
        }

        [Fact]
        public void CommercialOption_AddedAfterARowOfAnotherListWasPicked()
        {
            List<string> messages = _program.Run(() =>
            {
                using (CommercialOptionManager form = new CommercialOptionManager())
                {
                    form.Show();
                    // A delivery term is picked, then a payment condition is typed and added.
                    Telerik.WinControls.UI.RadGridView grid = ProgramSession.Field<Telerik.WinControls.UI.RadGridView>(form, "rgvAllDeliveryTerms");
                    // Rows[0] needs the delivery terms grid to hold at least one row when the form
                    // opens.
                    grid.Rows[0].IsSelected = true;
                    grid.CurrentRow = grid.Rows[0];
                    ProgramSession.Click(form, "rgvAllDeliveryTerms_Click");
                    Type(form, "radtxtPaymentcond", "45 days net");
                    ProgramSession.Click(form, "radbtnAddPaymentCond_Click");
                }
            });

            Assert.Equal(new[] { "Details Added Sccessfully !!!" }, messages.ToArray());
            Assert.Equal(1, Count("PaymentConditions", "Details", "45 days net"));
            // The payment condition that was already there must still be present once. The add
            // after picking a row of another list has to insert a new row, not overwrite an
            // existing one.
            Assert.Equal(1, Count("PaymentConditions", "Details", "30 days net"));
        }

        [Fact]
        public void CommercialOption_EditedKeepsItsPlace()
        {
            int place = 0;
            _program.Run(() =>
            {
                using (CommercialOptionManager form = new CommercialOptionManager())
                {
                    form.Show();
                    Type(form, "radtxtWarranty", "24 months from delivery");
                    ProgramSession.Click(form, "radbtnAddWarranty_Click");

                    // The new clause is picked in the list and its text changed.
                    Telerik.WinControls.UI.RadGridView grid = ProgramSession.Field<Telerik.WinControls.UI.RadGridView>(form, "rgvAllWarranty");
                    foreach (Telerik.WinControls.UI.GridViewRowInfo row in grid.Rows)
                    {
                        if (Convert.ToString(row.Cells["Details"].Value) == "24 months from delivery")
                        {
                            row.IsSelected = true;
                            grid.CurrentRow = row;
                            // The place is taken from the grid's WarrantySeq column of the new row
                            // before it is edited.
                            place = Convert.ToInt32(row.Cells["WarrantySeq"].Value);
                        }
                    }
                    ProgramSession.Click(form, "rgvAllWarranty_Click");
                    Type(form, "radtxtWarranty", "24 months from shipment");
                    ProgramSession.Click(form, "radbtnAddWarranty_Click");
                }
            });

            object stored = SQLFunctions.ExecuteScalar("SELECT Sequence FROM Warranty WHERE Details = @Value",
                CommonShared.ConnectionType.User, new SqlParameter("@Value", "24 months from shipment"));
            // Place stays 0 if no row matched, so this check proves the added clause was found in
            // the grid.
            Assert.NotEqual(0, place);
            // The edited clause must be stored with the same Sequence it had in the grid before
            // the edit.
            Assert.Equal(place, Convert.ToInt32(stored));
        }
    }
}
