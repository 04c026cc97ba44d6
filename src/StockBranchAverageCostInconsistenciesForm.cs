/*
 * Checks one branch for stock items whose current average cost the stock service flags as
 * inconsistent, and lists each one beside its reasonable cost. The constructor runs a security
 * role check. Run Check reads the branch lookup and fetches the flagged StockBranchDR records. It
 * then loads each item's stock row to get its code and writes tab-separated lines into the list
 * box. Any error goes to the status strip.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using DevExpress.Utils;

namespace Veldazo
{
    public class StockBranchAverageCostInconsistenciesForm : BaseEditForm
    {
        private System.ComponentModel.IContainer components;
        private Button btnRunCheck;
        private System.Windows.Forms.Label label1;
        private BranchLookUp lkupBranch;
        private BaseListBox baseListBox1;

        #region Class Constructors
        public StockBranchAverageCostInconsistenciesForm()
        {
            // This call is required by the Windows Forms designer.
            InitializeComponent();

            if (!DesignMode)
            {
                StockService stockService = ClientApplicationManager.Instance.Factory.GetStockService();
                StockManagerDR stockManagerDR = stockService.GetStockManagerDR();
                ClientApplicationManager.Instance.CheckUserContainsSecurityRole(stockManagerDR.StockBranchAndReceivableAccountReportSecurityRole);
            }
        }
        #endregion

        private void btnRunCheck_Click(object sender, EventArgs e)
        {
            try
            {
                int branchOid = lkupBranch.IntValue;
                // An unset lookup reads 0, so this rejects it before the list box is cleared, and
                // the catch below shows the message.
                if (branchOid <= 0)
                {
                    throw new Exception("Branch must be entered");
                }

                StockService stockService = ClientApplicationManager.Instance.Factory.GetStockService();

                List<StockBranchDR> inconsistentBranches = stockService.GetStockBranchAverageCostInconsistencies(branchOid, false);

                baseListBox1.Items.Clear();
                // Custom tab stops line up the tab-separated columns written below; an empty
                // result leaves only the header line.
                baseListBox1.UseCustomTabOffsets = true;
                ListBox.IntegerCollection integerCollection = baseListBox1.CustomTabOffsets;
                integerCollection.Add(70);

                baseListBox1.DisplayProgressInListBox("\tStock Code" + "\t" + "CurrentAverageCost" + "\t" + "ReasonableAverageCost");
                foreach (StockBranchDR stockBranchDR in inconsistentBranches)
                {
                    // This makes one service call per flagged entry, with every flag false, and
                    // row 0 of table 0 supplies the stock code.
                    StockDR stockDR = new StockDR(stockService.GetStockDataSet(false, stockBranchDR.Stock, false, false, false, false, false, false, false, false).Tables[0].Rows[0]);
                    // N2 gives two decimals with group separators in the current culture; for
                    // example, 1234.5 shows as 1,234.50 under en-US.
                    baseListBox1.DisplayProgressInListBox("\t" + stockDR.Code + "\t" + stockBranchDR.CurrentAverageCost.ToString("N2") + "\t" + stockBranchDR.ReasonableCostPrice.ToString("N2"));
                }
            }
            catch (Exception ex)
            {
                // An error partway through the loop keeps the lines already written.
                this.StatusStripText = ex.Message;
            }

        }

        /// <summary>
        /// Returns true; the try body cannot throw, so the catch is never reached.
        /// </summary>
        public override bool HandleAccept()
        {
            bool performClose = false;
            try
            {
                performClose = true;
            }
            catch (Exception ex)
            {
                performClose = false;
                this.StatusStripText = ex.Message;
            }

            return performClose;
        }

        public override bool HandleCancel()
        {
            bool performClose = false;
            try
            {
                performClose = true;
            }
            catch (Exception ex)
            {
                performClose = false;
                this.StatusStripText = ex.Message;
            }

            return performClose;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Accept and Cancel are hidden and disabled here, which leaves Run Check as the form's
        /// action; the list box anchors to all four sides so it grows with the form.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnRunCheck = new Button();
            this.label1 = new System.Windows.Forms.Label();
            this.lkupBranch = new BranchLookUp();
            this.baseListBox1 = new BaseListBox();
            this.SuspendLayout();
            //
            // button_Cancel
            //
            this.button_Cancel.Enabled = false;
            this.button_Cancel.Location = new System.Drawing.Point(497, 309);
            this.button_Cancel.Visible = false;
            //
            // button_Accept
            //
            this.button_Accept.Enabled = false;
            this.button_Accept.Location = new System.Drawing.Point(391, 309);
            this.button_Accept.Visible = false;
            //
            // btnRunCheck
            //
            this.btnRunCheck.Location = new System.Drawing.Point(329, 22);
            this.btnRunCheck.Name = "btnRunCheck";
            this.btnRunCheck.Size = new System.Drawing.Size(268, 23);
            this.btnRunCheck.TabIndex = 1;
            this.btnRunCheck.Text = "Run Check";
            this.btnRunCheck.UseVisualStyleBackColor = true;
            this.btnRunCheck.Click += new System.EventHandler(this.btnRunCheck_Click);
            //
            // label1
            //
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 13);
            this.label1.TabIndex = 110;
            this.label1.Text = "Branch";
            //
            // lkupBranch
            //
            this.lkupBranch.IntValue = 0;
            this.lkupBranch.Location = new System.Drawing.Point(12, 25);
            this.lkupBranch.Name = "lkupBranch";
            this.lkupBranch.ReadOnly = false;
            this.lkupBranch.Size = new System.Drawing.Size(311, 20);
            this.lkupBranch.TabIndex = 0;
            this.lkupBranch.Value = 0;
            //
            // baseListBox1
            //
            this.baseListBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.baseListBox1.FormattingEnabled = true;
            this.baseListBox1.Location = new System.Drawing.Point(12, 51);
            this.baseListBox1.Name = "baseListBox1";
            this.baseListBox1.Size = new System.Drawing.Size(597, 277);
            this.baseListBox1.TabIndex = 111;
            //
            // StockBranchAverageCostInconsistenciesForm
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(609, 356);
            this.Controls.Add(this.baseListBox1);
            this.Controls.Add(this.btnRunCheck);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lkupBranch);
            this.Name = "StockBranchAverageCostInconsistenciesForm";
            this.Text = "Stock Branch Average Cost Inconsistencies";
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.lkupBranch, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.btnRunCheck, 0);
            this.Controls.SetChildIndex(this.baseListBox1, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    } // StockBranchAverageCostInconsistenciesForm
} //Veldazo
