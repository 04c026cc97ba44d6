/*
 * Edits one stock component row: the stock item it belongs to (shown read-only), the component
 * stock item, and a positive quantity. On load, the controls are bound to a table that
 * CreateTableAndCloneRow builds from DataRowPassed. Edits stay in the binding source until
 * HandleAccept copies them back into DataRowPassed and passes that row to AcceptHandler.
 * HandleCancel discards the binding source edits and passes the row to CancelHandler. The
 * component is checked when the user leaves its lookup and again on accept.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

namespace Veldazo
{
	/// <summary>
	/// Summary description for StockComponentEdit.
	/// </summary>
	public class StockComponentEdit : Veldazo.BaseEditForm
	{
		private System.Windows.Forms.Label label2;
        private Veldazo.StockLookUp stockLookUp_Stock;
		private System.Windows.Forms.Label label1;
        private Veldazo.StockLookUp stockLookUp_Component;
		private System.Windows.Forms.Label label3;
        private Veldazo.QuantityEdit quantityEdit1;
		private System.Windows.Forms.BindingSource bindingSource1;

        /// <summary>
        /// The caller must set this before the form loads, because load, accept and cancel all read
        /// it.
        /// </summary>
        public System.Data.DataRow DataRowPassed;
		private System.ComponentModel.IContainer components;

		protected override void Dispose( bool disposing )
		{
			if( disposing )
				if (components != null) 
				{
					components.Dispose();
				}
			base.Dispose( disposing );
		}
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StockComponentEdit));
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.stockLookUp_Stock = new Veldazo.StockLookUp();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.stockLookUp_Component = new Veldazo.StockLookUp();
            this.quantityEdit1 = new Veldazo.QuantityEdit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Image = ((System.Drawing.Image)(resources.GetObject("button_Cancel.Image")));
            this.button_Cancel.Location = new System.Drawing.Point(386, 126);
            // 
            // button_Accept
            // 
            this.button_Accept.Image = ((System.Drawing.Image)(resources.GetObject("button_Accept.Image")));
            this.button_Accept.Location = new System.Drawing.Point(280, 126);
            this.button_Accept.Text = "Accept (F10)";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(12, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(436, 18);
            this.label2.TabIndex = 0;
            this.label2.Text = "Stock Item";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 47);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(436, 18);
            this.label1.TabIndex = 2;
            this.label1.Text = "Stock Component";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(12, 85);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(100, 18);
            this.label3.TabIndex = 4;
            this.label3.Text = "Quantity";
            this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // stockLookUp_Stock
            // 
            this.stockLookUp_Stock.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "Stock", true));
            this.stockLookUp_Stock.IntValue = 0;
            this.stockLookUp_Stock.Location = new System.Drawing.Point(12, 27);
            this.stockLookUp_Stock.Name = "stockLookUp_Stock";
            this.stockLookUp_Stock.ReadOnly = true;
            this.stockLookUp_Stock.Size = new System.Drawing.Size(436, 20);
            this.stockLookUp_Stock.TabIndex = 1;
            this.stockLookUp_Stock.TabStop = false;
            this.stockLookUp_Stock.Value = 0;
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(Veldazo.StockComponentDR);
            // 
            // stockLookUp_Component
            // 
            this.stockLookUp_Component.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "Component", true));
            this.stockLookUp_Component.IntValue = 0;
            this.stockLookUp_Component.Location = new System.Drawing.Point(12, 65);
            this.stockLookUp_Component.Name = "stockLookUp_Component";
            this.stockLookUp_Component.ReadOnly = false;
            this.stockLookUp_Component.Size = new System.Drawing.Size(436, 20);
            this.stockLookUp_Component.TabIndex = 3;
            this.stockLookUp_Component.Value = 0;
            this.stockLookUp_Component.Leave += new System.EventHandler(this.stockLookUp_Component_Leave);
            // 
            // quantityEdit1
            // 
            this.quantityEdit1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "Quantity", true));
            this.quantityEdit1.Location = new System.Drawing.Point(12, 103);
            this.quantityEdit1.Name = "quantityEdit1";
            this.quantityEdit1.Size = new System.Drawing.Size(100, 20);
            this.quantityEdit1.TabIndex = 5;
            // 
            // StockComponentEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(492, 173);
            this.Controls.Add(this.quantityEdit1);
            this.Controls.Add(this.stockLookUp_Component);
            this.Controls.Add(this.stockLookUp_Stock);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Name = "StockComponentEdit";
            this.Text = "Stock Component";
            this.Load += new System.EventHandler(this.StockComponentEdit_Load);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.stockLookUp_Stock, 0);
            this.Controls.SetChildIndex(this.stockLookUp_Component, 0);
            this.Controls.SetChildIndex(this.quantityEdit1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

        public StockComponentEdit() : base()
		{
			InitializeComponent();
		}

		private void StockComponentEdit_Load(object sender, System.EventArgs e)
		{
			bindingSource1.DataSource = VeldazoDR.CreateTableAndCloneRow(DataRowPassed);
            StockComponentDR _RowDR = new StockComponentDR(DataRowPassed);
            // An Oid of zero or below marks a row that has not been saved yet.
            if (_RowDR.Oid <= 0)
            {
                this.Text = this.Text + " - NEW";
            }
            else
            {
                this.Text = this.Text + " - " + DataRowPassed["StockString"];
                SetStatusPanelOid(_RowDR.Oid.ToString());
            }
		}

		public override bool HandleAccept()
		{
			try
			{
				bindingSource1.EndEdit();
				// The bound values reach DataRowPassed before validation runs, so a rejected
				// accept leaves them in the row.
				VeldazoDR.CopyFromBindingSourceToRow(bindingSource1, DataRowPassed);
				StockComponentDR _StockComponentDR = new StockComponentDR(DataRowPassed);

                string check = checkStockComponentIsValid();
                if (!String.IsNullOrEmpty(check))
                {
                    StatusStripText = check;
                    stockLookUp_Component.Focus();
                    return false;
                }

                if (quantityEdit1.DecimalValue <= 0)
                {
                    StatusStripText = "Quantity must be a positive number";
                    quantityEdit1.Focus();
                    return false;
                }

                // Get the string Values for the cells that cannot be bound effectively
                CommonService service = ClientApplicationManager.Instance.Factory.GetCommonService();
                // StockString is filled from the component's Oid, not from the parent stock
                // item's. The SET statement turns off SQL Server's NULL-propagating string
                // concatenation for this batch.
                DataRowPassed["StockString"] = service.GetStringFromSql("SET CONCAT_NULL_YIELDS_NULL OFF ; SELECT Stock.CodeAndFullDescription from Stock Where Oid = " + _StockComponentDR.Component);


				if (AcceptHandler != null)
				{
					AcceptHandler(DataRowPassed);
				}
				return true;
			}
			catch (Exception ex)
			{
				StatusStripText = ex.Message;
			}
			return false;
		}

		public override bool HandleCancel()
		{
			bindingSource1.CancelEdit();
			if (CancelHandler != null) 
			{
				CancelHandler(DataRowPassed);
			}
			return true;
		}
        private string checkStockComponentIsValid()
        {
            StockService service = ClientApplicationManager.Instance.Factory.GetStockService();
            string message = String.Empty;
            Int32 componentOid = stockLookUp_Component.IntValue;
            // A zero IntValue means no component was chosen. If the item is both misc and a kit,
            // the kit message is returned. An empty string means the component is valid.
            if( componentOid != 0 ) 
            { 
                DataSet dataSet = service.GetStockDataSet(false,componentOid, false, false, false, false, false, false, false, false);
                StockDR stockDR = new StockDR(dataSet);
                if (stockDR.IsMiscStock)
                {
                    message = "Component must not be a Misc Stock Item";
                }
                if( stockDR.IsKit )
                {
                    message = "Component must not be a Kit";
                }
            }
            else
            {
                message = "Component Must be Entered";
            }
            return message;


        }

		private void stockLookUp_Component_Leave(object sender, System.EventArgs e)

		{
			// Validation is skipped while the lookup's browse window is open, so leaving the
			// control to use that window raises no message.
			if (!stockLookUp_Component.InHandleBrowse)
			{
                try
                {
                    string check = checkStockComponentIsValid();
                    if (!String.IsNullOrEmpty(check))
                    {
                        StatusStripText = check;
                        stockLookUp_Component.Focus();
                    }
                }
                catch (Exception ex)
                {
                    StatusStripText = ex.Message;
                    stockLookUp_Component.Focus();
                }
 			}
			
		}
	}
}
