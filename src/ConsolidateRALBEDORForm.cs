/*
 * Runs a one-off database tidy-up when Accept is pressed and writes each step to the list box.
 * Pass one takes discount groups whose code has three '-' separated fields and moves each into the
 * group named by the first two fields. It renames the group if no such group exists, or
 * consolidates into it if one does. Passes two and three find receivable contracts repeated for
 * the same discount group under one receivable account, or under one contract group, and delete
 * all but one. The `running` flag, shared by HandleAccept and HandleCancel, blocks a second run
 * and closing while work is under way.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Data;

namespace Veldazo
{
    public class ConsolidateRALBEDORForm : BaseEditForm
    {
        /// <summary>
        /// True only while HandleAccept is doing its work. It is cleared in a finally block, so an
        /// exception part-way through does not leave the form unable to close.
        /// </summary>
        bool running = false;

        #region Windows Designer generated code

        private BaseListBox baseListBox1;
        private System.ComponentModel.IContainer components;
        #region Dispose
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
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
            this.baseListBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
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
            this.Text = "Move RALBEDOR details to discount Record";
            this.Load += new System.EventHandler(this.ConsolidateRALBEDORForm_Load);
            this.Controls.SetChildIndex(this.baseListBox1, 0);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// The security role is read from the stock manager record, and the check runs only when
        /// DesignMode is false.
        /// </summary>
        public ConsolidateRALBEDORForm()
		{
			InitializeComponent();

            if (!DesignMode)
            {
                StockService ss = ClientApplicationManager.Instance.Factory.GetStockService();
                StockManagerDR sm = ss.GetStockManagerDR();
                ClientApplicationManager.Instance.CheckUserContainsSecurityRole(sm.MaintenanceSecurityRole);
            }
		}

        private void ConsolidateRALBEDORForm_Load(object sender, EventArgs e)
        {
            MoveCancelAndAcceptButton();
        }

        /// <summary>
        /// Returning false keeps the form open. Closing is refused only while a run is in progress.
        /// </summary>
        public override bool HandleCancel()
        {
            if (running)
            {
                return false;  // don't close form
            }
            return true;  // close form
        }

        /// <summary>
        /// The result is always false, so the form stays open and its log stays visible. Any
        /// exception that reaches the outer catch is written to the list box rather than shown as
        /// an error dialog.
        /// </summary>
        public override bool HandleAccept()
        {
            # region begin try catch
            try
            {
            #endregion

                // The check and the throw sit outside the inner try/finally. A refused second
                // press therefore does not clear the flag that the run already in progress still
                // owns.
                if (running)
                {
                    throw new Exception("Already Running.  You must wait until this has completed");
                }
                running = true;

            #region begin try catch 2
                try
                {
            #endregion

                string sql;
                CommonService c = ClientApplicationManager.Instance.Factory.GetCommonService();
                DataTable dataTable;

                #region Part One
                    // LIKE '%-%-%' matches any code with at least two dashes.
                    // CheckAndConsolidateThisCode skips codes that do not split into exactly three
                    // fields, for example "A-B-C-D".
                    sql = "SELECT * from DiscountGroup where code like '%-%-%' ";

                    dataTable = c.GetDataTableFromSql(sql);

                    int n = 0;
                    foreach (DataRow dr in dataTable.Rows)
                    {
                        n++;
                        DiscountGroupDR discountGroupDR = new DiscountGroupDR(dr);
                        progress("Processing Part One " + n + " of " + dataTable.Rows.Count + " Code [" + discountGroupDR.Code + "]");
                        CheckAndConsolidateThisCode(discountGroupDR);
                    }
                #endregion

                #region Part Two
                    // Returns each (ReceivableAccount, DiscountGroup) pair that occurs on more
                    // than one contract. It runs after pass one, so it sees the discount groups as
                    // pass one left them.
                    sql = @"
select 
	--ReceivableContract.Oid
	ReceivableAccount,
	DiscountGroup
from ReceivableContract
where DiscountGroup is not null 
	and ReceivableAccount is not null
group by ReceivableAccount, DiscountGroup
having COUNT(*) > 1
";
                    dataTable = c.GetDataTableFromSql(sql);

                    n = 0;
                    foreach (DataRow dr in dataTable.Rows)
                    {
                        n++;
                        progress("Processing Part Two " + n + " of " + dataTable.Rows.Count + " tidy up receivable account");

                        // The query already excludes nulls. The delete method still ignores a pair
                        // if either value converts to 0.
                        int receivableAccount = HelperObject.ObjectToInt(dr["ReceivableAccount"]);
                        int discountGroup = HelperObject.ObjectToInt(dr["DiscountGroup"]);

                        DeleteReceivableContractForReceivableAccount(receivableAccount, discountGroup);

                    }
                    progress("Processing Part Two - Tidy up receivable account contracts completed");

                #endregion

                #region Part Three
                    // Same duplicate search as pass two, but keyed on ReceivableContractGroup
                    // instead of ReceivableAccount.
                    sql = @"
select 
	ReceivableContractGroup,
	DiscountGroup
from ReceivableContract
where DiscountGroup is not null 
	and ReceivableContractGroup is not null
group by ReceivableContractGroup, DiscountGroup
having COUNT(*) > 1
";
                    dataTable = c.GetDataTableFromSql(sql);

                    n = 0;
                    foreach (DataRow dr in dataTable.Rows)
                    {
                        n++;
                        progress("Processing Part Three " + n + " of " + dataTable.Rows.Count + " tidy up receivable contract group");

                        int receivableContractGroup = HelperObject.ObjectToInt(dr["ReceivableContractGroup"]);
                        int discountGroup = HelperObject.ObjectToInt(dr["DiscountGroup"]);

                        DeleteReceivableContractForReceivableContractGroup(receivableContractGroup, discountGroup);

                    }
                    progress("Processing Part Three - Tidy up receivable contract groups completed");
                #endregion

            #region Catch

                } 
                finally
                {
                    running = false;
                }

            }
            catch (Exception e)
            {
                // The helper methods log and swallow their own errors, and the loops continue past
                // them. Only failures outside the helpers, such as a failing query here, end the
                // run early.
                progress(e.Message);
            }

            #endregion

            return false; // don't close
        }

        /// <summary>
        /// Keeps one contract per account and discount group and deletes the rest. Rows are ordered
        /// by DiscountPercent and deleted from the end down to index 1. For example, with rows at
        /// 5, 10 and 15 percent, n goes 3→2 (deletes 15) and then 2→1 (deletes 10), and the 5
        /// percent row at index 0 is kept. An exception stops the loop for this pair, so any rows
        /// not yet deleted remain.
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

            // Services are fetched on each call rather than held in fields.
            CommonService c = ClientApplicationManager.Instance.Factory.GetCommonService();
            ReceivableService r = ClientApplicationManager.Instance.Factory.GetReceivableService();

            try
            {
                string sql = "SELECT * FROM ReceivableContract where ReceivableAccount = " +receivableAccountOid+ " and DiscountGroup=" +discountGroupOid+ " Order by DiscountPercent";

                DataTable dataTable = c.GetDataTableFromSql(sql);
                
                if (dataTable.Rows.Count > 1)
                {
                    // only delete extra ones
                    int n = dataTable.Rows.Count;
                    while (n > 1)
                    {
                        n--;
                        // n stops at cell 0, so lowest cell is 1, not 0
                        ReceivableContractDR dr = new ReceivableContractDR(dataTable.Rows[n]);
                        r.DeleteReceivableContract(dr.Oid);
                        
                    }
                }
            }
            catch (Exception e)
            {
                progress(e.Message);
            }
        }


        /// <summary>
        /// Works the same way as DeleteReceivableContractForReceivableAccount, keyed on the
        /// contract group. The row with the lowest DiscountPercent is kept.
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

            CommonService c = ClientApplicationManager.Instance.Factory.GetCommonService();
            ReceivableService r = ClientApplicationManager.Instance.Factory.GetReceivableService();

            try
            {
                string sql = "SELECT * FROM ReceivableContract where ReceivableContractGroup = " +receivableContractGroupOid+ " and DiscountGroup=" +discountGroupOid+ " Order by DiscountPercent";

                DataTable dataTable = c.GetDataTableFromSql(sql);
                
                if (dataTable.Rows.Count > 1)
                {
                    // only delete extra ones
                    int n = dataTable.Rows.Count;
                    while (n > 1)
                    {
                        n--;
                        // n stops at cell 0, so lowest cell is 1, not 0
                        ReceivableContractDR dr = new ReceivableContractDR(dataTable.Rows[n]);
                        r.DeleteReceivableContract(dr.Oid);
                        
                    }
                }
            }
            catch (Exception e)
            {
                progress(e.Message);
            }
        }

        /// <summary>
        /// Every message from the three passes and their errors goes through here into the list
        /// box.
        /// </summary>
        private void progress(string details)
        {
            baseListBox1.DisplayProgressInListBox(details);
        }

        /// <summary>
        /// Example: code "AB-12-X" gives pre "AB-12". If no discount group has code "AB-12", this
        /// group's data set is loaded, its Code is set to "AB-12", and it is saved. Otherwise this
        /// group is consolidated into the existing "AB-12" group, with DisplayProgress as the
        /// progress callback. Errors are logged, and the caller moves on to the next group.
        /// </summary>
        private void CheckAndConsolidateThisCode(DiscountGroupDR discountGroupDR)
        {
            string discountCode = discountGroupDR.Code;

            CommonService c = ClientApplicationManager.Instance.Factory.GetCommonService();
            ReceivableService r = ClientApplicationManager.Instance.Factory.GetReceivableService();

            try
            {
                // Returning here leaves codes with any other field count unchanged.
                if (HelperString.FieldCount(discountCode, '-') != 3)
                {
                    return;
                }
                string pre = HelperString.Field(discountCode, 0, '-');
                pre = pre + "-" + HelperString.Field(discountCode, 1, '-');

                string sqlToFindDiscountGroup = "SELECT * FROM DiscountGroup where code = '" + HelperString.SqlSafe(pre) + "'";

                DataTable dataTableToFindDiscountGroup = c.GetDataTableFromSql(sqlToFindDiscountGroup);

                if (dataTableToFindDiscountGroup.Rows.Count == 0)
                {
                    DataSet ds = r.GetDiscountGroupDataSet(discountGroupDR.Oid);
                    DiscountGroupDR dgdr = new DiscountGroupDR(ds);
                    dgdr.Code = pre;
                    r.SetDiscountGroupDataSet(false, ds);
                }
                else
                {
                    DiscountGroupDR newDr = new DiscountGroupDR(dataTableToFindDiscountGroup);
                    r.ConsolidateDiscountGroup(discountGroupDR.Oid, newDr.Oid, new ProgressDelegate(DisplayProgress));
                }
            }
            catch (Exception e)
            {
                progress(e.Message);
            }
        }
   }
}
