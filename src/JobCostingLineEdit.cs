/*
 * Edits one job costing line in a dialog. On load it clones the caller's DataRow into a one-row
 * table behind the binding source, so every control edit lands in that copy. Leaving the quantity
 * or tax field re-prices the line through the receivable and common services and refreshes the
 * read-only excluding and including totals. Accept re-applies tax and stock details to the copy,
 * copies it back into DataRowPassed and raises AcceptHandler. Cancel discards pending edits and
 * raises CancelHandler with the untouched row.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Veldazo
{
    public partial class JobCostingLineEdit : BaseEditForm
    {
        /// <summary>
        /// Set by the caller before the form loads; Load clones it and HandleAccept writes the
        /// edited values back into it.
        /// </summary>
        public DataRow DataRowPassed;
        /// <summary>
        /// Used for pricing and discount lookups on quantity change, and passed to SetStock on
        /// accept.
        /// </summary>
        public int ReceivableAccountOid;
        /// <summary>
        /// Margin is only recalculated when this is greater than zero.
        /// </summary>
        public int BranchOid;

        /// <summary>
        /// Assigned in Load, so HandleAccept relies on Load having run first.
        /// </summary>
        private CommonService cService;

        public JobCostingLineEdit()
        {
            InitializeComponent();

        }
 
        public override bool HandleAccept()
        {
            // Commits pending control edits into the cloned row before it is read below.
            this.jobCostingLineDRBindingSource.EndEdit();
            try
            {
                // Use DataSource as DataTable
                DataTable dTable = this.jobCostingLineDRBindingSource.DataSource as DataTable;
                // The table built in Load always holds exactly the one cloned row.
                DataRow dRow = dTable.Rows[0];
                //use typed dataRow for later typed access
                JobCostingLineDR dr = new JobCostingLineDR(dRow);

                // autofill - only set/change when needed
                dr.CheckValidAndSetLastError();

                // tax
                if (dr.Tax != 0)
                {
                    // Tax details are refetched only for a non-zero tax; with zero the row's tax
                    // fields are left as they are.
                    DataSet ds = cService.GetTaxDataSet(false, dr.Tax);
                    dr.SetTax(new TaxDR(ds));
                }
                // stock
                if (dr.Stock != 0)
                {
                    StockService stockService = ClientApplicationManager.Instance.Factory.GetStockService();
                    DataSet ds = stockService.GetStockDataSet(false, dr.Stock, false, false, false, false, false, false, true, false);
                    // With stock zero, this step is skipped and no stock details are applied.
                    dr.SetStock(ds, this.ReceivableAccountOid, false);
                }

                // The edited copy replaces the caller's values only here, after every enrichment
                // step has succeeded.
                VeldazoDR.CopyFromBindingSourceToRow(this.jobCostingLineDRBindingSource, this.DataRowPassed);
                if (AcceptHandler != null)
                {           
                    AcceptHandler(this.DataRowPassed);
                }
                return true;
            }
            catch (System.Exception except)
            {
                // Any failure leaves DataRowPassed unchanged and returns false.
                StatusStripText = except.Message;
            }
            return false;
        }
        public override bool HandleCancel()
        {
            // Drops uncommitted control edits; DataRowPassed was never changed, so the caller
            // receives it as it was.
            this.jobCostingLineDRBindingSource.CancelEdit();
            try
            {
                if (CancelHandler != null)
                {
                    CancelHandler(this.DataRowPassed);
                }
                return true;
            }
            catch (System.Exception except)
            {
                StatusStripText = except.Message;
            }
            return false;
        }

        private void JobCostingLineEdit_Load(object sender, EventArgs e)
        {
            cService = ClientApplicationManager.Instance.Factory.GetCommonService();

            // copy row as open grid has live load/hook up situations     
            this.jobCostingLineDRBindingSource.DataSource =
               VeldazoDR.CreateTableAndCloneRow(this.DataRowPassed);
            // set caption
            JobCostingLineDR dr = new JobCostingLineDR(this.DataRowPassed);
            // An Oid of zero or below marks a line not yet saved, so the caption reads NEW and no
            // Oid is shown in the status panel.
            if (dr.Oid <= 0)
            {
                this.Text += " - NEW";
            }
            else
            {
                this.Text += " - EDIT ";
                SetStatusPanelOid(dr.Oid.ToString());
            }
        }

        #region stock quantity handler

        /// <summary>
        /// Value captured when the field is entered, so Leave can tell whether it really changed.
        /// </summary>
        private decimal m_Quantity = 0;
        /// <summary>
        /// Tax Oid captured on Enter, compared on Leave in the same way.
        /// </summary>
        private int m_TaxOid = 0;
        
        private void quantityEdit1_Enter(object sender, EventArgs e)
        {
            m_Quantity = this.quantityEdit1.DecimalValue;
        }
        private void quantityEdit1_Leave(object sender, EventArgs e)
        {
            try
            {
                // Tabbing through without changing the value, e.g. 5 to 5, triggers no lookup and
                // no recalculation.
                if (m_Quantity != this.quantityEdit1.DecimalValue)
                {
                    m_Quantity = this.quantityEdit1.DecimalValue;

                    int stockOid = this.stockLookUp1.IntValue;
                    // get stock price and discount percent
                    // get margin report as well
                    if (stockOid != 0)
                    {
                        decimal price;
                        decimal percent;
                        string priceCategory;
                        string priceBrand;

                        ReceivableService srv = ClientApplicationManager.Instance.Factory.GetReceivableService();
                        // Price and discount depend on account, today's date, stock and quantity,
                        // so a quantity change may land in a different price break.
                        srv.ReceivableAccountFindDiscountRateAndPrice(this.ReceivableAccountOid,
                           DateTime.Today, stockOid, m_Quantity,
                            out price, out percent, out priceCategory, out priceBrand);

                        priceEdit_Price.DecimalValue = price;
                        percentEdit_DiscountPercent.DecimalValue = percent;
                    }
                    // Runs even when no stock is chosen, so totals still follow the new quantity.
                    recalculateAndDisplayTotals();
                }
            }
            catch (System.Exception except)
            {
                StatusStripText = except.Message;
            }
        }

        private void recalculateAndDisplayTotals()
        {
            try
            {
                StockService stockService = ClientApplicationManager.Instance.Factory.GetStockService();

                // Use DataSource as DataTable
                DataTable dTable = this.jobCostingLineDRBindingSource.DataSource as DataTable;
                DataRow dRow = dTable.Rows[0];
                JobCostingLineDR dr = new JobCostingLineDR(dRow);

                // Control values are pushed into the cloned row first, because the totals below
                // are read from the row.
                dr.Quantity = this.quantityEdit1.DecimalValue;
                dr.Price = this.priceEdit_Price.DecimalValue;
                dr.DiscountPercent = this.percentEdit_DiscountPercent.DecimalValue;
                // Margin needs both a branch and a chosen stock; otherwise the previous margin
                // values stay in the row.
                if ((BranchOid > 0) && (stockLookUp1.IntValue > 0))
                {
                    dr.CostPriceMarginReport = stockService.StockGetCostPriceMarginReport(this.stockLookUp1.IntValue, this.BranchOid);
                    dr.SetMargin();
                }

                moneyEdit_Excluding.DecimalValue = dr.ExcludingTaxAmount;
                moneyEdit_Including.DecimalValue = dr.IncludingTaxAmount;
            }
            catch
            {
                // Any failure is ignored here and the displayed totals keep their previous values.
                ;
            }
        }
        private void taxLookUp1_Enter(object sender, EventArgs e)
        {
            m_TaxOid = this.taxLookUp1.IntValue;
        }

        private void taxLookUp1_Leave(object sender, EventArgs e)
        {           
            try
            {
                if (m_TaxOid != this.taxLookUp1.IntValue)
                {
                    m_TaxOid = this.taxLookUp1.IntValue; 

                    // Clearing the tax to zero skips SetTax but still recalculates the totals.
                    if (m_TaxOid != 0)
                    {
                        CommonService cService = ClientApplicationManager.Instance.Factory.GetCommonService();
                        DataSet ds = cService.GetTaxDataSet(false, m_TaxOid);
                        TaxDR taxDR = new TaxDR(ds);

                        // Use DataSource as DataTable
                        DataTable dTable = this.jobCostingLineDRBindingSource.DataSource as DataTable;
                        DataRow dRow = dTable.Rows[0];
                        JobCostingLineDR dr = new JobCostingLineDR(dRow);

                        dr.SetTax(taxDR);
                    }                 

                    recalculateAndDisplayTotals();
                }
            }
            catch (System.Exception except)
            {
                StatusStripText = except.Message;
            }
        }
        #endregion

    }
}
