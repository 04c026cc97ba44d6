/*
 * Deletes, on Accept, each stock item whose OnHand is 0 and stockcontrol is 0, and which has no
 * bin location row through any of its StockBranch records. It writes a line per item to the list
 * box. Only admins pass the check in the constructor. Cancel is disabled during the run and
 * enabled again in a finally block. Each delete has its own try/catch, so one failure is logged
 * and the rest still run.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Data;

namespace Veldazo
{
    public class DeleteAllNonBinLocatedStockItesmsForm : BaseEditForm
    {
        private System.ComponentModel.IContainer components;

        #region Windows Designer generated code

        private BaseListBox baseListBox1;
        private System.Windows.Forms.Label label4;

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
            this.label4 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(627, 498);
            // 
            // button_Accept
            // 
            this.button_Accept.Location = new System.Drawing.Point(474, 498);
            this.button_Accept.Size = new System.Drawing.Size(147, 22);
            this.button_Accept.Text = "DELETE ITEMS  (F10)";
            // 
            // baseListBox1
            // 
            this.baseListBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.baseListBox1.FormattingEnabled = true;
            this.baseListBox1.Location = new System.Drawing.Point(12, 109);
            this.baseListBox1.Name = "baseListBox1";
            this.baseListBox1.Size = new System.Drawing.Size(703, 394);
            this.baseListBox1.TabIndex = 103;
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.SystemColors.Info;
            this.label4.Location = new System.Drawing.Point(12, 9);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(703, 82);
            this.label4.TabIndex = 106;
            this.label4.Text = "Load updates this description";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // DeleteAllNonBinLocatedStockItesmsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(727, 532);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.baseListBox1);
            this.Name = "DeleteAllNonBinLocatedStockItesmsForm";
            this.Text = "Delete All Non Bin Located Stock Items";
            this.Load += new System.EventHandler(this.DeleteAllNonBinLocatedStockItesmsForm_Load);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.baseListBox1, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        public DeleteAllNonBinLocatedStockItesmsForm()
        {
            InitializeComponent();

            if (!DesignMode)
            {
                ClientApplicationManager.Instance.CheckUserIsAdmin();
            }
        }
        private void DeleteAllNonBinLocatedStockItesmsForm_Load(object sender, EventArgs e)
        {
            MoveCancelAndAcceptButton();
            // The label text is set here at load rather than at design time.
            label4.Text =
                "WARNING - USE with caution\r\n" +
                "This Option will delete ALL stock items that do not have an associated Bin Location and which have no stock on hand at any branch.\r\n" +
                "It does this by consolidating with the Stock Manager code to use when deleting Stock Items, and remembers Stock Description on old Invoices, etc."
                ;
        }

        private void displayProgress(string details)
        {
            baseListBox1.DisplayProgressInListBox(details);
        }

        public override bool HandleAccept()
        {
            # region begin try catch
            try
            {
            #endregion

                // Prevents closing the form mid-run. The finally block below re-enables it even
                // when the query throws.
                button_Cancel.Enabled = false;

                // The subquery collects the Oid of every stock item that has at least one
                // StockBranchBinLocation row through StockBranch. NOT IN then excludes those
                // items.
                string sql = @"
select Stock.OID, stock.Code, stock.OnHand 
from Stock 
where stock.OnHand = 0 
and stock.stockcontrol = 0
and Stock.OID not in (
	select Stock.Oid from StockBranchBinLocation
	inner join StockBranch on StockBranch.OID = StockBranchBinLocation.StockBranch
	inner join Stock on stock.OID = StockBranch.Stock
)";
                displayProgress("Finding Stock Items to delete");

                CommonService c = ClientApplicationManager.Instance.Factory.GetCommonService();
                DataTable dtStock = c.GetDataTableFromSql(sql);

                displayProgress("Found [" + dtStock.Rows.Count + "] items to delete");

                int n = 0;

                StockService s = ClientApplicationManager.Instance.Factory.GetStockService();

                foreach (DataRow dr in dtStock.Rows)
                {
                    // A failure for one item is logged and the loop continues with the next. n
                    // counts only items whose row converted to a StockDR.
                    try
                    {
                        StockDR stockDR = new StockDR(dr);
                        n++;

                        displayProgress("Deleting " + n + " of " + dtStock.Rows.Count + " Stock Code [" + stockDR.Code + "]");

                        s.DeleteStock(stockDR.Oid);
                    }
                    catch (Exception exception)
                    {
                        displayProgress(exception.Message);
                    }
                }

            #region catch exception
            }
            catch (Exception e)
            {
                displayProgress(e.Message);
            }
            finally
            {
                button_Cancel.Enabled = true;
            }
            #endregion

            // Keeps the form open so the deletion log can be read.
            return false; // don't close
        }

        public override bool HandleCancel()
        {
            return true;  // close form
        }
   }
}
