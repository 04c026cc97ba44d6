/*
 * Sales order form handlers for copying an order, printing, previewing and sending packing slips,
 * pick lists and invoices, and checking edits in the order-line grid. Most handlers first commit
 * pending binding edits and save through SaveSalesOrderAndResetDataSources, then build lists of
 * Oids from grid rows for PackingSlipReport, SalesOrderPickListReport or ReceivableInvoiceReport.
 * The form's DataSet and salesOrderDR are the shared state, and several handlers close the form
 * afterwards with FormCloseRequestBy set to ProgramMustClose. The grid's CellValidating handler
 * rounds, checks and writes quantity, price, discount and cost edits straight into the bound
 * SalesOrderLine rows, then refreshes margins and totals.
 */
using GlobalEnums;
using Veldazo.Report;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Veldazo
{
	public partial class SalesOrderEdit : BaseEditForm
	{
		//------------------------------------------------------
		private void button_CopySalesOrder_Click_1(object sender, EventArgs e)
		{
			// Builds a fresh DataSet shaped like the edit DataSet, with one new SalesOrder row,
			// copies of the non-deleted lines and an empty PackingSlip table, opens it in a new
			// SalesOrderEdit and closes this one; any failure is shown through DisplayException
			// and leaves this form open.
			try
			{
				//validate fields and handle
				bindingSource_SalesOrder.EndEdit();
				// Both binding sources are ended first so values still being typed reach the
				// DataSet before it is read and saved.
				bindingSource_SalesOrderLines.EndEdit();

				SalesOrderDR obj = new SalesOrderDR(DataSet);
				// An Oid of zero or less means the order has never been saved, so there is nothing
				// stable to copy from.
				if (obj.Oid <= 0)
					throw new Exception("This is a new Sales Order. This button is allowed only on Sales Orders which have already been saved.");

				IsValid(false);


				ReceivableService receivableService = ClientApplicationManager.Instance.Factory.GetReceivableService();
				// The order is saved before copying, so the data copied reflects what was just
				// stored.
				SaveSalesOrderAndResetDataSources(false);



				//create dataset which looks like receivable table for edit - copy it across
				System.Data.DataSet ds = new System.Data.DataSet();

				//create the elements
				ds.Tables.Add(new DataTable("SalesOrder"));
				// Each table gets its database columns and then its extra non-database columns, so
				// the new form finds the same column set it expects from a loaded order.
				VeldazoDR.AddColumnsToTable(ds.Tables["SalesOrder"], SalesOrderDR.DBColumnDefinitions);
				SalesOrderDR.AddNonDBColumnsToTable(ds.Tables["SalesOrder"]);
				// Exactly one blank header row is added; the SalesOrderDR below wraps Rows[0] of
				// this table.
				ds.Tables["SalesOrder"].Rows.Add(ds.Tables["SalesOrder"].NewRow());

				ds.Tables.Add(new DataTable("SalesOrderLine"));
				VeldazoDR.AddColumnsToTable(ds.Tables["SalesOrderLine"], SalesOrderLineDR.DBColumnDefinitions);
				SalesOrderLineDR.AddNonDBColumnsToTable(ds.Tables["SalesOrderLine"]);

				ds.Tables.Add(new DataTable("PackingSlip"));
				VeldazoDR.AddColumnsToTable(ds.Tables["PackingSlip"], PackingSlipDR.DBColumnDefinitions);
				PackingSlipDR.AddNonDBColumnsToTable(ds.Tables["PackingSlip"]);

				// SecurityCrud is copied rather than moved, because a DataTable can belong to only
				// one DataSet at a time.
				ds.Tables.Add(DataSet.Tables["SecurityCrud"].Copy());

				//get blank salesorders from what we have created
				SalesOrderDR newSalesOrderDR = new SalesOrderDR(ds.Tables["SalesOrder"].Rows[0]);
				newSalesOrderDR.Code = ClientApplicationManager.Instance.Factory.GetReceivableService().SalesOrderGetNewCode();
				// Oid 0 marks the copied header as new, matching the check above that treats Oid
				// <= 0 as unsaved.
				newSalesOrderDR.Row["Oid"] = 0;

				// Only customer, delivery, note and invoicing settings are carried over; status,
				// packing slip and invoice state are reset just below.
				newSalesOrderDR.Branch = obj.Branch;
				newSalesOrderDR.ClientNotes = obj.ClientNotes;
				newSalesOrderDR.ClientOrderNo = obj.ClientOrderNo;
				newSalesOrderDR.ClientOrderReference = obj.ClientOrderReference;
				newSalesOrderDR.DeliveryAddress = obj.DeliveryAddress;
				newSalesOrderDR.HoldDeliveryUntilComplete = obj.HoldDeliveryUntilComplete;
				newSalesOrderDR.InternalNotes = obj.InternalNotes;
				newSalesOrderDR.InvoiceCreateTime = obj.InvoiceCreateTime;
				newSalesOrderDR.PackingSlipFormat = obj.PackingSlipFormat;
				newSalesOrderDR.PackingSlipNotes = obj.PackingSlipNotes;
				newSalesOrderDR.ReceivableAccount = obj.ReceivableAccount;

				newSalesOrderDR.Status = enumSalesOrderStatus.cOpen;
				newSalesOrderDR.PackingSlipStatus = enumSalesOrderPackingSlipStatus.cNo;
				newSalesOrderDR.InvoiceStatus = enumSalesOrderInvoiceStatus.cNo;

				// The copy is stamped as entered now by the logged-in staff member, not by whoever
				// entered the original.
				newSalesOrderDR.EnteredDateTime = DateTime.Now;
				newSalesOrderDR.EnteredByStaff = ClientApplicationManager.Instance.StaffOid;

				//copy order lines
				DataTable newTable = ds.Tables["SalesOrderLine"];
				// Deleted rows are skipped because reading field values from a DataRow in the
				// Deleted state throws.
				foreach (DataRow row in DataSet.Tables["SalesOrderLine"].Rows)
				{
					if (row.RowState != DataRowState.Deleted)
					{
						SalesOrderLineDR origLine = new SalesOrderLineDR(row);
						DataRow newRow = newTable.NewRow();
						// The new row is added to its table before any values are written through
						// the SalesOrderLineDR wrapper.
						newTable.Rows.Add(newRow);
						SalesOrderLineDR newLine = new SalesOrderLineDR(newRow);

						//copy old to new
						VeldazoDR.CopyFromOneRowToAnotherRow(origLine.Row, newLine.Row);
						// Delivery and invoicing progress is cleared after the full row copy, so
						// each copied line starts as fully outstanding.
						newRow["Oid"] = 0;
						newLine.DeliveredToday = 0;
						newLine.SuppliedQuantity = 0;
						newLine.SomeInvoiced = false;
						// With supplied and delivered both zeroed this equals the ordered
						// quantity, for example Quantity 10 gives NotYetSuppliedQuantity 10 - 0 -
						// 0 = 10.
						newLine.NotYetSuppliedQuantity = newLine.Quantity - newLine.SuppliedQuantity - newLine.DeliveredToday;
					}
				}

				//Open window for new salesorder
				SalesOrderEdit x = new SalesOrderEdit();
				// The new form inherits this form's MDI parent and accept callback, so whatever
				// refreshes on accept still fires for the copy.
				x.MdiParent = MdiParent;
				x.DataSet = ds;
				x.AcceptHandler = AcceptHandler;
				x.Show();
				x.MaximiseHeight = true;

				// The close reason is set before Close so the close is flagged as requested by the
				// program.
				FormCloseRequestBy = enumFormCloseRequestedBy.ProgramMustClose;
				Close();

			}
			catch (Exception x)
			{
				DisplayException(x);
			}
		}

		//------------------------------------------------------
		private void button_PrintPackingSlip_Click_1(object sender, EventArgs e)
		{
			// Prints only the single packing slip under the grid's highlighted row.
			try
			{
				// A null row means nothing is highlighted, which is turned into a user-facing
				// error rather than printing nothing.
				System.Data.DataRow row = DataGridViewBase.GetHighlightedDataRowFromDataGridView(dataGridViewBase_PackingSlips);
				if (row == null)
					throw new Exception("No Packing Slip selected to print");

				PackingSlipReport report = new PackingSlipReport();

				List<int> slips = new List<int>();
				slips.Add(HelperObject.ObjectToInt(row["Oid"]));

				report.Init(slips, false, null, false, false);
				report.Print();
			}
			catch (Exception x)
			{
				DisplayException(x);
			}
		}

		//------------------------------------------------------
		private void button_PreviewPackingSlip_Click_1(object sender, EventArgs e)
		{
			// Same selection and report setup as the print handler, but the report is shown on
			// screen instead of being printed.
			try
			{
				System.Data.DataRow row = DataGridViewBase.GetHighlightedDataRowFromDataGridView(dataGridViewBase_PackingSlips);
				if (row == null)
					throw new Exception("No Packing Slip selected to print");

				PackingSlipReport report = new PackingSlipReport();

				List<int> slips = new List<int>();
				slips.Add(HelperObject.ObjectToInt(row["Oid"]));

				report.Init(slips, false, null, false, false);
				report.ShowPreview();
			}
			catch (Exception x)
			{
				DisplayException(x);
			}
		}

		//------------------------------------------------------
		private void button_PrintConsolidatedPackingSlip_Click_1(object sender, EventArgs e)
		{
			// Collects the Oid of every selected packing slip row into one report; with no rows
			// selected the empty list is still passed to Init.
			try
			{
				PackingSlipReport report = new PackingSlipReport();

				List<int> slips = new List<int>();
				
				foreach (DataGridViewRow dgvrow in dataGridViewBase_PackingSlips.SelectedRows)
				{
					// Each grid row is expected to be bound to a DataRowView, and its underlying
					// DataRow supplies the packing slip Oid.
					slips.Add(HelperObject.ObjectToInt(((System.Data.DataRowView)(dgvrow.DataBoundItem)).Row["Oid"]));
				}


				report.Init(slips, false, null, false, false);
				report.Print();
			}
			catch (Exception x)
			{
				DisplayException(x);
			}
		}

		//------------------------------------------------------
		private void button_PreviewConsolidatedPackingSlip_Click_1(object sender, EventArgs e)
		{
			try
			{
				// Preview counterpart of the consolidated print handler, built from the same
				// selected rows.
				PackingSlipReport report = new PackingSlipReport();

				List<int> slips = new List<int>();

				foreach (DataGridViewRow dgvrow in dataGridViewBase_PackingSlips.SelectedRows)
				{
					slips.Add(HelperObject.ObjectToInt(((System.Data.DataRowView)(dgvrow.DataBoundItem)).Row["Oid"]));
				}


				report.Init(slips, false, null, false, false);
				report.ShowPreview();
			}
			catch (Exception x)
			{
				DisplayException(x);
			}
		}

		//------------------------------------------------------
		private void button_SendConsolidatedPackingSlips_Click(object sender, EventArgs e)
		{
			// Sends the selected packing slips as one consolidated document to the chosen contact
			// point: by email when that contact point is of email type, otherwise by printing.
			try
			{
				int oid = contactPointLookUp1.IntValue;
				// IntValue 0 is treated as no contact point chosen.
				if (oid == 0)
					throw new Exception("A Contact Point to send the consolidated packing slip to must be entered");

				List<int> slips; //create us a list of oids
				DataSet ds;

				ds = ClientApplicationManager.Instance.Factory.GetCommonService().GetDataSetFromSql(
				string.Format(@"
						Select * from Contactpoint where Oid = {0}", oid)); //dataset holding the Contact point

				// The lookup is expected to return one row; if none exists Rows[0] throws and the
				// catch reports it.
				ContactPointDR contactpointDR = new ContactPointDR(ds.Tables[0].Rows[0]);

				slips = new List<int>();
				foreach (DataGridViewRow dgvrow in dataGridViewBase_PackingSlips.SelectedRows)
				{
					slips.Add(HelperObject.ObjectToInt(((System.Data.DataRowView)(dgvrow.DataBoundItem)).Row["Oid"]));
				}


				if (slips.Count > 0)
				{
					DatabaseManagerDR databaseManagerDR = ClientApplicationManager.Instance.Factory.GetCommonService().GetDatabaseManagerDR();
					string subject = "Consolidated Packing Slip for Sales Order " + salesOrderDR.Code + " from " + databaseManagerDR.Name;

					//try to work out which staff is responsible for that order
					int staffOid = ClientApplicationManager.Instance.StaffOid;
					if (salesOrderDR.EnteredByStaff != 0)
						staffOid = salesOrderDR.EnteredByStaff;

					if (salesOrderDR.ThisPackingSlipStaff != 0)
						staffOid = salesOrderDR.ThisPackingSlipStaff;

					if (contactpointDR.Type == enumContactPointType.eEMail)
					{
						// Email needs a sending staff member, so a zero staff Oid stops here
						// before any queries run.
						if (staffOid == 0)
							throw new Exception("This Packing Slip Staff or Entered By/Responsible Staff member must be entered");

						//get details of client and our own staff to fill in email details
						ds = ClientApplicationManager.Instance.Factory.GetCommonService().GetDataSetFromSql(
							string.Format(@"
								Select ltrim(rtrim(isnull(e.Description,'') + ' ' + isnull(a.description,''))) from account a inner join entity e --added isnull
								on a.mainentity = e.oid where a.oid =  {0}", salesOrderDR.ReceivableAccount));
						// The entity and account descriptions are joined with a space and trimmed,
						// with null parts treated as empty, to form the name passed to the email
						// call.
						string entity = HelperObject.ObjectToString(ds.Tables[0].Rows[0][0]);

						ds = ClientApplicationManager.Instance.Factory.GetCommonService().GetDataSetFromSql(
							string.Format(@"
								Select S.Description, DeliveryAddress from staff s left outer join contactpoint cp on
								s.EmailContactpoint = cp.oid where s.Oid = {0}", staffOid));
						string replyAddress = string.Empty;
						// Column 0 is the staff Description and column 1 is the address of the
						// staff member's email contact point, which is null when the left join
						// finds none.
						string staffLogin = HelperObject.ObjectToString(ds.Tables[0].Rows[0][0]);

						//we use staff email, unless staff doesn't have one, then we use the default
						if (!String.IsNullOrEmpty(HelperObject.ObjectToString(ds.Tables[0].Rows[0][1])))
						{
							replyAddress = HelperObject.ObjectToString(ds.Tables[0].Rows[0][1]);
						}
						else
						{
							EmailManagerDR emailManagerDR = ClientApplicationManager.Instance.Factory.GetCommonService().GetEmailManagerDR();
							replyAddress = emailManagerDR.DefaultEmailAddress;
						}

						// The selected slip Oids go to the receivable service, which sends them to
						// the contact point's delivery address with the subject built above.
						ClientApplicationManager.Instance.Factory.GetReceivableService().SalesOrderEmailPackingSlip(slips, true, "", false, false, replyAddress,
							staffLogin, contactpointDR.DeliveryAddress, entity, subject);

						MessageBox.Show("Consolidated Packing Slip sent");
					}
					else
					{
						PackingSlipReport report = new PackingSlipReport();
						report.Init(slips, false, null, false, false);
						report.Print();

						MessageBox.Show("Consolidated Packing Slip printed");
					}
				}
				else
				{
					// An empty selection only shows a message; no contact point or staff checks
					// run past this point.
					MessageBox.Show("You must select packing slips to consolidate and transport");
				}
			}
			catch (Exception x)
			{
				DisplayException(x);
			}
		}

		//------------------------------------------------------
		private void contactPointLookUp1_Enter(object sender, EventArgs e)
		{
			// On each entry the contact point lookup is linked to the receivable account lookup,
			// so its choices follow the account currently selected.
			contactPointLookUp1.AssociatedReceivableAccountLookUp = receivableAccountLookUp_ReceivableAccount;
		}

		//------------------------------------------------------
		private void button_PrintPickList_Click_1(object sender, EventArgs e)
		{
			// Saves the order, prints its pick list, optionally emails the same report as a PDF,
			// then closes the form.
			try
			{
				//validate fields and handle
				bindingSource_SalesOrder.EndEdit();
				bindingSource_SalesOrderLines.EndEdit();
				// Saving first makes sure salesOrderDR.Oid refers to a stored order before the
				// report loads it.
				SaveSalesOrderAndResetDataSources(false);

				SalesOrderPickListReport report = new SalesOrderPickListReport();
				report.Init(salesOrderDR.Oid);

				report.Print();

				// An email is attempted only when the account has a pick list contact point, and
				// only if that contact point is of email type.
				if (ReceivableAccountDR.PickListContactPoint > 0)
				{
					//Send the pick list to an email address
					DataSet ds = ClientApplicationManager.Instance.Factory.GetCommonService().GetDataSetFromSql(
							string.Format(@"
						Select * from Contactpoint where Oid = {0}", this.ReceivableAccountDR.PickListContactPoint));
					ContactPointDR contactpointDR = new ContactPointDR(ds.Tables[0].Rows[0]);

					if (contactpointDR.Type == enumContactPointType.eEMail)
					{
						DatabaseManagerDR databaseManagerDR = ClientApplicationManager.Instance.Factory.GetCommonService().GetDatabaseManagerDR();
						string subject = "Pick List for Sales Order " + salesOrderDR.Code;
						// Client order number and reference are appended only when present, for
						// example "Pick List for Sales Order A1, PO7 from Name" when the reference
						// is empty.
						if (!String.IsNullOrEmpty(salesOrderDR.ClientOrderNo))
							subject = subject + ", " + salesOrderDR.ClientOrderNo;
						if (!String.IsNullOrEmpty(salesOrderDR.ClientOrderReference))
							subject = subject + ", " + salesOrderDR.ClientOrderReference;

						subject = subject + " from " + databaseManagerDR.Name;


						//try to work out which staff is responsible for that order
						int staffOid = ClientApplicationManager.Instance.StaffOid;
						if (salesOrderDR.EnteredByStaff != 0)
							staffOid = salesOrderDR.EnteredByStaff;

						if (salesOrderDR.ThisPackingSlipStaff != 0)
							staffOid = salesOrderDR.ThisPackingSlipStaff;

						//Now try and email it
						try
						{
							// The inner try keeps a failed send from reaching the outer catch, so
							// the failure is shown as a message and the form still closes below.
							cService.MakePdfCommunicationAndSend(staffOid, //sending staff
								subject,// string pSubject,
								"Please review the attached Pick List and contact us if it does not meet your requirements.",//string pMessage,
								report.GetPDF(),//byte[] pInArray,
								0, //oidInvoice,
								this.ReceivableAccountDR.Oid,  //oidAccount,
								this.ReceivableAccountDR.PickListContactPoint,//int oidContactpoint,
								true); //forceOnContactPoint
							MessageBox.Show("Pick List sent to " + contactpointDR.Description + "[" + contactpointDR.DeliveryAddress + "]");
						}
						catch (Exception x)
						{
							MessageBox.Show("FAILED sending Pick List to " + contactpointDR.Description + "[" + contactpointDR.DeliveryAddress + "] " + x.Message);
						}
					}
				}

				// Reached after printing whether or not an email was sent or failed.
				FormCloseRequestBy = enumFormCloseRequestedBy.ProgramMustClose;
				Close();
			}
			catch (Exception x)
			{
				DisplayException(x);
			}
		}

		//------------------------------------------------------
		private void button_PreviewInvoice_Click_1(object sender, EventArgs e)
		{
			try
			{
				// Previews every selected invoice row, using the InvoiceOid column from each bound
				// row; with nothing selected no report is built.
				List<int> oids = new List<int>();
				foreach (DataGridViewRow dgvrow in dataGridViewBase_Invoices.SelectedRows)
				{
					oids.Add(HelperObject.ObjectToInt(((System.Data.DataRowView)(dgvrow.DataBoundItem)).Row["InvoiceOid"]));
				}
				
				if (oids.Count > 0)
				{
					ReceivableInvoiceReport report = new ReceivableInvoiceReport();
					report.Init(oids,false, "");
					report.ShowPreview();
				}
			}
			catch (Exception x)
			{
				DisplayException(x);
			}
		}

		/// <summary>
		/// Validates the order, saves it, creates any needed packing slips, prints and invoices all
		/// uninvoiced slips for the order, notifies AcceptHandler and closes; errors go to the
		/// status strip instead of a dialog.
		/// </summary>
		private void button_SavePrintConsolidatePackingSlipCreateInvoice_Click_1(object sender, EventArgs e)
		{
			ReceivableService pService = ClientApplicationManager.Instance.Factory.GetReceivableService();
			CommonService cService = ClientApplicationManager.Instance.Factory.GetCommonService();

			// These EndEdit calls sit outside the try, so an exception from them is not caught by
			// the status strip handler below.
			bindingSource_SalesOrder.EndEdit();
			bindingSource_SalesOrderLines.EndEdit();

			try
			{
				SalesOrderDR obj = new SalesOrderDR(DataSet);
				// Checks run in order (account set, not a cash sale, margin approved, not on hold)
				// and the first failure stops everything before any save.
				if (obj.ReceivableAccount == 0)
					throw new Exception("Receivable account not entered");

				//get the account data - we need this
				this.CheckAndLoadReceivableAccountDR();
				if (this.ReceivableAccountDR.CashSaleAccount)
					throw new Exception("Cannot invoice cash sale account.  Make sure client pays for goods via the 'Cash Sale Payment Details' tab");

				if(obj.MarginStatus == enumSalesOrderMarginStatus.cNeedsApproving)
					throw new Exception("Margin has not been approved");

				if (obj.InvoiceCreateTime == enumReceivableAccountInvoiceCreateTime.cHold)
					throw new Exception("Cannot invoice a held sales order.  Make sure this is taken off hold before continuing");


				// This check runs before the save, so a failure here leaves the order unsaved.
				this.CheckIsAccountStoppedAndNewPositivePackingSlipLines();
				SaveSalesOrderAndResetDataSources(false);
				// The order is wrapped again after the save so the Oid used below comes from the
				// saved DataSet.
				SalesOrderDR refrestedSalesOrderDR = new SalesOrderDR(DataSet);

				pService.SalesOrderCreatePackingSlipsIfRequired(ClientApplicationManager.Instance.UserOid, DataSet, true);
				// Selects packing slips of this order that have no ReceivableInvoice yet, passing
				// the order Oid as the @Oid parameter of sp_executesql.
				string pSql = "EXEC sp_executesql N'SELECT * FROM PackingSlip WHERE ReceivableInvoice is null AND SalesOrder = @Oid',"
				+ "N'@Oid int', " + refrestedSalesOrderDR.Oid;
				System.Data.DataSet ds = cService.GetDataSetFromSql(pSql);
				List<int> oids = new List<int>();
				DataTable table = ds.Tables[0];
				// With no uninvoiced slips, nothing is printed or invoiced, but AcceptHandler
				// still runs and the form still closes.
				if (table.Rows.Count > 0)
				{
					foreach (DataRow row in table.Rows)
					{
						PackingSlipDR pDR = new PackingSlipDR(row);
						oids.Add(pDR.Oid);
					}

					PackingSlipReport report = new PackingSlipReport();

					report.Init(oids, false, "", false, false);
					report.Print();

					// Invoicing follows printing, so the printed slips are the same set picked up
					// by this query.
					pService.SalesOrderInvoiceOutstandingPackingSlips(refrestedSalesOrderDR.Oid, null, 0, DateTime.Today);
				}

				if (AcceptHandler != null)
				{
					// AcceptHandler receives this form's DataSet after the save, so the caller
					// sees the saved order.
					AcceptHandler(DataSet);
				}
				FormCloseRequestBy = enumFormCloseRequestedBy.ProgramMustClose;
				Close();
			}
			catch (Exception x)
			{
				StatusStripText = x.Message;
			}
		}

		//---------------------------------------------------------
		private void button_AddStock_Click_1(object sender, EventArgs e)
		{
			// Records when the user last acted; the Add Stock button also becomes the form's
			// AcceptButton so Enter triggers it.
			lastActionTime = DateTime.Now;

			AcceptButton = button_AddStock;

			try
			{
				//if you get as far down the Chain as here, and don't know your account then you go back to beginning
				if (salesOrderDR.ReceivableAccount == 0)
				{
					// Focus moves to the account lookup before the throw, so the user lands on the
					// field that must be filled.
					receivableAccountLookUp_ReceivableAccount.Focus();
					throw new Exception("Receivable Account must be set up before adding lines");
				}

				HandleAddSalesOrderLine();
			}
			catch (Exception x)
			{
				DisplayException(x);
			}
		}

		private void dataGridViewBase_Lines_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			// Colours a warning cell red when it reads "Supply required", and a back order cell
			// red when its value is not zero; null arguments or values leave the cell unstyled.
			if (e == null)
				return;
			if (e.Value == null)
				return;

			if (dataGridViewBase_Lines.Columns[e.ColumnIndex].Name == "colWarningMessage"
				&& e.Value.ToString() == "Supply required")
			{
				e.CellStyle.BackColor = Color.Red;
			}

			if (e.ColumnIndex == this.colBackOrder.Index)
			{
				// The back order value is converted to decimal, so both positive and negative
				// amounts turn the cell red.
				decimal d = HelperObject.ObjectToDecimal(e.Value);
				if (d != 0)
				{
					e.CellStyle.BackColor = Color.Red;
				}
			}
		}

		private void dataGridViewBase_Lines_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
		{
			// Header rows have a negative index and are ignored.
			if (e.RowIndex >= 0)
			{
				//capture changes to cells in grid
				List<int> temp = new List<int>();
				temp.Add(colDeliveredToday.Index);
				temp.Add(colOrdered.Index);
				temp.Add(colPrice.Index);
				temp.Add(colDiscountPercent.Index);
				temp.Add(colCostPrice.Index);
				// These five columns must hold a decimal before any further checks run.
				List<int> decimalCells = temp;
				if (decimalCells.Contains(e.ColumnIndex))
				{
					try
					{
						// A non-string formatted value becomes null through the as cast, so it
						// fails the parse just like text that is not a number, and the cell stays
						// in edit.
						decimal.Parse(e.FormattedValue as string);
					}
					catch
					{
						e.Cancel = true;
						MessageBox.Show("You have entered an invalid value. Value must be a decimal.");
						return;
					}
				}

				// Delivered today drives the ordered quantity: raising it past what remains grows
				// Quantity, and lowering it shrinks Quantity by the same amount, never below zero.
				if (e.ColumnIndex == colDeliveredToday.Index)
				{
					DataGridViewTextBoxCell cell = dataGridViewBase_Lines[e.ColumnIndex, e.RowIndex] as DataGridViewTextBoxCell;

					decimal oldValue = HelperObject.ObjectToDecimal(cell.Value);
					decimal newValue = HelperObject.ObjectToDecimal(e.FormattedValue);

					// Quantity edits are rounded to the application's quantity decimal places
					// before being compared or stored.
					newValue = decimal.Round(newValue, ClientApplicationManager.Instance.QuantityDecimalPlaces);

					decimal delta = newValue - oldValue; //+ve is positive back order, -ve is positive Quantity

					// The line is taken from the grid's current row, which is the row being
					// validated.
					DataGridViewRow row = this.dataGridViewBase_Lines.CurrentRow;
					DataRowView rowView = row.DataBoundItem as DataRowView;
					DataRow dataRow = rowView.Row;

					SalesOrderLineDR lineDR = new SalesOrderLineDR(dataRow);

					lineDR.DeliveredToday = newValue;

					// Example: Quantity 10, supplied 4, delivered today changed from 2 to 8 gives
					// delta 6 and 4 + 8 = 12 > 10, so Quantity becomes 12 and
					// NotYetSuppliedQuantity 12 - 4 - 8 = 0.
					if (delta > 0 && lineDR.SuppliedQuantity + lineDR.DeliveredToday > lineDR.Quantity)
					{
						lineDR.Quantity = lineDR.SuppliedQuantity + lineDR.DeliveredToday;
					}

					// Example: Quantity 12, supplied 4, delivered today changed from 8 to 5 gives
					// delta -3 and 4 + 5 = 9 < 12, so Quantity becomes 9 and
					// NotYetSuppliedQuantity 9 - 4 - 5 = 0.
					if (delta < 0 && lineDR.SuppliedQuantity + lineDR.DeliveredToday < lineDR.Quantity)
					{
						decimal tempQuantity = lineDR.Quantity + delta;
						if (tempQuantity < 0)
							tempQuantity = 0;
						lineDR.Quantity = tempQuantity;
					}

					lineDR.NotYetSuppliedQuantity = lineDR.Quantity - lineDR.SuppliedQuantity - lineDR.DeliveredToday;
					// Margin and order totals are refreshed after every accepted quantity change
					// so the display matches the row.
					lineDR.SetMargin();
					redisplaySalesOrderTotals();
				}

				if (e.ColumnIndex == colOrdered.Index)
				{
					// An ordered quantity edit is written straight to the row, and the outstanding
					// amount is recomputed from it.
					decimal newValueOrd = HelperObject.ObjectToDecimal(e.FormattedValue);
					newValueOrd = decimal.Round(newValueOrd, ClientApplicationManager.Instance.QuantityDecimalPlaces);

					DataGridViewRow row = this.dataGridViewBase_Lines.CurrentRow;
					DataRowView rowView = row.DataBoundItem as DataRowView;
					DataRow dataRow = rowView.Row;

					SalesOrderLineDR lineDR = new SalesOrderLineDR(dataRow);

					lineDR.Quantity = newValueOrd;
					lineDR.NotYetSuppliedQuantity = lineDR.Quantity - lineDR.SuppliedQuantity - lineDR.DeliveredToday;
					lineDR.SetMargin();
					redisplaySalesOrderTotals();
				}

				if (e.ColumnIndex == colPrice.Index)
				{
					// Price changes go through up to three checks in turn (invoiced lock, selling
					// below cost, margin below threshold), and each check runs only if none before
					// it rejected the change.
					decimal newValuePr = HelperObject.ObjectToDecimal(e.FormattedValue);
					newValuePr = decimal.Round(newValuePr, ClientApplicationManager.Instance.PriceDecimalPlaces);

					DataGridViewRow row = this.dataGridViewBase_Lines.CurrentRow;
					DataRowView rowView = row.DataBoundItem as DataRowView;
					DataRow dataRow = rowView.Row;

					SalesOrderLineDR lineDR = new SalesOrderLineDR(dataRow);

					bool refreshAndModify = true;
					// Once part of a line is invoiced its price is locked; the grid edit is
					// cancelled so the cell shows the stored price again.
					if (lineDR.SomeInvoiced)
					{
						lineDR.Price = lineDR.Price;
						this.StatusStripText = "Some Invoiced - Price may not be changed";
						refreshAndModify = false;
						e.Cancel = dataGridViewBase_Lines.IsCurrentCellInEditMode;
						dataGridViewBase_Lines.CancelEdit();
					}
					
					//potential price should not be lower than last cost price
					if (refreshAndModify && receivableManagerDR.CheckForSellingBelowCost)
					{
						// The below-cost test uses the new price after the line's existing
						// discount, compared with CostPriceMarginReport.
						decimal potentialMarginPrice = HelperMath.GetDiscountedPrice(newValuePr, lineDR.DiscountPercent);
						if (potentialMarginPrice < lineDR.CostPriceMarginReport)
						{
							DialogResult pDResult =
							MessageBox.Show("Discounted Price "
								+ potentialMarginPrice.ToString("n2") + " Selling Below Cost " +
								lineDR.CostPriceMarginReport.ToString("n2"), "WARNING",
								MessageBoxButtons.OKCancel,
								MessageBoxIcon.Warning,
								MessageBoxDefaultButton.Button1);
							// Cancel rejects the edit and reverts the cell; OK lets the change
							// continue to the margin check.
							if (pDResult == DialogResult.Cancel)
							{
								lineDR.Price = lineDR.Price;
								refreshAndModify = false;
								e.Cancel = dataGridViewBase_Lines.IsCurrentCellInEditMode;
								dataGridViewBase_Lines.CancelEdit();
							}
						}
					}

					//check for that the discount on new price is above the standard margin
					if (refreshAndModify && stockAndGarleRixLineHelper.LowMarginThreshold != 0)
					{
						decimal potentialPrice = HelperMath.GetDiscountedPrice(newValuePr, lineDR.DiscountPercent);
						decimal potentialMargin = HelperMath.Margin(potentialPrice, lineDR.CostPriceMarginReport);
						if (potentialMargin < stockAndGarleRixLineHelper.LowMarginThreshold)
						{
							DialogResult pDResult =
							MessageBox.Show("Discounted Price "
								+ potentialPrice.ToString("n2") + " Selling Below normal Margin " +
								stockAndGarleRixLineHelper.LowMarginThreshold.ToString("n2"), "WARNING",
								MessageBoxButtons.OKCancel,
								MessageBoxIcon.Warning,
								MessageBoxDefaultButton.Button1);
							if (pDResult == DialogResult.Cancel)
							{
								lineDR.Price = lineDR.Price;
								refreshAndModify = false;
								e.Cancel = dataGridViewBase_Lines.IsCurrentCellInEditMode;
								dataGridViewBase_Lines.CancelEdit();
							}
						}
					}

					// The row's Price is written only if every check accepted it, followed by a
					// margin and totals refresh.
					if (refreshAndModify)
					{
						lineDR.Price = newValuePr;
						lineDR.SetMargin();
						redisplaySalesOrderTotals();
					}
				}

				if (e.ColumnIndex == colDiscountPercent.Index)
				{
					// Discount is rounded to two decimal places and tested with the row's current
					// price rather than a new one.
					decimal newValueDPr = HelperObject.ObjectToDecimal(e.FormattedValue);
					newValueDPr = decimal.Round(newValueDPr, 2);

					DataGridViewRow row = this.dataGridViewBase_Lines.CurrentRow;
					DataRowView rowView = row.DataBoundItem as DataRowView;
					DataRow dataRow = rowView.Row;

					SalesOrderLineDR lineDR = new SalesOrderLineDR(dataRow);

					bool refreshAndModify = true;
					// A partly invoiced line keeps its discount; only the status strip reports the
					// refusal.
					if (lineDR.SomeInvoiced)
					{
						lineDR.DiscountPercent = lineDR.DiscountPercent;
						StatusStripText = "Some Invoiced - Discount may not be changed";
						refreshAndModify = false;
					}

					if (refreshAndModify && newValueDPr > 100 || newValueDPr < -100)
					{
						lineDR.DiscountPercent = lineDR.DiscountPercent;
						StatusStripText = "Discount " + newValueDPr.ToString("n1") + " must not exceed 100";
						refreshAndModify = false;
					}

					//potential price should not be lower than last cost price
					if (refreshAndModify && receivableManagerDR.CheckForSellingBelowCost)
					{
						// The discounted price is built from the stored price and the proposed
						// discount, then compared with the line's cost.
						decimal potentialMarginPrice = HelperMath.GetDiscountedPrice(lineDR.Price, newValueDPr);
						if (potentialMarginPrice < lineDR.CostPriceMarginReport)
						{
							DialogResult pDResult =
							MessageBox.Show("Discounted Price "
								+ potentialMarginPrice.ToString("n2") + " Selling Below Cost " +
								lineDR.CostPriceMarginReport.ToString("n2"), "WARNING",
								MessageBoxButtons.OKCancel,
								MessageBoxIcon.Warning,
								MessageBoxDefaultButton.Button1);
							if (pDResult == DialogResult.Cancel)
							{
								lineDR.DiscountPercent = lineDR.DiscountPercent;
								refreshAndModify = false;
							}
						}
					}

					//check for that the discount on new price is above the standard margin
					if (refreshAndModify && stockAndGarleRixLineHelper.LowMarginThreshold != 0)
					{
						decimal potentialPrice = HelperMath.GetDiscountedPrice(lineDR.Price, newValueDPr);
						decimal potentialMargin = HelperMath.Margin(potentialPrice, lineDR.CostPriceMarginReport);
						if (potentialMargin < stockAndGarleRixLineHelper.LowMarginThreshold)
						{
							DialogResult pDResult =
							MessageBox.Show("Discounted Price "
								+ potentialPrice.ToString("n2") + " Selling Below normal Margin " +
								stockAndGarleRixLineHelper.LowMarginThreshold.ToString("n2"), "WARNING",
								MessageBoxButtons.OKCancel,
								MessageBoxIcon.Warning,
								MessageBoxDefaultButton.Button1);
							if (pDResult == DialogResult.Cancel)
							{
								lineDR.DiscountPercent = lineDR.DiscountPercent;
								refreshAndModify = false;
							}
						}
					}

					if (refreshAndModify)
					{
						// The new discount is stored only when no check refused it.
						lineDR.DiscountPercent = newValueDPr;
						lineDR.SetMargin();
						redisplaySalesOrderTotals();
					}
				}


				if (e.ColumnIndex == colCostPrice.Index)
				{
					// Cost price edits are rounded to price decimal places and tested against the
					// line's current discounted price.
					decimal newValueCost = HelperObject.ObjectToDecimal(e.FormattedValue);
					newValueCost = decimal.Round(newValueCost, ClientApplicationManager.Instance.PriceDecimalPlaces);

					DataGridViewRow row = this.dataGridViewBase_Lines.CurrentRow;
					DataRowView rowView = row.DataBoundItem as DataRowView;
					DataRow dataRow = rowView.Row;

					SalesOrderLineDR lineDR = new SalesOrderLineDR(dataRow);

					bool refreshAndModify = true;
					// A partly invoiced line keeps its cost price, and the status strip says why.
					if (lineDR.SomeInvoiced)
					{
						lineDR.CostPriceMarginReport = lineDR.CostPriceMarginReport;
						refreshAndModify = false;
						this.StatusStripText = "Some Invoiced - Cost Price may not be changed";
					}

					//potential price should not be lower than new Cost Price
					if (refreshAndModify && receivableManagerDR.CheckForSellingBelowCost && lineDR.DiscountedPrice < newValueCost)
					{
						DialogResult pDResult =
						MessageBox.Show("Discounted Price "
							+ lineDR.DiscountedPrice.ToString("n2") + " Selling Below Cost " +
							newValueCost.ToString("n2"), "WARNING",
							MessageBoxButtons.OKCancel,
							MessageBoxIcon.Warning,
							MessageBoxDefaultButton.Button1);
						if (pDResult == DialogResult.Cancel)
						{
							lineDR.CostPriceMarginReport = lineDR.CostPriceMarginReport;
							refreshAndModify = false;
						}
					}

					//check for that the discount on new price is above the standard margin
					if (refreshAndModify && stockAndGarleRixLineHelper.LowMarginThreshold != 0)
					{
						// Margin is computed from the existing discounted price and the proposed
						// cost.
						decimal potentialMargin = HelperMath.Margin(lineDR.DiscountedPrice, newValueCost);
						if (potentialMargin < stockAndGarleRixLineHelper.LowMarginThreshold)
						{
							DialogResult pDResult =
							MessageBox.Show("Discounted Price "
								+ lineDR.DiscountedPrice.ToString("n2") + " Selling Below normal Margin " +
								stockAndGarleRixLineHelper.LowMarginThreshold.ToString("n2"), "WARNING",
								MessageBoxButtons.OKCancel,
								MessageBoxIcon.Warning,
								MessageBoxDefaultButton.Button1);
							if (pDResult == DialogResult.Cancel)
							{
								lineDR.CostPriceMarginReport = lineDR.CostPriceMarginReport;
								refreshAndModify = false;
							}
						}
					}

					if (refreshAndModify)
					{
						// Storing the new cost changes the margin, so SetMargin and the totals
						// refresh follow straight after.
						lineDR.CostPriceMarginReport = newValueCost;
						lineDR.SetMargin();
						redisplaySalesOrderTotals();
					}
				}
			}
		}
	}
}
