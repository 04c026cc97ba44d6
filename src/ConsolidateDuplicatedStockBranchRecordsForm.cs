/*
 * Scans the StockBranch table for Stock/Branch pairs stored more than once and asks the stock
 * service to merge each pair, streaming progress text to a list box or to a caller-supplied
 * delegate. The constructor checks the user's stock maintenance role, and HandleAccept runs the
 * whole scan at once, guarded by a running flag that also makes HandleCancel refuse while work is
 * in progress. Every message, including caught exception text, goes through progress. The private
 * helpers for removing surplus receivable contracts and shortening three-part discount group codes
 * use the same services and report their errors the same way.
 */
using System;
using System.Windows.Forms;
using Veldazo;
using System.Drawing;
using System.Data;
namespace Veldazo
{
    public class ConsolidateDuplicatedStockBranchRecordsForm : BaseEditForm
    {
        private System.ComponentModel.IContainer components;
        private BaseListBox baseListBox1;
        public ConsolidateDuplicatedStockBranchRecordsForm()
        {
            InitializeComponent();
            // Service calls are skipped in design mode so the designer can build the form without
            // reaching the application services.
            if (!this.DesignMode)
            {
                StockService stockService = ClientApplicationManager.Instance.Factory.GetStockService();
                StockManagerDR stockManagerDR = stockService.GetStockManagerDR();
                ClientApplicationManager.Instance.CheckUserContainsSecurityRole(stockManagerDR.MaintenanceSecurityRole);
            }
        }

        private void ConsolidateDuplicatedStockBranchRecordsForm_Load(object sender, EventArgs e)
        {
            MoveCancelAndAcceptButton();
        }

