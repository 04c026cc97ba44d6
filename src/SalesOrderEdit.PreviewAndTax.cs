/*
 * Sales order form handlers that preview an invoice, push a changed quantity to the stock line
 * helper, check the required invoice date, and block price, discount or cost edits on lines
 * flagged as partly invoiced. Errors in these handlers become status strip text rather than
 * propagating. The nested TaxArrayAssistant sums line amounts per tax oid. It then reports the
 * taxes whose tax, recomputed from the summed before-tax amount, differs from the summed stored
 * tax.
 */
namespace Veldazo
{
	using System;
	using System.Windows.Forms;
	using System.Data;
	using System.Collections;

	public partial class SalesOrderEdit : BaseEditForm
	{
		#region Events

		private void button_PreviewSalesOrderInvoice_Click(object sender, System.EventArgs e)
		{
			ReceivableService receivableService = ClientApplicationManager.Instance.Factory.GetReceivableService();
			ClientApplicationManager.Instance.Factory.GetCommonService();
			// Ending edits on both binding sources commits values still being typed, so the report
			// reads current order and line data.
			bindingSource_SalesOrder.EndEdit();
			bindingSource_SalesOrderLines.EndEdit();
			SetSortOrderOnExistingOrder();
			try
			{
				int userOid = ClientApplicationManager.Instance.UserOid;
				int overrideBillToReceivableAccountOid = this.salesOrderDR.OverrideBillToReceivableAccount;

				// A zero account oid means no account is set; the throw lands in the catch below
				// and becomes status text.
				if (this.salesOrderDR.ReceivableAccount == 0)
				{
					throw new Exception("Account has not been entered");
				}
				// Get the receivable account
				DataSet receivableAccountDataSet = receivableService.GetReceivableAccountDataSet(false, this.salesOrderDR.ReceivableAccount, false, false);
				ReceivableAccountDR receivableAccountDR = new ReceivableAccountDR(receivableAccountDataSet);
				this.ReceivableAccountDR = receivableAccountDR;
				ReceivableAccountTypeDR receivableAccountTypeDR = new ReceivableAccountTypeDR(receivableAccountDataSet.Tables["ReceivableAccountType"].Rows[0]);
				// Bill-to falls back in order: the order's override, then the account's own
				// bill-to, then the order's account. For example, override 0 and bill-to 0 with
				// account 57 gives 57.
				if (overrideBillToReceivableAccountOid == 0)
				{
					overrideBillToReceivableAccountOid = this.ReceivableAccountDR.BillToReceivableAccount;
				}
				if (overrideBillToReceivableAccountOid == 0)
				{
					overrideBillToReceivableAccountOid = this.salesOrderDR.ReceivableAccount;
				}

				DataSet billToReceivableAccount = receivableService.GetReceivableAccountDataSet(false, this.salesOrderDR.ReceivableAccount, false, false);
				new ReceivableAccountDR(billToReceivableAccount);
				Veldazo.Report.SalesOrderInvoiceReport report = new Veldazo.Report.SalesOrderInvoiceReport();
				// The report is built from the form's whole DataSet.
				report.Init(this.DataSet, false, "");
				report.ShowPreview();
			}
			catch (Exception ex)
			{
				this.StatusStripText = ex.Message;
			}
		}

		private void quantityEdit_Quantity_Leave(object sender, System.EventArgs e)
		{

			// A quantity the stock line helper already holds is not pushed again; any other value is.
			if (quantityEdit_Quantity.DecimalValue != this.stockAndGarleRixLineHelper.Quantity)
			{
				this.stockAndGarleRixLineHelper.SetQuantity(quantityEdit_Quantity.DecimalValue);
			}
		}

		private void dateEdit_RequiredInvoiceDate_Leave(object sender, System.EventArgs e)
		{
			try
			{
				DateTime requiredInvoiceDate = this.dateEdit_RequiredInvoiceDate.DateTimeValue;
				// A date reading DateTime.MinValue is treated as unset, so the month check is
				// skipped.
				if (requiredInvoiceDate != DateTime.MinValue)
				{
					CheckIsRequiredInvoiceDateWithinCurrentMonth(requiredInvoiceDate);
				}
			}
			catch (Exception ex)
			{
				// Any exception from the month check is shown as status text.
				this.StatusStripText = ex.Message;
			}
		}

