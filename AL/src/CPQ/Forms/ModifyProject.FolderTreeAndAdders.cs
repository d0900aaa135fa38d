/*
 * Handles part of the project form: it keeps the end user, inquiry date and text inputs
 * consistent, builds the project's document folder tree, and keeps the costing adder grid in step
 * with ProjectBL.ProjectAdderDetails. The folder handler combines the customer contact table, the
 * inquiry date, the customer reference and the customer record into a path of root, customer,
 * project, issue and Customer Enquiry folders. The date handler rebuilds the inquiry number from
 * the two-digit year and a sequence number. Grid edits update the shared adder list, matched by
 * ScreenSeq, and BindCostingAdderGrid rebuilds the grid from that list.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BL.Common;
using BL.CPQ;
using Shared;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Data;
using AL.CPQ;

namespace AL.CPQ.Forms
{
    /// <summary>
    /// Represents a ModifyProject
    /// </summary>
    public partial class ModifyProject : AL.Common.MDIChild
    {
        #region Folder names

        /// <summary>
        /// Ending of the issue folder name after the inquiry date: the first issue of an offer is
        /// its revision 0, so "24.03.15" becomes "24.03.15 - Revision0".
        /// </summary>
        private const string FirstIssue = " - Revision0";

        /// <summary>
        /// Innermost folder of the project folder structure, holding the customer's enquiry
        /// documents.
        /// </summary>
        private const string CustomerEnqFolderName = "Customer Enquiry";

        #endregion Folder names

        /// <summary>
        /// Method to call on End User changed
        /// </summary>
        private void radddlEndUser_SelectedIndexChanged(object sender, PositionChangedEventArgs e)
        {
            // to avoid radDropDown loosing its text

            if (this.radddlEndUser.Text == "")
            {
                // An empty text is forced to index 0, so the switch below treats it like the first
                // entry and leaves country and region as they are.
                this.radddlEndUser.SelectedIndex = 0;
            }
            switch (this.radddlEndUser.SelectedIndex)
            {
                // Index -1 (nothing selected) and index 0 both skip the end user lookup.
                case -1:
                case 0:
                    //do nothing
                    break;
                default:
                    // Loads the end user record for the selected ID in edit mode. RowCount tells
                    // whether a record was found.
                    EndUserBL objEndUser = new EndUserBL(CommonShared.FormMode.Edit, Convert.ToInt32(this.radddlEndUser.SelectedValue));
                    if (objEndUser.RowCount > 0)
                    {
                        // When a record exists, only the country is taken from it; the region
                        // selector is not changed on this path.
                        this.csddlcountry.SelectedValue = Convert.ToInt32(objEndUser.Country);
                    }
                    else
                    {
                        // When no record is found, a fixed country ID is selected. The region is
                        // then looked up in dtCountry from that country's row, and SingleOrDefault
                        // gives 0 when no row matches.
                        this.csddlcountry.SelectedValue = 50083;
                        this.CSddlRegion.SelectedValue = Convert.ToInt32((from reg in dtCountry.AsEnumerable()
                                                                          where reg.Field<int>("CountryID") == Convert.ToInt32(this.csddlcountry.SelectedValue)
                                                                          select Convert.ToInt32(reg["RegionID"])).SingleOrDefault());
                    }
                    break;
            }
            radddlEndUser.AccessibilityRequested = false;
        }
        private void radtxtboxcustaddress_TextChanged(object sender, EventArgs e)
        {
            // Keeps the customer address at 50 characters or fewer. A 60-character paste is cut to
            // its first 50 characters. If setting Text raises this event again, the shortened text
            // passes without change.
            string textValue = ((RadTextBoxControl)sender).Text.ToString();
            if (textValue.Length > 50)
            {
                this.radtxtboxcustaddress.Text = textValue.Substring(0, 50);
            }
        }
        private void txtLiquidVelocityLimit_TextChanging(object sender, TextChangingEventArgs e)
        {
            double val;
            string strNewValue = e.NewValue;
            // Float without AllowExponent accepts surrounding white space, a leading sign and the
            // current culture's decimal separator, but rejects exponent forms such as "1e5". It
            // also rejects thousands separators, because Float does not include AllowThousands.
            bool ValNumber = Double.TryParse(strNewValue, System.Globalization.NumberStyles.Float & ~System.Globalization.NumberStyles.AllowExponent, System.Globalization.CultureInfo.CurrentCulture, out val);
            // The change is allowed when the new text parses as a number that the tolerance and
            // the save can read, or is empty, or is a lone "-", a lone decimal separator or "-.",
            // which the tolerance handler leaves unparsed. This lets partial input such as "-" or
            // "1," (on a comma culture) survive while typing. Any other text is rejected.
            if ((ValNumber == false) && (strNewValue != string.Empty) && (strNewValue!="-") && (strNewValue != System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator) && (strNewValue != "-."))
            {
                // Cancelling the TextChanging event keeps the previous text, so an invalid
                // keystroke or paste is dropped instead of being stored.
                e.Cancel = true;
            }
        }
        private void radBtnCreateFolder_Click(object sender, EventArgs e)
        {
            // The first issue is always revision 0.
            string Revision_Num = "0";

            string ContactLastName = string.Empty;
            // Requires dt_custCont to hold at least one row; only the first row's contact last
            // name is used.
            ContactLastName = dt_custCont.Rows[0]["ContactLastName"].ToString();
            // The project folder is "<last name> yy.MM.dd <customer reference>". For example, an
            // inquiry date of 15 March 2024 with reference "R12" gives "<last name> 24.03.15 R12".
            string ProjectFolderName = ContactLastName + " " + this.radDateTimePickerInquiryDate.Value.ToString("yy.MM.dd") + " " + this.radTextBoxCustRef.Text;
            // Trim removes the leading or trailing space left when the last name or the reference
            // is empty.
            ProjectFolderName = ProjectFolderName.Trim();
            string CustomerFolderName = radddlCustName.Text;
            CustomerBL customerBL = new CustomerBL(CommonShared.FormMode.Edit, Convert.ToInt32(radddlCustName.SelectedValue));
            // The customer's ShortName is used as the folder name when the record exists and its
            // ShortName is not empty. Otherwise the text shown in the customer dropdown is used.
            if ((customerBL.RowCount > 0) && (customerBL.ShortName.ToString() != ""))
            {
                CustomerFolderName = customerBL.ShortName;
            }
            // With the same example date, the issue folder is "24.03.15 - Revision0".
            string IssueFolderName = this.radDateTimePickerInquiryDate.Value.ToString("yy.MM.dd") + FirstIssue;
            string Path_Defined = "";
            string UNCPath = string.Empty;

            // A configured document path is treated as a UNC share: "\\" is put in front, and
            // SoftwareName is appended as the root folder.
            if ((CommonShared.DocumentAttributes.DocumentPath != null) && (CommonShared.DocumentAttributes.DocumentPath != ""))
            {
                UNCPath = @"\\" + CommonShared.DocumentAttributes.DocumentPath;
                // A non-empty password means the share is first connected with the stored user
                // name and password, passing an empty domain.
                if (CommonShared.DocumentAttributes.DocumentAccess_Password != "")
                {
                    using (UNCAccessWithCredentials unc = new UNCAccessWithCredentials())
                    {
                        // The root is set when the connection succeeds, or when LastError is 1219.
                        // In any other case Path_Defined stays empty.
                        if (unc.NetUseWithCredentials(UNCPath, CommonShared.DocumentAttributes.DocumentAccess_UserName, "", CommonShared.DocumentAttributes.DocumentAccess_Password) || unc.LastError == 1219)
                        {
                            Path_Defined = UNCPath + @"\" + CommonShared.SoftwareName;
                        }
                    }
                }
                else
                {
                    Path_Defined = UNCPath + @"\" + CommonShared.SoftwareName;
                }
            }
            else
            {
                // With no document path configured, the root is SoftwareName under the user's
                // Personal (Documents) folder.
                Path_Defined = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\" + CommonShared.SoftwareName;
            }
            // This covers a failed credentialed connection: the code falls back to the local
            // Documents root instead of giving up.
            if (Path_Defined == "")
            {
                Path_Defined = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\" + CommonShared.SoftwareName;
            }

            // When the root folder does not exist, every level is created in turn. Each level is
            // checked after it is created before the code goes one level deeper.
            if (Directory.Exists(Path_Defined) == false)
            {
                Directory.CreateDirectory(Path_Defined);
                // Right after the root is created, the customer folder cannot exist yet unless
                // creation failed, so this usually goes straight to creating it.
                if (Directory.Exists(Path_Defined) && Directory.Exists(Path_Defined + @"\" + CustomerFolderName) == false)
                {
                    Directory.CreateDirectory(Path_Defined + @"\" + CustomerFolderName);
                    Path_Defined = Path_Defined + @"\" + CustomerFolderName;
                    if (Directory.Exists(Path_Defined) && Directory.Exists(Path_Defined + @"\" + ProjectFolderName) == false)
                    {
                        Directory.CreateDirectory(Path_Defined + @"\" + ProjectFolderName);
                        Path_Defined = Path_Defined + @"\" + ProjectFolderName;
                        if (Directory.Exists(Path_Defined))
                        {
                            if (Directory.Exists(Path_Defined + @"\" + IssueFolderName) == false)
                            {
                                Directory.CreateDirectory(Path_Defined + @"\" + IssueFolderName);
                                Path_Defined = Path_Defined + @"\" + IssueFolderName;
                            }
                            if (Directory.Exists(Path_Defined))
                            {
                                if (Directory.Exists(Path_Defined + @"\" + CustomerEnqFolderName) == false)
                                {
                                    // Creating the Customer Enquiry folder completes the tree. The
                                    // success message is shown only on this path.
                                    Directory.CreateDirectory(Path_Defined + @"\" + CustomerEnqFolderName);
                                    RadMessageBox.Show("Folder structure created successfully.", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                                    return;
                                }
                                // Reached when Customer Enquiry already exists under the current
                                // path.
                                RadMessageBox.Show("Folder structure is already present.", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                                return;
                            }
                        }
                    }
                }
            }
            else if (Directory.Exists(Path_Defined))
            {
                // The root exists: the code walks down through existing levels and creates only
                // the ones that are missing.
                if (Directory.Exists(Path_Defined + @"\" + CustomerFolderName))
                {
                    Path_Defined = Path_Defined + @"\" + CustomerFolderName;
                    if (Directory.Exists(Path_Defined + @"\" + ProjectFolderName))
                    {
                        Path_Defined = Path_Defined + @"\" + ProjectFolderName;
                        // Tests a folder named IssueFolderName followed by Revision_Num, which
                        // ends in "Revision00".
                        if (Directory.Exists(Path_Defined + @"\" + IssueFolderName + Revision_Num))
                        {
                            Path_Defined = Path_Defined + @"\" + IssueFolderName;
                            if (Directory.Exists(Path_Defined + @"\" + CustomerEnqFolderName) == false)
                            {
                                Directory.CreateDirectory(Path_Defined + @"\" + CustomerEnqFolderName);
                                RadMessageBox.Show("Folder structure created successfully.", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                                return;
                            }
                            RadMessageBox.Show("Folder structure is already present.", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                            return;
                        }
                        // Directory.CreateDirectory creates every missing folder along the path.
                        // So the issue folder does not have to exist before Customer Enquiry is
                        // created inside it.
                        Path_Defined = Path_Defined + @"\" + IssueFolderName;
                        if (Directory.Exists(Path_Defined + @"\" + CustomerEnqFolderName) == false)
                        {
                            Directory.CreateDirectory(Path_Defined + @"\" + CustomerEnqFolderName);
                            // This path returns after creating the folders without showing a
                            // message.
                            return;
                        }
                        RadMessageBox.Show("Folder structure is already present.", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                        return;
                    }
                    // The customer folder exists but the project does not. Creating Customer
                    // Enquiry under project\issue below also creates the issue folder, because
                    // CreateDirectory builds every missing parent.
                    Directory.CreateDirectory(Path_Defined + @"\" + ProjectFolderName);
                    Path_Defined = Path_Defined + @"\" + ProjectFolderName;
                    Path_Defined = Path_Defined + @"\" + IssueFolderName;
                    if (Directory.Exists(Path_Defined + @"\" + CustomerEnqFolderName) == false)
                    {
                        Directory.CreateDirectory(Path_Defined + @"\" + CustomerEnqFolderName);
                        RadMessageBox.Show("Folder structure created successfully.", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                        return;
                    }
                    RadMessageBox.Show("Folder structure is already present.", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                    return;
                }
                else if (Directory.Exists(Path_Defined + @"\" + CustomerFolderName) == false)
                {
                    // The customer folder is missing, so it is created under the existing root
                    // before the project level is checked.
                    Directory.CreateDirectory(Path_Defined + @"\" + CustomerFolderName);
                    Path_Defined = Path_Defined + @"\" + CustomerFolderName;
                    if (Directory.Exists(Path_Defined + @"\" + ProjectFolderName))
                    {
                        Path_Defined = Path_Defined + @"\" + ProjectFolderName;
                        // Builds the same name as IssueFolderName, "yy.MM.dd - Revision0", from
                        // Revision_Num.
                        string RevisionFolderName = this.radDateTimePickerInquiryDate.Value.ToString("yy.MM.dd") + " - Revision" + Revision_Num;
                        if (Directory.Exists(Path_Defined + @"\" + RevisionFolderName))
                        {
                            Path_Defined = Path_Defined + @"\" + RevisionFolderName;
                            if (Directory.Exists(Path_Defined + @"\" + CustomerEnqFolderName) == false)
                            {
                                Directory.CreateDirectory(Path_Defined + @"\" + CustomerEnqFolderName);
                                RadMessageBox.Show("Folder structure created successfully.", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                                return;
                            }
                            RadMessageBox.Show("Folder structure is already present.", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                            return;
                        }
                    }
                    else
                    {
                        // A new project folder is created. Its issue folder is then added, and
                        // Customer Enquiry is created inside it.
                        Directory.CreateDirectory(Path_Defined + @"\" + ProjectFolderName);
                        Path_Defined = Path_Defined + @"\" + ProjectFolderName;
                        if (Directory.Exists(Path_Defined + @"\" + IssueFolderName) == false)
                        {
                            Directory.CreateDirectory(Path_Defined + @"\" + IssueFolderName);
                            Path_Defined = Path_Defined + @"\" + IssueFolderName;
                        }
                        if (Directory.Exists(Path_Defined + @"\" + CustomerEnqFolderName) == false)
                        {
                            Directory.CreateDirectory(Path_Defined + @"\" + CustomerEnqFolderName);
                            RadMessageBox.Show("Folder structure created successfully.", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                            return;
                        }
                        RadMessageBox.Show("Folder structure is already present.", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                    }
                }
            }
        }
        private void radDateTimePickerInquiryDate_ValueChanged(object sender, EventArgs e)
        {
            //For Generation of Sys Enq Number as per date changed.

            if (this.formMode == CommonShared.FormMode.New)
            {
                DateTime presentDate = System.DateTime.Now;
                // The two-digit year comes from the last two characters of the four-digit year.
                // 2024 gives "24" and then 24; 2005 gives "05", which Convert.ToInt32 makes 5.
                int curYear = Convert.ToInt32((presentDate.Year.ToString()).Substring(2));
                DateTime dtInqCreation = radDateTimePickerInquiryDate.Value;
                int selectedYear = Convert.ToInt32((dtInqCreation.Year.ToString()).Substring(2));
                int prevmaxSendNumber = 0, prevNextSendNumber = 0;

                // The branches for years up to and after the current year run the same steps.
                if (selectedYear <= curYear)
                {
                    this.csTxtboxInquiryNo.Text = string.Empty;
                    ///Getting Max Seq of Enquirynumber
                    prevmaxSendNumber = CommonBL.GetMaxProjectEnqNumber1(radDateTimePickerInquiryDate.Value.ToString("MM-dd-yyyy"));
                    if (prevmaxSendNumber == 0)
                    {
                        // The first inquiry is "<year>/0001". For 2024 that is "24/0001", and for
                        // 2005 it is "5/0001" because the year went through Convert.ToInt32.
                        this.csTxtboxInquiryNo.Text = Convert.ToInt32(dtInqCreation.Year.ToString().Substring(2)) + "/0001";
                    }
                    else
                    {
                        prevNextSendNumber = prevmaxSendNumber + 1;
                        // The next number is max + 1, written after "<year>/" and the prefix that
                        // GenerateAutoIncCode returns for the previous maximum. For example, a
                        // maximum of 6 gives "24/" + prefix + "7".
                        this.csTxtboxInquiryNo.Text = selectedYear + "/" + GenerateAutoIncCode(prevmaxSendNumber) + prevNextSendNumber;
                    }
                }
                else if (selectedYear > curYear)
                {
                    this.csTxtboxInquiryNo.Text = string.Empty;
                    ///Getting Max Seq of Enquirynumber
                    prevmaxSendNumber = CommonBL.GetMaxProjectEnqNumber1(radDateTimePickerInquiryDate.Value.ToString("MM-dd-yyyy"));
                    if (prevmaxSendNumber == 0)
                    {
                        this.csTxtboxInquiryNo.Text = Convert.ToInt32(dtInqCreation.Year.ToString().Substring(2)) + "/0001";
                    }
                    else
                    {
                        prevNextSendNumber = prevmaxSendNumber + 1;
                        this.csTxtboxInquiryNo.Text = selectedYear + "/" + GenerateAutoIncCode(prevmaxSendNumber) + prevNextSendNumber;
                    }
                }
            }
            else if (this.formMode == CommonShared.FormMode.Edit)
            {
                // In edit mode the sequence number is kept; only the year part is rewritten to
                // match the new date.
                DateTime presentDate = System.DateTime.Now;
                int curYear = Convert.ToInt32((presentDate.Year.ToString()).Substring(2));
                DateTime dtInqCreation = radDateTimePickerInquiryDate.Value;
                int selectedYear = Convert.ToInt32((dtInqCreation.Year.ToString()).Substring(2));
                int curSendNumber = 0;
                if (selectedYear <= curYear)
                {
                    // Expects text of the form "<year>/<digits>". Only the part after the first
                    // slash is read. An empty box is left untouched.
                    string edit_Num = this.csTxtboxInquiryNo.Text.ToString().Trim();
                    if (edit_Num != string.Empty)
                    {
                        string[] str_split = edit_Num.Split('/');
                        // Text with no slash, or with non-numeric text after it, makes this
                        // conversion or the index throw.
                        curSendNumber = Convert.ToInt32(str_split[1]);
                        if (curSendNumber == 0)
                        {
                            this.csTxtboxInquiryNo.Text = Convert.ToInt32(dtInqCreation.Year.ToString().Substring(2)) + "/0001";
                        }
                        else
                        {
                            // A stored sequence of 12 with a new date in 2023 becomes "23/" + the
                            // prefix from GenerateAutoIncCode(12) + "12".
                            this.csTxtboxInquiryNo.Text = selectedYear + "/" + GenerateAutoIncCode(curSendNumber) + curSendNumber;
                        }
                    }
                }
                else if (selectedYear > curYear)
                {
                    string edit_Num = this.csTxtboxInquiryNo.Text.ToString().Trim();
                    if (edit_Num != string.Empty)
                    {
                        string[] str_split = edit_Num.Split('/');
                        curSendNumber = Convert.ToInt32(str_split[1]);
                        if (curSendNumber == 0)
                        {
                            this.csTxtboxInquiryNo.Text = Convert.ToInt32(dtInqCreation.Year.ToString().Substring(2)) + "/0001";
                        }
                        else
                        {
                            this.csTxtboxInquiryNo.Text = selectedYear + "/" + GenerateAutoIncCode(curSendNumber) + curSendNumber;
                        }
                    }
                }
            }
        }
        private void radButtonAddIndustry_Click(object sender, EventArgs e)
        {
            Industry objIndustry = new Industry();
            // ShowDialog blocks until the Industry dialog closes, so the status text is reset only
            // after that.
            objIndustry.ShowDialog();
            CommonAL.SetStatusText("Ready");
        }
        private void radButtonAddProcess_Click(object sender, EventArgs e)
        {
            Process objProcess = new Process();
            // Same modal pattern for the Process dialog.
            objProcess.ShowDialog();
            CommonAL.SetStatusText("Ready");
        }
        private void radTxtproject_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Backspace is always allowed to reach the text box; e.Handled is not set for it.
            if (e.KeyChar != (char)Keys.Back)
            {
                // Typed characters found in Invalidchars are swallowed, except character code 22,
                // which is let through.
                if ((e.KeyChar.ToString().IndexOfAny(Invalidchars) != -1) && (e.KeyChar != (char)22))
                {
                    e.Handled = true;
                }
                else
                {
                    // Any other character reaches the text box.
                    e.Handled = false;
                }
            }
        }
        private void radTxtproject_TextChanged(object sender, EventArgs e)
        {

            // Reads the inner text box item's text, which includes pasted text that bypassed the
            // KeyPress filter.
            string textValue = ((RadTextBox)sender).TextBoxElement.TextBoxItem.Text.ToString();
            if (textValue.IndexOfAny(Invalidchars) != -1)
            {
                // Any forbidden character clears the whole project text, not just the offending
                // character, and then the allowed set is explained.
                this.radTxtproject.Text = string.Empty;
                RadMessageBox.Show("Special characters : " + @"\" + " / " + "<" + " > " + "*" + " ? " + "|" + " " + '"' + " are not allowed.", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
            }
        }

        private void csUnitValueAmbientMinimum_Leave(object sender, EventArgs e)
        {
            // A lone "-", decimal separator or "-." cannot be converted, so it is cleared and
            // focus returns here before the comparison below.
            if (csUnitValueAmbientMinimum.TextBoxComponent.Text == null || csUnitValueAmbientMinimum.TextBoxComponent.Text == "-" || csUnitValueAmbientMinimum.TextBoxComponent.Text == System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator || csUnitValueAmbientMinimum.TextBoxComponent.Text == "-.")
            {
                csUnitValueAmbientMinimum.TextBoxComponent.Text = string.Empty;
                csUnitValueAmbientMinimum.Focus();
            }


            if (csUnitValueAmbientMinimum.TextBoxComponent.Text != "" && csUnitValueAmbientMax.TextBoxComponent.Text != "" && Convert.ToDouble(csUnitValueAmbientMinimum.TextBoxComponent.Text) > Convert.ToDouble(csUnitValueAmbientMax.TextBoxComponent.Text))
            {
                RadMessageBox.Show("Maximum Ambient temperature should be greater than or equal to Minimun Ambient temperature", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                // The maximum field is cleared and focused, whichever field was left.
                csUnitValueAmbientMax.TextBoxComponent.Text = "";
                csUnitValueAmbientMax.Focus();
            }
        }
        private void csUnitValueAmbientMax_Leave(object sender, EventArgs e)
        {
            // Same partial-input cleanup as the minimum handler, applied to the maximum field.
            if (csUnitValueAmbientMax.TextBoxComponent.Text == null || csUnitValueAmbientMax.TextBoxComponent.Text == "-" || csUnitValueAmbientMax.TextBoxComponent.Text == System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator || csUnitValueAmbientMax.TextBoxComponent.Text == "-.")
            {
                csUnitValueAmbientMax.TextBoxComponent.Text = string.Empty;
                csUnitValueAmbientMax.Focus();
            }


            // Same comparison as in csUnitValueAmbientMinimum_Leave, so the check runs whichever
            // of the two fields loses focus last.
            if (csUnitValueAmbientMinimum.TextBoxComponent.Text != "" && csUnitValueAmbientMax.TextBoxComponent.Text != "" && Convert.ToDouble(csUnitValueAmbientMinimum.TextBoxComponent.Text) > Convert.ToDouble(csUnitValueAmbientMax.TextBoxComponent.Text))
            {
                RadMessageBox.Show("Maximum Ambient temperature should be greater than or equal to Minimun Ambient temperature", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                csUnitValueAmbientMax.TextBoxComponent.Text = "";
                csUnitValueAmbientMax.Focus();
            }
        }


        private void radBtnEditCommData_Click(object sender, EventArgs e)
        {
            CommercialOptionManager objCommercialOffer = new CommercialOptionManager();
            // The option manager is modal. The five dropdowns are rebound after it closes, so
            // edits made there show up at once.
            objCommercialOffer.ShowDialog();
            // Each dropdown is bound to the commercial option category named by the string key.
            BindCommercialOfferData(this.radddlDeliveryTerms, "DeliveryTerms");
            BindCommercialOfferData(this.radddlDeliveryTime, "DeliveryTime");
            BindCommercialOfferData(this.radddlPaymentCond, "PaymentConditions");
            BindCommercialOfferData(this.radddlBidValidity, "BidValidity");
            BindCommercialOfferData(this.radddlWarranty, "Warranty");
        }
        private void BindCostingAdderGrid()
        {
            this.rgvProjectAdder.ClearSelection();
            // Existing rows are removed so the grid mirrors ProjectBL.ProjectAdderDetails exactly,
            // in list order.
            this.rgvProjectAdder.Rows.Clear();
            this.rgvProjectAdder.MasterTemplate.Refresh();
            for (int i = 0; i < ProjectBL.ProjectAdderDetails.Count; i++)
            {
                int curRow = rgvProjectAdder.Rows.Count;
                // Values go in column order Adder, Position, Quantity, UnitPrice, ScreenSeq,
                // LineAmount. ScreenSeq carries AdderScreenSeq, which later handlers use to find
                // the matching detail.
                this.rgvProjectAdder.Rows.Add(new object[] { ProjectBL.ProjectAdderDetails[i].Adder, ProjectBL.ProjectAdderDetails[i].Position, ProjectBL.ProjectAdderDetails[i].Quantity, ProjectBL.ProjectAdderDetails[i].UnitPrice, ProjectBL.ProjectAdderDetails[i].AdderScreenSeq, ProjectBL.ProjectAdderDetails[i].LineAmount });
                // If one Add call grew the grid by two rows, the last row is removed so each
                // detail appears once.
                if (rgvProjectAdder.Rows.Count - curRow == 2)
                {
                    rgvProjectAdder.Rows.RemoveAt(rgvProjectAdder.Rows.Count - 1);
                }


            }

        }
        private void rgvProjectAdder_CommandCellClick(object sender, EventArgs e)
        {

            for (int i = 0; i < ProjectBL.ProjectAdderDetails.Count; i++)
            {
                // Finds the stored detail whose AdderScreenSeq equals the current row's ScreenSeq
                // cell.
                if (Convert.ToInt32(this.rgvProjectAdder.CurrentRow.Cells["ScreenSeq"].Value) == ProjectBL.ProjectAdderDetails[i].AdderScreenSeq)
                {
                    DialogResult result = RadMessageBox.Show("Do you want to delete ? ", CommonShared.AppTitle, MessageBoxButtons.YesNo, RadMessageIcon.Question);
                    if (result == DialogResult.Yes)
                    {
                        // On Yes, the detail is removed from the shared list and the loop stops;
                        // the grid row is deleted below.
                        ProjectBL.ProjectAdderDetails.DeleteAdderDetail(ProjectBL.ProjectAdderDetails[i]);
                        break;
                    }
                    else
                    {
                        // On No, both the list and the grid are left unchanged.
                        return;
                    }
                }
            }
            // Also reached when no detail matches, such as a row never saved to the list. That row
            // is deleted without a prompt.
            this.rgvProjectAdder.CurrentRow.Delete();
        }
        private void rgvProjectAdder_ValueChanged(object sender, EventArgs e)
        {

        }

        private void rgvProjectAdder_CellValueChanged(object sender, GridViewCellEventArgs e)
        {
            try
            {
                // Editing another column before the adder name is filled shows a warning, but
                // processing continues. Saving still waits until all four required cells hold
                // values.
                if (e.Column.Name != "Adder" && e.Row.Cells["Adder"].Value == null)
                {
                    RadMessageBox.Show("Please enter Adder Name . ", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                }
                else if (e.Column.Name == "Adder")
                {
                    // Detaching and then reattaching the handler leaves exactly one subscription
                    // in place.
                    this.rgvProjectAdder.CellValueChanged -= new GridViewCellEventHandler(this.rgvProjectAdder_CellValueChanged);
                    this.rgvProjectAdder.CellValueChanged += new GridViewCellEventHandler(this.rgvProjectAdder_CellValueChanged);
                }
                // The list is updated only when UnitPrice, Adder, Quantity and Position all hold
                // values and one of those columns changed.
                if ((e.Row.Cells["UnitPrice"].Value != null) && (e.Row.Cells["Adder"].Value != null) && (e.Row.Cells["Quantity"].Value != null) && (e.Row.Cells["Position"].Value != null))
                {
                    if ((e.Column.Name == "Position") || (e.Column.Name == "UnitPrice") || (e.Column.Name == "Quantity") || (e.Column.Name == "Adder"))
                    {
                        // The handler is detached while LineAmount and ScreenSeq are written back,
                        // so those writes do not re-enter this method. It is reattached at the end
                        // of this block.
                        rgvProjectAdder.CellValueChanged -= new GridViewCellEventHandler(this.rgvProjectAdder_CellValueChanged);
                        int ScreenSeq = Convert.ToInt32(e.Row.Cells["ScreenSeq"].Value);
                        bool blIsNewRow = true;
                        int curRow = 0;
                        decimal dcLineAmount = 0;
                        // Quantity is converted to an integer before multiplying. For example, a
                        // unit price of 12.50 and a quantity of 4 give a line amount of 50.00.
                        dcLineAmount = Convert.ToDecimal(e.Row.Cells["UnitPrice"].Value) * Convert.ToInt32(e.Row.Cells["Quantity"].Value);
                        e.Row.Cells["LineAmount"].Value = dcLineAmount;
                        foreach (ProjectAdderDetail BaseCostADD in ProjectBL.ProjectAdderDetails)
                        {
                            // An existing detail is replaced by deleting it and adding a new one
                            // with the same ScreenSeq. The loop breaks right after changing the
                            // list, so enumeration never continues past the change.
                            if (Convert.ToInt32(e.Row.Cells["ScreenSeq"].Value) == BaseCostADD.AdderScreenSeq)
                            {
                                ProjectBL.ProjectAdderDetails.DeleteAdderDetail(BaseCostADD);
                                ProjectBL.ProjectAdderDetails.AddAdderDetail((e.Row.Cells["Adder"].Value == null) ? string.Empty : e.Row.Cells["Adder"].Value.ToString(), Convert.ToDecimal(e.Row.Cells["UnitPrice"].Value), Convert.ToInt32(e.Row.Cells["Quantity"].Value), Convert.ToDecimal(e.Row.Cells["LineAmount"].Value), ScreenSeq, Convert.ToInt32(e.Row.Cells["Position"].Value), this.ProjectBL);
                                blIsNewRow = false;
                                break;
                            }
                        }
                        if (blIsNewRow)
                        {
                            if (ProjectBL.ProjectAdderDetails.Count > 0)
                            {
                                // A new row takes the highest ScreenSeq among the details plus one,
                                // or 1 when the list is empty. For example, if the highest
                                // ScreenSeq is 7, the new row gets 8.
                                foreach (ProjectAdderDetail adderDetail in ProjectBL.ProjectAdderDetails)
                                {
                                    curRow = Math.Max(curRow, adderDetail.AdderScreenSeq);
                                }
                            }
                            // A new detail takes the next ScreenSeq: the pre-increment turns the
                            // running maximum into max + 1, or 1 when the list is empty.
                            ProjectBL.ProjectAdderDetails.AddAdderDetail((e.Row.Cells["Adder"].Value == null) ? string.Empty : e.Row.Cells["Adder"].Value.ToString(), Convert.ToDecimal(e.Row.Cells["UnitPrice"].Value), Convert.ToInt32(e.Row.Cells["Quantity"].Value), Convert.ToDecimal(e.Row.Cells["LineAmount"].Value), ++curRow, Convert.ToInt32(e.Row.Cells["Position"].Value), this.ProjectBL);
                            // The row is stamped with its new ScreenSeq so later edits and deletes
                            // find this detail instead of adding another one.
                            e.Row.Cells["ScreenSeq"].Value = curRow;
                        }
                        this.rgvProjectAdder.CellValueChanged += new GridViewCellEventHandler(this.rgvProjectAdder_CellValueChanged);
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        private void radTextBoxCustRef_TextChanged(object sender, EventArgs e)
        {
            // The customer reference becomes part of the project folder name in
            // radBtnCreateFolder_Click. Text containing any character in Invalidchars is cleared
            // as a whole, and the allowed set is explained.
            string textValue = ((RadTextBoxControl)sender).TextBoxElement.Text.ToString();
            if (textValue.IndexOfAny(Invalidchars) != -1)
            {
                this.radTextBoxCustRef.Text = string.Empty;
                RadMessageBox.Show("Special characters : " + @"\" + " / " + "<" + " > " + "*" + " ? " + "|" + " " + '"' + " are not allowed.", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
            }
        }

    }
}
