/*
 * Records a barcode and a quantity against a stock item through the stock service. The constructor
 * checks the quick barcode entry security role. Load fills the stock lookup from the public
 * stockDR field if the caller set it before the form loaded. HandleAccept then sends the lookup's
 * oid, the upper-cased barcode text and the quantity to SetBarcodeDetails.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Veldazo
{
	public class QuickAddBarcodeForm : BaseEditForm
	{
        /// <summary>
        /// Set by the caller before Load; when it is set, its Oid fixes the stock item and the
        /// lookup is locked.
        /// </summary>
        public StockDR stockDR;
        private System.ComponentModel.IContainer components;
        private UpperCaseEdit upperCaseEdit1;
        private QuantityEdit quantityEdit1;
        private StockLookUp stockLookUp_Stock;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
	
		public QuickAddBarcodeForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			
			if(!this.DesignMode)
			{
				CommonService commonService     = ClientApplicationManager.Instance.Factory.GetCommonService();
                StockService stockService       = ClientApplicationManager.Instance.Factory.GetStockService();
                StockManagerDR stockManagerDR   = stockService.GetStockManagerDR();
                ClientApplicationManager.Instance.CheckUserContainsSecurityRole(stockManagerDR.StockQuickBarcodeEntrySecurityRole);
			}
		}
		
		private void QuickAddBarcodeForm_Load(object sender, System.EventArgs e)
		{
			MoveCancelAndAcceptButton();
			// Opened from the menu with no stock item given, the item is picked on the form.
			stockLookUp_Stock.IntValue  = stockDR == null ? 0 : stockDR.Oid;
			// The lookup starts read-only and out of the tab order in InitializeComponent, and
			// becomes editable here only when no item was passed in.
			stockLookUp_Stock.ReadOnly  = stockDR != null;
            // The quantity defaults to one for each new barcode.
            quantityEdit1.DecimalValue  = 1.0M;

            
        }

        public override bool HandleAccept()
		{

			try
			{
                string barcode      = upperCaseEdit1.Text;
                decimal quantity    = quantityEdit1.DecimalValue;

                StockService stockService = ClientApplicationManager.Instance.Factory.GetStockService();
                // The oid comes from the lookup, so it is zero if no item was given or picked.
                stockService.SetBarcodeDetails(stockLookUp_Stock.IntValue,barcode,quantity);
				
				// Returns true on success; a service error is shown on the status strip and false
				// is returned instead.
				return true;
			}
			catch(Exception ex)
			{
				StatusStripText = ex.Message;
			}
			return false;
		}

        public override bool HandleCancel()
		{
			return true;
		}

        #region Dispose
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion


        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.upperCaseEdit1 = new UpperCaseEdit();
            this.quantityEdit1 = new QuantityEdit();
            this.stockLookUp_Stock = new StockLookUp();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(356, 139);
            // 
            // button_Accept
            // 
            this.button_Accept.Location = new System.Drawing.Point(256, 139);
            // 
            // upperCaseEdit1
            // 
            this.upperCaseEdit1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.upperCaseEdit1.Location = new System.Drawing.Point(20, 67);
            this.upperCaseEdit1.Name = "upperCaseEdit1";
            this.upperCaseEdit1.Size = new System.Drawing.Size(207, 20);
            this.upperCaseEdit1.TabIndex = 3;
            // 
            // quantityEdit1
            // 
            this.quantityEdit1.Location = new System.Drawing.Point(20, 105);
            this.quantityEdit1.Name = "quantityEdit1";
            this.quantityEdit1.Size = new System.Drawing.Size(100, 20);
            this.quantityEdit1.TabIndex = 5;
            // 
            // stockLookUp_Stock
            // 
            this.stockLookUp_Stock.IntValue = 0;
            this.stockLookUp_Stock.Location = new System.Drawing.Point(20, 29);
            this.stockLookUp_Stock.Name = "stockLookUp_Stock";
            this.stockLookUp_Stock.ReadOnly = true;
            this.stockLookUp_Stock.Size = new System.Drawing.Size(436, 20);
            this.stockLookUp_Stock.TabIndex = 1;
            this.stockLookUp_Stock.TabStop = false;
            this.stockLookUp_Stock.Value = 0;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(20, 87);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(100, 18);
            this.label3.TabIndex = 4;
            this.label3.Text = "Quantity";
            this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(20, 49);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(207, 18);
            this.label1.TabIndex = 2;
            this.label1.Text = "Stock Barcode";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(20, 11);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(436, 18);
            this.label2.TabIndex = 0;
            this.label2.Text = "Stock Item";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // QuickAddBarcodeForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(492, 173);
            this.Controls.Add(this.upperCaseEdit1);
            this.Controls.Add(this.quantityEdit1);
            this.Controls.Add(this.stockLookUp_Stock);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Name = "QuickAddBarcodeForm";
            this.Text = "Quick Add Barcode";
            this.Load += new System.EventHandler(this.QuickAddBarcodeForm_Load);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.stockLookUp_Stock, 0);
            this.Controls.SetChildIndex(this.quantityEdit1, 0);
            this.Controls.SetChildIndex(this.upperCaseEdit1, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
	}
}
