/*
 * Calls the receivable service to make a TALDAZA receivable contract group for the group picked in
 * the lookup, and streams its progress and error messages into the list box. The constructor
 * checks the stock maintenance security role outside the designer, and Load repositions the Accept
 * and Cancel buttons. HandleAccept and HandleCancel share the running flag. Accept raises the flag
 * around the service call, and both methods refuse to proceed while it is set, writing the refusal
 * to the list box instead.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Veldazo;

namespace Veldazo.GarleRix
{
    /// <summary>
    /// Form that builds a receivable contract group for the TALDAZA scheme and lists each progress
    /// message in the list box while the server call runs.
    /// </summary>
    public class MakeTALDAZADiscountGroupForm : BaseEditForm
    {
        private IContainer components;
        private Label label6;
        private ReceivableContractGroupLookUp receivableContractGroupLookUp1;
        private BaseListBox baseListBox1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.label6 = new System.Windows.Forms.Label();
            this.receivableContractGroupLookUp1 = new Veldazo.ReceivableContractGroupLookUp();
            this.baseListBox1 = new Veldazo.BaseListBox();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(570, 439);
            // 
            // button_Accept
            // 
            this.button_Accept.Location = new System.Drawing.Point(373, 439);
            this.button_Accept.Size = new System.Drawing.Size(197, 22);
            this.button_Accept.Text = "Create TALDAZA Contract Group (F10)";
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(12, 9);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(341, 20);
            this.label6.TabIndex = 106;
            this.label6.Text = "Current Receivable Contract Group";
            this.label6.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // receivableContractGroupLookUp1
            // 
            this.receivableContractGroupLookUp1.IntValue = 0;
            this.receivableContractGroupLookUp1.Location = new System.Drawing.Point(12, 29);
            this.receivableContractGroupLookUp1.Name = "receivableContractGroupLookUp1";
            this.receivableContractGroupLookUp1.ReadOnly = false;
            this.receivableContractGroupLookUp1.Size = new System.Drawing.Size(341, 20);
            this.receivableContractGroupLookUp1.TabIndex = 107;
            this.receivableContractGroupLookUp1.Value = 0;
            // 
            // baseListBox1
            // 
            this.baseListBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.baseListBox1.FormattingEnabled = true;
            this.baseListBox1.Location = new System.Drawing.Point(12, 74);
            this.baseListBox1.Name = "baseListBox1";
            this.baseListBox1.Size = new System.Drawing.Size(668, 355);
            this.baseListBox1.TabIndex = 108;
            // 
            // MakeTALDAZADiscountGroupForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(692, 473);
            this.Controls.Add(this.baseListBox1);
            this.Controls.Add(this.receivableContractGroupLookUp1);
            this.Controls.Add(this.label6);
            this.Name = "MakeTALDAZADiscountGroupForm";
            this.Text = "Make TALDAZA Receivable Contract Group";
            this.Load += new System.EventHandler(this.MakeTALDAZADiscountGroupForm_Load);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.label6, 0);
            this.Controls.SetChildIndex(this.receivableContractGroupLookUp1, 0);
            this.Controls.SetChildIndex(this.baseListBox1, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        public MakeTALDAZADiscountGroupForm()
        {
            InitializeComponent();
            if (!this.DesignMode)
            {
                StockService sService = ClientApplicationManager.Instance.Factory.GetStockService();
                StockManagerDR theStockManagerDR = sService.GetStockManagerDR();

                ClientApplicationManager.Instance.CheckUserContainsSecurityRole(theStockManagerDR.MaintenanceSecurityRole);

            }

        }

        private void MakeTALDAZADiscountGroupForm_Load(object sender, EventArgs e)
        {
            MoveCancelAndAcceptButton();
        }

        /// <summary>
        /// Passed to the service as a ProgressDelegate, so each message it reports is appended to
        /// the list box. The catch blocks reuse it to show errors in the same place.
        /// </summary>
        private void progress(string details)
        {
            this.baseListBox1.DisplayProgressInListBox(details);
        }

        /// <summary>
        /// Set only while MakeReceivableContractGroupForTALDAZA is running, so Accept and Cancel can
        /// refuse to act in that window.
        /// </summary>
        private bool running = false;

        public override bool HandleAccept()
        {
            try
            {
                if (running)
                {
                    throw new Exception("Process still running");
                }
                else
                {
                    try
                    {
                        // Set before the service is fetched, so the finally below clears it
                        // whatever fails inside this block.
                        running = true;
                        ReceivableService receivableService = ClientApplicationManager.Instance.Factory.GetReceivableService();
                        receivableService.MakeReceivableContractGroupForTALDAZA(receivableContractGroupLookUp1.IntValue, new ProgressDelegate(progress));
                    }
                    finally
                    {
                        running = false;
                    }
                }
                return false;
            }
            catch (Exception ex)
            {
                // The inner try has no catch, so a service exception passes through the finally,
                // which clears running, and then lands here as a list box line. Accept returns
                // false in both cases.
                progress(ex.Message);
            }
            return false;
        }

        public override bool HandleCancel()
        {
            try
            {
                if (running)
                {
                    throw new Exception("Process still running");
                }
                else
                {
                    // Returns true only when idle. While running, the refusal is logged through
                    // the catch and false is returned instead.
                    return true;
                }
            }
            catch (Exception ex)
            {
                progress(ex.Message);
            }
            return false;
        }
    }
}
