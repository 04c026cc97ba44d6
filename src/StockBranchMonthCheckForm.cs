/*
 * Checks the stored proof figures of every stock-branch-month record for one branch and one month
 * end, and writes any problems found into a list box. The constructor lets only users holding the
 * back office administrator role, read from the database manager record, use the form outside
 * design mode. The whole check runs from the Run Check button. It validates the inputs, selects
 * the matching record oids ordered by stock code, and hands each record's proof table to the stock
 * service for validation. Progress and result messages share the same list box. The designer hides
 * and disables the standard accept and cancel buttons.
 */
using System;
using System.Data;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;


using Infrastructure;
using InfrastructureUI;
using WindowsUIUtility;

using Veldazo.Report.Common;

namespace Veldazo 
{
    public class StockBranchMonthCheckForm : BaseEditForm
    {
        private System.ComponentModel.IContainer components;
        private BranchLookUp lkupBranch;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private DateMonthEndEdit edtMonthEnd;
        private Button btnRunCheck;
        private BaseListBox baseListBox1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lkupBranch = new Veldazo.BranchLookUp();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.edtMonthEnd = new Veldazo.DateMonthEndEdit();
            this.btnRunCheck = new Button();
            this.baseListBox1 = new Veldazo.BaseListBox();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Enabled = false;
            this.button_Cancel.Location = new System.Drawing.Point(497, 316);
            this.button_Cancel.Visible = false;
            // 
            // button_Accept
            // 
            this.button_Accept.Enabled = false;
            this.button_Accept.Location = new System.Drawing.Point(391, 316);
            this.button_Accept.Visible = false;
            // 
            // lkupBranch
            // 
            this.lkupBranch.IntValue = 0;
            this.lkupBranch.Location = new System.Drawing.Point(1, 25);
            this.lkupBranch.Name = "lkupBranch";
            this.lkupBranch.ReadOnly = false;
            this.lkupBranch.Size = new System.Drawing.Size(258, 20);
            this.lkupBranch.TabIndex = 0;
            this.lkupBranch.Value = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(1, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 13);
            this.label1.TabIndex = 105;
            this.label1.Text = "Branch";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(273, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(85, 13);
            this.label2.TabIndex = 106;
            this.label2.Text = "Month End Date";
            // 
            // edtMonthEnd
            // 
            this.edtMonthEnd.Location = new System.Drawing.Point(276, 25);
            this.edtMonthEnd.Name = "edtMonthEnd";
            this.edtMonthEnd.Size = new System.Drawing.Size(132, 20);
            this.edtMonthEnd.TabIndex = 1;
            // 
            // btnRunCheck
            // 
            this.btnRunCheck.Location = new System.Drawing.Point(414, 22);
            this.btnRunCheck.Name = "btnRunCheck";
            this.btnRunCheck.Size = new System.Drawing.Size(183, 23);
            this.btnRunCheck.TabIndex = 2;
            this.btnRunCheck.Text = "Run Check";
            this.btnRunCheck.UseVisualStyleBackColor = true;
            this.btnRunCheck.Click += new System.EventHandler(this.btnRunCheck_Click);
            // 
            // baseListBox1
            // 
            this.baseListBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.baseListBox1.FormattingEnabled = true;
            this.baseListBox1.HorizontalScrollbar = true;
            this.baseListBox1.Location = new System.Drawing.Point(1, 48);
            this.baseListBox1.Name = "baseListBox1";
            this.baseListBox1.Size = new System.Drawing.Size(608, 290);
            this.baseListBox1.TabIndex = 107;
            // 
            // StockBranchMonthCheckForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(609, 363);
            this.Controls.Add(this.baseListBox1);
            this.Controls.Add(this.btnRunCheck);
            this.Controls.Add(this.edtMonthEnd);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lkupBranch);
            this.Name = "StockBranchMonthCheckForm";
            this.Text = "Stock Branch Month Check";
            this.Controls.SetChildIndex(this.lkupBranch, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.edtMonthEnd, 0);
            this.Controls.SetChildIndex(this.btnRunCheck, 0);
            this.Controls.SetChildIndex(this.baseListBox1, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

       #region constructors
        public StockBranchMonthCheckForm():base()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();


            if (!DesignMode)
            {
                //security
                CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
                DatabaseManagerDR databaseManagerDR = commonService.GetDatabaseManagerDR();
                ClientApplicationManager.Instance.CheckUserContainsSecurityRole(databaseManagerDR.BackOfficeAdministratorSecurityRole);

            }

        }
        #endregion

