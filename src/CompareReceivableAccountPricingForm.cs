/*
 * Compares what two receivable accounts would be charged for the stock the first account bought
 * over the past year. HandleAccept checks both account oids, runs a grouped query over the first
 * account's invoice lines, binds the result to the grid, and then queues a thread-pool worker that
 * fills in each row's pricing for both accounts. The worker changes the bound DataTable only
 * through Invoke, so every cell write happens on the UI thread, and it records progress in
 * processedRows. Export stays blocked until loadCcompleted shows that the run for the current
 * table has finished. LoadAndCalculateVariance assigns rService and sService before queuing the
 * worker, which then uses them.
 */
using System;
using Veldazo;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace Veldazo
{
    public partial class CompareReceivableAccountPricingForm : Veldazo.BaseEditForm
    {
        StockAndGarleRixLineHelper stockAndGarleRixLineHelper = new StockAndGarleRixLineHelper();

        public CompareReceivableAccountPricingForm()
        {
            InitializeComponent();
        }

        private void CompareReceivableAccountPricingForm_Load(object sender, EventArgs e)
        {
            MoveCancelAndAcceptButton();

            dataGridViewBase1.SetDefaultsForADataGridView();
        }

        public override bool HandleCancel()
        {
            return true;
        }

        /// <summary>
        /// Any error from validation or the query goes to the status strip instead of being thrown,
        /// and the method returns false whether the compare succeeds or not.
        /// </summary>
        public override bool HandleAccept()
        {
            try
            {
                LoadAndCalculateVariance(receivableAccountLookUp1.IntValue ,  receivableAccountLookUp2.IntValue);
            }
            catch (Exception ex)
            {
                this.StatusStripText = ex.Message;
            }
            return false;
        }

        private int OtherReceivableAccountOid;
        private bool loadCcompleted;
        private int processedRows;
        DataTable detailsDT;

        /// <summary>
        /// Rejects an oid of 0, which is the value both lookups start with in the designer. The
        /// exception message is shown by HandleAccept.
        /// </summary>
        private void LoadAndCalculateVariance(int receivableAccountOid, int otherReceivableAccountOid)
        {
            if (receivableAccountOid == 0)
            {
                throw (new Exception("Receivable Account not entered"));
            }
            if (otherReceivableAccountOid == 0)
            {
                throw (new Exception("Receivable Account not entered"));
            }

            CommonService comService = ClientApplicationManager.Instance.Factory.GetCommonService();

             rService = ClientApplicationManager.Instance.Factory.GetReceivableService();
             sService = ClientApplicationManager.Instance.Factory.GetStockService();

             // Picks each stock item invoiced to the first account after today minus one year,
             // skipping misc stock. It sums quantity and excluding-tax amount per item, keeps
             // items with a positive total quantity, and lists the largest amounts first. The 0.0
             // and '' columns are filled in later by the worker. The oid and date are joined into
             // the SQL text.
             string sql =
@"
select
	ReceivableInvoiceLine.Stock,
	MAX(stock.Code) as Code,
	MAX(stock.FullDescription) as Description,
	SUM(ReceivableInvoiceLine.Quantity) as Quantity,
    0.0 as Price,
    0.0 as DiscountPercent,
    0.0 as DiscountedPrice,
    '' as PricingReference,
    SUM(ReceivableInvoiceLine.ExcludingTaxAmount)  as Amount,
	0.0 as OtherAccountPrice,
	0.0 as OtherAccountDiscount,
	0.0 as OtherAccountDiscountedPrice,
    '' as OtherAccountPricingReference,
	0.0 as OtherAccountAmount,
	0.0 as AmountDifference,
	0.0 as PercentChange
FROM ReceivableInvoiceLine
inner join ReceivableInvoice on ReceivableInvoice.oid = ReceivableInvoiceLine.ReceivableInvoice
inner join Stock on Stock.Oid = ReceivableInvoiceLine.Stock
inner join AccountTransaction on AccountTransaction.oid =ReceivableInvoice.AccountTransaction
where ReceivableAccount = " + receivableAccountOid + @"
	and AccountTransaction.TransactionDate > " + HelperDate.FormatSQLDate( DateTime.Today.AddYears(-1)) +
@"
    and (Stock.IsMiscStock = 0 or Stock.IsMiscStock is null)
group by ReceivableInvoiceLine.Stock
having 	SUM(ReceivableInvoiceLine.Quantity) > 0
order by sum(ReceivableInvoiceLine.ExcludingTaxAmount) desc
";
            // Cleared before the new table is bound, so Export is refused while the new worker
            // runs. An older worker cannot set it again, because it compares its own table with
            // detailsDT.
            loadCcompleted = false;
            detailsDT = comService.GetDataTableFromSql(sql);
            StatusStripText = "Count " + detailsDT.Rows.Count;


            dataGridViewBase1.DataSource = detailsDT;

            // The other account is also kept in this field; the worker is given the table and both
            // accounts through its state argument.
            OtherReceivableAccountOid = otherReceivableAccountOid;
            // The state array order is [0] table, [1] first account oid, [2] other account oid,
            // and the worker casts by these positions.
            System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback(updateGridWithOtherDetails), new object[] { detailsDT, receivableAccountOid, otherReceivableAccountOid });
                      
        }

        ReceivableService rService;
        StockService sService;

        private void updateGridWithOtherDetails( object state)
        {
            object[] args = (object[])state;
            DataTable table = (DataTable)args[0];
            int otherReceivableAccountOid = (int)args[2];
            int count = 0;
            try
            {
            foreach (DataRow dr in table.Rows)
            {
                // Counts from 1, so processedRows equals the number of rows finished.
                count += 1;

                int stock = HelperObject.ObjectToInt( dr["Stock"]);

                decimal quantity = Convert.ToDecimal(dr["Quantity"]);
                decimal amount = HelperObject.ObjectToInt(dr["Amount"]);

                int receivableAccount = (int)args[1];

                decimal thisPrice =0;
                decimal thisStockDiscountPercent = 0;
                string thisPricingReference = string.Empty;
                string thisDiscountTableType = string.Empty;
                // Asks for quantity 1, so Price is a unit price. Line totals come from multiplying
                // by the summed quantity.
                rService.ReceivableAccountFindDiscountRateAndPrice(receivableAccount, DateTime.Today, stock, 1,  out thisPrice , out thisStockDiscountPercent, out thisPricingReference , out thisDiscountTableType);
                decimal thisDiscountedPrice = HelperMath.GetDiscountedPrice(thisPrice, thisStockDiscountPercent);


                this.Invoke((MethodInvoker)delegate
                {
                dr["Price"] = thisPrice;
                dr["DiscountPercent"] = thisStockDiscountPercent;
                dr["DiscountedPrice"] = thisDiscountedPrice;

                // Replaces the invoiced total from the query with today's discounted price times
                // quantity. Invoke is synchronous, so the local amount is already updated when the
                // second delegate uses it for the difference and percent.
                dr["Amount"] = amount = thisDiscountedPrice* quantity;
                dr["PricingReference"] = thisPricingReference;
                });

                sService.GetStockDataSet(false, stock, true, true, true, true, false, false, false, false);

                decimal otherPrice = 0;
                decimal otherStockDiscountPercent = 0;
                string otherPricingReference = string.Empty;
                string otherDiscountTableType = string.Empty;
                decimal otherExtraDiscountPercent =0;
                rService.ReceivableAccountFindDiscountRateAndPrice(otherReceivableAccountOid, DateTime.Today, stock, 1, ref otherPrice, ref otherStockDiscountPercent, ref otherPricingReference, ref otherDiscountTableType  ,ref otherExtraDiscountPercent );

                this.Invoke((MethodInvoker)delegate
                {
                dr["OtherAccountPrice"] = otherPrice;
                dr["OtherAccountDiscount"] = otherStockDiscountPercent;

                decimal otherDiscountedPrice = HelperMath.GetDiscountedPrice(otherPrice, otherStockDiscountPercent);
                dr["OtherAccountPricingReference"] = otherPricingReference;
                dr["OtherAccountDiscountedPrice"] = otherDiscountedPrice;


                
                decimal otherAmount = otherDiscountedPrice* quantity;
                dr["OtherAccountAmount"] = otherAmount;

                dr["AmountDifference"] = otherAmount-amount;

                decimal percentChange = 0;
                // A zero amount leaves the percent at 0 instead of dividing by zero. For example,
                // amount 200 and otherAmount 230 give a difference of 30 and a percent change of
                // (30 / 200) * 100 = 15.
                if (amount != (decimal)0)
                {
                    percentChange = (((otherAmount - amount) / amount) * (decimal)100);
                }
                dr["PercentChange"] = percentChange;
                });

                // Read by the Export click to report progress, for example "row 12 of 40".
                this.processedRows = count;
            }
            // This is set only after every row is priced, and only if this table is still the one
            // shown. Export checks it before writing the file.
            this.Invoke((MethodInvoker)delegate
            {
                if (table == detailsDT)
                {
                    this.loadCcompleted = true;
                }
            });
            }
            catch (Exception ex)
            {
                // If the form has closed or never got a handle, the error is dropped. BeginInvoke
                // posts the message without waiting for the UI thread.
                if (!this.IsDisposed && this.IsHandleCreated)
                {
                    this.BeginInvoke((MethodInvoker)delegate { this.StatusStripText = ex.Message; });
                }
            }
        }



        private void button1_Click(object sender, EventArgs e)
        {
            int totalRows = 0;
            DataTable dtb = dataGridViewBase1.DataSource as DataTable;
            if (dtb != null)
            {
                totalRows = dtb.Rows.Count;
            }

           // Both conditions must clear before export: the worker has to finish first, and then a
           // path and a table with rows are needed.
           if (this.loadCcompleted == false)
            {
                this.StatusStripText = "Compare still being processed (row " + this.processedRows + " of " + totalRows + "), not yet ready for Export";
                return;
            }


            // Nothing is written when the path text is empty, the grid has no DataTable, or the
            // table has no rows.
            if (string.IsNullOrEmpty(pathFilenameEdit_ExportPathAndFileName.Text) == false)
            {
                DataTable table = dataGridViewBase1.DataSource as DataTable;
                if (table != null)
                {

                    if (table.Rows.Count > 0) 
                    {
                        HelperExport.SaveTableToCSV(pathFilenameEdit_ExportPathAndFileName.Text , table);
                    }
                }
            }
        }

    }
}
