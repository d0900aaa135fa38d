/*
 * Handles the selection and key events of the project form's dropdowns and text boxes. Changing
 * the unit system rewrites the global unit setting and the chosen unit of each unit dropdown.
 * During that rewrite checkUnitSystemChange stays true, so the pressure, temperature and velocity
 * handlers do not copy their value onto the linked unit inputs. Choosing a customer loads its
 * details and contacts into the shared dt_custCont table, which GetContactDetails filters whenever
 * the customer or contact changes. Choosing a valve or actuator marks the products listed as
 * invalid with it in red in both lists, and the key handlers limit what may be typed into the
 * reference, address and noise fields.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using AL.Common;
using BL.CPQ;
using Shared;
using BL.Common;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Data;
using AL.Common.DraviNo;
using Microsoft.Synchronization.Data.SqlServer;
using Microsoft.Synchronization.Data; 
using System.Drawing.Imaging;

namespace AL.CPQ.Forms
{
    public partial class ModifyProject : MDIChild
    {
		#region  Unitconversion code

		/// <summary>
		/// Sets checkUnitSystemChange for the whole run so that the ddlPressure, ddlTemperature and
		/// ddlVelocity handlers, fired by the assignments below, skip copying their unit onto the
		/// linked inputs. Unit work is done only once checkLoadComplete is true, but the flag is
		/// raised and lowered on every call.
		/// </summary>
		private void ddlUnitSystem_SelectedIndexChanged(object sender, PositionChangedEventArgs e)
		{
			checkUnitSystemChange = true;
			if (checkLoadComplete)
			{
				// Publishes the chosen system in the static CommonShared.SystemUnit, so code
				// reading that value afterwards sees the new system.
				Shared.CommonShared.SystemUnit = Convert.ToInt32(ddlUnitSystem.SelectedValue);

				// Each pair stores one input's current unit id in the static
				// CsUnitValueInput1.oldunitid right before that same input's UnitType is assigned.
				// The static holds one value at a time, so each pair must stay together and in
				// this order.
				AL.Common.DraviNo.CsUnitValueInput1.oldunitid = Convert.ToInt32(csUnitValueAvailableAirSupply.radDropDownList1.SelectedValue);
				csUnitValueAvailableAirSupply.UnitType = Shared.CommonShared.UnitType.Pressure;

				CsUnitValueInput1.oldunitid = Convert.ToInt32(csUnitValueMaxDesignTemperature.radDropDownList1.SelectedValue);
				csUnitValueMaxDesignTemperature.UnitType = Shared.CommonShared.UnitType.Temperature;

				CsUnitValueInput1.oldunitid = Convert.ToInt32(csUnitValueMaxDesignPressure.radDropDownList1.SelectedValue);
				csUnitValueMaxDesignPressure.UnitType = Shared.CommonShared.UnitType.Pressure;

				CsUnitValueInput1.oldunitid = Convert.ToInt32(csUnitValueMinDesignTemperature.radDropDownList1.SelectedValue);
				csUnitValueMinDesignTemperature.UnitType = Shared.CommonShared.UnitType.Temperature;

				CsUnitValueInput1.oldunitid = Convert.ToInt32(csUnitValueMinDesignPressure.radDropDownList1.SelectedValue);
				csUnitValueMinDesignPressure.UnitType = Shared.CommonShared.UnitType.Pressure;

				CsUnitValueInput1.oldunitid = Convert.ToInt32(csUnitValueAmbientMax.radDropDownList1.SelectedValue);
				csUnitValueAmbientMax.UnitType = Shared.CommonShared.UnitType.Temperature;

				CsUnitValueInput1.oldunitid = Convert.ToInt32(csUnitValueAmbientMinimum.radDropDownList1.SelectedValue);
				csUnitValueAmbientMinimum.UnitType = Shared.CommonShared.UnitType.Temperature;

				// The null check keeps Convert.ToInt16 from running on an empty selection; a null
				// selection falls to the else branch.
				if (ddlUnitSystem.SelectedValue != null && Convert.ToInt16(ddlUnitSystem.SelectedValue) == 301)
				{
					// Both branches set the same controls. Viscosity gets 33 in either case, and
					// the three velocity dropdowns share one id per branch.
					ddlGasFlowRate.SelectedValue = Convert.ToInt32(23);
					ddlLiquidFLowRate.SelectedValue = Convert.ToInt32(183);
					ddlPressure.SelectedValue = Convert.ToInt32(9);
					ddlViscocity.SelectedValue = Convert.ToInt32(33);
					ddlTemperature.SelectedValue = Convert.ToInt32(15);
					ddlDensity.SelectedValue = Convert.ToInt32(191);
					ddlVelocity.SelectedValue = Convert.ToInt32(153);
					ddlLiquidVelocityUOM.SelectedValue = Convert.ToInt32(153);
					ddlCavitatingVelocityUOM.SelectedValue = Convert.ToInt32(153);
					// With checkUnitSystemChange still true, the ddlPressure and ddlTemperature
					// handlers do not fan out, so the min/max design pressure, min design
					// temperature and ambient minimum inputs are set here directly.
					csUnitValueMinDesignPressure.DropDownComponent.SelectedValue = Convert.ToInt32(9);
					csUnitValueMaxDesignPressure.DropDownComponent.SelectedValue = Convert.ToInt32(9);
					csUnitValueMinDesignTemperature.DropDownComponent.SelectedValue = Convert.ToInt32(15);
					csUnitValueAmbientMinimum.DropDownComponent.SelectedValue = Convert.ToInt32(15);
				}
				else
				{
					ddlGasFlowRate.SelectedValue = Convert.ToInt32(21);
					ddlLiquidFLowRate.SelectedValue = Convert.ToInt32(18);
					ddlPressure.SelectedValue = Convert.ToInt32(4);
					ddlViscocity.SelectedValue = Convert.ToInt32(33);
					ddlTemperature.SelectedValue = Convert.ToInt32(14);
					ddlDensity.SelectedValue = Convert.ToInt32(324);

					ddlVelocity.SelectedValue = Convert.ToInt32(152);
					ddlLiquidVelocityUOM.SelectedValue = Convert.ToInt32(152);
					ddlCavitatingVelocityUOM.SelectedValue = Convert.ToInt32(152);
					csUnitValueMinDesignPressure.DropDownComponent.SelectedValue = Convert.ToInt32(4);
					csUnitValueMaxDesignPressure.DropDownComponent.SelectedValue = Convert.ToInt32(4);
					csUnitValueMinDesignTemperature.DropDownComponent.SelectedValue = Convert.ToInt32(14);
					csUnitValueAmbientMinimum.DropDownComponent.SelectedValue = Convert.ToInt32(14);

				}
			}
			// Lowered only after every assignment above has raised its events, so later user
			// changes to the unit dropdowns propagate again.
			checkUnitSystemChange = false;
			ddlUnitSystem.AccessibilityRequested = false;
		}
		#endregion

		#region Customer Details

		/// <summary>
		/// Unbinds the contact list before resetting its index, so the contact dropdown ends up
		/// empty. The customer email and the commercial-term fields are left as they are.
		/// </summary>
		public void ClearCustomerDetails()
		{
			csDropDownContactPerson.DataSource = null;
			radtxtboxcustaddress.Text = String.Empty;
			csTextboxCity.Text = String.Empty;
			csTextboxPincode.Text = String.Empty;
			csddlCustcountry.SelectedIndex = -1;
			csTextboxVATNo.Text = String.Empty;
			radtxtphone.Text = String.Empty;
			csDropDownContactPerson.SelectedIndex = -1;
			csTextboxContEmail.Text = String.Empty;
			csTextboxContPhone.Text = String.Empty;
		}

		/// <summary>
		/// Loads the chosen customer's record and copies its contact, address, tax and
		/// commercial-term fields into the form. It then rebinds the contact list before reading
		/// contact details, because GetContactDetails filters dt_custCont, which BindCustContact
		/// fills.
		/// </summary>
		private void radddlCustName_SelectedIndexChanged(object sender, PositionChangedEventArgs e)
		{
			if (radddlCustName.SelectedIndex != -1)
			{
				CustomerBL Cust = new CustomerBL(CommonShared.FormMode.View, Convert.ToInt32(radddlCustName.SelectedValue));

				if (Cust.RowCount > 0)
				{
					radtxtphone.Text = Cust.CustomerPhone;
					radtxtCustEmail.Text = Cust.CustomerEmail;
					radtxtboxcustaddress.Text = Cust.CustomerAddress;
					csTextboxCity.Text = Cust.City;
					csTextboxPincode.Text = Cust.Pincode.ToString();
					csddlCustcountry.SelectedValue = Convert.ToInt32(Cust.Country);
					csTextboxVATNo.Text = Cust.VATNo;
					radddlDeliveryTerms.Text = Cust.DeliveryTerms;
					radddlDeliveryTime.Text = Cust.DeliveryTime;
					radddlBidValidity.Text = Cust.BidValidity;
					radddlPaymentCond.Text = Cust.PaymentConditions;
					radddlWarranty.Text = Cust.Warranty;

					BindCustContact(Cust.CustomerID);
					GetContactDetails();
				}
				// A selected value of 0 clears the customer fields. This runs after the load
				// block, so anything filled from a record with id 0 is wiped again.
				if (Convert.ToInt32(radddlCustName.SelectedValue) == 0)
				{
					ClearCustomerDetails();
				}
			}
			radddlCustName.AccessibilityRequested = false;
		}

		/// <summary>
		/// Fills dt_custCont with the customer's contacts and builds a two-column table for
		/// display. For example, last name X and first name Y appear as "X, Y" with id
		/// CustContactId.
		/// </summary>
		private void BindCustContact(int custId)
		{
			dt_custCont = CommonBL.GetCustomerContacts(custId);
			DataTable dt_cont = new DataTable();
			dt_cont.Columns.Add("CustContactId", typeof(int));
			dt_cont.Columns.Add("ContactPersonFullName", typeof(string));
			for (int i = 0; i < dt_custCont.Rows.Count; i++)
			{
				DataRow dr = dt_cont.NewRow();
				dr["CustContactId"] = Convert.ToInt32(dt_custCont.Rows[i]["CustContactId"]);
				dr["ContactPersonFullName"] = Convert.ToString(dt_custCont.Rows[i]["ContactLastName"]) + ", " + Convert.ToString(dt_custCont.Rows[i]["ContactPersonName"]);
				dt_cont.Rows.Add(dr);
			}
			if (dt_custCont.Rows.Count > 0)
			{
				csDropDownContactPerson.ValueMember = "CustContactId";
				csDropDownContactPerson.DisplayMember = "ContactPersonFullName";
				// The contact handler is detached while DataSource is swapped, so rebinding does
				// not run GetContactDetails against a half-bound list. It is attached again before
				// SelectedValue is set to 0, so that assignment can reach the handler.
				csDropDownContactPerson.SelectedIndexChanged -= new PositionChangedEventHandler(csDropDownContactPerson_SelectedIndexChanged);
				csDropDownContactPerson.DataSource = dt_cont;
				csDropDownContactPerson.SelectedIndexChanged += new PositionChangedEventHandler(csDropDownContactPerson_SelectedIndexChanged);
				csDropDownContactPerson.SelectedValue = 0;
			}
			else
			{
				// With no contacts, the selection and the binding are both cleared, leaving an
				// empty dropdown.
				csDropDownContactPerson.SelectedValue = null;
				csDropDownContactPerson.DataSource = null;
			}
		}
		/// <summary>
		/// Relies on dt_custCont having been filled by BindCustContact. It shows the email and
		/// phone of the first row matching both the selected customer and the selected contact, and
		/// blanks both boxes when nothing matches or the table is empty.
		/// </summary>
		private void GetContactDetails()
		{
			if (dt_custCont.Rows.Count > 0)
			{
				// The filter is built by concatenating integers. For example, customer 12 and
				// contact 5 give "CustomerId=12 and CustContactId=5". A null selection converts to
				// 0.
				DataRow[] foundRows = dt_custCont.Select("CustomerId=" + Convert.ToInt32(radddlCustName.SelectedValue) + " and CustContactId=" + Convert.ToInt32(csDropDownContactPerson.SelectedValue));
				if (foundRows.Length > 0)
				{
					csTextboxContEmail.Text = Convert.ToString(foundRows[0]["ContactEmail"]);
					csTextboxContPhone.Text = Convert.ToString(foundRows[0]["ContactPhone"]);
				}
				else
				{
					csTextboxContEmail.Text = "";
					csTextboxContPhone.Text = "";
				}
			}
			else
			{
				csTextboxContEmail.Text = "";
				csTextboxContPhone.Text = "";
			}
		}

		/// <summary>
		/// Loads the chosen representative and copies address, email and phone into the form. When
		/// no record is found, the fields are blanked only if the first entry is selected;
		/// otherwise the previous values remain.
		/// </summary>
		private void radddlRepName_SelectedIndexChanged(object sender, PositionChangedEventArgs e)
		{
			if (radddlRepName.SelectedIndex != -1)
			{
				RepresentativeBL Rep = new RepresentativeBL(CommonShared.FormMode.View, Convert.ToInt32(radddlRepName.SelectedValue));
				if (Rep.RowCount > 0)
				{
					// Writes the loaded record's id back into the same dropdown that raised this
					// event.
					radddlRepName.SelectedValue = Convert.ToInt32(Rep.RepresentativeID);
					radtxtAddress.Text = Rep.RepresentativeAddress;
					radtxtEmail.Text = Rep.RepresentativeEmail;
					radtxtRepPhone.Text = Rep.RepresentativePhone;
				}
				else
				{
					if (radddlRepName.SelectedIndex == 0)
					{
						radtxtAddress.Text = "";
						radtxtEmail.Text = "";
						radtxtRepPhone.Text = "";
					}
				}
			}
			radddlRepName.AccessibilityRequested = false;
		}
		private void radddlCurrency_SelectedIndexChanged(object sender, PositionChangedEventArgs e)
		{
			radddlCurrency.AccessibilityRequested = false;
		}

		#endregion Customer Details
		/// <summary>
		/// Copies the general pressure unit onto the air-supply and min/max design pressure inputs,
		/// except while ddlUnitSystem_SelectedIndexChanged is rewriting units.
		/// </summary>
		private void ddlPressure_SelectedIndexChanged(object sender, PositionChangedEventArgs e)
		{
			ddlPressure.AccessibilityRequested = false;
			if (ddlPressure.SelectedValue != null && checkUnitSystemChange == false)
			{
				csUnitValueAvailableAirSupply.DropDownComponent.SelectedValue = ddlPressure.SelectedValue;
				csUnitValueMinDesignPressure.DropDownComponent.SelectedValue = ddlPressure.SelectedValue;
				csUnitValueMaxDesignPressure.DropDownComponent.SelectedValue = ddlPressure.SelectedValue;
			}
		}
		/// <summary>
		/// Only the liquid velocity unit follows ddlVelocity; the cavitating velocity unit is not
		/// linked here.
		/// </summary>
		private void ddlVelocity_SelectedIndexChanged(object sender, PositionChangedEventArgs e)
		{
			ddlVelocity.AccessibilityRequested = false;

			if (ddlVelocity.SelectedValue != null && checkUnitSystemChange == false)
			{
				ddlLiquidVelocityUOM.SelectedValue = ddlVelocity.SelectedValue;
			}
		}

		/// <summary>
		/// Copies the general temperature unit onto the four design and ambient temperature inputs,
		/// under the same unit-system guard as pressure.
		/// </summary>
		private void ddlTemperature_SelectedIndexChanged(object sender, PositionChangedEventArgs e)
		{
			ddlTemperature.AccessibilityRequested = false;

			if (ddlTemperature.SelectedValue != null && checkUnitSystemChange == false)
			{
				csUnitValueMinDesignTemperature.DropDownComponent.SelectedValue = ddlTemperature.SelectedValue;
				csUnitValueMaxDesignTemperature.DropDownComponent.SelectedValue = ddlTemperature.SelectedValue;
				csUnitValueAmbientMinimum.DropDownComponent.SelectedValue = ddlTemperature.SelectedValue;
				csUnitValueAmbientMax.DropDownComponent.SelectedValue = ddlTemperature.SelectedValue;
			}
		}

		private void ddlViscocity_SelectedIndexChanged(object sender, PositionChangedEventArgs e)
		{
			ddlViscocity.AccessibilityRequested = false;
		}

		private void ddlGasFlowRate_SelectedIndexChanged(object sender, PositionChangedEventArgs e)
		{
			ddlGasFlowRate.AccessibilityRequested = false;
		}

		private void ddlLiquidFLowRate_SelectedIndexChanged(object sender, PositionChangedEventArgs e)
		{
			ddlLiquidFLowRate.AccessibilityRequested = false;
		}

		private void ddlFluid_SelectedIndexChanged(object sender, PositionChangedEventArgs e)
		{
			ddlFluid.AccessibilityRequested = false;
		}
		private void ddlFailPosition_SelectedIndexChanged(object sender, PositionChangedEventArgs e)
		{
			ddlFailPosition.AccessibilityRequested = false;
		}
		private void CSddlRegion_SelectedIndexChanged(object sender, PositionChangedEventArgs e)
		{
			CSddlRegion.AccessibilityRequested = false;
		}
		private void csddlCustcountry_SelectedIndexChanged(object sender, PositionChangedEventArgs e)
		{
			csddlCustcountry.AccessibilityRequested = false;
		}

		private void csddlManSite_SelectedIndexChanged(object sender, PositionChangedEventArgs e)
		{
		}

		private void csddlTypeofInquiry_SelectedIndexChanged(object sender, PositionChangedEventArgs e)
		{
			csddlTypeofInquiry.AccessibilityRequested = false;
		}
		/// <summary>
		/// Colours the status box by the selected item's text. The same colour goes on three layers
		/// of the Telerik element: text box fill, text box and editable element. Text matching no
		/// case leaves the previous colours in place.
		/// </summary>
		private void CSddlQuoteStatus_SelectedIndexChanged(object sender, PositionChangedEventArgs e)

		{
			string TextBoxText = (CSddlQuoteStatus.SelectedItem).ToString();

			switch (TextBoxText)
			{
				// Both submitted statuses share one colour, the three "Com." statuses share
				// another, the two "Eng." statuses a third, "Waiting for Customer" and "On Hold" a
				// fourth, and the four closing statuses a fifth.
				case "Submitted":
					CSddlQuoteStatus.DropDownListElement.TextBox.Fill.BackColor = Color.LightGreen;
					CSddlQuoteStatus.DropDownListElement.TextBox.BackColor = Color.LightGreen;
					CSddlQuoteStatus.DropDownListElement.EditableElement.BackColor = Color.LightGreen;
					break;
				case "Submitted Revision":
					CSddlQuoteStatus.DropDownListElement.TextBox.Fill.BackColor = Color.LightGreen;
					CSddlQuoteStatus.DropDownListElement.TextBox.BackColor = Color.LightGreen;
					CSddlQuoteStatus.DropDownListElement.EditableElement.BackColor = Color.LightGreen;
					break;
				case "Com.To Submit":
					CSddlQuoteStatus.DropDownListElement.TextBox.Fill.BackColor = Color.FromArgb(253, 173, 92);
					CSddlQuoteStatus.DropDownListElement.TextBox.BackColor = Color.FromArgb(253, 173, 92);
					CSddlQuoteStatus.DropDownListElement.EditableElement.BackColor = Color.FromArgb(253, 173, 92);
					break;
				case "Com.To Revise":
					CSddlQuoteStatus.DropDownListElement.TextBox.Fill.BackColor = Color.FromArgb(253, 173, 92);
					CSddlQuoteStatus.DropDownListElement.TextBox.BackColor = Color.FromArgb(253, 173, 92);
					CSddlQuoteStatus.DropDownListElement.EditableElement.BackColor = Color.FromArgb(253, 173, 92);
					break;
				case "Com.To Send Docs":
					CSddlQuoteStatus.DropDownListElement.TextBox.Fill.BackColor = Color.FromArgb(253, 173, 92);
					CSddlQuoteStatus.DropDownListElement.TextBox.BackColor = Color.FromArgb(253, 173, 92);
					CSddlQuoteStatus.DropDownListElement.EditableElement.BackColor = Color.FromArgb(253, 173, 92);
					break;
				case "Eng.To Submit":
					CSddlQuoteStatus.DropDownListElement.TextBox.Fill.BackColor = Color.FromArgb(216, 191, 216);
					CSddlQuoteStatus.DropDownListElement.TextBox.BackColor = Color.FromArgb(216, 191, 216);
					CSddlQuoteStatus.DropDownListElement.EditableElement.BackColor = Color.FromArgb(216, 191, 216);
					break;
				case "Eng.To Revise":
					CSddlQuoteStatus.DropDownListElement.TextBox.Fill.BackColor = Color.FromArgb(216, 191, 216);
					CSddlQuoteStatus.DropDownListElement.TextBox.BackColor = Color.FromArgb(216, 191, 216);
					CSddlQuoteStatus.DropDownListElement.EditableElement.BackColor = Color.FromArgb(216, 191, 216);
					break;
				case "Waiting for Customer":
					CSddlQuoteStatus.DropDownListElement.TextBox.Fill.BackColor = Color.LightBlue;
					CSddlQuoteStatus.DropDownListElement.TextBox.BackColor = Color.LightBlue;
					CSddlQuoteStatus.DropDownListElement.EditableElement.BackColor = Color.LightBlue;
					break;
				case "On Hold":
					CSddlQuoteStatus.DropDownListElement.TextBox.Fill.BackColor = Color.LightBlue;
					CSddlQuoteStatus.DropDownListElement.TextBox.BackColor = Color.LightBlue;
					CSddlQuoteStatus.DropDownListElement.EditableElement.BackColor = Color.LightBlue;
					break;
				case "Awarded":
					CSddlQuoteStatus.DropDownListElement.TextBox.Fill.BackColor = Color.LightGray;
					CSddlQuoteStatus.DropDownListElement.TextBox.BackColor = Color.LightGray;
					CSddlQuoteStatus.DropDownListElement.EditableElement.BackColor = Color.LightGray;
					break;
				case "Lost":
					CSddlQuoteStatus.DropDownListElement.TextBox.Fill.BackColor = Color.LightGray;
					CSddlQuoteStatus.DropDownListElement.TextBox.BackColor = Color.LightGray;
					CSddlQuoteStatus.DropDownListElement.EditableElement.BackColor = Color.LightGray;
					break;
				case "Cancelled":
					CSddlQuoteStatus.DropDownListElement.TextBox.Fill.BackColor = Color.LightGray;
					CSddlQuoteStatus.DropDownListElement.TextBox.BackColor = Color.LightGray;
					CSddlQuoteStatus.DropDownListElement.EditableElement.BackColor = Color.LightGray;
					break;
				case "Not to be Offered":
					CSddlQuoteStatus.DropDownListElement.TextBox.Fill.BackColor = Color.LightGray;
					CSddlQuoteStatus.DropDownListElement.TextBox.BackColor = Color.LightGray;
					CSddlQuoteStatus.DropDownListElement.EditableElement.BackColor = Color.LightGray;
					break;
			}
			CSddlQuoteStatus.AccessibilityRequested = false;
		}

		private void csddlActuator_SelectedIndexChanged(object sender, PositionChangedEventArgs e)
		{
			csddlActuator.AccessibilityRequested = false;
		}
		private void csddlValve_SelectedIndexChanged(object sender, PositionChangedEventArgs e)
		{
			csddlValve.AccessibilityRequested = false;
		}
		private void csddlActMaterial_SelectedIndexChanged(object sender, PositionChangedEventArgs e)
		{
			csddlActMaterial.AccessibilityRequested = false;
		}
		private void csddlTrimChar_SelectedIndexChanged(object sender, PositionChangedEventArgs e)
		{
			csddlTrimChar.AccessibilityRequested = false;
		}

		private void csddlRetainerType_SelectedIndexChanged(object sender, PositionChangedEventArgs e)
		{
			csddlRetainerType.AccessibilityRequested = false;
		}

		private void csddlFlowDir_SelectedIndexChanged(object sender, PositionChangedEventArgs e)
		{
			csddlFlowDir.AccessibilityRequested = false;
		}

		private void csddlTrimType_SelectedIndexChanged(object sender, PositionChangedEventArgs e)
		{
			csddlTrimType.AccessibilityRequested = false;
		}

		private void csddlGasketMat_SelectedIndexChanged(object sender, PositionChangedEventArgs e)
		{
			csddlGasketMat.AccessibilityRequested = false;
		}

		private void csddlBodyStyle_SelectedIndexChanged(object sender, PositionChangedEventArgs e)
		{
			csddlBodyStyle.AccessibilityRequested = false;
		}

		private void csddlPackingMat_SelectedIndexChanged(object sender, PositionChangedEventArgs e)
		{
			csddlPackingMat.AccessibilityRequested = false;
		}
		private void csddlBodyMat_SelectedIndexChanged(object sender, PositionChangedEventArgs e)
		{
			csddlBodyMat.AccessibilityRequested = false;
		}

		/// <summary>
		/// Whichever of the valve and actuator dropdowns changes last supplies the product id that
		/// decides the red marking in both lists.
		/// </summary>
		private void csddlValve_SelectedValueChanged(object sender, EventArgs e)
		{
			EnabledDisableProductAsperSelection(Convert.ToInt32(csddlValve.SelectedValue));
		}
		/// <summary>
		/// Fetches the ids of products listed as invalid for SelectedProd and applies them to the
		/// actuator list, then to the valve list. For each list it resets every item to black and
		/// enabled, drops the current selection if its id is in the list, and turns matching items
		/// red. Items are never disabled here; red is only a marker.
		/// </summary>
		private void EnabledDisableProductAsperSelection(int SelectedProd)
		{
			try
			{
				List<int> productLst = CommonBL.GetInvalidProductValidationfromTable(SelectedProd);

				foreach (Telerik.WinControls.UI.RadListDataItem item in csddlActuator.Items)
				{
					item.ForeColor = Color.Black;
					item.Enabled = true;
				}

				if (csddlActuator.SelectedValue != null)
				{
					// The direct (int) cast needs SelectedValue to hold a boxed int.
					if (productLst.Contains((int)csddlActuator.SelectedValue))
					{
						csddlActuator.SelectedIndex = -1;
					}
				}

				int id = 0;

				foreach (Telerik.WinControls.UI.RadListDataItem item in csddlActuator.Items)
				{
					// Each item must be bound to a DataRowView with a ValueID column, since the id
					// is read from the bound row rather than from the item's value.
					id = Convert.ToInt32(((System.Data.DataRowView)(item.DataBoundItem))["ValueID"]);
					if (productLst.Contains(id))
					{
						item.ForeColor = Color.Red;
					}
				}

				foreach (Telerik.WinControls.UI.RadListDataItem item in csddlValve.Items)
				{
					item.ForeColor = Color.Black;
					item.Enabled = true;
				}

				if (csddlValve.SelectedValue != null)
				{
					if (productLst.Contains((int)csddlValve.SelectedValue))
					{
						csddlValve.SelectedIndex = -1;
					}
				}

				id = 0;
				foreach (Telerik.WinControls.UI.RadListDataItem item in csddlValve.Items)
				{
					id = Convert.ToInt32(((System.Data.DataRowView)(item.DataBoundItem))["ValueID"]);
					if (productLst.Contains(id))
					{
						item.ForeColor = Color.Red;
					}
				}
			}
			catch (Exception)
			{
				// Rethrows unchanged, so a failure in lookup or casting reaches the event's
				// caller.
				throw;
			}
		}

		private void csddlActuator_SelectedValueChanged(object sender, EventArgs e)
		{
			EnabledDisableProductAsperSelection(Convert.ToInt32(csddlActuator.SelectedValue));
		}

		/// <summary>
		/// Backspace (8) is never filtered. Any other key found in Invalidchars is rejected unless
		/// it is Ctrl+V (22), so pasting is still allowed here.
		/// </summary>
		private void radTextBoxCustRef_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar != 8)
			{
				if (((e.KeyChar.ToString()).IndexOfAny(Invalidchars) != -1) && e.KeyChar != (char)22)
				{
					e.Handled = true;
				}
				else
				{
					e.Handled = false;
				}
			}
		}
		private void csDropDownContactPerson_SelectedIndexChanged(object sender, PositionChangedEventArgs e)
		{
			GetContactDetails();
		}

		/// <summary>
		/// The shared count field goes up on each Enter. From the third Enter on, the address box
		/// becomes read-only. Nothing here resets count.
		/// </summary>
		private void radtxtAddress_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				count++;
			}
			if (count >= 3)
			{
				radtxtAddress.IsReadOnly = true;
			}
		}

		/// <summary>
		/// Accepts whole numbers only. Control keys skip validation at first, and other keys are
		/// checked against the text as it would read after the keystroke.
		/// </summary>
		private void txtMaximumAllowableNoise_KeyPress_1(object sender, KeyPressEventArgs e)
		{
			bool bFloat = false;
			bool isControl;
			if (char.IsControl(e.KeyChar))
			{
				// allow control characters (copy, backspace etc)
				e.Handled = false;
				isControl = true;
			}
			else
			{
				isControl = false;
				string strText;
				if (((RadTextBox)sender).SelectionLength > 0)
				{
					// With a selection, the typed character replaces the selected text. Without
					// one, it is inserted at the caret; for example, text "12" with the caret at 1
					// and key '3' gives "132".
					strText = ((RadTextBox)sender).Text.Replace(((RadTextBoxBase)sender).SelectedText, e.KeyChar.ToString());
				}
				else
				{
					strText = ((RadTextBox)sender).Text.Insert(((RadTextBoxBase)sender).SelectionStart, e.KeyChar.ToString());
				}
                // A true result from validateDecimal marks the key as handled, which blocks it.
                // bFloat stays false, and 5 and 0 are passed as the limits.
                e.Handled = CommonBL.validateDecimal(strText, ((RadTextBox)sender).Text, ((RadTextBoxBase)sender).SelectionStart, int.Parse("5"), int.Parse("0"), Convert.ToInt32(e.KeyChar), bFloat);
			}

			// The period (46) and comma (44) are rejected outright, whatever validateDecimal
			// returned.
			if (e.KeyChar == (char)46)
			{
				e.Handled = true;
			}
			if (e.KeyChar == (char)44)
			{
				e.Handled = true;
			}
			// In this final pass only backspace and Ctrl+V get through. Any other control
			// character, or any key already rejected, ends with Handled set to true.
			if (e.Handled == true || isControl == true)
			{
				if (e.KeyChar == (char)8)//back space
				{
					return;
				}
				else if (e.KeyChar == (char)22)// itis ctrl+v
				{
					e.Handled = false;
					return;
				}
				else
					e.Handled = true;
			}

		}
    }
}