		private void dataGridViewBase_Lines_CellBeginEdit(object sender, System.Windows.Forms.DataGridViewCellCancelEventArgs e)
		{
			// Only the price, discount percent and cost price columns are guarded; other cells
			// edit freely.
			if (e.ColumnIndex == this.colPrice.Index || e.ColumnIndex == this.colDiscountPercent.Index || e.ColumnIndex == this.colCostPrice.Index)
			{
				DataGridViewRow row = this.dataGridViewBase_Lines.CurrentRow;
				DataRowView dataRowView = row.DataBoundItem as DataRowView;
				DataRow dataRow = dataRowView.Row;
				SalesOrderLineDR salesOrderLineDR = new SalesOrderLineDR(dataRow);
				if (salesOrderLineDR.SomeInvoiced)
				{
					this.StatusStripText = "Some Invoiced - Cannot Change Price or Discount";
					// Cancelling here stops the cell from entering edit mode, so a line flagged
					// SomeInvoiced keeps its price, discount and cost.
					e.Cancel = true;
				}
			}
		}
		/// <summary>
		/// Holds one TaxSummary per distinct tax oid, in the order the oids are first added.
		/// </summary>
		public class TaxArrayAssistant
		{
			private ArrayList taxList;
			public TaxArrayAssistant()
			{
				this.taxList = new ArrayList();
			}
			/// <summary>
			/// The tax record is fetched only the first time an oid is seen; later calls with that
			/// oid add to the existing summary.
			/// </summary>
			public void AddTaxDetails(int taxOid, decimal beforeTaxAmount, decimal taxAmount1, decimal taxAmount2, decimal taxAmount3)
			{
				CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
				foreach (TaxArrayAssistant.TaxSummary taxSummary in this.taxList)
				{
					if (taxSummary.TaxDR.Oid == taxOid)
					{
						taxSummary.AddAmount(beforeTaxAmount, taxAmount1, taxAmount2, taxAmount3);
						// Returning after a match keeps each tax oid to a single entry.
						return;
					}
				}
				DataSet dataSet = commonService.GetTaxDataSet(false, taxOid);
				TaxDR taxDR = new TaxDR(dataSet);
				this.taxList.Add(new TaxArrayAssistant.TaxSummary(taxDR, beforeTaxAmount, taxAmount1, taxAmount2, taxAmount3));
			}
			public ArrayList GetVariancesInTotals()
			{
				// Builds a new list of the summaries whose variance is nonzero; it is empty, not
				// null, when every tax matches.
				ArrayList arrayList = new ArrayList();
				foreach (TaxArrayAssistant.TaxSummary taxSummary in this.taxList)
				{
					decimal variance = taxSummary.Variance;
					if (variance != 0)
					{
						arrayList.Add(taxSummary);
					}
				}
				return arrayList;
			}
			/// <summary>
			/// Sums the nonzero variances; for example, 0.01 and -0.03 give -0.02.
			/// </summary>
			public decimal GetTotalOfAllVariances()
			{
				decimal num = 0;
				ArrayList variancesInTotals = this.GetVariancesInTotals();
				if (variancesInTotals != null)
				{
					foreach (TaxArrayAssistant.TaxSummary taxSummary in variancesInTotals)
					{
						num += taxSummary.Variance;
					}
				}
				return num;
			}
			public class TaxSummary
			{
				public TaxDR TaxDR;
				public decimal BeforeTaxAmount;
				public decimal TaxAmount1;
				public decimal TaxAmount2;
				public decimal TaxAmount3;
				public TaxSummary(TaxDR taxDR, decimal beforeTaxAmount, decimal taxAmount1, decimal taxAmount2, decimal taxAmount3)
				{
					this.TaxDR = taxDR;
					this.BeforeTaxAmount = beforeTaxAmount;
					this.TaxAmount1 = taxAmount1;
					this.TaxAmount2 = taxAmount2;
					this.TaxAmount3 = taxAmount3;
				}
				/// <summary>
				/// Recomputes the three tax amounts from the summed before-tax amount and subtracts
				/// the summed stored amounts. For example, 10.00 recomputed against 9.99 stored
				/// gives 0.01. Without a TaxDR the recomputed part is 0.
				/// </summary>
				public decimal Variance
				{
					get
					{
						decimal num = 0;
						decimal num2 = 0;
						decimal num3 = 0;
						if (TaxDR != null)
						{
							this.TaxDR.CalculateTax(this.BeforeTaxAmount, out num, out num2, out num3);
						}
						return num + num2 + num3 - (this.TaxAmount1 + this.TaxAmount2 + this.TaxAmount3);
					}
				}
				/// <summary>
				/// Amounts are only summed here; Variance taxes the total once, so per-line tax
				/// that rounds differently from tax on the sum shows up as a variance.
				/// </summary>
				public void AddAmount(decimal beforeTaxAmount, decimal taxAmount1, decimal taxAmount2, decimal taxAmount3)
				{
					this.BeforeTaxAmount += beforeTaxAmount;
					this.TaxAmount1 += taxAmount1;
					this.TaxAmount2 += taxAmount2;
					this.TaxAmount3 += taxAmount3;
				}
			}
		}
		#endregion
	}
}