        /// <summary>
        /// Set for the length of one HandleAccept run; HandleCancel reads it to refuse closing
        /// mid-run.
        /// </summary>
        bool running = false;
        /// <summary>
        /// Returns false while a consolidation is running and true otherwise.
        /// </summary>
        public override bool HandleCancel()
        {
            if (running)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Every path returns false, after success or after an error.
        /// </summary>
        public override bool HandleAccept()
        {
            try
            {
                if (running)
                {
                    // A second accept during a run is caught below and shown only as a progress
                    // message.
                    throw new Exception("Already Running.  You must wait until this has completed");
                }
                running = true;
                try
                {
                    CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
                    StockService stockService = ClientApplicationManager.Instance.Factory.GetStockService();

                    // Grouping by Stock and Branch makes Max return each group's single value. For
                    // example, three rows with Stock 5 and Branch 2 give one result row: Count 3,
                    // Stock 5, Branch 2.
                    String sql = @"
SELECT 
	Count(*) as Count,
	Max(Stock) as Stock,
	Max(Branch) as Branch
FROM StockBranch
group by StockBranch.Stock, StockBranch.Branch
having count(*) > 1
";
                    DataTable dataTable = commonService.GetDataTableFromSql(sql);

                    int count = 0;

                    foreach (DataRow dataRow in dataTable.Rows)
                    {
                        count += 1;
                        int stockOid = HelperObject.ObjectToInt(dataRow["Stock"]);
                        int branchOid = HelperObject.ObjectToInt(dataRow["Branch"]);
                        this.progress("Processing " + count + " of " + dataTable.Rows.Count + " Deleting duplicates");
                        // The service gets the same progress callback, so its messages appear in
                        // the same place.
                        stockService.ConsolidateDuplicatedStockBranchRecord(stockOid, branchOid, this.progress);
                    }
                    this.progress("Processing completed");
                }
                finally
                {
                    running = false;
                }
            }
            catch (Exception exception)
            {
                this.progress(exception.Message);
            }
            return false;
        }

        /// <summary>
        /// Returns without querying if either oid is zero. Otherwise it keeps only the first row
        /// sorted by ascending DiscountPercent and deletes the rest.
        /// </summary>
        private void DeleteReceivableContractForReceivableAccount(int receivableAccountOid, int discountGroupOid)
        {
            if (receivableAccountOid == 0)
            {
                return;
            }

            if (discountGroupOid == 0)
            {
                return;
            }

            CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
            ReceivableService receivableService = ClientApplicationManager.Instance.Factory.GetReceivableService();

            try
            {
                String sql = "SELECT * FROM ReceivableContract where ReceivableAccount = " + receivableAccountOid +
                    " and DiscountGroup=" + discountGroupOid + " Order by DiscountPercent";
                DataTable dataTable = commonService.GetDataTableFromSql(sql);
                if (dataTable.Rows.Count > 1)
                {
                    int count = dataTable.Rows.Count;
                    // Walks backward and stops before index 0. With 3 rows, count goes 3→2
                    // (deletes row 2) and then 2→1 (deletes row 1), keeping row 0.
                    while (count > 1)
                    {
                        count--;
                        ReceivableContractDR receivableContractDR = new ReceivableContractDR(dataTable.Rows[count]);
                        receivableService.DeleteReceivableContract(receivableContractDR.Oid);

                    }
                }
            }
            catch (Exception exception)
            {
                this.progress(exception.Message);
            }
        }
        /// <summary>
        /// Same keep-lowest-DiscountPercent pruning as the account version, but it matches
        /// contracts by ReceivableContractGroup.
        /// </summary>
        private void DeleteReceivableContractForReceivableContractGroup(int receivableContractGroupOid, int discountGroupOid)
        {
            if (receivableContractGroupOid == 0)
            {
                return;
            }

            if (discountGroupOid == 0)
            {
                return;
            }

            CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
            ReceivableService receivableService = ClientApplicationManager.Instance.Factory.GetReceivableService();

            try
            {
                String sql = "SELECT * FROM ReceivableContract where ReceivableContractGroup = " + receivableContractGroupOid +
                    " and DiscountGroup=" + discountGroupOid + " Order by DiscountPercent";
                DataTable dataTable = commonService.GetDataTableFromSql(sql);
                if (dataTable.Rows.Count > 1)
                {
                    int count = dataTable.Rows.Count;
                    while (count > 1)
                    {
                        count--;
                        ReceivableContractDR receivableContractDR = new ReceivableContractDR(dataTable.Rows[count]);
                        receivableService.DeleteReceivableContract(receivableContractDR.Oid);

                    }
                }
            }
            catch (Exception exception)
            {
                this.progress(exception.Message);
            }
        }

        /// <summary>
        /// When set, this delegate takes over all progress output and the list box is not written
        /// to.
        /// </summary>
        public ProgressDelegate progressDelegate;
        private void progress(String details)
        {
            if (this.progressDelegate != null)
            {
                this.progressDelegate(details);
                return;
            }
            this.baseListBox1.DisplayProgressInListBox(details);
        }

        /// <summary>
        /// Handles only discount group codes that split into exactly three '-' fields, and builds a
        /// shortened code from the first two. For example, "A-B-C" becomes "A-B". If no group has
        /// the shortened code, this group is renamed to it. If one does, this group is consolidated
        /// into that existing group.
        /// </summary>
        private void CheckAndConsolidateThisCode(DiscountGroupDR discountGroupDR)
        {
            string code = discountGroupDR.Code;

            CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
            ReceivableService receivableService = ClientApplicationManager.Instance.Factory.GetReceivableService();

            try
            {
                if (HelperString.FieldCount(code, '-') != 3)
                {
                    return;
                }
                string newCode = HelperString.Field(code, 0, '-');

                newCode = newCode + "-" + HelperString.Field(code, 1, '-');

                String sql = "SELECT * FROM DiscountGroup where code = '" + HelperString.SqlSafe(newCode) + "'";
                DataTable dataTable = commonService.GetDataTableFromSql(sql);
                if (dataTable.Rows.Count == 0)
                {
                    // The data row wraps the loaded data set, so setting Code changes the data set
                    // that is then saved.
                    DataSet dataSet = receivableService.GetDiscountGroupDataSet(discountGroupDR.Oid);
                    DiscountGroupDR newDiscountGroupDR = new DiscountGroupDR(dataSet);
                    newDiscountGroupDR.Code = newCode;
                    receivableService.SetDiscountGroupDataSet(false, dataSet);
                }
                else
                {
                    // Takes the kept group from the query result table.
                    DiscountGroupDR KeepDiscountGroupDR = new DiscountGroupDR(dataTable);
                    receivableService.ConsolidateDiscountGroup(discountGroupDR.Oid, KeepDiscountGroupDR.Oid, DisplayProgress);
                }
            }
            catch (Exception exception)
            {
                this.progress(exception.Message);
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// This method is required for Windows Forms designer support.
        /// Do not change the method contents inside the source code editor. The Forms designer might
        /// not be able to load this method if it was changed manually.
        /// </summary>
        private void InitializeComponent()
        {
            this.baseListBox1 = new BaseListBox();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(461, 341);
            // 
            // button_Accept
            // 
            this.button_Accept.Location = new System.Drawing.Point(361, 341);
            // 
            // baseListBox1
            // 
            this.baseListBox1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.baseListBox1.FormattingEnabled = true;
            this.baseListBox1.Location = new System.Drawing.Point(0, 1);
            this.baseListBox1.Name = "baseListBox1";
            this.baseListBox1.Size = new System.Drawing.Size(573, 342);
            this.baseListBox1.TabIndex = 103;
            // 
            // ConsolidateRALBEDORForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(573, 370);
            this.Controls.Add(this.baseListBox1);
            this.Name = "ConsolidateRALBEDORForm";
            this.Text = "Consolidate Duplicated Stock Branch Details";
            this.Load += new System.EventHandler(this.ConsolidateDuplicatedStockBranchRecordsForm_Load);
            this.Controls.SetChildIndex(this.baseListBox1, 0);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