        private void btnRunCheck_Click(object sender, EventArgs e)
        {
            try {
                int branchOid = lkupBranch.IntValue;
                DateTime monthEnd = edtMonthEnd.DateTimeValue;
                // An unset month end date arrives here as DateTime.MinValue.
                if(monthEnd == DateTime.MinValue)
                    throw new Exception("Month end date must be entered");
                // A branch oid of zero or less means no branch is selected.
                if(branchOid <= 0)
                    throw new Exception("Branch must be entered");

                // Clearing first keeps messages from an earlier run from mixing with this one.
                baseListBox1.ClearContents();


                CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
                StockService stockService = ClientApplicationManager.Instance.Factory.GetStockService();
                // The branch record is loaded here only for its description in the progress
                // messages.
                BranchDR branchDR = new BranchDR(commonService.GetBranchDataSet(false, branchOid));

                baseListBox1.DisplayProgressInListBox("Loading details to check for Branch " + branchDR.Description + " Month end " + monthEnd.ToShortDateString());
                // The filter on StockBranch.Branch drops rows where either left join finds no
                // match, so only months of stock in this branch are returned.
                string selectionSQL = "SELECT StockBranchMonth.Oid, (Stock.Brand + ' ' + Stock.DescriptionLineOne) AS StockFullDescription ";
                selectionSQL += "FROM StockBranchMonth ";
                selectionSQL += "LEFT JOIN StockBranch ON StockBranchMonth.StockBranch=StockBranch.Oid ";
                selectionSQL += "LEFT JOIN Stock ON StockBranch.Stock=Stock.Oid ";
                selectionSQL += "WHERE StockBranchMonth.OID is not null ";
                selectionSQL += "AND StockBranch.Branch=" + branchOid + " ";
                // The month end must equal GLMonthEndDate exactly, formatted by
                // HelperDate.FormatSQLDate.
                selectionSQL += "AND StockBranchMonth.GLMonthEndDate=" + HelperDate.FormatSQLDate(monthEnd) + " ";
                selectionSQL += "ORDER BY Stock.Code ";

                DataSet dataSet = commonService.GetDataSetFromSql(selectionSQL);
                int currentCount = 0;
                int errorCount = 0;
                int totalCount = dataSet.Tables[0].Rows.Count;

                foreach (DataRow row in dataSet.Tables[0].Rows)
                {
                    currentCount++;
                    // A progress line is written every 50 records, so 120 records give messages at
                    // 50 and 100 only.
                    if ((currentCount % 50) == 0)
                    {
                        baseListBox1.DisplayProgressInListBox("Checking " + currentCount + " of " + totalCount);
                    }

                    // The proof table is fetched for a record, then passed back with the same oid
                    // to be validated.
                    DataTable dataTable = stockService.GetStockBranchMonthProofTable(HelperObject.ObjectToInt(row["Oid"]));
                    List<string> results = stockService.CheckStockBranchMonthProofArrayIsValid(HelperObject.ObjectToInt(row["Oid"]), dataTable);
                    // An empty list means the record passed the check; otherwise each message is
                    // listed.
                    if (results.Count > 0)
                    {
                        foreach (string item in results)
                        {
                            baseListBox1.DisplayProgressInListBox(item);
                        }
                        // errorCount counts failing records, not messages, so a record with three
                        // problems adds one.
                        errorCount++;
                    }

                }
                // The closing message formats the date as dd-MMM-yy, while the opening message
                // uses the short date format.
                baseListBox1.DisplayProgressInListBox("Checked details to check for Branch " + branchDR.Description + " Month end " + monthEnd.ToString("dd-MMM-yy"));


            }
            catch (System.Exception ex) {
                // Any exception stops the loop, and messages already listed stay visible above the
                // status text.
                StatusStripText = ex.Message;
            }
        }

        /// <summary>
        /// Accept and cancel both return true unconditionally; with those buttons hidden, the
        /// form's work happens only through btnRunCheck.
        /// </summary>
        public override bool HandleAccept()
        {
            bool result = false;
            try
            {
                result = true;
            }
            catch (System.Exception ex)
            {
                result = false;
                StatusStripText = ex.Message;
            }

            return result;
        }

        public override bool HandleCancel()
        {
            bool result = false;
            try
            {
                result = true;
            }
            catch (System.Exception ex)
            {
                result = false;
                StatusStripText = ex.Message;
            }

            return result;
        }
    }
}
