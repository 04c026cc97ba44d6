/*
 * Runs branch clean-up jobs on stock and purchasing data, writing every report line and progress
 * message into one shared list box. The selected branch (required) and bin location (optional)
 * feed SQL reports of stock on hand, built by ShowStockBranchBinLocationQuantities with one of
 * three filters. The matching adjust buttons send those selections and an action keyword to
 * StockService.SetStockBranchClearanceAdjustments. Purchase orders and stock transfers follow a
 * show-then-delete order: the show handler stores its query result in a field, and the delete
 * handler walks those stored rows without querying again. The services and the user oid are only
 * set in the Load handler.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace Veldazo
{
	/// <summary>
	/// Accept and Cancel do no work, so the form holds no pending edits. Each button commits or
	/// reports its own work at once.
	/// </summary>
	public class StockBranchClearanceAdjustmentEdit : BaseEditForm
	{
		/// <summary>
		/// Set in the Load handler and used by every report query.
		/// </summary>
		private CommonService cService;
		/// <summary>
		/// Set in the Load handler; used to read the stock manager's security roles and to run the
		/// adjustments and transfer deletions.
		/// </summary>
		private StockService sService;
		/// <summary>
		/// Assigned only inside the purchase order delete handler, just before it is used.
		/// </summary>
		private PayableService pService;

		/// <summary>
		/// Oid of the current user, read in the Load handler and passed to each clearance
		/// adjustment call.
		/// </summary>
		private int User;
		/// <summary>
		/// Holds the last purchase order report. The delete handler refuses to run while this is
		/// null and deletes exactly these rows, even if the branch has changed since the report.
		/// </summary>
		private DataTable oldPurchaseOrderTable;

		/// <summary>
		/// Transfer
		/// </summary>
		DataTable oldStockTransferTable;




		/// <summary>
		/// Designer container, released in Dispose.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private BaseListBox baseListBox1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private BranchLookUp branchLookUp1;
		private BinLocationLookUp binLocationLookUp1;
		private System.Windows.Forms.TabPage NotNormallyStocked;
		private SwitchEdit switchEdit_DeleteBinIfUnused;
		private Button button_AdjustBinQuantitiesToZero;
		private SwitchEdit switchEdit_RemoveStockFromBin;
		private Button button_ShowBinQuantities;
		private System.Windows.Forms.TabPage MissingBinLocations;
		private Button button_ShowMissingBinLocationStock;
		private Button button_AdjustMissingBinLocationStockToZero;
		private System.Windows.Forms.TabPage NegativeStock;
		private Button button_ShowNegativeStock;
		private Button button_AdjustNegativeStockToZero;
		private System.Windows.Forms.TabPage PurchaseOrders;
		private Button button_ShowYearOldUninvoicedPurchaseorders;
		private Button button_DeleteYearOldUninvoicedPurchaseOrders;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage StockTransfers;
		private DateEdit edtTransferEndDate;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label4;
		private BaseCombo cmbTransferStatus;
		private Button button_ShowUnCompletedStockTransfers;
		private Button button_DeleteUnCompletedStockTransfers;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TabPage Documentation;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label8;

		/// <summary>
		/// Runs its setup only outside design mode, so the designer can build the form without
		/// reaching the service factory.
		/// </summary>
		public StockBranchClearanceAdjustmentEdit()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            if (!this.DesignMode)
            {
                StockService s = ClientApplicationManager.Instance.Factory.GetStockService();
                StockManagerDR m = s.GetStockManagerDR();

                // The clearance role is checked when the form is built, before the status combo is
                // filled.
                ClientApplicationManager.Instance.CheckUserContainsSecurityRole(m.StockBranchClearanceSecurityRole);
                // The combo is filled from the selection enum and then loses InTransit and
                // Completed. All stays in the list, and makeStockTransferSQL widens its status
                // test when All is chosen.
                cmbTransferStatus.InitialiseComboUsingEnum(typeof(enumStockTransferStatusSelection), default(enumStockTransferStatusSelection));
                cmbTransferStatus.RemoveItem((int)enumStockTransferStatusSelection.InTransit);
                cmbTransferStatus.RemoveItem((int)enumStockTransferStatusSelection.Completed);
				branchLookUp1.RestrictStaffInputBranch = true;
            }
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Returns true with nothing to save, because each button has already applied its own
		/// change.
		/// </summary>
		public override bool HandleAccept()
		{
			return true;
		}

		public override bool HandleCancel()
		{
			return true;
		}
		/// <summary>
		/// Shows a wait cursor while the report runs. The finally block restores the cursor even
		/// when the query or the branch check throws.
		/// </summary>
		private void button_ShowNegativeStock_Click(object sender, System.EventArgs e)
		{
			try
			{
				this.Cursor = Cursors.WaitCursor;
                ShowStockBranchBinLocationQuantities("ClearNegative");
			}
			catch(Exception ex)
			{
				BaseForm.DisplayException(ex);
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Sends the ClearNegative keyword with the current branch and bin to the stock service. A
		/// bin value of 0 is sent when no bin is chosen.
		/// </summary>
		private void button_AdjustNegativeStockToZero_Click(object sender, System.EventArgs e)
		{
			try
			{
				// The message is written before the service call, so it stays in the list even
				// when the call fails and the error is shown.
				DisplayProgressInListBox("Adjusting Negative Stock to 0");
                sService.SetStockBranchClearanceAdjustments(branchLookUp1.IntValue, binLocationLookUp1.IntValue,
					User,"ClearNegative",switchEdit_DeleteBinIfUnused.Checked, switchEdit_DeleteBinIfUnused.Checked);
			}
			catch(Exception ex)
			{
				BaseForm.DisplayException(ex);
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Same flow as the negative stock report, but with the missing-bin filter.
		/// </summary>
		private void button_ShowMissingBinLocationStock_Click(object sender, System.EventArgs e)
		{
			try
			{
				this.Cursor = Cursors.WaitCursor;
				ShowStockBranchBinLocationQuantities("ClearMissingBin");
			}
			catch(Exception ex)
			{
				BaseForm.DisplayException(ex);
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Asks the stock service to adjust stock for the chosen branch and bin, writing a progress
		/// line first.
		/// </summary>
		private void button_AdjustMissingBinLocationStockToZero_Click(object sender, System.EventArgs e)
		{
			try
			{
				DisplayProgressInListBox("Adjusting Missing Bin Location Stock to 0");
                sService.SetStockBranchClearanceAdjustments(branchLookUp1.IntValue, binLocationLookUp1.IntValue,
					User,"ClearMissing",switchEdit_DeleteBinIfUnused.Checked, switchEdit_DeleteBinIfUnused.Checked);
			}
			catch(Exception ex)
			{
				BaseForm.DisplayException(ex);
			}
		}

		/// <summary>
		/// Same flow as the other reports, but with the bin filter, which keeps only stock linked
		/// to a bin.
		/// </summary>
		private void button_ShowBinQuantities_Click(object sender, System.EventArgs e)
		{
			try
			{
				this.Cursor = Cursors.WaitCursor;
				ShowStockBranchBinLocationQuantities("ClearBin");
			}
			catch(Exception ex)
			{
				BaseForm.DisplayException(ex);
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Needs the bin location maintenance role in addition to the clearance role checked in the
		/// constructor. The role is read from the stock manager record on each click.
		/// </summary>
		private void button_AdjustBinQuantitiesToZero_Click(object sender, System.EventArgs e)
		{
			try
			{
				StockManagerDR m = sService.GetStockManagerDR();

				ClientApplicationManager.Instance.CheckUserContainsSecurityRole(m.BinLocationMaintenanceSecurityRole);
                DisplayProgressInListBox("Adjusting Bin Location Stock to 0");
				// Forwards both switches: Remove Stock From Bin and Delete Bin If Unused.
				sService.SetStockBranchClearanceAdjustments(branchLookUp1.IntValue,binLocationLookUp1.IntValue,
					User,"ClearBin",switchEdit_RemoveStockFromBin.Checked,switchEdit_DeleteBinIfUnused.Checked);
			}
			catch(Exception ex)
			{
				BaseForm.DisplayException(ex);
			}
		}

		/// <summary>
		/// Changes three parts of one query by showType: the join type to the bin tables, extra
		/// WHERE terms and the HAVING test. Any showType other than ClearBin or ClearMissingBin
		/// gets the negative stock filter.
		/// </summary>
		private void ShowStockBranchBinLocationQuantities(string showType)
		{
			// ShowTypes ClearNegative,ClearBin and ClearMissingBin let's keep it simple for now
			// put no restrictions on negative stock or missing BinLocations yet.

			string tWhere="";
			string additionalGroupBy="";
			string jType="";
			// A branch id of 0 means none is selected. The report stops here, so the query never
			// runs without a branch filter.
			if(branchLookUp1.IntValue==0)
			{
                throw new Exception("Must have a Branch");
			}
			tWhere=HelperString.AddWithAnd(tWhere,"B.Oid = " + branchLookUp1.IntValue.ToString());

			/// BinLoocation not Mandatory
			if(binLocationLookUp1.IntValue!=0)
			{
				tWhere=HelperString.AddWithAnd(tWhere,"BL.Oid = " + binLocationLookUp1.IntValue.ToString());
			}
            
			// The INNER joins drop stock that has no bin row. HAVING then keeps only totals other
			// than zero, whatever their sign.
			if(showType=="ClearBin")
			{
				jType="INNER ";
				additionalGroupBy="SUM(SBM.ChangedQuantity) <> 0";
			}
			else if(showType=="ClearMissingBin")
			{
				// With the LEFT joins, BL.Oid IS NULL keeps only stock that has no bin location.
				// If a bin is also chosen, BL.Oid = n and BL.Oid IS NULL can never both hold, so
				// the report comes back empty.
				jType="LEFT ";
				tWhere=HelperString.AddWithAnd(tWhere,"BL.Oid IS NULL");
				additionalGroupBy="SUM(SBM.ChangedQuantity) <> 0";
			}
			else 
			{
				// The LEFT joins keep stock with or without a bin, and HAVING keeps only totals
				// below zero.
				jType="LEFT ";
				additionalGroupBy="SUM(SBM.ChangedQuantity) < 0";
			}
				
			// OnHand sums ChangedQuantity over all of a stock branch's month rows. For example,
			// months of +5 and -8 give -3, and at an average cost of 2.50 Value is -7.50. {0} sets
			// both bin joins, {1} the filters and {2} the HAVING test. A stock branch linked to
			// two bins gives one row per bin, each summing all of its months.
			string tsql=string.Format(@"SELECT 
					B.Code As Branch,
					ISNULL(BL.Code,'Missing') As BinLocation,
					S.Code As Stock,
					SB.Oid As StockBranch,
					MAX(SBM.GLMonthEndDate) As LatestMonthEnd,			
					SUM(SBM.ChangedQuantity)AS OnHand,
					SUM(SBM.ChangedQuantity * SB.CurrentAverageCost)AS Value			
					FROM StockBranch SB 
					INNER JOIN StockBranchMonth SBM ON SBM.StockBranch = SB.Oid
					INNER JOIN Branch B On SB.Branch = B.Oid
					INNER JOIN Stock S ON SB.Stock = S.Oid			
					{0}JOIN StockBranchBinLocation SBBL ON SBBL.StockBranch = SB.Oid
					{0}JOIN BinLocation BL ON SBBL.BinLocation = BL.Oid 
					WHERE {1}			
					GROUP BY B.Code, S.Code, BL.Code, SB.Oid
					HAVING {2}					
					ORDER BY 1, 2, 3", jType, tWhere, additionalGroupBy);
            
			DataTable tTable=cService.GetDataTableFromSql(tsql);
			tTable.TableName="Bins";
            // The list is cleared only when rows came back. An empty report appends its header and
            // End of Report under the earlier output.
            if (tTable.Rows.Count > 0)
            {
                baseListBox1.Items.Clear();
            }
			DisplayProgressInListBox("BinLocation\t Stock\t OnHand\t Value");

			foreach(DataRow dr in tTable.Rows)
			{
                DisplayProgressInListBox(((string)dr["BinLocation"]) + "\t " + ((string)dr["Stock"]) + "\t " + HelperObject.ObjectToInt(dr["OnHand"]).ToString("N3") + "\t " + HelperObject.ObjectToInt(dr["Value"]).ToString("N3"));    
			}

			DisplayProgressInListBox("End of Report");
		}
				

		private void DisplayProgressInListBox(string message)
		{
			baseListBox1.DisplayProgressInListBox(message);
		}

		/// <summary>
		/// Lists orders of the chosen branch that are at least a year old and have a status below
		/// 5. ORDVAL sums each line as Quantity*Price*(100-DiscountPercent)/100; for example, 10 at
		/// 20.00 with 15 percent off gives 170.00. Deliveries splits received value by whether its
		/// delivery note has a payable invoice. A negative uninvoiced total is flagged as an
		/// unfinished credit request.
		/// </summary>
		private void button_ShowYearOldUninvoiocedPurchaseorders_Click(object sender, System.EventArgs e)
		{
			try
			{
				if(branchLookUp1.IntValue==0)
				{
					throw new Exception("Must have a Branch");
				}


				string tSql=string.Format(@"SELECT 
Branch.Code As Branch,
PurchaseOrder.PurchaseOrderStatus,
CASE PurchaseOrder.PurchaseOrderStatus
WHEN 0 THEN 'Pending'
WHEN 1 THEN 'Sent'
WHEN 2 THEN 'Partially Received'
WHEN 3 THEN 'Fully Received'
WHEN 4 THEN 'Partially Invoiced'
ELSE 'Fully Invoiced'
END As [Status],
Account.Code As Account,
PurchaseOrder.PurchaseOrderNo,
PurchaseOrder.OrderDate,
--PurchaseOrder.InternalNotes,
Deliveries.*,
ORDVAL.OrderValue,
CASE WHEN DeliveredNotInvoiced < 0 THEN 'UNFINISHED CREDIT REQUEST'
WHEN DeliveredInvoiced <> OrderValue THEN 'Awaiting Invoice'
ELSE '' END AS Notes,
PurchaseOrder.Oid as PurchaseOrderOid 
FROM PurchaseOrder
LEFT JOIN Branch ON PurchaseOrder.Branch = Branch.Oid
INNER JOIN Account ON PurchaseOrder.PayableAccount = Account.OID
INNER JOIN (
SELECT PurchaseOrder,SUM(Quantity*Price*(100-DiscountPercent)/100) AS OrderValue FROM PurchaseOrderLine WHERE OID is not null GROUP BY PurchaseOrder
) ORDVAL ON ORDVAL.PurchaseOrder = PurchaseOrder.OID
LEFT JOIN
(
SELECT
PurchaseOrder.OID As PurchaseOrder,
COUNT(DISTINCT DeliveryNote.OID) As DeliveryNotes,
COUNT(DISTINCT DeliveryNote.PayableInvoice) As Invoices,
MAX(DeliveryNote.ReceivedDateTime) As LastReceivedDateTime,
SUM(CASE WHEN ISNULL(DeliveryNote.PayableInvoice,0) > 0 THEN DeliveryNoteLine.Quantity*PurchaseOrderline.Price*(100-PurchaseOrderLine.DiscountPercent)/100 ELSE 0 END) As DeliveredInvoiced,
SUM(CASE WHEN ISNULL(DeliveryNote.PayableInvoice,0) = 0 THEN DeliveryNoteLine.Quantity*PurchaseOrderline.Price*(100-PurchaseOrderLine.DiscountPercent)/100 ELSE 0 END) As DeliveredNotInvoiced
FROM 
PurchaseOrder
LEFT JOIN DeliveryNote ON DeliveryNote.PurchaseOrder = PurchaseOrder.OID
LEFT JOIN DeliveryNoteLine ON DeliveryNoteLine.DeliveryNote = DeliveryNote.OID
LEFT JOIN PurchaseOrderLine ON DeliveryNoteLine.PurchaseOrderLine = PurchaseOrderLine.OID
WHERE PurchaseOrder.OID is not null
AND PurchaseOrder.Branch = {0}  
AND PurchaseOrder.OrderDate <= DATEADD(Year,-1,GETDATE())
AND PurchaseOrder.PurchaseOrderStatus < 5
GROUP BY PurchaseOrder.OID
) Deliveries ON Deliveries.PurchaseOrder = PurchaseOrder.OID
WHERE PurchaseOrder.OID is not null
AND PurchaseOrder.Branch = {0} 
AND PurchaseOrder.OrderDate <= DATEADD(Year,-1,GETDATE())
AND PurchaseOrder.PurchaseOrderStatus < 5
ORDER BY 1 , 2 , 3 , 4 , 5 ",
						branchLookUp1.IntValue.ToString());

				// Stored in the field so the delete button acts on exactly the rows shown here.
				oldPurchaseOrderTable=cService.GetDataTableFromSql(tSql);

				if(oldPurchaseOrderTable.Rows.Count > 0)
				{
					baseListBox1.Items.Clear();
				}

				DisplayProgressInListBox("Status\t Account\t PurchaseOrder\t OrderValue\t DeliveredInvoiced\t DeliveredNotInvoiced\t Notes");
				// Counts rows with a negative uninvoiced delivery value. The delete handler skips
				// these same rows, so this count matches what will not be deleted.
				int invalidPOCount=0;
				foreach(DataRow dr in oldPurchaseOrderTable.Rows)
				{
					decimal deliveredNotInvoiced=HelperObject.ObjectToDecimal(dr["DeliveredNotInvoiced"]);

					DisplayProgressInListBox((string)dr["Status"] 
						+ "\t " + (string)dr["Account"] 
						+ "\t " + (string)dr["PurchaseOrderNo"] 
						+ "\t " + HelperObject.ObjectToDecimal(dr["OrderValue"]).ToString("N2")
						+ "\t " + HelperObject.ObjectToDecimal(dr["DeliveredInvoiced"]).ToString("N2")
						+ "\t " + deliveredNotInvoiced.ToString("N2")
						+ "\t " + (string)dr["Notes"]
						);

					if(deliveredNotInvoiced < (decimal)0)
					{
						invalidPOCount++;
					}
				}

				DisplayProgressInListBox("Count " + oldPurchaseOrderTable.Rows.Count);
				DisplayProgressInListBox("NOTE: " + invalidPOCount + " Purchase Orders with UNFINISHED CREDIT REQUESTS will NOT be deleted");
				DisplayProgressInListBox("NOTE: Please complete or delete these Purchase Orders using the \"Incorrect(Delete P/O)\" button in the Purchase Order Edit");
				DisplayProgressInListBox("NOTE: All other Purchase Orders and Delivery Notes will be deleted");
				DisplayProgressInListBox("NOTE: Payable Invoices and Credits already approved will not be affected");
				DisplayProgressInListBox("End Of Report");


			}
			catch(Exception ex)
			{
				// Errors, including the missing-branch check, go into the list instead of a
				// dialog.
				DisplayProgressInListBox(ex.Message);
			}
		}

		/// <summary>
		/// Works through the stored report row by row. Rows with negative DeliveredNotInvoiced are
		/// skipped, and every other row is passed to DeletePurchaseOrder. Only true results add to
		/// the deleted count.
		/// </summary>
		private void button_DeleteYearOldUninvoicedPurchaseOrders_Click(object sender, System.EventArgs e)
		{
			try
			{
				if(branchLookUp1.IntValue==0)
				{
					throw new Exception("Must have a Branch");
				}

				if(oldPurchaseOrderTable ==null)
				{
					throw new Exception("Must show Year Old Uninvoiced Purchase Orders before Deleting them");
				}

				pService=ClientApplicationManager.Instance.Factory.GetPayableService();

				// The list is cleared so the header and the per-row outcomes replace the earlier
				// report.
				baseListBox1.Items.Clear();

				DisplayProgressInListBox("Status\t Account\t PurchaseOrder\t OrderValue\t DeliveredInvoiced\t DeliveredNotInvoiced\t Notes");
				
				int countDeleted=0;
				
				foreach(DataRow dr in oldPurchaseOrderTable.Rows)
				{
					int oid=HelperObject.ObjectToInt(dr["PurchaseOrderOid"]);
					decimal deliveredNotInvoiced=HelperObject.ObjectToDecimal(dr["DeliveredNotInvoiced"]);
					
					DisplayProgressInListBox((string)dr["Status"] 
						+ "\t " + (string)dr["Account"] 
						+ "\t " + (string)dr["PurchaseOrderNo"] 
						+ "\t " + HelperObject.ObjectToDecimal(dr["OrderValue"]).ToString("N2")
						+ "\t " + HelperObject.ObjectToDecimal(dr["DeliveredInvoiced"]).ToString("N2")
						+ "\t " + deliveredNotInvoiced.ToString("N2")
						+ "\t " + (string)dr["Notes"]
						);

					// This test matches the one in the report, so the skipped rows are the ones
					// the report counted.
					if(deliveredNotInvoiced < (decimal)0)
					{
						DisplayProgressInListBox("NOT Deleted");
                        continue;
					}

					if(pService.DeletePurchaseOrder(oid))
					{
						DisplayProgressInListBox("Deleted");
						countDeleted++;
					}
					else
					{
						DisplayProgressInListBox("NOT Deleted");
					}
				}

				DisplayProgressInListBox(countDeleted + " old Purchase Orders Deleted");
				DisplayProgressInListBox("End Of Old Purchase Order Deletions");
			}
			catch(Exception ex)
			{
				DisplayProgressInListBox(ex.Message);
			}
		}



		/// <summary>
		/// Every handler relies on these fields. They stay null until this runs, and it runs only
		/// outside design mode.
		/// </summary>
		private void StockBranchClearanceAdjustmentEdit_Load(object sender, System.EventArgs e)
		{
			if(!DesignMode)
			{
				User=ClientApplicationManager.Instance.UserOid;
				cService=ClientApplicationManager.Instance.Factory.GetCommonService();
				sService=ClientApplicationManager.Instance.Factory.GetStockService();
			}
		}



        #region Stock Transfers

		/// <summary>
		/// Builds the query for old unfinished transfers out of the chosen branch. A missing branch
		/// only moves focus and writes a message; the SQL is still built and returned. A date that
		/// is missing or too recent moves focus and throws, so no SQL is returned.
		/// </summary>
		private string makeStockTransferSQL()
		{
			// Stays empty if the try block fails early, but an exception is thrown in that case,
			// so the empty string is never returned.
			string strSQL=String.Empty;
			try
			{
				/// The From Bracnh must be entered
				if (branchLookUp1.IntValue == 0)
				{
					branchLookUp1.Focus();
					DisplayProgressInListBox("The 'From' Branch must be entered");
				}
				/// The End Date must be entered AND 
				/// MUST BE GREATER than two months before today
				/// No sense setting transfers back a few days.
				///
				if (edtTransferEndDate.DateTimeValue==System.DateTime.MinValue ||
					edtTransferEndDate.DateTimeValue.AddMonths(2) > System.DateTime.Today)
				{
					edtTransferEndDate.Focus();
					throw new Exception("The End Transfer Date must be entered and older than two months ago");
				}
				// StatusString is an empty placeholder column. COALESCE uses EnteredDateTime when
				// a transfer has no TransferOutDate, so transfers never sent out are still
				// filtered by age.
				strSQL = @"
SELECT  StockTransfer.*,  
'' AS StatusString, 
FromBranch.Code AS FromBranchCode, 
ToBranch.Code AS ToBranchCode,
EnteredByStaff.Code AS StaffCode
FROM StockTransfer 
LEFT JOIN Branch FromBranch ON StockTransfer.FromBranch=FromBranch.Oid 
LEFT JOIN Branch ToBranch ON StockTransfer.ToBranch=ToBranch.Oid
LEFT JOIN Staff EnteredByStaff ON StockTransfer.EnteredByStaff=EnteredByStaff.Oid
WHERE 
StockTransfer.FromBranch=" + branchLookUp1.IntValue + 
					@"
AND COALESCE(StockTransfer.TransferOutDate,StockTransfer.EnteredDateTime) <= " + HelperString.ConvertDateTimeToSQLDateTime(edtTransferEndDate.DateTimeValue) +
					@"
AND StockTransfer.[Status] ";

				// All PendingStocks 0,  !Received 1 or !Completed  4
				if ((int)cmbTransferStatus.SelectedValue==(int)enumStockTransferStatusSelection.All)
					strSQL += " <= " + (int)enumStockTransferStatus.StockGoodsInTransit;
				else
					strSQL += " = " + (int)cmbTransferStatus.SelectedValue;
			}
			catch(Exception)
			{
				throw;
			}
			return strSQL;
		}

		/// <summary>
		/// Applies the same date rule as makeStockTransferSQL but only refocuses the field and
		/// writes a message; it does not throw.
		/// </summary>
		private void edtTransferEndDate_Leave(object sender, EventArgs e)
		{
			if (edtTransferEndDate.DateTimeValue == System.DateTime.MinValue ||
				edtTransferEndDate.DateTimeValue.AddMonths(2) > System.DateTime.Today)
			{
				edtTransferEndDate.Focus();
				DisplayProgressInListBox("The End Transfer Date must be entered and older than two months ago");
			}
		}

		/// <summary>
		/// Builds the query, stores the result for the delete button and lists each transfer. An
		/// empty result still replaces the stored table, so a later delete reports that there is
		/// nothing to delete.
		/// </summary>
		private void button_ShowUnCompletedStockTransfers_Click(object sender, EventArgs e)
		{
			try
			{
				String strSQL = makeStockTransferSQL();
				oldStockTransferTable = cService.GetDataTableFromSql(strSQL);
				if (oldStockTransferTable == null || oldStockTransferTable.Rows.Count==0)
				{
					throw new Exception("No Old Stock Transfers found with these criteria");
				}
				baseListBox1.Items.Clear();

                DisplayProgressInListBox("Status\t Code\t FromBranch\t ToBranch\t Staff\t Date\t Notes");
                foreach (DataRow dr in oldStockTransferTable.Rows)
				{
					StockTransferDR transferDR = new StockTransferDR(dr);
					// Status and Code come through the StockTransferDR wrapper. The branch and
					// staff codes are read from the joined columns, and the date shown is
					// EnteredDateTime.
					DisplayProgressInListBox(transferDR.Status.ToString()	
						+ "\t " + transferDR.Code 
						+ "\t " + HelperObject.ObjectToString(dr["FromBranchCode"])
						+ "\t " + HelperObject.ObjectToString(dr["ToBranchCode"])
                        + "\t " + HelperObject.ObjectToString(dr["StaffCode"])
						+ "\t " + transferDR.EnteredDateTime.ToString("dd-MMM-yy")
						+ "\t " + HelperString.SqlSafe(transferDR.Notes)
						);
				}
				DisplayProgressInListBox("Count " + oldStockTransferTable.Rows.Count);
			}
			catch(Exception ex)
			{
				DisplayProgressInListBox(ex.Message);
			}
		}

        /// <summary>
        /// The maintenance role is checked before the try block, so anything it throws is not
        /// written to the list by this handler.
        /// </summary>
        private void button_DeleteUnCompletedStockTransfers_Click(object sender, EventArgs e)
		{
            StockManagerDR m = sService.GetStockManagerDR();

            ClientApplicationManager.Instance.CheckUserContainsSecurityRole(m.StockTransferMaintenanceSecurityRole);
			try
			{
                if (oldStockTransferTable == null)
				{
					throw new Exception("Must show Old Pending or In Transit Stock Transfers before Deleting them");
				}
                if (oldStockTransferTable.Rows.Count == 0)
                {
                    throw new Exception("No Stock Transfers to Delete");
                }
				baseListBox1.Items.Clear();

                DisplayProgressInListBox("Status\t Code\t FromBranch\t ToBranch\t Staff\t Date\t Notes");
                foreach (DataRow dr in oldStockTransferTable.Rows)
                {
                    StockTransferDR transferDR = new StockTransferDR(dr);
					DisplayProgressInListBox(transferDR.Status.ToString()	
						+ "\t " + transferDR.Code 
						+ "\t " + HelperObject.ObjectToString(dr["FromBranchCode"])
						+ "\t " + HelperObject.ObjectToString(dr["ToBranchCode"])
                        + "\t " + HelperObject.ObjectToString(dr["StaffCode"])
						+ "\t " + transferDR.EnteredDateTime.ToString("dd-MMM-yy")
						+ "\t " + HelperString.SqlSafe(transferDR.Notes)
						);
					// Each stored row is deleted using its oid and current status. Failed deletes
					// print nothing, and the final count is the number of rows listed, not the
					// number deleted.
					bool successfulDelete = sService.DeleteStockTransfer(transferDR.Oid, transferDR.Status);
                    if (successfulDelete)
                    {
                        DisplayProgressInListBox("Deleted");
                    }
				}
                DisplayProgressInListBox("Count " + oldStockTransferTable.Rows.Count);
			}
			catch(Exception ex)
			{
				DisplayProgressInListBox(ex.Message);
			}
		}

		#endregion

		private void branchLookUp1_Leave(object sender, EventArgs e)
		{

		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Designer-built layout: the Branch and Bin Location lookups at the top, six tabs with
		/// Documentation first, and the shared list box below. The base form's Accept and Cancel
		/// buttons are moved here, and the text of two labels is loaded from the form's resources.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StockBranchClearanceAdjustmentEdit));
			this.baseListBox1 = new BaseListBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.branchLookUp1 = new BranchLookUp();
			this.binLocationLookUp1 = new BinLocationLookUp();
			this.NotNormallyStocked = new System.Windows.Forms.TabPage();
			this.switchEdit_DeleteBinIfUnused = new SwitchEdit();
			this.button_AdjustBinQuantitiesToZero = new Button();
			this.switchEdit_RemoveStockFromBin = new SwitchEdit();
			this.button_ShowBinQuantities = new Button();
			this.MissingBinLocations = new System.Windows.Forms.TabPage();
			this.label6 = new System.Windows.Forms.Label();
			this.button_ShowMissingBinLocationStock = new Button();
			this.button_AdjustMissingBinLocationStockToZero = new Button();
			this.NegativeStock = new System.Windows.Forms.TabPage();
			this.label5 = new System.Windows.Forms.Label();
			this.button_ShowNegativeStock = new Button();
			this.button_AdjustNegativeStockToZero = new Button();
			this.PurchaseOrders = new System.Windows.Forms.TabPage();
			this.label3 = new System.Windows.Forms.Label();
			this.button_ShowYearOldUninvoicedPurchaseorders = new Button();
			this.button_DeleteYearOldUninvoicedPurchaseOrders = new Button();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.Documentation = new System.Windows.Forms.TabPage();
			this.label9 = new System.Windows.Forms.Label();
			this.StockTransfers = new System.Windows.Forms.TabPage();
			this.label8 = new System.Windows.Forms.Label();
			this.edtTransferEndDate = new DateEdit();
			this.label7 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.cmbTransferStatus = new BaseCombo();
			this.button_ShowUnCompletedStockTransfers = new Button();
			this.button_DeleteUnCompletedStockTransfers = new Button();
			this.NotNormallyStocked.SuspendLayout();
			this.MissingBinLocations.SuspendLayout();
			this.NegativeStock.SuspendLayout();
			this.PurchaseOrders.SuspendLayout();
			this.tabControl1.SuspendLayout();
			this.Documentation.SuspendLayout();
			this.StockTransfers.SuspendLayout();
			this.SuspendLayout();
			// 
			// button_Cancel
			// 
			this.button_Cancel.Location = new System.Drawing.Point(680, 524);
			// 
			// button_Accept
			// 
			this.button_Accept.Location = new System.Drawing.Point(580, 524);
			// 
			// baseListBox1
			// 
			this.baseListBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.baseListBox1.FormattingEnabled = true;
			this.baseListBox1.Location = new System.Drawing.Point(11, 168);
			this.baseListBox1.Name = "baseListBox1";
			this.baseListBox1.Size = new System.Drawing.Size(769, 342);
			this.baseListBox1.TabIndex = 9;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(11, 4);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(244, 20);
			this.label1.TabIndex = 0;
			this.label1.Text = "Branch";
			this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(261, 3);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(244, 20);
			this.label2.TabIndex = 2;
			this.label2.Text = "Bin Location";
			this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// branchLookUp1
			// 
			this.branchLookUp1.IntValue = 0;
			this.branchLookUp1.Location = new System.Drawing.Point(11, 27);
			this.branchLookUp1.Name = "branchLookUp1";
			this.branchLookUp1.ReadOnly = false;
			this.branchLookUp1.Size = new System.Drawing.Size(244, 20);
			this.branchLookUp1.TabIndex = 1;
			this.branchLookUp1.Value = 0;
			this.branchLookUp1.Leave += new System.EventHandler(this.branchLookUp1_Leave);
			// 
			// binLocationLookUp1
			// 
			this.binLocationLookUp1.IntValue = 0;
			this.binLocationLookUp1.Location = new System.Drawing.Point(261, 27);
			this.binLocationLookUp1.Name = "binLocationLookUp1";
			this.binLocationLookUp1.ReadOnly = false;
			this.binLocationLookUp1.Size = new System.Drawing.Size(244, 20);
			this.binLocationLookUp1.TabIndex = 3;
			this.binLocationLookUp1.Value = 0;
			// 
			// NotNormallyStocked
			// 
			this.NotNormallyStocked.Controls.Add(this.switchEdit_DeleteBinIfUnused);
			this.NotNormallyStocked.Controls.Add(this.button_AdjustBinQuantitiesToZero);
			this.NotNormallyStocked.Controls.Add(this.switchEdit_RemoveStockFromBin);
			this.NotNormallyStocked.Controls.Add(this.button_ShowBinQuantities);
			this.NotNormallyStocked.Location = new System.Drawing.Point(4, 22);
			this.NotNormallyStocked.Name = "NotNormallyStocked";
			this.NotNormallyStocked.Size = new System.Drawing.Size(761, 80);
			this.NotNormallyStocked.TabIndex = 3;
			this.NotNormallyStocked.Text = "Not Normally Stocked";
			this.NotNormallyStocked.UseVisualStyleBackColor = true;
			// 
			// switchEdit_DeleteBinIfUnused
			// 
			this.switchEdit_DeleteBinIfUnused.Location = new System.Drawing.Point(244, 41);
			this.switchEdit_DeleteBinIfUnused.Name = "switchEdit_DeleteBinIfUnused";
			this.switchEdit_DeleteBinIfUnused.Size = new System.Drawing.Size(148, 20);
			this.switchEdit_DeleteBinIfUnused.TabIndex = 2;
			this.switchEdit_DeleteBinIfUnused.Text = "Delete Bin If Unused";
			this.switchEdit_DeleteBinIfUnused.UseVisualStyleBackColor = true;
			// 
			// button_AdjustBinQuantitiesToZero
			// 
			this.button_AdjustBinQuantitiesToZero.Location = new System.Drawing.Point(3, 43);
			this.button_AdjustBinQuantitiesToZero.Name = "button_AdjustBinQuantitiesToZero";
			this.button_AdjustBinQuantitiesToZero.Size = new System.Drawing.Size(229, 23);
			this.button_AdjustBinQuantitiesToZero.TabIndex = 3;
			this.button_AdjustBinQuantitiesToZero.Text = "Adjust Bin Quantities To Zero";
			this.button_AdjustBinQuantitiesToZero.UseVisualStyleBackColor = true;
			this.button_AdjustBinQuantitiesToZero.Click += new System.EventHandler(this.button_AdjustBinQuantitiesToZero_Click);
			// 
			// switchEdit_RemoveStockFromBin
			// 
			this.switchEdit_RemoveStockFromBin.Location = new System.Drawing.Point(241, 16);
			this.switchEdit_RemoveStockFromBin.Name = "switchEdit_RemoveStockFromBin";
			this.switchEdit_RemoveStockFromBin.Size = new System.Drawing.Size(151, 20);
			this.switchEdit_RemoveStockFromBin.TabIndex = 1;
			this.switchEdit_RemoveStockFromBin.Text = "Remove Stock From Bin";
			this.switchEdit_RemoveStockFromBin.UseVisualStyleBackColor = true;
			// 
			// button_ShowBinQuantities
			// 
			this.button_ShowBinQuantities.BackColor = System.Drawing.Color.White;
			this.button_ShowBinQuantities.Location = new System.Drawing.Point(3, 14);
			this.button_ShowBinQuantities.Name = "button_ShowBinQuantities";
			this.button_ShowBinQuantities.Size = new System.Drawing.Size(229, 23);
			this.button_ShowBinQuantities.TabIndex = 0;
			this.button_ShowBinQuantities.Text = "Show Bin Quantities";
			this.button_ShowBinQuantities.UseVisualStyleBackColor = false;
			this.button_ShowBinQuantities.Click += new System.EventHandler(this.button_ShowBinQuantities_Click);
			// 
			// MissingBinLocations
			// 
			this.MissingBinLocations.Controls.Add(this.label6);
			this.MissingBinLocations.Controls.Add(this.button_ShowMissingBinLocationStock);
			this.MissingBinLocations.Controls.Add(this.button_AdjustMissingBinLocationStockToZero);
			this.MissingBinLocations.Location = new System.Drawing.Point(4, 22);
			this.MissingBinLocations.Name = "MissingBinLocations";
			this.MissingBinLocations.Size = new System.Drawing.Size(761, 80);
			this.MissingBinLocations.TabIndex = 2;
			this.MissingBinLocations.Text = "Missing Bin Locations";
			this.MissingBinLocations.UseVisualStyleBackColor = true;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.BackColor = System.Drawing.SystemColors.Info;
			this.label6.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label6.Location = new System.Drawing.Point(265, 24);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(424, 26);
			this.label6.TabIndex = 107;
			this.label6.Text = "Only items with Bin Locations are processed by \r\nStock Adjustements will be created affecting both the On Hand and Accounting Quantity";
			// 
			// button_ShowMissingBinLocationStock
			// 
			this.button_ShowMissingBinLocationStock.BackColor = System.Drawing.Color.White;
			this.button_ShowMissingBinLocationStock.Location = new System.Drawing.Point(3, 14);
			this.button_ShowMissingBinLocationStock.Name = "button_ShowMissingBinLocationStock";
			this.button_ShowMissingBinLocationStock.Size = new System.Drawing.Size(244, 23);
			this.button_ShowMissingBinLocationStock.TabIndex = 6;
			this.button_ShowMissingBinLocationStock.Text = "Show 'Missing Bin Location' Stock";
			this.button_ShowMissingBinLocationStock.UseVisualStyleBackColor = false;
			this.button_ShowMissingBinLocationStock.Click += new System.EventHandler(this.button_ShowMissingBinLocationStock_Click);
			// 
			// button_AdjustMissingBinLocationStockToZero
			// 
			this.button_AdjustMissingBinLocationStockToZero.Location = new System.Drawing.Point(3, 43);
			this.button_AdjustMissingBinLocationStockToZero.Name = "button_AdjustMissingBinLocationStockToZero";
			this.button_AdjustMissingBinLocationStockToZero.Size = new System.Drawing.Size(244, 23);
			this.button_AdjustMissingBinLocationStockToZero.TabIndex = 7;
			this.button_AdjustMissingBinLocationStockToZero.Text = "Adjust Missing Bin Location Stock To Zero";
			this.button_AdjustMissingBinLocationStockToZero.UseVisualStyleBackColor = true;
			this.button_AdjustMissingBinLocationStockToZero.Click += new System.EventHandler(this.button_AdjustMissingBinLocationStockToZero_Click);
			// 
			// NegativeStock
			// 
			this.NegativeStock.Controls.Add(this.label5);
			this.NegativeStock.Controls.Add(this.button_ShowNegativeStock);
			this.NegativeStock.Controls.Add(this.button_AdjustNegativeStockToZero);
			this.NegativeStock.Location = new System.Drawing.Point(4, 22);
			this.NegativeStock.Name = "NegativeStock";
			this.NegativeStock.Padding = new System.Windows.Forms.Padding(3);
			this.NegativeStock.Size = new System.Drawing.Size(761, 80);
			this.NegativeStock.TabIndex = 1;
			this.NegativeStock.Text = "Negative Stock";
			this.NegativeStock.UseVisualStyleBackColor = true;
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.BackColor = System.Drawing.SystemColors.Info;
			this.label5.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label5.Location = new System.Drawing.Point(283, 11);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(424, 13);
			this.label5.TabIndex = 106;
			this.label5.Text = "Stock Adjustements will be created affecting both the On Hand and Accounting Quantity";
			// 
			// button_ShowNegativeStock
			// 
			this.button_ShowNegativeStock.BackColor = System.Drawing.Color.White;
			this.button_ShowNegativeStock.Location = new System.Drawing.Point(6, 6);
			this.button_ShowNegativeStock.Name = "button_ShowNegativeStock";
			this.button_ShowNegativeStock.Size = new System.Drawing.Size(244, 23);
			this.button_ShowNegativeStock.TabIndex = 4;
			this.button_ShowNegativeStock.Text = "Show Negative Stock ";
			this.button_ShowNegativeStock.UseVisualStyleBackColor = false;
			this.button_ShowNegativeStock.Click += new System.EventHandler(this.button_ShowNegativeStock_Click);
			// 
			// button_AdjustNegativeStockToZero
			// 
			this.button_AdjustNegativeStockToZero.Location = new System.Drawing.Point(6, 41);
			this.button_AdjustNegativeStockToZero.Name = "button_AdjustNegativeStockToZero";
			this.button_AdjustNegativeStockToZero.Size = new System.Drawing.Size(244, 23);
			this.button_AdjustNegativeStockToZero.TabIndex = 5;
			this.button_AdjustNegativeStockToZero.Text = "Adjust Negative Stock To Zero";
			this.button_AdjustNegativeStockToZero.UseVisualStyleBackColor = true;
			this.button_AdjustNegativeStockToZero.Click += new System.EventHandler(this.button_AdjustNegativeStockToZero_Click);
			// 
			// PurchaseOrders
			// 
			this.PurchaseOrders.Controls.Add(this.label3);
			this.PurchaseOrders.Controls.Add(this.button_ShowYearOldUninvoicedPurchaseorders);
			this.PurchaseOrders.Controls.Add(this.button_DeleteYearOldUninvoicedPurchaseOrders);
			this.PurchaseOrders.Location = new System.Drawing.Point(4, 22);
			this.PurchaseOrders.Name = "PurchaseOrders";
			this.PurchaseOrders.Padding = new System.Windows.Forms.Padding(3);
			this.PurchaseOrders.Size = new System.Drawing.Size(761, 80);
			this.PurchaseOrders.TabIndex = 0;
			this.PurchaseOrders.Text = "Purchase Orders";
			this.PurchaseOrders.UseVisualStyleBackColor = true;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.BackColor = System.Drawing.SystemColors.Info;
			this.label3.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label3.Location = new System.Drawing.Point(285, 14);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(350, 52);
			this.label3.TabIndex = 105;
			this.label3.Text = resources.GetString("label3.Text");
			// 
			// button_ShowYearOldUninvoicedPurchaseorders
			// 
			this.button_ShowYearOldUninvoicedPurchaseorders.BackColor = System.Drawing.Color.PaleGoldenrod;
			this.button_ShowYearOldUninvoicedPurchaseorders.Location = new System.Drawing.Point(6, 14);
			this.button_ShowYearOldUninvoicedPurchaseorders.Name = "button_ShowYearOldUninvoicedPurchaseorders";
			this.button_ShowYearOldUninvoicedPurchaseorders.Size = new System.Drawing.Size(244, 23);
			this.button_ShowYearOldUninvoicedPurchaseorders.TabIndex = 103;
			this.button_ShowYearOldUninvoicedPurchaseorders.Text = "Show Year Old Uninvoiced Purchase Orders";
			this.button_ShowYearOldUninvoicedPurchaseorders.UseVisualStyleBackColor = false;
			this.button_ShowYearOldUninvoicedPurchaseorders.Click += new System.EventHandler(this.button_ShowYearOldUninvoiocedPurchaseorders_Click);
			// 
			// button_DeleteYearOldUninvoicedPurchaseOrders
			// 
			this.button_DeleteYearOldUninvoicedPurchaseOrders.Location = new System.Drawing.Point(6, 43);
			this.button_DeleteYearOldUninvoicedPurchaseOrders.Name = "button_DeleteYearOldUninvoicedPurchaseOrders";
			this.button_DeleteYearOldUninvoicedPurchaseOrders.Size = new System.Drawing.Size(244, 23);
			this.button_DeleteYearOldUninvoicedPurchaseOrders.TabIndex = 104;
			this.button_DeleteYearOldUninvoicedPurchaseOrders.Text = "Delete Year Old Uninvoiced Purchase Orders";
			this.button_DeleteYearOldUninvoicedPurchaseOrders.UseVisualStyleBackColor = true;
			this.button_DeleteYearOldUninvoicedPurchaseOrders.Click += new System.EventHandler(this.button_DeleteYearOldUninvoicedPurchaseOrders_Click);
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.Documentation);
			this.tabControl1.Controls.Add(this.PurchaseOrders);
			this.tabControl1.Controls.Add(this.NegativeStock);
			this.tabControl1.Controls.Add(this.MissingBinLocations);
			this.tabControl1.Controls.Add(this.NotNormallyStocked);
			this.tabControl1.Controls.Add(this.StockTransfers);
			this.tabControl1.Location = new System.Drawing.Point(11, 56);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(769, 106);
			this.tabControl1.TabIndex = 105;
			// 
			// Documentation
			// 
			this.Documentation.Controls.Add(this.label9);
			this.Documentation.Location = new System.Drawing.Point(4, 22);
			this.Documentation.Name = "Documentation";
			this.Documentation.Size = new System.Drawing.Size(761, 80);
			this.Documentation.TabIndex = 5;
			this.Documentation.Text = "Documentation";
			this.Documentation.UseVisualStyleBackColor = true;
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.BackColor = System.Drawing.SystemColors.Info;
			this.label9.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label9.Location = new System.Drawing.Point(3, 9);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(510, 65);
			this.label9.TabIndex = 106;
			this.label9.Text = resources.GetString("label9.Text");
			// 
			// StockTransfers
			// 
			this.StockTransfers.Controls.Add(this.label8);
			this.StockTransfers.Controls.Add(this.edtTransferEndDate);
			this.StockTransfers.Controls.Add(this.label7);
			this.StockTransfers.Controls.Add(this.label4);
			this.StockTransfers.Controls.Add(this.cmbTransferStatus);
			this.StockTransfers.Controls.Add(this.button_ShowUnCompletedStockTransfers);
			this.StockTransfers.Controls.Add(this.button_DeleteUnCompletedStockTransfers);
			this.StockTransfers.Location = new System.Drawing.Point(4, 22);
			this.StockTransfers.Name = "StockTransfers";
			this.StockTransfers.Size = new System.Drawing.Size(761, 80);
			this.StockTransfers.TabIndex = 4;
			this.StockTransfers.Text = "Stock Transfers";
			this.StockTransfers.UseVisualStyleBackColor = true;
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.BackColor = System.Drawing.SystemColors.Info;
			this.label8.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label8.Location = new System.Drawing.Point(276, 42);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(350, 39);
			this.label8.TabIndex = 123;
			this.label8.Text = "Old Pending/In Transit Stock Transfers can be deleted.\r\nDelete will adjust the On Hand Quantity of line items under Stock Control.\r\nThs should bring it into line with the Accounting Quantity.\r\n";
			// 
			// edtTransferEndDate
			// 
			this.edtTransferEndDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.edtTransferEndDate.Location = new System.Drawing.Point(485, 19);
			this.edtTransferEndDate.Name = "edtTransferEndDate";
			this.edtTransferEndDate.Size = new System.Drawing.Size(111, 20);
			this.edtTransferEndDate.TabIndex = 119;
			this.edtTransferEndDate.Leave += new System.EventHandler(this.edtTransferEndDate_Leave);
			// 
			// label7
			// 
			this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(482, 3);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(114, 13);
			this.label7.TabIndex = 122;
			this.label7.Text = "Transfer Out End Date";
			// 
			// label4
			// 
			this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(276, 2);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(79, 13);
			this.label4.TabIndex = 120;
			this.label4.Text = "Transfer Status";
			// 
			// cmbTransferStatus
			// 
			this.cmbTransferStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.cmbTransferStatus.DataSource = null;
			this.cmbTransferStatus.DisplayMember = "";
			this.cmbTransferStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbTransferStatus.Location = new System.Drawing.Point(279, 17);
			this.cmbTransferStatus.Name = "cmbTransferStatus";
			this.cmbTransferStatus.ReadOnly = false;
			this.cmbTransferStatus.Size = new System.Drawing.Size(176, 21);
			this.cmbTransferStatus.TabIndex = 117;
			this.cmbTransferStatus.ValueMember = "";
			// 
			// button_ShowUnCompletedStockTransfers
			// 
			this.button_ShowUnCompletedStockTransfers.BackColor = System.Drawing.Color.PaleGoldenrod;
			this.button_ShowUnCompletedStockTransfers.Location = new System.Drawing.Point(14, 16);
			this.button_ShowUnCompletedStockTransfers.Name = "button_ShowUnCompletedStockTransfers";
			this.button_ShowUnCompletedStockTransfers.Size = new System.Drawing.Size(244, 23);
			this.button_ShowUnCompletedStockTransfers.TabIndex = 105;
			this.button_ShowUnCompletedStockTransfers.Text = "Show Un-Completed Stock Transfers";
			this.button_ShowUnCompletedStockTransfers.UseVisualStyleBackColor = false;
			this.button_ShowUnCompletedStockTransfers.Click += new System.EventHandler(this.button_ShowUnCompletedStockTransfers_Click);
			// 
			// button_DeleteUnCompletedStockTransfers
			// 
			this.button_DeleteUnCompletedStockTransfers.Location = new System.Drawing.Point(14, 47);
			this.button_DeleteUnCompletedStockTransfers.Name = "button_DeleteUnCompletedStockTransfers";
			this.button_DeleteUnCompletedStockTransfers.Size = new System.Drawing.Size(244, 23);
			this.button_DeleteUnCompletedStockTransfers.TabIndex = 106;
			this.button_DeleteUnCompletedStockTransfers.Text = "Delete Un-Completed Stock Transfers";
			this.button_DeleteUnCompletedStockTransfers.UseVisualStyleBackColor = true;
			this.button_DeleteUnCompletedStockTransfers.Click += new System.EventHandler(this.button_DeleteUnCompletedStockTransfers_Click);
			// 
			// StockBranchClearanceAdjustmentEdit
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(792, 573);
			this.Controls.Add(this.tabControl1);
			this.Controls.Add(this.binLocationLookUp1);
			this.Controls.Add(this.branchLookUp1);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.baseListBox1);
			this.Controls.Add(this.label1);
			this.Name = "StockBranchClearanceAdjustmentEdit";
			this.Text = "Stock Branch Clearance Adjustment Edit";
			this.Load += new System.EventHandler(this.StockBranchClearanceAdjustmentEdit_Load);
			this.Controls.SetChildIndex(this.label1, 0);
			this.Controls.SetChildIndex(this.baseListBox1, 0);
			this.Controls.SetChildIndex(this.label2, 0);
			this.Controls.SetChildIndex(this.branchLookUp1, 0);
			this.Controls.SetChildIndex(this.binLocationLookUp1, 0);
			this.Controls.SetChildIndex(this.tabControl1, 0);
			this.Controls.SetChildIndex(this.button_Accept, 0);
			this.Controls.SetChildIndex(this.button_Cancel, 0);
			this.NotNormallyStocked.ResumeLayout(false);
			this.MissingBinLocations.ResumeLayout(false);
			this.MissingBinLocations.PerformLayout();
			this.NegativeStock.ResumeLayout(false);
			this.NegativeStock.PerformLayout();
			this.PurchaseOrders.ResumeLayout(false);
			this.PurchaseOrders.PerformLayout();
			this.tabControl1.ResumeLayout(false);
			this.Documentation.ResumeLayout(false);
			this.Documentation.PerformLayout();
			this.StockTransfers.ResumeLayout(false);
			this.StockTransfers.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
	}
}
