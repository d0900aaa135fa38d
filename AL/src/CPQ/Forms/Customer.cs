/*
 * Maintains customers and their contact persons on a customer page and a contacts page of one
 * modal form. A customer drop-down drives the form, and its index 0 is a placeholder with id 0:
 * picking a real customer loads its stored values, creates custContactBL and binds its contacts,
 * while picking the placeholder clears both pages. The Add, Modify, Cancel and Delete handlers set
 * the AddMode and ModifyMode flags and the button states, and SaveData and SaveContactDetail read
 * those flags to choose between insert and update after duplicate checks through CommonBL.
 * TextChanged handlers set IsModified, which the close paths test before offering to save. Closing
 * is refused while a selected customer, or a contact add in progress, has no rows in the contact
 * grid, and closing re-binds the customer lists of open ModifyProject windows.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using AL.CPQ.Forms;
using System.Data;
using System.Linq;
using Telerik.WinControls;
using System.IO;
using AL.DraviNo;

using BL.CPQ;
using BL;
using AL.Common;
using BL.Common;

namespace AL.CPQ.Forms
{
    public partial class Customer :  ModalForm
    {
        public BL.Common.BaseBL BaseBL;
        /// <summary>
        /// Created in the customer selection handler for the chosen customer id. The grid selection
        /// and click handlers write the chosen row's CustContactId into it, and the contact modify
        /// branch of SaveContactDetail reads that id back. It is assigned only in the selection
        /// handler, so the grid handlers that write to it rely on a real customer having been
        /// selected first.
        /// </summary>
        public CustomerContactDetailsBL custContactBL;
        public Shared.CommonShared.FormMode FormMode;
        /// <summary>
        /// Set by the Add button and cleared by the Modify button and after a successful insert.
        /// SaveData tests it before ModifyMode, and BindGrid uses it to ask for a first contact
        /// when the new customer has none.
        /// </summary>
        bool AddMode;
        /// <summary>
        /// Set by the Modify button and cleared by the Add button. SaveData does not clear it, so
        /// it stays set after a save until Add is clicked.
        /// </summary>
        bool ModifyMode;
        /// <summary>
        /// Set to true by the TextChanged handlers of the inputs, and cleared wherever code fills
        /// or empties fields, so that only user edits count. CloseFormValidation,
        /// btnContactClose_Click and Customer_FormClosing all test it before anything else when
        /// deciding whether to offer a save.
        /// </summary>
        bool IsModified;
        /// <summary>
        /// Set by ContactAdd and cleared by the contact Modify button and by a successful contact
        /// insert. SaveContactDetail tests it before ContactModifyMode, and both close checks treat
        /// it as a pending contact that blocks closing while the grid is empty.
        /// </summary>
        bool ContactAddMode;
        /// <summary>
        /// Set by the contact Modify button and cleared by ContactAdd. SaveContactDetail does not
        /// clear it, so it stays set until ContactAdd runs.
        /// </summary>
        bool ContactModifyMode;
        char[] Invalidchars;
        /// <summary>
        /// isclose marks a close that this form started itself through Close, so several of the
        /// FormClosing prompts that test it are skipped. isSave marks a save that came from the Yes
        /// answer in CloseFormValidation, so a successful SaveData or SaveContactDetail closes the
        /// form afterwards. Both are cleared after each save attempt.
        /// </summary>
        bool isclose, isSave;
        /// <summary>
        /// Filled by the customer delete handler with the CustContact value of the first project
        /// row found for the customer's contacts. It keeps its previous value, initially empty,
        /// when no project row is found.
        /// </summary>
        public string getprojectdata = string.Empty;
        public int numberlength { get; set; }
        public int length { get; set; }
        /// <summary>
        /// Holds the customer name text at the time of a delete, for the message shown when the
        /// customer is still used in a project.
        /// </summary>
        string CustName = string.Empty;
        /// <summary>
        /// Set when the Close button starts the close and not cleared anywhere, so that
        /// Customer_FormClosing leaves the refresh of ModifyProject windows to rbtnClose_Click.
        /// </summary>
        Boolean IsFormCloseClickCalled;
        /// <summary>
        /// GetCustomerID holds the id of the customer being deleted or deactivated, read from the
        /// drop-down before the delete calls.
        /// </summary>
        public int CustomerIDs, GetCustomerID;
        public class olddata
        {
            public string CustomerAddress { get; set; }

            public string CustomerEmail { get; set; }

            public string CustomerPhone { get; set; }

            public string City { get; set; }

            public string Customer { get; set; }

            public int Country { get; set; }

            public string CustomerID { get; set; }
        }
        public string custAddress, custEmail, custPhone, custcity, custcustomer, custID;
        public int custpincode, custcountry;
        /// <summary>
        /// Set by the contact modify branch of SaveContactDetail from the drop-down and from
        /// custContactBL, then passed to the contact record constructor.
        /// </summary>
        public int CustomerID, CustContactId;
        public int result_Email, result_PhonNo;
        public Customer()
        {
            InitializeComponent();
            // The characters that are invalid in file names, taken once here, are the forbidden
            // set used by the short-name and last-name filters.
            Invalidchars = Path.GetInvalidFileNameChars();
        }
        /// <summary>
        /// Puts the form in browse state before any customer is chosen: all customer and contact
        /// inputs disabled, Add and Close the only enabled main buttons, and the active check box
        /// ticked for the next add. BindCustomer has to run before the selection index is set,
        /// because it supplies the placeholder row that index 0 refers to.
        /// </summary>
        private void Customer_Load(object sender, EventArgs e)
        {
            radTxtCustomerName.Enabled = false;
            radTxtCustomerShortName.Enabled = false;
            radtxtEmail.Enabled = false;
            radTextboxVATno.Enabled = false;
            radtxtphone.Enabled = false;
            radTextboxCity.Enabled = false;
            csddlcountry.Enabled = false;
            radtxtaddress.Enabled = false;
            radTextboxPincode.Enabled = false;
            chkIsActiveCustomer.Enabled = false;
            IsModified = false;
            // The customer list is bound with its selection handler detached, so loading the list
            // here does not yet fill any detail field or bind any contact.
            BindCustomer();

            // Only Add and Close start enabled. Modify and Delete wait for the selection handler
            // to load a customer, and Save, Clear and Cancel wait for an add or a modify.
            radbtnAdd.Enabled = true;
            radbtnModify.Enabled = false;
            btnContactModify.Enabled = false;
            radbtnDelete.Enabled = false;
            radbtnSave.Enabled = false;
            radBtnClose.Enabled = true;
            radBtnClear.Enabled = false;
            radbtnCancle.Enabled = false;
            // BindCountry also selects the default country id, so the country drop-down has a
            // value even while it is disabled.
            BindCountry();

            // The contact grid columns are built here, before any customer selection binds contact
            // rows to them, because the handlers read cells by the column names defined there.
            DesignHeaderGrid();
            // Index 0 is the placeholder row inserted by BindCustomer.
            radddlCustName.SelectedIndex = 0;
            // The contact inputs and buttons start disabled. The selection handler, ContactAdd and
            // the contact Modify button are what enable them later.
            radTxtContactPersonName.Enabled = false;
            radTxtContactPersonLastName.Enabled = false;
            radTxtContactEmail.Enabled = false;
            radTxtContactPhone.Enabled = false;
            chkIsActive.Enabled = false;
            btnContactDelete.Enabled = false;
            btnContactAdd.Enabled = false;
            // New customers start as active. The Add, Cancel and Clear handlers set the same
            // default.
            chkIsActiveCustomer.Checked = true;
            // The main button states are applied again at the end of loading, after the bindings
            // above, so these assignments are the final state the user sees.
            radbtnAdd.Enabled = true;
            radBtnClose.Enabled = true;
            radbtnDelete.Enabled = false;
            radbtnModify.Enabled = false;
            radbtnSave.Enabled = false;
            radBtnClear.Enabled = false;
            radbtnCancle.Enabled = false;
            csddlcountry.Enabled = false;
        }

        /// <summary>
        /// Rebuilds the customer drop-down from CommonBL.CustomerDetails and leaves the placeholder
        /// selected. Callers that want a customer selected afterwards set SelectedValue themselves,
        /// as SaveData does with the newly generated key.
        /// </summary>
        private void BindCustomer()
        {
            // The table has to have Customer and CustomerID columns, because the placeholder row
            // and the ValueMember and DisplayMember bindings below use those names.
            DataTable dtcustomer = CommonBL.CustomerDetails();

            // The handler is detached while the data source is replaced. Otherwise every rebind
            // would fire SelectedIndexChanged and reload the detail fields and the contact grid.
            radddlCustName.SelectedIndexChanged -= new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.radddlCustName_SelectedIndexChanged);
            DataRow dr = dtcustomer.NewRow();

            // A placeholder row with CustomerID 0 is inserted at index 0. The rest of the form
            // treats SelectedIndex 0 or SelectedValue 0 as "no customer selected".
            dr["Customer"] = "---Select---";
            dr["CustomerID"] = 0;
            dtcustomer.Rows.InsertAt(dr, 0);

            radddlCustName.ValueMember = "CustomerID";
            radddlCustName.DisplayMember = "Customer";
            // ValueMember and DisplayMember are set before the data source, so the list shows
            // customer names while SelectedValue returns the CustomerID of the chosen row.
            radddlCustName.DataSource = dtcustomer;
            radddlCustName.SelectedValue = 0;
            // The handler is reattached only after SelectedValue is set to 0, so the initial
            // selection causes no reload.
            radddlCustName.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.radddlCustName_SelectedIndexChanged);


        }

        public void bindgridview()
        {

        }
        /// <summary>
        /// Binds the country drop-down to CommonBL.CountryDetails, adds an extra row with CountryID
        /// 0, orders the list by Seq and selects the default country id.
        /// </summary>
        private void BindCountry()
        {
            // CountryDetails has to return CountryID and Seq columns, because the appended row and
            // the sort below use them.
            DataTable dtcustcountry = CommonBL.CountryDetails();
            // The appended row sets only CountryID, so its other columns, Seq included, hold
            // DBNull.
            DataRow dr = dtcustcountry.NewRow();
            dr["CountryID"] = 0;
            // An empty country row with CountryID 0 is appended. The sort on Seq below decides
            // where it appears in the list.
            dtcustcountry.Rows.Add(dr);
            // The sort is set on DefaultView, which is what a bound DataTable is displayed
            // through, so the list order follows Seq rather than the order of the rows.
            dtcustcountry.DefaultView.Sort = "Seq ASC";
            csddlcountry.ValueMember = "CountryID";
            csddlcountry.DataSource = dtcustcountry;
            // The default country is picked by its CountryID value. Reset, Clear, Cancel and
            // BindGrid use the same value.
            csddlcountry.SelectedValue = 50083;


        }

      
        /// <summary>
        /// Decides whether to offer a save before the Close button closes the form. isclose is set
        /// before each Close call so that Customer_FormClosing, which runs inside Close, skips its
        /// own prompts that test isclose.
        /// </summary>
        private void CloseFormValidation()
        {

         // The save prompt appears only when there are unsaved edits, the form is not already
         // closing, and both the customer name and the email are filled in.
         if ((IsModified) && (!isclose) && (radTxtCustomerName.Text.Trim() != string.Empty) && (radtxtEmail.Text.Trim() != string.Empty))
            {

                // The prompt has no Cancel button. Yes keeps the form open only while SaveData
                // does not close it, and No closes without saving.
                DialogResult r = RadMessageBox.Show("Do you want to save your customer data. ", Shared.CommonShared.AppTitle, MessageBoxButtons.YesNo, RadMessageIcon.Question);

                if (r == DialogResult.Yes)
                {
                    // Only an add or a modify has customer data to save. SaveData closes the form
                    // when the save succeeds and leaves it open when validation refuses it.
                    if (AddMode || ModifyMode)
                    {
                        // isSave tells SaveData to set isclose and close the form after a
                        // successful save. It is cleared again right after the call, whether or
                        // not the save went through.
                        isSave = true;
                        SaveData();
                        isSave = false;
                        return;
                    }
                }
                else if (r == DialogResult.No)
                {
                    // isclose is set before Close so that FormClosing skips the save prompts that
                    // test it, since the user has just declined to save.
                    isclose = true;
                    Close();
                }

            }
            // This line is reached after No, after Yes with no add or modify in progress, and
            // when no prompt is shown.
            isclose = true;
            Close();
        }
        /// <summary>
        /// Runs CloseFormValidation and then refreshes the open ModifyProject windows. The refresh
        /// runs even when the close was refused, for example by the contact check in FormClosing,
        /// because nothing here tests whether the form actually closed.
        /// </summary>
        private void rbtnClose_Click(object sender, EventArgs e)
        {
            // The flag is set before CloseFormValidation because FormClosing runs inside Close and
            // reads it to skip its own ModifyProject refresh.
            IsFormCloseClickCalled = true;
            CloseFormValidation();
            // This looks up the main window by the form name "MainForm" and its dock by the
            // control name "radDock1". Renaming either control breaks this lookup.
            Form mainform1 = Application.OpenForms["MainForm"];
            // The control found under that name is cast to RadDock, so the lookup expects the main
            // form to hold a RadDock under exactly that name.
            Telerik.WinControls.UI.Docking.RadDock dock = (Telerik.WinControls.UI.Docking.RadDock)mainform1.Controls["radDock1"];
            foreach (Telerik.WinControls.UI.Docking.DockWindow w in dock.DockWindows.DocumentWindows)
            {
                // Every document window in the dock is checked, and only those whose content is a
                // ModifyProject are refreshed.
                if (w.Content is ModifyProject)
                {
                    ModifyProject mp = (ModifyProject)w.Content;
                    string cuts = string.Empty;
                    bool active = false;
                    int namecustomer = 0;
                    int idcustomer = 0;
                    int customer = 0;

                    // Each open ModifyProject window is re-bound here. The customer name and id
                    // shown in that window are looked up again so that the selection survives the
                    // new data source.
                    namecustomer = CommonBL.CustomerExistOrNot_Name(mp.radddlCustName.Text.Trim());
                    idcustomer = CommonBL.CustomerExistOrNot_Id(Convert.ToInt32(mp.radddlCustName.SelectedValue));
                    // The name lookup and the id lookup both return 0, so the window is reset to
                    // the placeholder and its customer details are cleared.
                    if (namecustomer == 0 && idcustomer == 0)
                    {
                        // BindCustomer here is the ModifyProject window's own rebind. After it,
                        // the window is set to the placeholder and its customer fields are
                        // cleared.
                        mp.BindCustomer();
                        mp.radddlCustName.SelectedValue = 0;
                        mp.ClearCustomerDetails();
                    }
                     else if (namecustomer == 0)
                    {
                        // When only the name lookup returns 0, the window's selected id is saved
                        // before the rebind and selected again afterwards.
                        customer = Convert.ToInt32(mp.radddlCustName.SelectedValue);
                        mp.BindCustomer();
                        mp.radddlCustName.SelectedValue = customer;
                    }
                    else if (namecustomer != 0)
                    {


                        // With the placeholder id 0 the active check is skipped, and active stays
                        // false.
                        if (Convert.ToInt32(mp.radddlCustName.SelectedValue) != 0)
                        {
                            // checkCustomerIsActive is asked only for a real id. Its result
                            // chooses below between reselecting by id and reselecting by display
                            // text.
                            active = CommonBL.checkCustomerIsActive(Convert.ToInt32(mp.radddlCustName.SelectedValue));
                        }
                        // An active customer is reselected by id. An inactive one is reselected by
                        // its display text, because the id may no longer be in the rebound list.
                        if (active == true)
                        {
                            customer = Convert.ToInt32(mp.radddlCustName.SelectedValue);
                            mp.BindCustomer();
                            mp.radddlCustName.SelectedValue = customer;
                        }
                        else
                        {
                            // The display text is captured before BindCustomer replaces the list,
                            // because after the rebind the old text would be gone.
                            cuts = mp.radddlCustName.Text.ToString();
                            mp.BindCustomer();
                            mp.radddlCustName.Text = cuts;
                        }
                    }
                }
            }
        }

        private void radbtnReset_Click(object sender, EventArgs e)
        {
            // The Reset button shares Reset with the modify and delete paths.
            Reset();
        }
        /// <summary>
        /// Clears the customer inputs and returns both drop-downs to their defaults. It leaves the
        /// contact inputs and the active check box as they are; SaveData and the delete handler
        /// follow it with BindGrid, which clears the contact side.
        /// </summary>
        private void Reset()
        {
            radTxtCustomerName.Text = string.Empty;
            radTxtCustomerShortName.Text = string.Empty;
            radTextboxCity.Text = string.Empty;
            radtxtphone.Text = string.Empty;
            radtxtEmail.Text = string.Empty;
            radTextboxVATno.Text = string.Empty;
            radtxtaddress.Text = string.Empty;
            radTextboxPincode.Text = string.Empty;
            csddlcountry.SelectedValue = 50083;
            // When this changes the selection, the placeholder branch of the selection handler
            // runs and clears the fields and the contact grid as well.
            radddlCustName.SelectedValue = 0;
        }
        private void btnSave_Click(object sender, EventArgs e)
        {
            // The Save button calls SaveData with isSave false, so a successful save leaves the
            // form open.
            SaveData();
        }

        /// <summary>
        /// Saves the customer page. AddMode and ModifyMode choose the branch, and the Add and
        /// Modify buttons each clear the other flag, so one branch runs per call. With neither flag
        /// set, as before any Add or Modify click, only the ReadOnly reset at the end runs.
        /// </summary>
        public void SaveData()
        {

            if (AddMode)
            {
                // Name and short name are the required fields for an insert. Email and the other
                // inputs may be empty.
                if ((radTxtCustomerName.Text.Trim() != string.Empty) && (radTxtCustomerShortName.Text.Trim() != string.Empty))
                {
                    // The record object is created in ADD mode with id 0. Its key is known only
                    // after Save, through BaseDL.LastKeyGenerated.
                    CustomerBL cbl = new CustomerBL(Shared.CommonShared.FormMode.ADD, 0);
                    int customeragil = 0;
                    int result_customerName = 0;



                    // Two duplicate checks run before insert. One is by name only, and one is by
                    // name together with email, with 0 as the excluding id. The email check result
                    // only chooses which message is shown; by itself it does not block the insert.
                    result_customerName = CommonBL.CustomerExistOrNot_Name(radTxtCustomerName.Text.Trim());

                    customeragil = CommonBL.CustomerExistOrNot(radTxtCustomerName.Text.Trim(), 0, radtxtEmail.Text.Trim());
                    int result_Email = 0;
                    // This result_Email is a local that hides the field of the same name. Only the
                    // local is read below.
                    result_Email = CommonBL.CustomerExistOrNot_ByMail(radtxtEmail.Text.Trim(), 0);

                    // The insert goes ahead only when both name checks return 0. Any nonzero
                    // result falls into the message branch below.
                    if (customeragil == 0 && result_customerName == 0)
                    {
                        // Every value is trimmed before it is stored in add mode.
                        cbl.Customer = radTxtCustomerName.Text.Trim();
                        cbl.City = radTextboxCity.Text.Trim();
                        cbl.CustomerPhone = radtxtphone.Text.Trim();
                        cbl.CustomerEmail = radtxtEmail.Text.Trim();
                        cbl.VATNo = radTextboxVATno.Text.Trim();
                        cbl.CustomerAddress = radtxtaddress.Text.Trim();
                        cbl.ShortName = radTxtCustomerShortName.Text.Trim();
                        cbl.Pincode = radTextboxPincode.Text.Trim();

                        // If SelectedValue is null, Convert.ToInt32 yields 0 for the country.
                        cbl.Country = Convert.ToInt32(csddlcountry.SelectedValue);
                        // The active flag comes from the customer check box, which Add ticks by
                        // default.
                        cbl.isActiveCustomer = chkIsActiveCustomer.Checked;
                        // Save stores the new customer. LastKeyGenerated, read further down, is
                        // how the new row is found in the rebound list.
                        cbl.Save();


                        // The drop-down is re-enabled here because radbtnAdd_Click disabled it for
                        // the whole add.
                        radddlCustName.Enabled = true;

                        RadMessageBox.Show("Customer details added successfully. ", Shared.CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                        radbtnAdd.Enabled = true;
                        radbtnModify.Enabled = true;
                        radbtnDelete.Enabled = true;
                        radbtnSave.Enabled = false;
                        radbtnCancle.Enabled = false;
                        radbtnModify.Enabled = true;
                        radbtnDelete.Enabled = true;
                        // Rebinding puts the new customer into the list before it is selected by
                        // its key below.
                        BindCustomer();
                        // AddMode is still true at this point, so the new customer is selected by
                        // the key generated on Save. That selection fires SelectedIndexChanged,
                        // which loads its empty contact grid and prompts for a first contact.
                        if (AddMode)
                        {
                            radddlCustName.SelectedValue = cbl.BaseDL.LastKeyGenerated;
                        }
                        else
                        {
                            BindGrid();
                        }
                        // Clearing AddMode ends the add. Since Add had cleared ModifyMode, a later
                        // Save with no new Add or Modify click runs neither branch.
                        AddMode = false;
                        // The customer inputs are locked again now that the record exists. The
                        // Modify button reopens them.
                        radtxtaddress.Enabled = false;
                        radTxtCustomerName.Enabled = false;
                        radTxtCustomerShortName.Enabled = false;
                        radtxtEmail.Enabled = false;
                        radTextboxVATno.Enabled = false;
                        radtxtphone.Enabled = false;
                        radTextboxCity.Enabled = false;
                        radTextboxPincode.Enabled = false;
                        csddlcountry.Enabled = false;
                        chkIsActiveCustomer.Enabled = false;
                        
                        // The saved country is put back last, after the selection handler and the
                        // locking steps above, so the drop-down shows what was stored.
                        csddlcountry.SelectedValue = cbl.Country;


                        // isSave is true only when the save came from the Yes answer in
                        // CloseFormValidation, and then the form closes after the add.
                        if (isSave == true)
                        {
                            isclose = true;
                            Close();

                        }
                    }

                    else
                    {
                        // The messages are checked in this order: name and email, then email only,
                        // then name only. Only the field that was reported is cleared.
                        if ((customeragil != 0 && result_Email != 0 && customeragil != 0))
                        {
                            RadMessageBox.Show("Customer Name and Email already exist. ", Shared.CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                            // Example: customeragil 0, result_customerName 5 and result_Email 0
                            // fail the first two tests and show the name-only message.
                            radTxtCustomerName.Text = "";
                            radtxtEmail.Text = "";
                            return;
                        }
                        else if (result_Email != 0)
                        {
                            RadMessageBox.Show("Customer Email already exist. ", Shared.CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                            radtxtEmail.Text = "";
                            return;
                        }
                        else if (result_customerName != 0)
                        {
                            RadMessageBox.Show("Customer Name already exist. ", Shared.CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                            // Only the name box is cleared for a name clash, so the email and the
                            // other inputs stay for the retry.
                            radTxtCustomerName.Text = "";
                            return;
                        }
                    }
                }
                else
                {
                    // AddMode is not cleared here, so the add stays open and the user can fill in
                    // the required fields and save again.
                    RadMessageBox.Show("* Required fields are mandatory.", Shared.CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                    radddlCustName.SelectedValue = 0;
                }
                // These flags are reset on every add path, including the validation failures that
                // return early.
                isSave = false;
                // Clearing isclose keeps a close that did not happen from suppressing later
                // FormClosing prompts.
                isclose = false;
            }
            #region modify mode
            // Modify works on the customer currently selected in the drop-down, and its id is the
            // key passed to CustomerBL.
            if (ModifyMode)
            {
                // Modify needs a real customer, meaning neither the -1 index nor the placeholder
                // at index 0.
                if (radddlCustName.SelectedIndex != -1 && radddlCustName.SelectedIndex != 0)
                {
                    if (radTxtCustomerName.Text != string.Empty && radTxtCustomerShortName.Text.Trim() != string.Empty)
                    {
                        if (radddlCustName.SelectedIndex != -1 && radddlCustName.SelectedIndex != 0)
                        {
                            // CustomerBL is created in MODIFY mode with the selected id, which
                            // gives it the CustomerID passed to the duplicate check below.
                            CustomerBL cbls = new CustomerBL(Shared.CommonShared.FormMode.MODIFY, Convert.ToInt32(radddlCustName.SelectedValue));
                            int resultcustomers = 0;
                            // The duplicate check passes the customer's own id, so keeping the
                            // same name does not count as a duplicate.
                            resultcustomers = CommonBL.CustomerExistOrNot(radTxtCustomerName.Text.Trim(), cbls.CustomerID);

                            // A nonzero result means the name is already taken, and the else
                            // branch reports it without saving.
                            if (resultcustomers == 0)
                            {
                                // Unlike add mode, the values are saved here without Trim.
                                cbls.Customer = radTxtCustomerName.Text;
                                cbls.City = radTextboxCity.Text;
                                cbls.ShortName = radTxtCustomerShortName.Text;

                                cbls.CustomerPhone = radtxtphone.Text;
                                cbls.CustomerEmail = radtxtEmail.Text;
                                cbls.VATNo = radTextboxVATno.Text;
                                cbls.CustomerAddress = radtxtaddress.Text;
                                cbls.Pincode = radTextboxPincode.Text;
                                cbls.Country = Convert.ToInt32(csddlcountry.SelectedValue);
                                cbls.isActiveCustomer = chkIsActiveCustomer.Checked;
                                // Save writes the edited values back to the same customer id.
                                cbls.Save();
                                RadMessageBox.Show("Customer details saved successfully. ", Shared.CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);

                                // The drop-down text still holds the old name until BindCustomer
                                // runs below. Comparing against it detects a rename, and existing
                                // projects are then updated from the old name to the new one.
                                if (radTxtCustomerName.Text.Trim() != radddlCustName.Text.Trim())
                                {
                                    // The name from the text box is passed first and the name
                                    // still shown in the drop-down second. Example: renaming a
                                    // customer from A to B passes B, then A.
                                    CommonBL.UpdateCustomerNameInExistingProject(radTxtCustomerName.Text.Trim(), radddlCustName.Text.Trim());
                                }
                                // Reset sets SelectedValue to 0, which fires the selection handler
                                // and clears the fields before the list is rebound.
                                Reset();
                                BindCustomer();
                                // With the placeholder now selected, BindGrid fetches contacts for
                                // id 0 and, when none come back, clears the contact inputs and
                                // disables contact Add.
                                BindGrid();

                                // After a save that came from the close prompt, the form closes
                                // here. The button states that follow matter only if the close is
                                // cancelled and the form stays open.
                                if (isSave == true)
                                {
                                    isclose = true;
                                    Close();
                                    radbtnAdd.Enabled = true;
                                    radbtnModify.Enabled = false;
                                    radbtnDelete.Enabled = false;
                                    radbtnSave.Enabled = false;
                                    radBtnClear.Enabled = false;
                                    radBtnClose.Enabled = true;
                                    radbtnCancle.Enabled = false;

                                }
                                // isSave is cleared after every successful modify, whether or not
                                // the form closed.
                                isSave = false;
                            }
                            else
                            {
                                // The inputs are left as typed, so the name can be corrected and
                                // saved again.
                                RadMessageBox.Show("Customer name already exist. ", Shared.CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                            }
                        }
                        else
                        {
                            RadMessageBox.Show("* Required fields are mandatory.", Shared.CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                            return;
                        }

                    }
                    else
                    {
                        RadMessageBox.Show("* Required fields are mandatory.", Shared.CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                        return;
                    }
                    
                }
                // This is reached after a successful modify, and also when no customer was
                // selected. Either way the form returns to browse state with the placeholder
                // selected.
                radddlCustName.SelectedValue = 0;
                // The customer inputs are locked and Add is enabled while Modify, Save and Delete
                // are turned off.
                chkIsActiveCustomer.Enabled = false;
                radTxtCustomerName.Enabled = false;
                radTxtCustomerShortName.Enabled = false;
                radtxtEmail.Enabled = false;
                radtxtphone.Enabled = false;
                radtxtaddress.Enabled = false;
                radTextboxCity.Enabled = false;
                radTextboxPincode.Enabled = false;
                radTextboxVATno.Enabled = false;
                csddlcountry.Enabled = false;
                radbtnModify.Enabled = false;
                radbtnSave.Enabled = false;
                radbtnDelete.Enabled = false;
                radbtnAdd.Enabled = true;
                isSave = false;
                isclose = false;
            }
            #endregion
            
            // ReadOnly is cleared on these fields after every save attempt, whatever the mode.
            radtxtaddress.ReadOnly = false;
            radtxtphone.ReadOnly = false;
            radTextboxPincode.ReadOnly = false;
            radTextboxCity.ReadOnly = false;
            radTextboxVATno.ReadOnly = false;
        }
        private void radtxtCustEmail_Leave(object sender, EventArgs e)
        {
          
        }

        private void csTextboxPincode_Enter(object sender, EventArgs e)
        {
        }

        private void csTextboxPincode_KeyPress(object sender, KeyPressEventArgs e)
        {

        }

        private void csTextboxCity_KeyPress(object sender, KeyPressEventArgs e)
        {

        }

        /// <summary>
        /// Loads the selected customer's stored values into the customer inputs the same way the
        /// selection handler does, but binds no contacts and changes no buttons. With the
        /// placeholder or no selection nothing is loaded.
        /// </summary>
        public void setdatatogrid()
        {
            if (radddlCustName.SelectedIndex != -1 && radddlCustName.SelectedIndex != 0)
            {
                // Constructing CustomerBL in MODIFY mode with the selected id gives an object
                // whose properties are read here as the stored values.
                CustomerBL info = new CustomerBL(Shared.CommonShared.FormMode.MODIFY, Convert.ToInt32(radddlCustName.SelectedValue));
                radTxtCustomerName.Text = info.Customer;
                radTxtCustomerShortName.Text = info.ShortName;
                radtxtphone.Text = info.CustomerPhone;
                radtxtEmail.Text = info.CustomerEmail;
                radTextboxVATno.Text = info.VATNo;
                radtxtaddress.Text = info.CustomerAddress;
                radTextboxCity.Text = info.City;
                radTextboxPincode.Text = info.Pincode.ToString();
                chkIsActiveCustomer.Checked = info.isActiveCustomer;
                
                csddlcountry.SelectedValue = Convert.ToInt32(info.Country);
            }
            // AccessibilityRequested is set to false after the fields are filled, which matches
            // what the selection handler does.
            radddlCustName.AccessibilityRequested = false;
        }
        /// <summary>
        /// Binds the contact grid for the customer in the drop-down. With rows it binds them and
        /// returns at once, leaving the contact buttons and inputs as they are. Without rows it
        /// asks for a first contact when AddMode is set and then resets the contact buttons and
        /// inputs.
        /// </summary>
        public void BindGrid()
        {
            DataTable dt = new DataTable();
            // The contact table is fetched once to test the row count, and a second time when it
            // is bound.
            dt = CommonBL.GetContactDetails(Convert.ToInt32(radddlCustName.SelectedValue));
            // Example: a customer with two contacts binds them and returns, while a newly inserted
            // customer has none and goes on to the checks below.
            if (dt.Rows.Count > 0)
            {
                rgvCustomerContactDetails.DataSource = CommonBL.GetContactDetails(Convert.ToInt32(radddlCustName.SelectedValue));
                return;
            }
            else if (AddMode == true)
            {
                RadMessageBox.Show("* Please add Customer Contact details too !", Shared.CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                // ContactAdd switches the contacts page into add mode, and the page is brought
                // forward so the prompt and the inputs are seen together.
                ContactAdd();
                radPageView_Customer.SelectedPage = radPageViewPage2;
                radTxtContactPersonName.Focus();
            }

            // Adding a contact needs a saved customer, so it is disabled while the placeholder id
            // 0 is selected.
            if (Convert.ToInt32(radddlCustName.SelectedValue) == 0)
            {
                btnContactAdd.Enabled = false;
            }
            else
            {
                btnContactAdd.Enabled = true;
            }
            btnContactDelete.Enabled = false;
            btnContactModify.Enabled = false;
            btnContactSave.Enabled = false;
            btnContactClose.Enabled = true;
            btnContactClear.Enabled = false;
            btnContactCancel.Enabled = false;
            // The contact inputs are emptied and locked for the empty-grid case.
            radTxtContactPersonLastName.Text = string.Empty;
            radTxtContactPersonName.Text = string.Empty;
            radTxtContactEmail.Text = string.Empty;
            radTxtContactPhone.Text = string.Empty;
            // The customer country drop-down is returned to the default id here as well.
            csddlcountry.SelectedValue = 50083;
            radTxtContactPersonName.Enabled = false;
            radTxtContactPersonLastName.Enabled = false;
            radTxtContactEmail.Enabled = false;
            radTxtContactPhone.Enabled = false;
            chkIsActive.Enabled = false;
            // Whenever there are no rows, the grid is unbound and the contact fields are cleared.
            rgvCustomerContactDetails.DataSource = null;
            csddlcountry.SelectedValue = 50083;
        }
        private void radddlCustName_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            // Selecting a real customer loads its record, creates custContactBL for that id, and
            // binds its contacts. The contact modify and save paths later read CustContactId from
            // custContactBL.
            if (radddlCustName.SelectedIndex != -1 && radddlCustName.SelectedIndex != 0)
            {
                CustomerBL info = new CustomerBL(Shared.CommonShared.FormMode.MODIFY, Convert.ToInt32(radddlCustName.SelectedValue));
                radTxtCustomerName.Text = info.Customer;
                radTxtCustomerShortName.Text = info.ShortName;
                radtxtphone.Text = info.CustomerPhone;
                radtxtEmail.Text = info.CustomerEmail;
                radTextboxVATno.Text = info.VATNo;
                radtxtaddress.Text = info.CustomerAddress;
                radTextboxCity.Text = info.City;
                radTextboxPincode.Text = info.Pincode.ToString();
                chkIsActiveCustomer.Checked = info.isActiveCustomer;
                csddlcountry.SelectedValue = Convert.ToInt32(info.Country);
                info.CustomerID = Convert.ToInt32(radddlCustName.SelectedValue);
                // custContactBL has to exist before a grid row is selected, because the selection
                // handlers write CustContactId into it.
                custContactBL = new CustomerContactDetailsBL(Shared.CommonShared.FormMode.ADD, Convert.ToInt32(radddlCustName.SelectedValue), 0);
                BindGrid();
                // The buttons are set from the row count after BindGrid. With no rows only contact
                // Modify is turned off here, because BindGrid has already set the others for that
                // case.
                if (rgvCustomerContactDetails != null && rgvCustomerContactDetails.Rows.Count > 0)
                {
                    btnContactAdd.Enabled = true;
                    btnContactModify.Enabled = true;
                    btnContactDelete.Enabled = true;
                }
                else
                {
                    btnContactModify.Enabled = false;
                }
                radddlCustName.AccessibilityRequested = false;
                
                // Filling the fields fired their TextChanged handlers, which set IsModified, so it
                // is cleared and a plain selection does not count as an edit.
                IsModified = false;

                // A loaded customer can be modified or deleted, while Clear stays off until an add
                // or a modify begins.
                radbtnModify.Enabled = true;
                radbtnDelete.Enabled = true;
                radBtnClear.Enabled = false;
                // After a customer is selected its fields are read-only until Modify or Add makes
                // them editable again.
                radTxtCustomerName.ReadOnly = true;
                radTxtCustomerShortName.ReadOnly = true;
                radtxtaddress.ReadOnly = true;
                radtxtEmail.ReadOnly = true;
                radTextboxVATno.ReadOnly = true;
                radtxtphone.ReadOnly = true;
                radTextboxPincode.ReadOnly = true;
                radTextboxCity.ReadOnly = true;
                IsModified = false;
                // This copies the customer name onto the contacts page header field.
                radTxtCntCustomer.Text = radddlCustName.Text.ToString();
            }
            else
            {
                // Choosing the placeholder clears the customer and contact inputs and unbinds the
                // grid, leaving Add, Cancel and Clear available.
                radbtnCancle.Enabled = true;
                radTxtCustomerName.Text = string.Empty;
                radTxtCustomerShortName.Text = string.Empty;
                radTextboxCity.Text = string.Empty;
                radtxtphone.Text = string.Empty;
                radtxtEmail.Text = string.Empty;
                radTextboxVATno.Text = string.Empty;

                radtxtaddress.Text = string.Empty;
                radTextboxPincode.Text = string.Empty;
                // Index -1 leaves the country list with no selection when the placeholder is
                // chosen.
                csddlcountry.SelectedIndex = -1;
                // Emptying the texts above fired TextChanged, so IsModified is cleared after them.
                IsModified = false;
                radbtnAdd.Enabled = true;
                btnContactAdd.Enabled = false;
                btnContactDelete.Enabled = false;
                btnContactModify.Enabled = false;
                // The contact grid is unbound so contact rows from the previous customer do not
                // stay visible.
                rgvCustomerContactDetails.DataSource = null;
                radTxtContactPersonLastName.Text = string.Empty;
                radTxtContactPersonName.Text = string.Empty;
                
                radTxtContactPhone.Text = string.Empty;
                radTxtContactEmail.Text = string.Empty;
                radTxtCntCustomer.Text = string.Empty;
                btnContactCancel.Enabled = true;
                btnContactClear.Enabled = true;
                radBtnClear.Enabled = true;
                radbtnModify.Enabled = false;
                radbtnDelete.Enabled = false;



            }


        }
        /// <summary>
        /// Deletes or deactivates the customer selected in the drop-down. It reads the customer's
        /// contacts, checks project usage, and either calls UpdateCunstomerInfo or deletes contacts
        /// and customer, then rebinds, resets and sets the buttons.
        /// </summary>
        private void radbtnDelete_Click(object sender, EventArgs e)
        {

            if (rgvCustomerContactDetails.SelectedRows.Count > 0)
            {
                CustomerContactDetailsBL info = new CustomerContactDetailsBL(Shared.CommonShared.FormMode.MODIFY, Convert.ToInt32(radddlCustName.SelectedValue), Convert.ToInt32(rgvCustomerContactDetails.SelectedRows[0].Cells["CustContactId"].Value));
            }
            else
            {
                CustomerContactDetailsBL info = new CustomerContactDetailsBL(Shared.CommonShared.FormMode.MODIFY, Convert.ToInt32(radddlCustName.SelectedValue), 0);
            }
            // The customer delete checks project usage first. A customer that appears in any
            // project is only marked inactive and is never removed.
            int customerID = Convert.ToInt32(radddlCustName.SelectedValue);
            DataTable dt = CommonBL.GetCustomerDetailsFromCustomerContactDetails(customerID);
            DataTable dtisCustomerAavailableInProject = CommonBL.IsCustomerAvailableInProject(customerID);
            List<string> k = new List<string>();
            List<string> j = new List<string>();
            // This collects the first two columns of each contact row as parallel lists for the
            // project lookup.
            foreach (DataRow row in dt.Rows)
            {
                k.Add(row[0].ToString());
                j.Add(row[1].ToString());
            }

            // The two lists are passed together, so their entries line up by contact row. When the
            // customer has no contacts, both lists are empty.
            DataTable dtgetdetails = CommonBL.GetCustomertDetailsFromProject(k, j);
            // The id is read before the rebinds below, which move the drop-down to the
            // placeholder.
            GetCustomerID = Convert.ToInt32(radddlCustName.SelectedValue);
            int deletedata = 0;

            // Only the first project row is read, so getprojectdata holds one value even when
            // several rows match.
            if(dtgetdetails.Rows.Count > 0)
            {
                getprojectdata = dtgetdetails.Rows[0]["CustContact"].ToString();
            }

            // The name is read from the text box before Reset clears it, for use in the message.
            CustName = radTxtCustomerName.Text;
                // The customer is in use, so UpdateCunstomerInfo is called with 0 for the id
                // instead of deleting it.
                if (dtisCustomerAavailableInProject.Rows.Count > 0 && dtisCustomerAavailableInProject != null)
                {
                    DialogResult r = RadMessageBox.Show(CustName.ToString() + "  is used in project" + " so, unable to delete it. It will be marked as inactive. ", Shared.CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Question);
                    if (r == DialogResult.OK)
                    {
                        // deletedata is 0 here, and GetCustomerID is the customer being marked.
                        CommonBL.UpdateCunstomerInfo(deletedata, GetCustomerID);
                        BindCustomer();

                        // Reset runs after BindCustomer, so the placeholder of the new list is
                        // selected and the inputs are cleared before BindGrid loads contacts for
                        // id 0.
                        Reset();
                        BindGrid();
                    }

                }
                else
                {
                    // Whether to confirm the delete depends on the active profile setting. Without
                    // confirmation the delete runs immediately.
                    if (CommonBL.ActiveProfile.ConfirmOnDeletion)
                    {
                        // No leaves the customer untouched. The rebind and reset inside this if do
                        // not run, but the button states after the whole if still do.
                        DialogResult r = RadMessageBox.Show("Do you want to delete ? ", Shared.CommonShared.AppTitle, MessageBoxButtons.YesNo, RadMessageIcon.Question);
                        if (r == DialogResult.Yes)
                        {
                            // Contacts are deleted before the customer row, so no contact is left
                            // pointing at a removed customer.
                            CommonBL.DeleteCustomerFromCustomerContactDetails(Convert.ToInt32(GetCustomerID));
                            CommonBL.DeleteFromCustomerInfo(Convert.ToInt32(GetCustomerID));
                            BindCustomer();
                            Reset();
                            BindGrid();
                            
                        }
                    }
                    else
                    {
                        // Without confirmation, contacts and then the customer are removed in the
                        // same order as on the confirmed path.
                        CommonBL.DeleteCustomerFromCustomerContactDetails(Convert.ToInt32(GetCustomerID));
                        CommonBL.DeleteFromCustomerInfo(Convert.ToInt32(GetCustomerID));
                        BindCustomer();
                        Reset();
                        BindGrid();
                    }
                }
                radbtnAdd.Enabled = true;
                // After BindCustomer and Reset the placeholder is normally selected, so Modify and
                // Delete end up disabled.
                if (radddlCustName.SelectedIndex != -1 && radddlCustName.SelectedIndex != 0)
                {
                    radbtnModify.Enabled = true;
                    radbtnDelete.Enabled = true;
                }
                else
                {
                    radbtnModify.Enabled = false;
                    radbtnDelete.Enabled = false;
                }
                // Save, Clear and Cancel end disabled whatever path ran, because no add or modify
                // is open after a delete.
                radbtnSave.Enabled = false;
                radBtnClear.Enabled = false;
                radbtnCancle.Enabled = false;
                radBtnClose.Enabled = true;
                csddlcountry.Enabled = false;
                // Rebinding and resetting fired TextChanged, so IsModified is cleared last.
                IsModified = false;
        }

       
        private void radbtnAdd_Click(object sender, EventArgs e)
        {
            // The add and modify modes exclude each other. SaveData tests AddMode first and
            // ModifyMode second.
            AddMode = true;
            ModifyMode = false;
             // Save, Clear and Cancel become available for the new entry, while Modify and Delete
             // are turned off because no stored customer is shown.
             radbtnSave.Enabled = true;
             radbtnModify.Enabled = false;
            radbtnDelete.Enabled = false;
            radBtnClear.Enabled = true;
            radBtnClose.Enabled = true;
            radbtnCancle.Enabled = true;
            radbtnAdd.Enabled = false;

            radddlCustName.Enabled = true;
            radTxtCustomerName.Enabled = true;
            radTxtCustomerShortName.Enabled = true;

            radtxtEmail.Enabled = true;
            radTextboxVATno.Enabled = true;
            radtxtphone.Enabled = true;
            radtxtaddress.Enabled = true;
            csddlcountry.Enabled = true;
            radTextboxCity.Enabled = true;
            radTextboxPincode.Enabled = true;
            chkIsActiveCustomer.Enabled = true;

            // This selects the placeholder before the drop-down is disabled below, so the
            // selection handler clears any loaded customer.
            radddlCustName.SelectedValue = 0;
            // The texts are cleared here as well, because the selection handler clears them only
            // when the selection actually changes.
            radTxtCustomerName.Text = "";
            radTxtCustomerShortName.Text = "";
            radtxtaddress.Text = "";
            radtxtEmail.Text = "";
            radTextboxVATno.Text = "";
            radtxtphone.Text = "";
            radTextboxPincode.Text = "";
            radTextboxCity.Text = "";

            // The selection handler makes these inputs ReadOnly after loading a customer, so the
            // add has to clear ReadOnly as well as enable them.
            radTxtCustomerName.ReadOnly = false;
            radTxtCustomerShortName.ReadOnly = false;
            radtxtaddress.ReadOnly = false;
            radtxtEmail.ReadOnly = false;
            radTextboxVATno.ReadOnly = false;
            radtxtphone.ReadOnly = false;
            radTextboxPincode.ReadOnly = false;
            radTextboxCity.ReadOnly = false;

            // The contact grid is emptied for the new customer while contact Add stays enabled.
            // SaveContactDetail still refuses a contact until the customer has been saved and has
            // a nonzero id.
            rgvCustomerContactDetails.DataSource = null;
            btnContactAdd.Enabled = true;
            btnContactDelete.Enabled = false;
            btnContactModify.Enabled = false;
            btnContactSave.Enabled = false;
            btnContactClose.Enabled = true;
            btnContactClear.Enabled = false;
            btnContactCancel.Enabled = false;
            radTxtContactPersonLastName.Text = string.Empty;
            radTxtContactPersonName.Text = string.Empty;
            radTxtContactEmail.Text = string.Empty;
            radTxtContactPhone.Text = string.Empty;
            radTxtContactPersonName.Enabled = false;
            radTxtContactPersonLastName.Enabled = false;
            radTxtContactEmail.Enabled = false;
            radTxtContactPhone.Enabled = false;
            chkIsActive.Enabled = false;
            chkIsActiveCustomer.Checked = true;

            // IsModified is cleared last because emptying the texts above fired TextChanged.
            IsModified = false;
            // The drop-down stays locked while an add is in progress so the selection cannot
            // change mid-entry.
            radddlCustName.Enabled = false;
        }
        private void csddlCustcountry_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            csddlcountry.AccessibilityRequested = false;
            // A country change does not count as an unsaved edit.
            IsModified = false;
        }

        /// <summary>
        /// Unlocks the customer inputs for editing the selected customer. The values that the
        /// selection handler loaded stay in place, and the modify branch of SaveData saves them.
        /// The drop-down stays enabled, so another customer can still be picked before Save.
        /// </summary>
        private void radBtnModify_Click(object sender, EventArgs e)
        {
            AddMode = false;
            ModifyMode = true;
            radbtnAdd.Enabled = false;
            radbtnModify.Enabled = false;
            radbtnDelete.Enabled = false;
            radbtnSave.Enabled = true;
            radBtnClear.Enabled = true;
            radBtnClose.Enabled = true;
            radbtnCancle.Enabled = true;
            radTxtCustomerName.Enabled = true;
            radTxtCustomerShortName.Enabled = true;
            radddlCustName.Enabled = true;
            radtxtEmail.Enabled = true;
            radTextboxVATno.Enabled = true;
            radtxtphone.Enabled = true;

            radtxtaddress.Enabled = true;
            csddlcountry.Enabled = true;
            radTextboxCity.Enabled = true;
            radTextboxPincode.Enabled = true;
            chkIsActiveCustomer.Enabled = true;
            // ReadOnly is cleared because the selection handler set it when the customer was
            // loaded, and enabling the boxes alone would leave them uneditable.
            radTxtCustomerShortName.ReadOnly = false;
            radTxtCustomerName.ReadOnly = false;
            radtxtaddress.ReadOnly = false;
            radtxtEmail.ReadOnly = false;
            radTextboxVATno.ReadOnly = false;
            radtxtphone.ReadOnly = false;
            radTextboxPincode.ReadOnly = false;
            radTextboxCity.ReadOnly = false;
        }
        /// <summary>
        /// Abandons an add or a modify and returns to browse state with the placeholder selected.
        /// AddMode and ModifyMode are left as they are, and the next Add or Modify click sets them
        /// again.
        /// </summary>
        private void radBtnCancel_Click(object sender, EventArgs e)
        {
            radbtnAdd.Enabled = true;

            radBtnClose.Enabled = true;
            radbtnDelete.Enabled = false;
            radbtnModify.Enabled = false;
            radbtnSave.Enabled = false;
            radBtnClear.Enabled = false;
            radbtnCancle.Enabled = false;
            csddlcountry.Enabled = false;
            radTxtCustomerName.Text = string.Empty;
            radTxtCustomerShortName.Text = string.Empty;
            radTextboxCity.Text = string.Empty;
            radtxtphone.Text = string.Empty;
            radtxtEmail.Text = string.Empty;
            radTextboxVATno.Text = string.Empty;

            radtxtaddress.Text = string.Empty;
            radTextboxPincode.Text = string.Empty;
            // The fields are cleared before the placeholder is selected, so the result does not
            // depend on whether the selection handler runs.
            radddlCustName.SelectedValue = 0;
            radbtnDelete.Enabled = false;
            radbtnModify.Enabled = false;
            radddlCustName.Enabled = true;
            IsModified = false;
            radTxtCustomerName.Enabled = false;
            radTxtCustomerShortName.Enabled = false;
            radtxtEmail.Enabled = false;
            radtxtphone.Enabled = false;
            radtxtaddress.Enabled = false;
            radTextboxCity.Enabled = false;
            radTextboxPincode.Enabled = false;
            radTextboxVATno.Enabled = false;
            // The contact buttons are reset along with the customer page, leaving only contact
            // Close enabled.
            btnContactAdd.Enabled = false;
            btnContactDelete.Enabled = false;
            btnContactModify.Enabled = false;
            btnContactSave.Enabled = false;
            btnContactClose.Enabled = true;
            btnContactClear.Enabled = false;
            btnContactCancel.Enabled = false;
            radTxtContactPersonName.Text = string.Empty;
            radTxtContactPersonLastName.Text = string.Empty;
            radTxtContactEmail.Text = string.Empty;
            radTxtContactPhone.Text = string.Empty;
            // The country drop-down goes back to the default id, as in Reset and Clear.
            csddlcountry.SelectedValue = 50083;
            radTxtContactPersonName.Enabled = false;
            radTxtContactPersonLastName.Enabled = false;
            radTxtContactEmail.Enabled = false;
            radTxtContactPhone.Enabled = false;
            chkIsActive.Enabled = false;
            chkIsActiveCustomer.Enabled = false;
            chkIsActiveCustomer.Checked = true;

            rgvCustomerContactDetails.DataSource = null;
            // SelectedValue is 0 here, so this binds the contacts for the placeholder id.
            rgvCustomerContactDetails.DataSource = CommonBL.GetContactDetails(Convert.ToInt32(radddlCustName.SelectedValue));

        }

        /// <summary>
        /// Empties the customer inputs and clears their ReadOnly state while keeping the current
        /// mode and the drop-down selection. Modify and Delete are turned off because the inputs no
        /// longer show the selected customer.
        /// </summary>
        private void radBtnClear_Click(object sender, EventArgs e)
        {
            radbtnCancle.Enabled = true;
            radTxtCustomerShortName.Text = string.Empty;
            radTxtCustomerName.Text = string.Empty;

            radTextboxCity.Text = string.Empty;
            radtxtphone.Text = string.Empty;
            radtxtEmail.Text = string.Empty;
            radTextboxVATno.Text = string.Empty;
            radtxtaddress.Text = string.Empty;
            radTextboxPincode.Text = string.Empty;
            // The country returns to the default id, and the active box is ticked below, as for a
            // new customer.
            csddlcountry.SelectedValue = 50083;
            
            radBtnClear.Enabled = true;
            radbtnModify.Enabled = false;
            radbtnDelete.Enabled = false;
            chkIsActiveCustomer.Checked = true;
            // ReadOnly is cleared here, but whether the boxes accept input still depends on their
            // Enabled state, which Add and Modify set.
            radTxtCustomerName.ReadOnly = false;
            radTxtCustomerShortName.ReadOnly = false;
            radtxtEmail.ReadOnly = false;
            radtxtphone.ReadOnly = false;
            radtxtaddress.ReadOnly = false;
            radTextboxCity.ReadOnly = false;
            radTextboxVATno.ReadOnly = false;
            radTextboxPincode.ReadOnly = false;

        }

        /// <summary>
        /// Each TextChanged handler below marks an unsaved edit, and code that fills or empties
        /// fields clears IsModified afterwards.
        /// </summary>
        private void radTxtcustomer_TextChanged(object sender, EventArgs e)
        {
            IsModified = true;
        }

        private void radtxtCustEmail_TextChanged(object sender, EventArgs e)
        {

            IsModified = true;
        }

        private void radtxtphone_TextChanged(object sender, EventArgs e)
        {
            IsModified = true;
            // The length check reads the inner text box element so that it sees the newly typed
            // text. Any value over 50 characters is wiped rather than truncated.
            string strName = ((RadTextBox)sender).TextBoxElement.TextBoxItem.Text.ToString();
            if (strName.Length > 50)
            {
                RadMessageBox.Show("Length should be less than or equal to 50", Shared.CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                // Emptying the box fires this handler again with length 0, which passes the check,
                // so the message is shown once.
                radtxtphone.Text = string.Empty;
            }
        }

        private void radtxtcustaddress_TextChanged(object sender, EventArgs e)
        {
            IsModified = true;
            // The inner text box is read, as in the phone handler, so the length seen is that of
            // the current input.
            string strName = ((RadTextBox)sender).TextBoxElement.TextBoxItem.Text.ToString();  
            if (strName.Length > 50)
            {
                // Text longer than 50 characters is cut to its first 50 characters, and the result
                // is written to radTxtCustomerName.
                radTxtCustomerName.Text = strName.Substring(0, 50);
            }
            
        }

        private void radTextboxCity_TextChanged(object sender, EventArgs e)
        {
            IsModified = true;

        }

        private void radTextboxPincode_TextChanged(object sender, EventArgs e)
        {
            IsModified = true;
        }

        /// <summary>
        /// Contact edits set the same IsModified flag as customer edits, so the flag alone does not
        /// tell which page changed. Customer_FormClosing looks at which inputs hold text to decide
        /// which save to offer.
        /// </summary>
        private void radtextboxContactperson_TextChanged(object sender, EventArgs e)
        {
            IsModified = true;

        }

        /// <summary>
        /// Clicking the phone label also counts as an edit.
        /// </summary>
        private void radLabelphone_Click(object sender, EventArgs e)
        {
            IsModified = true;
        }

        private void radtxtphone_KeyPress_1(object sender, KeyPressEventArgs e)
        {
            
        }

        private void radTxtContactEmail_Leave(object sender, EventArgs e)
        {
           
        }

        private void radTxtContactEmail_TextChanged(object sender, EventArgs e)
        {
            IsModified = true;
        }

        private void radTxtContactPersonName_TextChanged(object sender, EventArgs e)
        {
            IsModified = true;
        }



        private void radTxtContactPhone_KeyPress(object sender, KeyPressEventArgs e)
        {
            
        }

        private void radTxtContactPhone_TextChanged(object sender, EventArgs e)
        {
            // The contact phone follows the same 50-character rule as the customer phone. Example:
            // pasting 51 digits shows the message and leaves the box empty.
            IsModified = true;
            string strName = ((RadTextBox)sender).TextBoxElement.TextBoxItem.Text.ToString();
            if (strName.Length > 50)
            {
                RadMessageBox.Show("Length should be less than or equal to 50", Shared.CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                // Emptying the box fires this handler again with length 0, so the message does not
                // repeat.
                radTxtContactPhone.Text = string.Empty;
            }
        }


        #region ContactDetail Grid
        /// <summary>
        /// The contact grid columns are defined here with AutoGenerateColumns turned off. The Name
        /// values are the cell keys the handlers read. The last-name column's Name differs from its
        /// field name ContactLastName.
        /// </summary>
        private void DesignHeaderGrid()
        {
            // Clearing first means a repeated call rebuilds the same set of columns instead of
            // adding a second copy.
            this.rgvCustomerContactDetails.Columns.Clear();

            GridViewTextBoxColumn clmContactId = new GridViewTextBoxColumn();
            // The hidden id column keeps CustContactId in each row. The delete, modify, selection
            // and close handlers read it from there.
            clmContactId.Name = "CustContactId";
            clmContactId.FieldName = "CustContactId";
            clmContactId.HeaderText = "CustContactId";
            clmContactId.IsVisible = false;
            this.rgvCustomerContactDetails.Columns.Add(clmContactId);

            GridViewTextBoxColumn ClmCustomerId = new GridViewTextBoxColumn();
            ClmCustomerId.Name = "CustomerId";
            ClmCustomerId.FieldName = "CustomerId";
            ClmCustomerId.HeaderText = "CustomerId";
            ClmCustomerId.IsVisible = false;
            this.rgvCustomerContactDetails.Columns.Add(ClmCustomerId);

            GridViewTextBoxColumn clmContactpersonname = new GridViewTextBoxColumn();
            // The visible columns get fixed widths, and each Name is the key used in Cells
            // lookups.
            clmContactpersonname.Name = "ContactPersonName";
            clmContactpersonname.FieldName = "ContactPersonName";
            clmContactpersonname.HeaderText = "Contact Person First Name";
            clmContactpersonname.IsVisible = true;
            clmContactpersonname.Width = 200;
            this.rgvCustomerContactDetails.Columns.Add(clmContactpersonname);

            GridViewTextBoxColumn clmcontactpersonlastname = new GridViewTextBoxColumn();
            clmcontactpersonlastname.Name = "ContactPersonLastName";
            clmcontactpersonlastname.FieldName = "ContactLastName";
            clmcontactpersonlastname.HeaderText = "Contact Person Last Name";
            clmcontactpersonlastname.IsVisible = true;
            clmcontactpersonlastname.Width = 200;
            this.rgvCustomerContactDetails.Columns.Add(clmcontactpersonlastname);

            GridViewTextBoxColumn clmcontactphone = new GridViewTextBoxColumn();
            clmcontactphone.Name = "ContactPhone";
            clmcontactphone.FieldName = "ContactPhone";
            clmcontactphone.HeaderText = "Contact Phone";
            clmcontactphone.IsVisible = true;
            clmcontactphone.Width = 210;
            this.rgvCustomerContactDetails.Columns.Add(clmcontactphone);

            GridViewTextBoxColumn clmemail = new GridViewTextBoxColumn();
            clmemail.Name = "ContactEmail";
            clmemail.FieldName = "ContactEmail";
            clmemail.HeaderText = "Contact Email";
            clmemail.IsVisible = true;
            clmemail.Width = 227;
            this.rgvCustomerContactDetails.Columns.Add(clmemail);

            // The active column is a check box column, and the selection handlers show a DBNull
            // value in it as unchecked.
            GridViewCheckBoxColumn clmActive = new GridViewCheckBoxColumn();
            clmActive.Name = "Active";
            clmActive.FieldName = "Active";
            clmActive.HeaderText = "Active";
            clmActive.Width = 100;
            clmActive.IsVisible = true;
            this.rgvCustomerContactDetails.Columns.Add(clmActive);

            GridViewCommandColumn deleteBtn = new GridViewCommandColumn();
            deleteBtn.Name = "Delete";
            deleteBtn.HeaderText = "Delete";
            deleteBtn.Width = 150;
            deleteBtn.IsVisible = false;
            deleteBtn.DefaultText = "Delete";
            this.rgvCustomerContactDetails.Columns.Add(deleteBtn);

            // The command click handler is attached each time the columns are built. Calling this
            // more than once would attach it again.
            this.rgvCustomerContactDetails.CommandCellClick += new CommandCellClickEventHandler(rgvCustomerContactDetails_CommandClick);
        }
               

        private void rgvCustomerContactDetails_CommandClick(Object sender, EventArgs e)
        {         
            
        }
        private void btnContactSave_Click(object sender, EventArgs e)
        {
            // The contact Save button calls SaveContactDetail with isSave false, so a successful
            // save leaves the form open.
            SaveContactDetail();
        }
        /// <summary>
        /// Saves the contacts page according to ContactAddMode or ContactModifyMode. ContactAdd and
        /// the contact Modify button each clear the other flag. Any exception is rethrown to the
        /// caller.
        /// </summary>
        public void SaveContactDetail()
        {
            try
            {
                // Add mode inserts a new contact under the customer selected in the drop-down.
                if (ContactAddMode)
                {
                    // A contact needs both a first and a last name, and it can only be added under
                    // a saved customer other than 0.
                    if ((radTxtContactPersonName.Text.Trim() != string.Empty) && (radTxtContactPersonLastName.Text.Trim() != string.Empty))
                    {
                        int customerid = 0;
                        // Example: with the placeholder selected, customerid is 0 and the
                        // select-customer message is shown instead of a save.
                        customerid = Convert.ToInt32(radddlCustName.SelectedValue);
                        if (customerid != 0)
                        {


                        // The constructor receives 0 for both ids. The new contact gets its
                        // CustomerId from the drop-down below.
                        CustomerContactDetailsBL cbl = new CustomerContactDetailsBL(Shared.CommonShared.FormMode.ADD, 0, 0);
                        int result_contactpersonname = 0;
                        // Contact names are checked for duplicates only within the same customer.
                        result_contactpersonname = CommonBL.CustomerContactExistOrNot_Name(radTxtContactPersonName.Text.Trim(), radTxtContactPersonLastName.Text.Trim(), customerid);
                        // Zero means no contact of this customer has the same first and last name.
                        if (result_contactpersonname == 0)
                        {

                            cbl.ContactPersonName = radTxtContactPersonName.Text.Trim();
                            cbl.ContactEmail = radTxtContactEmail.Text.Trim();
                            cbl.ContactPhone = radTxtContactPhone.Text.Trim();
                            // CustomerId comes from the drop-down, the same id that was checked
                            // for nonzero above.
                            cbl.CustomerId = Convert.ToInt32(radddlCustName.SelectedValue);
                            // The active flag comes from the contact check box, which ContactAdd
                            // enables.
                            cbl.isActive = chkIsActive.Checked;
                            cbl.ContactLastName = radTxtContactPersonLastName.Text.Trim();
                            cbl.Save();
                            // The grid is rebound from the stored data so that the new contact
                            // appears with its stored id.
                            rgvCustomerContactDetails.DataSource = CommonBL.GetContactDetails(cbl.CustomerId);

                            // Modify and Delete become available once the rebound grid has rows.
                            if (rgvCustomerContactDetails != null && rgvCustomerContactDetails.Rows.Count > 0)
                            {
                                btnContactModify.Enabled = true;
                                btnContactDelete.Enabled = true;
                            }
                            // The new contact is assumed to be the last row after rebinding, and
                            // it is made current.
                            rgvCustomerContactDetails.CurrentRow = rgvCustomerContactDetails.Rows[rgvCustomerContactDetails.Rows.Count - 1];
                            RadMessageBox.Show("Customer Contact details added successfully. ", Shared.CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                            radTxtContactPersonLastName.Text = string.Empty;
                            radTxtContactPersonName.Text = string.Empty;
                            radTxtContactPhone.Text = string.Empty;
                            radTxtContactEmail.Text = string.Empty;
                            // The contact inputs are locked again until the next contact Add or
                            // Modify.
                            radTxtContactPersonName.Enabled = false;
                            radTxtContactPersonLastName.Enabled = false;
                            chkIsActive.Enabled = false;

                            radtxtEmail.Enabled = false;
                            radtxtphone.Enabled = false;
                            radTextboxVATno.Enabled = false;
                            radTxtContactEmail.Enabled = false;
                            radTxtContactPhone.Enabled = false;
                            if (rgvCustomerContactDetails == null || rgvCustomerContactDetails.Rows.Count < 0)
                            {
                                btnContactModify.Enabled = false;
                                btnContactDelete.Enabled = false;
                            }

                            btnContactSave.Enabled = false;
                            // ContactAddMode is cleared only after a successful insert, so a
                            // failed attempt leaves the add open.
                            ContactAddMode = false;
                            // isSave allows a close that was requested before the save to finish
                            // once the save succeeds.
                            if (isSave == true)
                            {
                                isclose = true;
                                Close();
                            }

                        }
                        else if (result_contactpersonname != 0)
                        {
                            RadMessageBox.Show("Contact Person Name already exist. ", Shared.CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                            radTxtContactPersonName.Text = "";
                            radTxtContactPersonLastName.Text = "";
                            // The duplicate case returns before the button and flag resets below,
                            // so the add stays open with Save enabled.
                            return;
                        }
                    }
                        else
                        {
                            RadMessageBox.Show("* Please select Customer first.", Shared.CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                        }
                        // These button states are applied after a save and also after the "select
                        // customer first" message. The duplicate-name branch returns before
                        // reaching them.
                        btnContactAdd.Enabled = true;
                        // Modify and Delete are turned off even when the grid now has rows.
                        // Selecting a row enables them again.
                        btnContactModify.Enabled = false;
                        btnContactDelete.Enabled = false;
                        btnContactSave.Enabled = false;
                        btnContactClear.Enabled = false;
                        btnContactClose.Enabled = true;
                        btnContactCancel.Enabled = false;
                    }
                    else
                {
                        // Missing names leave the add open: Save, Clear and Cancel stay enabled
                        // while Add, Modify and Delete are off.
                        RadMessageBox.Show("* Required fields are mandatory.", Shared.CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                            btnContactAdd.Enabled = false;
                            btnContactModify.Enabled = false;
                            btnContactDelete.Enabled = false;
                            btnContactSave.Enabled = true;
                            btnContactClear.Enabled = true;
                            btnContactClose.Enabled = true;
                            btnContactCancel.Enabled = true;
                        }
                    // These flags are cleared after every add attempt that does not return early.
                    isSave = false;
                    isclose = false;
                }

                // The modify branch edits the contact whose values the grid selection copied into
                // the inputs.
                if (ContactModifyMode)
                {
                    // The current row index is remembered so that the same row can be reselected
                    // after the grid is rebound.
                    int rowindex = 0;
                    if (rgvCustomerContactDetails != null && rgvCustomerContactDetails.Rows.Count > 0)
                    {
                        rowindex = rgvCustomerContactDetails.CurrentCell.RowIndex;
                    }

                    // A placeholder or empty selection gives 0 here, because Convert.ToInt32 turns
                    // null into 0.
                    CustomerID = Convert.ToInt32(radddlCustName.SelectedValue);
                    // The contact id comes from custContactBL, which was set by the last grid
                    // selection or click. The grid's selected row supplies the id that is actually
                    // saved below.
                    CustContactId = Convert.ToInt32(custContactBL.CustContactId);

                    if ((radTxtContactPersonName.Text != string.Empty) && (radTxtContactPersonLastName.Text != string.Empty))
                    {
                        // The record is created in MODIFY mode for this customer and the contact
                        // id taken from custContactBL.
                        CustomerContactDetailsBL cbls = new CustomerContactDetailsBL(Shared.CommonShared.FormMode.MODIFY, CustomerID, CustContactId);
                        int resultcustomers = 0;
                        // The duplicate check runs only when the first or last name has changed
                        // from the selected row. Saving an unchanged name does not conflict with
                        // its own record.
                        if (rgvCustomerContactDetails.SelectedRows[0].Cells["ContactPersonName"].Value.ToString() != Convert.ToString(radTxtContactPersonName.Text.Trim()) || rgvCustomerContactDetails.SelectedRows[0].Cells["ContactPersonLastName"].Value.ToString() != Convert.ToString(radTxtContactPersonLastName.Text.Trim()))
                        {
                            // Example: changing only the email keeps both names equal to the row,
                            // so no lookup runs, resultcustomers stays 0 and the save goes ahead.
                            resultcustomers = CommonBL.CustomerContactExistOrNot_Name(radTxtContactPersonName.Text.Trim(), radTxtContactPersonLastName.Text.Trim(), CustomerID);
                        }
                        if (resultcustomers == 0)
                        {
                            // CustomerId is set again from the drop-down, matching the id passed
                            // to the constructor.
                            cbls.CustomerId = Convert.ToInt32(radddlCustName.SelectedValue);
                            // Modify saves the inputs without Trim, while the add branch trims
                            // them.
                            cbls.ContactPersonName = radTxtContactPersonName.Text;
                            cbls.ContactLastName = radTxtContactPersonLastName.Text;
                            cbls.ContactEmail = radTxtContactEmail.Text;
                            // The saved id is read from the grid's selected row, not from
                            // CustContactId above. The two agree when the last selection or click
                            // set custContactBL from that same row.
                            cbls.CustContactId = Convert.ToInt32(rgvCustomerContactDetails.SelectedRows[0].Cells["CustContactId"].Value);
                            cbls.ContactPhone = radTxtContactPhone.Text;
                            cbls.isActive = chkIsActive.Checked;
                            cbls.Save();

                            // The grid is rebound so that the edited values show.
                            rgvCustomerContactDetails.DataSource = CommonBL.GetContactDetails(cbls.CustomerId);



                            RadMessageBox.Show("Customer Contact details updated successfully. ", Shared.CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                            radTxtContactPersonName.Text = string.Empty;
                            radTxtContactPersonLastName.Text = string.Empty;
                            radTxtContactPhone.Text = string.Empty;
                            radTxtContactEmail.Text = string.Empty;
                            radTxtContactPersonName.Enabled = false;
                            radTxtContactPersonLastName.Enabled = false;
                            chkIsActive.Enabled = false;

                            radtxtEmail.Enabled = false;
                            radtxtphone.Enabled = false;
                            radTxtContactEmail.Enabled = false;
                            radTxtContactPhone.Enabled = false;
                            // Modify, Delete and Save are turned off here, and the block after
                            // this branch sets the final button states.
                            btnContactModify.Enabled = false;
                            btnContactDelete.Enabled = false;
                            btnContactSave.Enabled = false;

                            // As in the add branch, a save that came from the close prompt closes
                            // the form.
                            if (isSave == true)
                            {
                                isclose = true;
                                Close();

                            }
                            isSave = false;
                        }
                        else
                        {
                            RadMessageBox.Show("Contact Person Name already exist. ", Shared.CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                            // Only the first name is cleared after a duplicate. The button resets
                            // below still run, so the page returns to browse buttons.
                            radTxtContactPersonName.Text = "";
                        }
                    }
                    else
                    {
                        RadMessageBox.Show("* Required fields are mandatory.", Shared.CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                    }

                    // Unlike the add branch, these resets and the button states below run after
                    // every modify attempt.
                    isSave = false;
                    isclose = false;
                    if (rgvCustomerContactDetails != null && rgvCustomerContactDetails.Rows.Count > 0)
                    {
                        // rowindex is 0 when the grid had no rows, so the first row is selected in
                        // that case.
                        rgvCustomerContactDetails.CurrentRow = rgvCustomerContactDetails.Rows[rowindex];
                    }
                        // Only contact Add and contact Close stay enabled after a modify attempt.
                        btnContactAdd.Enabled = true;
                        btnContactModify.Enabled = false;
                        btnContactDelete.Enabled = false;
                        btnContactSave.Enabled = false;
                        btnContactClear.Enabled = false;
                        btnContactClose.Enabled = true;
                        btnContactCancel.Enabled = false;

                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            
        }
        /// <summary>
        /// Closes the form from the contacts page, offering to save the contact first and refusing
        /// to close while a selected customer or a pending contact add has no contacts.
        /// </summary>
        private void btnContactClose_Click(object sender, EventArgs e)
        {            
            // The contact close prompt needs first name, last name and email all filled in, along
            // with unsaved edits.
            if ((IsModified) && (!isclose) && (radTxtContactPersonName.Text.Trim() != string.Empty) && (radTxtContactPersonLastName.Text.Trim() != string.Empty) && (radTxtContactEmail.Text.Trim() != string.Empty))
            {

                // This prompt needs the email filled as well as both names, while the contact path
                // in Customer_FormClosing accepts both names or the email alone.
                DialogResult r = RadMessageBox.Show("Do you want to save your customer contact data ? ", Shared.CommonShared.AppTitle, MessageBoxButtons.YesNo, RadMessageIcon.Question);

                if (r == DialogResult.Yes)
                {
                    // The save runs without isSave, so it does not close the form itself. The code
                    // after this if decides on closing.
                    SaveContactDetail();
                }

                else if (r == DialogResult.No)
                {
                    // If the user declines to save, the close is refused while the customer has no
                    // contacts at all.
                    if (rgvCustomerContactDetails.Rows.Count <= 0)
                    {
                        // Declining the save is refused while the grid is empty, and the user is
                        // asked to add a contact.
                        RadMessageBox.Show("Please Add Customer Contact Details. ", Shared.CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                        // isclose stays false, so the form remains open and FormClosing keeps its
                        // prompts active.
                        isclose = false;
                    }
                    else
                    {
                        isclose = true;
                        Close();
                    }
                }

}
// Even without a prompt, closing is refused while a selected customer or an add in progress has no
// contacts.
if (rgvCustomerContactDetails.Rows.Count <= 0)
{
    if ((ContactAddMode) || (Convert.ToInt32(radddlCustName.SelectedValue) != 0))
    {
        RadMessageBox.Show("Please Add Customer Contact Details. ", Shared.CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
        // Returning here skips the Close below, so the form stays open on the contacts page.
        isclose = false;
        return;
    }
}
// isclose is set first so that FormClosing skips the prompts that test it.
isclose = true;
Close();
        }
        /// <summary>
        /// Starting a contact add enables the contact inputs and clears them. IsModified is reset
        /// last because setting the text fires the TextChanged handlers, which set it to true.
        /// </summary>
        private void ContactAdd()
        {

            // The two contact modes exclude each other, and SaveContactDetail tests the add flag
            // first.
            ContactAddMode = true;
            ContactModifyMode = false;
            btnContactSave.Enabled = true;
            btnContactModify.Enabled = false;
            btnContactDelete.Enabled = false;
            btnContactClear.Enabled = true;
            btnContactClose.Enabled = true;
            btnContactCancel.Enabled = true;
            btnContactAdd.Enabled = false;

            radddlCustName.Enabled = true;
            radTxtContactPersonName.Enabled = true;
            radTxtContactPersonLastName.Enabled = true;
            radTxtContactEmail.Enabled = true;
            radTxtContactPhone.Enabled = true;
            radTxtContactPersonName.Text = "";
            radTxtContactPersonLastName.Text = "";
            radTxtContactEmail.Text = "";
            radTxtContactPhone.Text = "";

            radTxtContactPersonName.ReadOnly = false;
            radTxtContactPersonLastName.ReadOnly = false;
            radTxtContactEmail.ReadOnly = false;
            radTxtContactPhone.ReadOnly = false;
            chkIsActive.Enabled = true;
            radTxtContactPersonName.Focus();
            IsModified = false;

        }
        private void btnContactAdd_Click(object sender, EventArgs e)
        {
            ContactAdd();
        }

        /// <summary>
        /// Makes the inputs filled by the last grid selection editable. SaveContactDetail then
        /// saves them for the id in custContactBL and the grid's selected row.
        /// </summary>
        private void btnContactModify_Click(object sender, EventArgs e)
        {
            ContactAddMode = false;
            ContactModifyMode = true;

            // Add, Modify and Delete stay off until the edit is saved or cancelled.
            btnContactAdd.Enabled = false;
            btnContactModify.Enabled = false;
            btnContactDelete.Enabled = false;
            btnContactSave.Enabled = true;
            btnContactClear.Enabled = true;
            btnContactClose.Enabled = true;

            btnContactCancel.Enabled = true;
            radTxtContactPersonName.Enabled = true;
            radTxtContactPersonLastName.Enabled = true;
            radTxtContactEmail.Enabled = true;
            radTxtContactPhone.Enabled = true;
            radTxtContactPersonName.ReadOnly = false;
            radTxtContactPersonLastName.ReadOnly = false;
            radTxtContactEmail.ReadOnly = false;
            radTxtContactPhone.ReadOnly = false;

            chkIsActive.Enabled = true;

        }

        /// <summary>
        /// Deletes the contact selected in the grid, or marks it inactive when a project uses it.
        /// The first selected row supplies the id and the names, so a row has to be selected.
        /// </summary>
        private void btnContactDelete_Click(object sender, EventArgs e)
        {
            CustomerContactDetailsBL cbls = new CustomerContactDetailsBL(Shared.CommonShared.FormMode.MODIFY, Convert.ToInt32(radddlCustName.SelectedValue), Convert.ToInt32(rgvCustomerContactDetails.SelectedRows[0].Cells["CustContactId"].Value));
            int CustContactId = Convert.ToInt32(rgvCustomerContactDetails.SelectedRows[0].Cells["CustContactId"].Value);

            // The name is read from the grid cells, not from the inputs, so the message shows the
            // stored name.
            string contactpersonname = Convert.ToString(rgvCustomerContactDetails.SelectedRows[0].Cells["ContactPersonName"].Value);
            // The full name is built for the message as "First Last".
            contactpersonname += ' ' + Convert.ToString(rgvCustomerContactDetails.SelectedRows[0].Cells["ContactPersonLastName"].Value);
            DataTable dtGetContantDetailsFromProject = CommonBL.GetContactDetailsFromProject(CustContactId);
            string CustIds = String.Empty;
            int updateact = 0;
            // GetContactDetailsFromProject returns the project rows that use this contact, and the
            // first row's CustContactId decides the path below.
            if(dtGetContantDetailsFromProject.Rows.Count > 0)
            {
                // A contact that any project references has a non-empty CustIds. Such a contact is
                // marked inactive through UpdateCustomerContactDetails with 0 instead of being
                // deleted.
                CustIds = dtGetContantDetailsFromProject.Rows[0]["CustContactId"].ToString();
            }
            string dpn = String.Empty;
            if (CustIds != dpn)
            {
                // The message has only an OK button. On OK the contact is marked inactive and the
                // grid is rebound to show its new state.
                DialogResult r = RadMessageBox.Show(contactpersonname.ToString() + "  is used in project" + " so, unable to delete it. It will be marked as inactive. ", Shared.CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Question);
                if (r == DialogResult.OK)
                {
                    CommonBL.UpdateCustomerContactDetails(updateact, CustContactId);
                    rgvCustomerContactDetails.DataSource = CommonBL.GetContactDetails(Convert.ToInt32(radddlCustName.SelectedValue));
                }
            }
            else
            {
                // The profile setting chooses between a Yes or No confirmation and an immediate
                // delete, as in the customer delete.
                if (CommonBL.ActiveProfile.ConfirmOnDeletion)
                {
                    DialogResult r = RadMessageBox.Show("Do you want to delete ? ", Shared.CommonShared.AppTitle, MessageBoxButtons.YesNo, RadMessageIcon.Question);
                    if (r == DialogResult.Yes)
                    {
                        // The grid is rebound before and after the success message, so it shows
                        // the list without the deleted contact.
                        CommonBL.DeleteFromCustomerContactDetails(CustContactId);
                        rgvCustomerContactDetails.DataSource = CommonBL.GetContactDetails(Convert.ToInt32(radddlCustName.SelectedValue));
                        RadMessageBox.Show("Customer Contact details deleted successfully.", Shared.CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                        rgvCustomerContactDetails.DataSource = CommonBL.GetContactDetails(Convert.ToInt32(radddlCustName.SelectedValue));
                        radTxtContactPersonName.Text = string.Empty;
                        radTxtContactPersonLastName.Text = string.Empty;
                        radTxtContactEmail.Text = string.Empty;
                        radTxtContactPhone.Text = string.Empty;
                    }
                }
                else
                {
                    CommonBL.DeleteFromCustomerContactDetails(CustContactId);
                    rgvCustomerContactDetails.DataSource = CommonBL.GetContactDetails(Convert.ToInt32(radddlCustName.SelectedValue));
                    RadMessageBox.Show("Customer Contact details deleted successfully.", Shared.CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                    rgvCustomerContactDetails.DataSource = CommonBL.GetContactDetails(Convert.ToInt32(radddlCustName.SelectedValue));
                    radTxtContactPersonName.Text = string.Empty;
                    radTxtContactPersonLastName.Text = string.Empty;
                    radTxtContactEmail.Text = string.Empty;
                    radTxtContactPhone.Text = string.Empty;
                }
                
            }
            // These resets run whichever path was taken, including after a No answer.
            btnContactAdd.Enabled = true;
            btnContactModify.Enabled = false;
            btnContactDelete.Enabled = false;
            btnContactSave.Enabled = false;
            btnContactClear.Enabled = false;
            btnContactCancel.Enabled = false;
            btnContactClose.Enabled = true;
            radTxtContactPersonName.Text = string.Empty;
            radTxtContactPersonLastName.Text = string.Empty;
            radTxtContactEmail.Text = string.Empty;
            radTxtContactPhone.Text = string.Empty;
            radTxtContactPersonName.Enabled = false;
            radTxtContactPersonLastName.Enabled = false;
            radTxtContactEmail.Enabled = false;
            radTxtContactPhone.Enabled = false;
            if (rgvCustomerContactDetails == null || rgvCustomerContactDetails.Rows.Count == 0)
            {
                btnContactModify.Enabled = false;
                btnContactDelete.Enabled = false;
            }
            // Emptying the inputs above fired TextChanged, so IsModified is cleared last.
            IsModified = false;

        }

        /// <summary>
        /// Abandons a contact add or modify and locks the contact inputs. ContactAddMode and
        /// ContactModifyMode are left set; while ContactAddMode stays set, the close checks still
        /// refuse to close with an empty grid even when the placeholder is selected.
        /// </summary>
        private void btnContactCancel_Click(object sender, EventArgs e)
        {
            btnContactAdd.Enabled = true;
            btnContactDelete.Enabled = false;
            btnContactModify.Enabled = false;
            btnContactSave.Enabled = false;
            btnContactClose.Enabled = true;
            btnContactClear.Enabled = false;
            btnContactCancel.Enabled = false;
            radTxtContactPersonLastName.Text = string.Empty;
            radTxtContactPersonName.Text = string.Empty;
            radTxtContactEmail.Text = string.Empty;
            radTxtContactPhone.Text = string.Empty;
            // The inputs stay locked until the next contact Add or Modify.
            radTxtContactPersonName.Enabled = false;
            radTxtContactPersonLastName.Enabled = false;
            radTxtContactEmail.Enabled = false;
            radTxtContactPhone.Enabled = false;
            chkIsActive.Enabled = false;
        }

        /// <summary>
        /// Empties the contact inputs but keeps the current mode and the enabled states, so the
        /// values can be typed again and saved.
        /// </summary>
        private void btnContactClear_Click(object sender, EventArgs e)
        {
            btnContactCancel.Enabled = true;
            btnContactClear.Enabled = true;
            radTxtContactPersonLastName.Text = string.Empty;
            radTxtContactPersonName.Text = string.Empty;
            radTxtContactPhone.Text = string.Empty;
            radTxtContactEmail.Text = string.Empty;
        }


        #endregion

        /// <summary>
        /// Runs on every close, including the Close calls made by this form. With IsModified set it
        /// compares the inputs with the stored contact or customer and offers a save, then
        /// refreshes the project manager grid and, when needed, the ModifyProject windows, and last
        /// applies the contact check.
        /// </summary>
        private void Customer_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (IsModified)
            {
                // Contact inputs come first: the contact path runs when both names or the email
                // hold text, and the customer path is used only when they do not.
                if ((radTxtContactPersonName.Text.Trim() != string.Empty && radTxtContactPersonLastName.Text.Trim() != string.Empty) || radTxtContactEmail.Text.Trim() != string.Empty)
                {
                    // cbl starts null and is assigned by one of the two branches below before it
                    // is read.
                    BL.CPQ.CustomerContactDetailsBL cbl = null;
                    // When the grid has rows, the current row is compared with its stored record.
                    // Otherwise a lookup with contact id 0 is used.
                    if (rgvCustomerContactDetails.RowCount > 0)
                    {
                        // CurrentRow is read, so a current row is needed whenever the grid has
                        // rows.
                        cbl = new CustomerContactDetailsBL(Shared.CommonShared.FormMode.MODIFY, Convert.ToInt32(radddlCustName.SelectedValue), Convert.ToInt32(rgvCustomerContactDetails.CurrentRow.Cells["CustContactId"].Value));
                    }
                    else
                    {
                        // Id 0 is used when the grid is empty, and RowCount on the loaded object
                        // then chooses the branch below.
                        cbl = new CustomerContactDetailsBL(Shared.CommonShared.FormMode.MODIFY, Convert.ToInt32(radddlCustName.SelectedValue), Convert.ToInt32(0));
                    }
                    // The stored contact is compared only when one was found. If not, any contact
                    // input counts as unsaved.
                    if (Convert.ToInt32(cbl.RowCount) > 0)
                    {

                        // This prompt only fires when the form was not closed through Close,
                        // because isclose is set just before those calls. That keeps a save that
                        // has already been confirmed from asking a second time.
                        if (((cbl.ContactPersonName != radTxtContactPersonName.Text.Trim() || cbl.ContactLastName != radTxtContactPersonLastName.Text.Trim()) || cbl.ContactEmail != radTxtContactEmail.Text.Trim()) && (!Convert.ToBoolean(((Customer)sender).isclose)))
                        {
                            // Yes saves through SaveContactDetail, and No lets the close go on
                            // without saving.
                            DialogResult r = RadMessageBox.Show("Do you want to save your customer contact data ? ", Shared.CommonShared.AppTitle, MessageBoxButtons.YesNo, RadMessageIcon.Question);

                            if (r == DialogResult.Yes)
                            {
                                // Cancel is set to true while SaveContactDetail runs and reset to
                                // false after it, so the close still goes ahead once the save
                                // returns.
                                e.Cancel = true;
                                SaveContactDetail();
                                e.Cancel = false;
                            }
                            else
                            {
                                e.Cancel = false;
                            }
                        }
                    }
                    else if ((radTxtContactPersonName.Text.Trim() != string.Empty && radTxtContactPersonLastName.Text.Trim() != string.Empty || radTxtContactEmail.Text.Trim() != string.Empty) && (!Convert.ToBoolean(((Customer)sender).isclose)))
                    {
                        DialogResult r = RadMessageBox.Show("Do you want to save your customer contact data ? ", Shared.CommonShared.AppTitle, MessageBoxButtons.YesNo, RadMessageIcon.Question);

                        if (r == DialogResult.Yes)
                        {
                            e.Cancel = true;
                            SaveContactDetail();
                            e.Cancel = false;
                        }
                        else
                        {
                            e.Cancel = false;
                        }
                    }

                }
                else if (radTxtCustomerName.Text.Trim() != string.Empty || radtxtEmail.Text.Trim() != string.Empty)
                {
                    // The customer path prompts when the stored email or name differs from the
                    // trimmed input. With no stored record, any input counts as unsaved.
                    BL.CPQ.CustomerBL cbl = new CustomerBL(Shared.CommonShared.FormMode.MODIFY, Convert.ToInt32(radddlCustName.SelectedValue));
                    // With a stored customer, only a changed email or name counts as unsaved.
                    // Example: editing just the city and closing shows no prompt.
                    if (Convert.ToInt32(cbl.RowCount) > 0)
                    {
                        if (cbl.CustomerEmail != radtxtEmail.Text.Trim() || cbl.Customer != radTxtCustomerName.Text.Trim())
                        {
                            DialogResult r = RadMessageBox.Show("Do you want to save your customer data ? ", Shared.CommonShared.AppTitle, MessageBoxButtons.YesNo, RadMessageIcon.Question);

                            if (r == DialogResult.Yes)
                            {
                                e.Cancel = true;
                                // With isSave false, SaveData does not call Close itself, and the
                                // close already in progress goes on unless the contact check below
                                // cancels it.
                                SaveData();
                                e.Cancel = false;
                            }
                            else
                            {
                                e.Cancel = false;
                            }
                        }
                    }
                    else
                    {
                        // As in the contact path, a close started by this form's own Close calls
                        // skips this prompt.
                        if ((radTxtCustomerName.Text.Trim() != string.Empty || radtxtEmail.Text.Trim() != string.Empty) && (!Convert.ToBoolean(((Customer)sender).isclose)))
                        {
                            DialogResult r = RadMessageBox.Show("Do you want to save your customer data ? ", Shared.CommonShared.AppTitle, MessageBoxButtons.YesNo, RadMessageIcon.Question);

                            if (r == DialogResult.Yes)
                            {
                                e.Cancel = true;
                                SaveData();
                                e.Cancel = false;
                            }
                            else
                            {
                                e.Cancel = false;
                            }
                        }
                    }
                }

            }
            // The project manager grid is refreshed on every close attempt, including one that the
            // contact check below then cancels.
            CommonAL.ProjectManager.Refreshgrid();
            // When the Close button started the close, rbtnClose_Click refreshes the open
            // ModifyProject windows after CloseFormValidation returns. The flag skips that refresh
            // here so it does not run twice.
            if (IsFormCloseClickCalled == false)
            {
                // This repeats the ModifyProject refresh of rbtnClose_Click for closes that did
                // not start from the Close button.
                Form mainform1 = Application.OpenForms["MainForm"];
                Telerik.WinControls.UI.Docking.RadDock dock = (Telerik.WinControls.UI.Docking.RadDock)mainform1.Controls["radDock1"];
                foreach (Telerik.WinControls.UI.Docking.DockWindow w in dock.DockWindows.DocumentWindows)
                {
                    if (w.Content is ModifyProject)
                    {
                        ModifyProject mp = (ModifyProject)w.Content;
                        string cuts = string.Empty;
                        bool active = false;
                        int namecustomer = 0;
                        int idcustomer = 0;
                        int customer = 0;

                        namecustomer = CommonBL.CustomerExistOrNot_Name(mp.radddlCustName.Text.Trim());
                        idcustomer = CommonBL.CustomerExistOrNot_Id(Convert.ToInt32(mp.radddlCustName.SelectedValue));
                        // The cases match rbtnClose_Click: both lookups 0 resets the window, a
                        // missing name reselects by id, and a found name reselects by id or by
                        // display text depending on whether the customer is active.
                        if (namecustomer == 0 && idcustomer == 0)
                        {
                            mp.BindCustomer();
                            mp.radddlCustName.SelectedValue = 0;
                            mp.ClearCustomerDetails();
                        }
                        else if (namecustomer == 0)
                        {
                            customer = Convert.ToInt32(mp.radddlCustName.SelectedValue);
                            mp.BindCustomer();
                            mp.radddlCustName.SelectedValue = customer;
                        }
                        else if (namecustomer != 0)
                        {


                            if (Convert.ToInt32(mp.radddlCustName.SelectedValue) != 0)
                            {
                                active = CommonBL.checkCustomerIsActive(Convert.ToInt32(mp.radddlCustName.SelectedValue));
                            }
                            if (active == true)
                            {
                                customer = Convert.ToInt32(mp.radddlCustName.SelectedValue);
                                mp.BindCustomer();
                                mp.radddlCustName.SelectedValue = customer;
                            }
                            else
                            {
                                cuts = mp.radddlCustName.Text.ToString();
                                mp.BindCustomer();
                                mp.radddlCustName.Text = cuts;
                            }
                        }
                    }
                }
            }

            // This check runs last in FormClosing and can cancel the close even after a save
            // prompt was answered. A customer that is selected, or a contact add that is in
            // progress, blocks closing until the grid holds at least one contact row.
            if (rgvCustomerContactDetails.Rows.Count <= 0)
            {
                if ((ContactAddMode) || (Convert.ToInt32(radddlCustName.SelectedValue) != 0))
                {
                    RadMessageBox.Show("Please Add Customer Contact Details. ", Shared.CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                    // Setting Cancel keeps the form open and overrides any earlier e.Cancel =
                    // false from the save prompts.
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// VAT number edits count as unsaved like those in the other customer inputs.
        /// </summary>
        private void radTextboxVATno_TextChanged(object sender, EventArgs e)
        {
            IsModified = true;
        }

        private void rgvCustomerContactDetails_SelectionChanged(object sender, EventArgs e)
        {
            // Any exception is rethrown to the caller of the event.
            try
            {
                // Selecting a row copies its values into the inputs and records its id in
                // custContactBL for a later modify.
                if (rgvCustomerContactDetails.DataSource != null && rgvCustomerContactDetails.SelectedRows != null && rgvCustomerContactDetails.SelectedRows.Count > 0)
                {
                    btnContactDelete.Enabled = true;
                    btnContactModify.Enabled = true;
                    // Each Value is turned into text with ToString, so a DBNull name, email or
                    // phone shows as an empty string.
                    radTxtContactPersonName.Text = rgvCustomerContactDetails.SelectedRows[0].Cells["ContactPersonName"].Value.ToString();
                    radTxtContactPersonLastName.Text = rgvCustomerContactDetails.SelectedRows[0].Cells["ContactPersonLastName"].Value.ToString();
                    radTxtContactEmail.Text = rgvCustomerContactDetails.SelectedRows[0].Cells["ContactEmail"].Value.ToString();
                    radTxtContactPhone.Text = rgvCustomerContactDetails.SelectedRows[0].Cells["ContactPhone"].Value.ToString();
                    // A null Active value in the database shows as unchecked.
                    if ((rgvCustomerContactDetails.SelectedRows[0].Cells["Active"].Value) == (System.DBNull.Value))
                        chkIsActive.Checked = false;
                    else
                        chkIsActive.Checked = Convert.ToBoolean(rgvCustomerContactDetails.SelectedRows[0].Cells["Active"].Value);
                    custContactBL.CustContactId = Convert.ToInt32(rgvCustomerContactDetails.SelectedRows[0].Cells["CustContactId"].Value);
                }
            }
            catch (Exception ex)
            {
              
                throw ex;
            }
            // IsModified is cleared after filling, because the fills fire TextChanged, which sets
            // it to true.
            IsModified = false;
        }

        private void radTxtCustomerName_KeyPress(object sender, KeyPressEventArgs e)
        {
           
        }

        private void radTextboxVATno_KeyPress(object sender, KeyPressEventArgs e)
        {
           
        }

        private void radtxtaddress_KeyPress(object sender, KeyPressEventArgs e)
        {
           
        }

        private void radTxtContactPersonName_KeyPress(object sender, KeyPressEventArgs e)
        {
           
        }

        /// <summary>
        /// Does the same as the selection handler, so clicking the row that is already selected
        /// loads its values into the inputs again.
        /// </summary>
        private void rgvCustomerContactDetails_Click(object sender, EventArgs e)
        {
            try
            {
                if (rgvCustomerContactDetails.DataSource != null && rgvCustomerContactDetails.SelectedRows != null && rgvCustomerContactDetails.SelectedRows.Count > 0)
                {
                    btnContactDelete.Enabled = true;
                    btnContactModify.Enabled = true;
                    radTxtContactPersonName.Text = rgvCustomerContactDetails.SelectedRows[0].Cells["ContactPersonName"].Value.ToString();
                    radTxtContactPersonLastName.Text = rgvCustomerContactDetails.SelectedRows[0].Cells["ContactPersonLastName"].Value.ToString();
                    radTxtContactEmail.Text = rgvCustomerContactDetails.SelectedRows[0].Cells["ContactEmail"].Value.ToString();
                    radTxtContactPhone.Text = rgvCustomerContactDetails.SelectedRows[0].Cells["ContactPhone"].Value.ToString();


                    if ((rgvCustomerContactDetails.SelectedRows[0].Cells["Active"].Value) == (System.DBNull.Value))
                        chkIsActive.Checked = false;
                    else
                        chkIsActive.Checked = Convert.ToBoolean(rgvCustomerContactDetails.SelectedRows[0].Cells["Active"].Value);
                    custContactBL.CustContactId = Convert.ToInt32(rgvCustomerContactDetails.SelectedRows[0].Cells["CustContactId"].Value);
                }
            }
            catch (Exception ex)
            {
                
                throw ex;
            }
            // As in the selection handler, IsModified is cleared after the inputs are filled.
            IsModified = false;
        }

        private void radTxtContactPersonLastName_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Backspace is always allowed.
            if (e.KeyChar != Convert.ToChar(Keys.Back))
            {
                // This blocks characters that are invalid in file names. Character 22, Ctrl+V, is
                // let through, so pasted text is checked in TextChanged instead.
                if ((e.KeyChar.ToString().IndexOfAny(Invalidchars)) != -1 && (e.KeyChar != Convert.ToChar(22)))
                {
                    // Setting Handled to true drops the key, so it never reaches the box.
                    e.Handled = true;
                    return;
                }
                else
                {
                    // Any other key, Ctrl+V included, is left for the box to handle.
                    e.Handled = false;
                }
            }
        }

        private void radTxtContactPersonLastName_TextChanged(object sender, EventArgs e)
        {
            IsModified = true;
            // The inner text box is read so the check sees the whole new value, including pasted
            // text.
            var strScpath = ((RadTextBox)sender).TextBoxElement.TextBoxItem.Text.ToString();
            // Pasted text containing an invalid file-name character is cleared completely, and the
            // allowed set is explained to the user.
            if (strScpath.IndexOfAny(Invalidchars) != -1)
            {
                // Emptying the box fires this handler again with empty text, which has no invalid
                // characters, so the message is shown once.
                radTxtContactPersonLastName.Text = string.Empty;
                RadMessageBox.Show("Special characters : \\ / < > * ? | " + '"' + " are not allowed.", Shared.CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Error);
            }
        }

        /// <summary>
        /// Applies the same key filter as the contact last name to the customer short name.
        /// </summary>
        private void radTxtCustomerShortName_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != Convert.ToChar(Keys.Back))
            {
                if ((e.KeyChar.ToString().IndexOfAny(Invalidchars)) != -1 && (e.KeyChar != Convert.ToChar(22)))
                {
                    e.Handled = true;
                    return;
                }
                else
                {
                    e.Handled = false;
                }
            }
        }

        private void radTxtCustomerShortName_TextChanged(object sender, EventArgs e)
        {
            // The inner text box is read so the check covers pasted text that the key filter let
            // through.
            IsModified = true;
            var strScpath = ((RadTextBox)sender).TextBoxElement.TextBoxItem.Text.ToString();
            // The short name follows the same file-name character rule as the contact last name.
            if (strScpath.IndexOfAny(Invalidchars) != -1)
            {
                // Emptying the box fires this handler again with empty text, so the error message
                // is shown once.
                radTxtCustomerShortName.Text = string.Empty;
                RadMessageBox.Show("Special characters : \\ / < > * ? | " + '"' + " are not allowed.", Shared.CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Error);
            }

        }
    }
}
