/*
 * Edits one bill-of-material line (a component stock item, the quantity used per finished product
 * and a sort order) through a temporary table built from the row the caller passes in. On load,
 * that row goes through CreateTableAndCloneRow into a table that feeds the binding source, and the
 * title or status panel shows whether the line already has an Oid. Accept commits pending edits
 * and fetches the selected stock through the stock service. It then copies the bound values back
 * into the passed row and hands that row to the accept callback. Any exception is shown in the
 * status strip and keeps the form open. Cancel discards pending edits and hands the passed row to
 * the cancel callback.
 */
using System;

namespace Veldazo
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    public class StockBillOfMaterialLineEdit : BaseEditForm
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label4 = new System.Windows.Forms.Label();
            this.stockLookUp1 = new StockLookUp();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.quantityEdit1 = new QuantityEdit();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.integerEdit1 = new IntegerEdit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(29, 59);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(255, 20);
            this.label4.TabIndex = 2;
            this.label4.Text = "Quantity required within a single finished product";
            this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // stockLookUp1
            // 
            this.stockLookUp1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "Stock", true));
            this.stockLookUp1.IntValue = 0;
            this.stockLookUp1.Location = new System.Drawing.Point(29, 39);
            this.stockLookUp1.Name = "stockLookUp1";
            this.stockLookUp1.ReadOnly = false;
            this.stockLookUp1.Size = new System.Drawing.Size(436, 20);
            this.stockLookUp1.TabIndex = 1;
            this.stockLookUp1.Value = ((object)(0));
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(Veldazo.StockBillOfMaterialLineDR);
            // 
            // quantityEdit1
            // 
            this.quantityEdit1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "Quantity", true));
            this.quantityEdit1.Location = new System.Drawing.Point(29, 79);
            this.quantityEdit1.Name = "quantityEdit1";
            this.quantityEdit1.Size = new System.Drawing.Size(100, 20);
            this.quantityEdit1.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(29, 19);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(436, 20);
            this.label3.TabIndex = 0;
            this.label3.Text = "Stock Item component to add to stock item";
            this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(365, 59);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 20);
            this.label1.TabIndex = 4;
            this.label1.Text = "Sort Order";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // integerEdit1
            // 
            this.integerEdit1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "SortOrder", true));
            this.integerEdit1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.integerEdit1.Location = new System.Drawing.Point(365, 79);
            this.integerEdit1.Name = "integerEdit1";
            this.integerEdit1.Size = new System.Drawing.Size(100, 20);
            this.integerEdit1.TabIndex = 5;
            // 
            // StockBillOfMaterialLineEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(492, 173);
            this.Controls.Add(this.integerEdit1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.stockLookUp1);
            this.Controls.Add(this.quantityEdit1);
            this.Controls.Add(this.label3);
            this.Name = "StockBillOfMaterialLineEdit";
            this.Text = "Stock Bill of Material Line Edit";
            this.Load += new System.EventHandler(this.StockBillOfMaterialLineEdit_Load);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.quantityEdit1, 0);
            this.Controls.SetChildIndex(this.stockLookUp1, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.integerEdit1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label4;
        private StockLookUp stockLookUp1;
        private QuantityEdit quantityEdit1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.BindingSource bindingSource1;

        /// <summary>
        /// The caller must set this before the form loads: Load builds the editing table from it,
        /// and HandleAccept writes the edited values back into it.
        /// </summary>
        public System.Data.DataRow DataRowPassed;      

        /// <summary>
        /// Wraps the first row of the temporary table; created in Load and used in HandleAccept to
        /// read the selected Stock.
        /// </summary>
        private StockBillOfMaterialLineDR stockBillOfMaterialLineDR;
        private System.Windows.Forms.Label label1;
        private IntegerEdit integerEdit1;

        /// <summary>
        /// Initializes a new instance of the <see cref="StockBillOfMaterialLineEdit"/> class.
        /// </summary>
        public StockBillOfMaterialLineEdit()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Handles the Load event of the StockBillOfMaterialLineEdit control
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void StockBillOfMaterialLineEdit_Load(object sender, System.EventArgs e)
        {
            System.Data.DataTable tempTable = VeldazoDR.CreateTableAndCloneRow(DataRowPassed);
            bindingSource1.DataSource = tempTable;

            // Assumes the helper returns a table with at least one row.
            DataRow editRow = tempTable.Rows[0];
            stockBillOfMaterialLineDR = new StockBillOfMaterialLineDR(editRow);

            // An Oid of zero or less marks an unsaved line, so the title gets " - NEW"; otherwise
            // the Oid is shown in the status panel.
            if (stockBillOfMaterialLineDR.Oid <= 0)
            {
                this.Text = this.Text + " - NEW";
            }
            else
            {
                this.Text = this.Text;
                this.SetStatusPanelOid(stockBillOfMaterialLineDR.Oid.ToString());
            }
        }


        /// <summary>
        /// Handles the accept.  Returns true if can close form down
        /// </summary>
        /// <returns></returns>
        public override bool HandleAccept()
        {
            try
            {
                // EndEdit pushes any value still held by a bound control into the temporary row,
                // so the Stock read next and the copy below see current values.
                this.bindingSource1.EndEdit();

                Veldazo.StockService stockService = Veldazo.ClientApplicationManager.Instance.Factory.GetStockService();
                // Only the ninth argument is true; the returned data set is applied to both
                // wrappers.
                System.Data.DataSet checkTableDataSet = stockService.GetStockDataSet(false, this.stockBillOfMaterialLineDR.Stock, false, false, false, false, false, false, true, false);
                this.stockBillOfMaterialLineDR.SetStock(checkTableDataSet);

                Veldazo.VeldazoDR.CopyFromBindingSourceToRow(bindingSource1, DataRowPassed);

                // This local shadows the field and wraps the passed row, so that row receives
                // SetStock after the copy has overwritten its values.
                StockBillOfMaterialLineDR stockBillOfMaterialLineDR = new StockBillOfMaterialLineDR(DataRowPassed);
                stockBillOfMaterialLineDR.SetStock(checkTableDataSet);

                if (AcceptHandler != null)
                {
                    this.AcceptHandler(DataRowPassed);
                }
                return true;
            }
            catch (Exception x)
            {
                // If the failure comes after the copy, DataRowPassed already holds the edited
                // values even though false is returned.
                this.StatusStripText = x.Message;
            }
            return false;
        }

        /// <summary>
        /// Handles the cancel.  Returns true if can close form down
        /// </summary>
        /// <returns></returns>
        public override bool HandleCancel()
        {
            // CancelEdit drops uncommitted edits in the temporary table; the passed row is not
            // written to here.
            this.bindingSource1.CancelEdit();

            if (CancelHandler != null)
            {
                this.CancelHandler(DataRowPassed);
            }
            return true;
        }

    }
}
