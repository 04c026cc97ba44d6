/*
 * A Windows Forms dialog for editing one purchase order line allocation row. Load clones
 * DataRowPassed into a one-row table bound to bindingSource1. It then enables either the
 * receivable side or the sales order side, depending on whether the row points at a sales order
 * line. Accept commits the bound edits and copies them back into DataRowPassed. It then fills
 * display columns by querying codes and descriptions, checks the entries and passes the row to
 * AcceptHandler. Cancel drops the pending edits and passes the row to CancelHandler. DataRowPassed
 * is read in Load, so it must be assigned before the form is shown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

namespace Veldazo
{
    public class PurchaseOrderLineAllocationEdit : BaseEditForm
    {
        /// <summary>
        /// The caller's row. Controls edit a clone of it, and the clone's values reach this row
        /// only through HandleAccept.
        /// </summary>
        public DataRow DataRowPassed;
        /// <summary>
        /// The single row of the cloned table that bindingSource1 edits; it is set in Load.
        /// </summary>
        private DataRow DataRow;
        private IContainer components;
        private GroupBox groupBox_Receivable;
        private ReceivableAccountLookUp receivableAccountLookUp1;
        private QuantityEdit quantityEdit2;
        private QuantityEdit quantityEdit1;
        private PercentEdit percentEdit2;
        private PriceEdit priceEdit1;
        private PercentEdit percentEdit1;
        private UpperCaseEdit upperCaseEdit1;
        private Label label15;
        private Label label14;
        private Label label7;
        private Label label10;
        private Label label12;
        private Label label2;
        private Label label11;
        private Label label8;
        private Label label1;
        private GroupBox groupBox_SalesOrder;
        private QuantityEdit quantityEdit4;
        private QuantityEdit quantityEdit3;
        private Label label5;
        private Label label6;
        private Label label4;
        private Label label9;
        private BindingSource bindingSource1;
        private SalesOrderLookUp salesOrderLookUp_recievablesalesorder;
        private SalesOrderLookUp salesOrderLookUp_SalesOrderLine;



        public PurchaseOrderLineAllocationEdit()
        {
            InitializeComponent();

            // Service lookups and the role check are skipped when DesignMode reports the designer.
            if (!DesignMode)
            {
                PayableService service = ClientApplicationManager.Instance.Factory.GetPayableService();
                PayableManagerDR drManager = service.GetPayableManagerDR();
                List<int> ids = new List<int>();
                // The view and maintenance role ids of the payable manager go to the role check
                // together in one list.
                ids.Add(drManager.ViewSecurityRole);
                ids.Add(drManager.MaintenanceSecurityRole);
                ClientApplicationManager.Instance.CheckUserContainsSecurityRole(ids);
            }
        }

        private void PurchaseOrderLineAllocationEdit_Load(object sender, EventArgs e)
        {
            // Replaces the design-time type source with a one-row copy, so control edits do not
            // reach DataRowPassed before accept.
            bindingSource1.DataSource = VeldazoDR.CreateTableAndCloneRow(DataRowPassed);

            DataTable dt = bindingSource1.DataSource as DataTable;
            DataRow = dt.Rows[0];
            PurchaseOrderLineAllocationDR dr = new PurchaseOrderLineAllocationDR(DataRow);

            // if this is a allocation against a sales order we have to make it non editable
            if (dr.SalesOrderLine != 0)
            {
                // With a sales order line present, only the sales order side stays enabled.
                groupBox_Receivable.Enabled = false;
                try
                {
                    CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
                    string sql;
                    sql = "SELECT SalesOrder.Oid as SalesOrderOid ";
                    sql = sql + " FROM SalesOrderLine ";
                    sql = sql + " INNER JOIN SalesOrder on SalesOrder.Oid = SalesOrderLine.SalesOrder ";
                    sql = sql + " WHERE SalesOrderLine.Oid = " + dr.SalesOrderLine;

                    DataSet ds = commonService.GetDataSetFromSql(sql);

                    salesOrderLookUp_SalesOrderLine.IntValue = (int)ds.Tables[0].Rows[0][0];
                }
                catch
                {
                }
            }
            else
            {
                // A zero sales order line means the receivable side is the one being edited.
                groupBox_SalesOrder.Enabled = false;
            }
        }

        public override bool HandleAccept()
        {
            try
            {
                // Commits any value still pending in a control to the clone before it is copied.
                bindingSource1.EndEdit();

                VeldazoDR.CopyFromBindingSourceToRow(bindingSource1, DataRowPassed);
                PurchaseOrderLineAllocationDR dr = new PurchaseOrderLineAllocationDR(DataRowPassed);
                CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();

                // add a couple on for things like pop down selections
                dr.Row["SalesOrderCode"] = "";
                // Blanked first so an id that is now zero leaves an empty text instead of one from
                // an earlier accept.
                dr.Row["ReceivableAccountDescription"] = "";
                dr.Row["ReceivableAccountSalesOrderCode"] = "";

                if (dr.SalesOrderLine != 0)
                {
                    string sql;
                    sql = "SELECT SalesOrder.Code as SalesOrderCode";
                    sql = sql + " FROM SalesOrderLine ";
                    sql = sql + " INNER JOIN SalesOrder on SalesOrder.Oid = SalesOrderLine.SalesOrder ";
                    sql = sql + " WHERE SalesOrderLine.Oid = " + dr.SalesOrderLine;

                    DataSet ds = commonService.GetDataSetFromSql(sql);

                    dr.Row["SalesOrderCode"] = ds.Tables[0].Rows[0][0];
                }

                if (dr.ReceivableAccount != 0)
                {
                    string sql;
                    // Joins the entity and account descriptions with a space. The coalesce turns a
                    // missing part into empty text, e.g. 'Main' and null give 'Main '.
                    sql = "SELECT coalesce(Entity.Description,'') + ' ' + coalesce(Account.Description,'') as Description ";
                    sql = sql + " FROM Account ";
                    sql = sql + " INNER JOIN Entity on Entity.Oid = Account.MainEntity ";
                    sql = sql + " WHERE Account.Oid = " + dr.ReceivableAccount;

                    DataSet ds = commonService.GetDataSetFromSql(sql);

                    dr.Row["ReceivableAccountDescription"] = ds.Tables[0].Rows[0][0];
                }

                if (dr.ReceivableSalesOrder != 0)
                {
                    string sql;
                    sql = "SELECT SalesOrder.Code as SalesOrderCode";
                    sql = sql + " FROM SalesOrder ";
                    sql = sql + " WHERE SalesOrder.Oid = " + dr.ReceivableSalesOrder;

                    DataSet ds = commonService.GetDataSetFromSql(sql);

                    dr.Row["ReceivableAccountSalesOrderCode"] = ds.Tables[0].Rows[0][0];
                }

                // This check runs after the lookups, so the display columns are already filled
                // when it throws.
                if (dr.ReceivableAccount != 0 && dr.ReceivableSalesOrder != 0)
                {
                    throw new Exception("Either enter the Receivable Account to create a new sales order or enter the Sales Order to add to but not both");
                }

                // Zero in both quantities only asks for confirmation. Yes carries on with the
                // save, and No throws into the catch with "Not saved...".
                if (dr.SalesOrderLineQuantityRequired == 0 && dr.ReceivableQuantityRequired == 0)
                {
                    if (MessageBox.Show("No required quantities have been entered.  Are you sure this is correct?", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1) == DialogResult.No)
                    {
                        throw new Exception("Not saved...");
                    }
                }

                if (AcceptHandler != null)
                {
                    // The handler gets DataRowPassed with the copied values and the filled display
                    // columns.
                    AcceptHandler(DataRowPassed);
                }

                return true;
            }
            catch (Exception ex)
            {
                // Any throw, whether a check or a lookup query that returns no row, ends here as
                // status text, and the method returns false.
                StatusStripText = ex.Message;
            }
            return false;
        }

        public override bool HandleCancel()
        {
            // Drops uncommitted edits on the clone; DataRowPassed itself is not touched here.
            bindingSource1.CancelEdit();

            if (CancelHandler != null)
            {
                CancelHandler(DataRowPassed);
            }

            return true;
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components owns bindingSource1, so disposing it also releases the binding source.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Binds each edit control by column name to bindingSource1. The sales order lookup on the
        /// right side is the one lookup left unbound, and Load sets its value.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBox_Receivable = new System.Windows.Forms.GroupBox();
            this.salesOrderLookUp_recievablesalesorder = new Veldazo.SalesOrderLookUp();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.receivableAccountLookUp1 = new Veldazo.ReceivableAccountLookUp();
            this.quantityEdit2 = new Veldazo.QuantityEdit();
            this.quantityEdit1 = new Veldazo.QuantityEdit();
            this.percentEdit2 = new Veldazo.PercentEdit();
            this.priceEdit1 = new Veldazo.PriceEdit();
            this.percentEdit1 = new Veldazo.PercentEdit();
            this.upperCaseEdit1 = new Veldazo.UpperCaseEdit();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox_SalesOrder = new System.Windows.Forms.GroupBox();
            this.salesOrderLookUp_SalesOrderLine = new Veldazo.SalesOrderLookUp();
            this.quantityEdit4 = new Veldazo.QuantityEdit();
            this.quantityEdit3 = new Veldazo.QuantityEdit();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.groupBox_Receivable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.groupBox_SalesOrder.SuspendLayout();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(481, 338);
            // 
            // button_Accept
            // 
            this.button_Accept.Location = new System.Drawing.Point(381, 338);
            this.button_Accept.Text = "Accept (F10)";
            // 
            // groupBox_Receivable
            // 
            this.groupBox_Receivable.Controls.Add(this.salesOrderLookUp_recievablesalesorder);
            this.groupBox_Receivable.Controls.Add(this.receivableAccountLookUp1);
            this.groupBox_Receivable.Controls.Add(this.quantityEdit2);
            this.groupBox_Receivable.Controls.Add(this.quantityEdit1);
            this.groupBox_Receivable.Controls.Add(this.percentEdit2);
            this.groupBox_Receivable.Controls.Add(this.priceEdit1);
            this.groupBox_Receivable.Controls.Add(this.percentEdit1);
            this.groupBox_Receivable.Controls.Add(this.upperCaseEdit1);
            this.groupBox_Receivable.Controls.Add(this.label15);
            this.groupBox_Receivable.Controls.Add(this.label14);
            this.groupBox_Receivable.Controls.Add(this.label7);
            this.groupBox_Receivable.Controls.Add(this.label10);
            this.groupBox_Receivable.Controls.Add(this.label12);
            this.groupBox_Receivable.Controls.Add(this.label2);
            this.groupBox_Receivable.Controls.Add(this.label11);
            this.groupBox_Receivable.Controls.Add(this.label8);
            this.groupBox_Receivable.Controls.Add(this.label1);
            this.groupBox_Receivable.Location = new System.Drawing.Point(0, 0);
            this.groupBox_Receivable.Name = "groupBox_Receivable";
            this.groupBox_Receivable.Size = new System.Drawing.Size(284, 327);
            this.groupBox_Receivable.TabIndex = 0;
            this.groupBox_Receivable.TabStop = false;
            this.groupBox_Receivable.Text = "Receivable details for purchase order";
            // 
            // salesOrderLookUp_recievablesalesorder
            // 
            this.salesOrderLookUp_recievablesalesorder.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "ReceivableSalesOrder", true));
            this.salesOrderLookUp_recievablesalesorder.IntValue = 0;
            this.salesOrderLookUp_recievablesalesorder.Location = new System.Drawing.Point(6, 76);
            this.salesOrderLookUp_recievablesalesorder.Name = "salesOrderLookUp_recievablesalesorder";
            this.salesOrderLookUp_recievablesalesorder.ReadOnly = false;
            this.salesOrderLookUp_recievablesalesorder.Size = new System.Drawing.Size(260, 20);
            this.salesOrderLookUp_recievablesalesorder.TabIndex = 3;
            this.salesOrderLookUp_recievablesalesorder.Value = ((object)(0));
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(Veldazo.PurchaseOrderLineAllocationDR);
            // 
            // receivableAccountLookUp1
            // 
            this.receivableAccountLookUp1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "ReceivableAccount", true));
            this.receivableAccountLookUp1.IntValue = 0;
            this.receivableAccountLookUp1.Location = new System.Drawing.Point(6, 36);
            this.receivableAccountLookUp1.Name = "receivableAccountLookUp1";
            this.receivableAccountLookUp1.ReadOnly = false;
            this.receivableAccountLookUp1.Size = new System.Drawing.Size(260, 20);
            this.receivableAccountLookUp1.TabIndex = 1;
            this.receivableAccountLookUp1.Value = ((object)(0));
            // 
            // quantityEdit2
            // 
            this.quantityEdit2.BackColor = System.Drawing.Color.DimGray;
            this.quantityEdit2.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "ReceivableQuantitySupplied", true));
            this.quantityEdit2.ForeColor = System.Drawing.Color.Magenta;
            this.quantityEdit2.Location = new System.Drawing.Point(6, 282);
            this.quantityEdit2.Name = "quantityEdit2";
            this.quantityEdit2.ReadOnly = true;
            this.quantityEdit2.Size = new System.Drawing.Size(119, 20);
            this.quantityEdit2.TabIndex = 15;
            this.quantityEdit2.TabStop = false;
            // 
            // quantityEdit1
            // 
            this.quantityEdit1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "ReceivableQuantityRequired", true));
            this.quantityEdit1.Location = new System.Drawing.Point(6, 242);
            this.quantityEdit1.Name = "quantityEdit1";
            this.quantityEdit1.Size = new System.Drawing.Size(119, 20);
            this.quantityEdit1.TabIndex = 13;
            // 
            // percentEdit2
            // 
            this.percentEdit2.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "ReceivableDiscountPercent", true));
            this.percentEdit2.Location = new System.Drawing.Point(147, 156);
            this.percentEdit2.Name = "percentEdit2";
            this.percentEdit2.Size = new System.Drawing.Size(119, 20);
            this.percentEdit2.TabIndex = 11;
            // 
            // priceEdit1
            // 
            this.priceEdit1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "ReceivablePrice", true));
            this.priceEdit1.Location = new System.Drawing.Point(147, 116);
            this.priceEdit1.Name = "priceEdit1";
            this.priceEdit1.Size = new System.Drawing.Size(119, 20);
            this.priceEdit1.TabIndex = 9;
            // 
            // percentEdit1
            // 
            this.percentEdit1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "ReceivableMargin", true));
            this.percentEdit1.Location = new System.Drawing.Point(6, 156);
            this.percentEdit1.Name = "percentEdit1";
            this.percentEdit1.Size = new System.Drawing.Size(119, 20);
            this.percentEdit1.TabIndex = 7;
            // 
            // upperCaseEdit1
            // 
            this.upperCaseEdit1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.upperCaseEdit1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "ReceivableClientOrderNo", true));
            this.upperCaseEdit1.Location = new System.Drawing.Point(6, 116);
            this.upperCaseEdit1.Name = "upperCaseEdit1";
            this.upperCaseEdit1.Size = new System.Drawing.Size(119, 20);
            this.upperCaseEdit1.TabIndex = 5;
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(131, 202);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(147, 100);
            this.label15.TabIndex = 18;
            this.label15.Text = "It is no longer recommended to allocate stock from this window for a sales order, as that was a version five process. All allocations for sales orders should be done from the sales order edit.";
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(6, 56);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(260, 20);
            this.label14.TabIndex = 2;
            this.label14.Text = "Receivable Sales Order ( To Add to)";
            this.label14.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(6, 16);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(260, 20);
            this.label7.TabIndex = 0;
            this.label7.Text = "Receivable Account";
            this.label7.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(147, 136);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(119, 20);
            this.label10.TabIndex = 10;
            this.label10.Text = "Specific Discount %";
            this.label10.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(6, 136);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(119, 20);
            this.label12.TabIndex = 6;
            this.label12.Text = "Margin to Add";
            this.label12.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(6, 262);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(119, 20);
            this.label2.TabIndex = 14;
            this.label2.Text = "Quantity Supplied";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(147, 96);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(119, 20);
            this.label11.TabIndex = 8;
            this.label11.Text = "Specific Price";
            this.label11.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(6, 222);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(119, 20);
            this.label8.TabIndex = 12;
            this.label8.Text = "Quantity Required";
            this.label8.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(6, 96);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(119, 20);
            this.label1.TabIndex = 4;
            this.label1.Text = "Client Order No";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // groupBox_SalesOrder
            // 
            this.groupBox_SalesOrder.Controls.Add(this.salesOrderLookUp_SalesOrderLine);
            this.groupBox_SalesOrder.Controls.Add(this.quantityEdit4);
            this.groupBox_SalesOrder.Controls.Add(this.quantityEdit3);
            this.groupBox_SalesOrder.Controls.Add(this.label5);
            this.groupBox_SalesOrder.Controls.Add(this.label6);
            this.groupBox_SalesOrder.Controls.Add(this.label4);
            this.groupBox_SalesOrder.Controls.Add(this.label9);
            this.groupBox_SalesOrder.Location = new System.Drawing.Point(299, 0);
            this.groupBox_SalesOrder.Name = "groupBox_SalesOrder";
            this.groupBox_SalesOrder.Size = new System.Drawing.Size(284, 327);
            this.groupBox_SalesOrder.TabIndex = 1;
            this.groupBox_SalesOrder.TabStop = false;
            this.groupBox_SalesOrder.Text = "Sales Order details for purchase order";
            // 
            // salesOrderLookUp_SalesOrderLine
            // 
            this.salesOrderLookUp_SalesOrderLine.IntValue = 0;
            this.salesOrderLookUp_SalesOrderLine.Location = new System.Drawing.Point(11, 42);
            this.salesOrderLookUp_SalesOrderLine.Name = "salesOrderLookUp_SalesOrderLine";
            this.salesOrderLookUp_SalesOrderLine.ReadOnly = true;
            this.salesOrderLookUp_SalesOrderLine.Size = new System.Drawing.Size(260, 20);
            this.salesOrderLookUp_SalesOrderLine.TabIndex = 1;
            this.salesOrderLookUp_SalesOrderLine.Value = ((object)(0));
            // 
            // quantityEdit4
            // 
            this.quantityEdit4.BackColor = System.Drawing.Color.White;
            this.quantityEdit4.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "SalesOrderLineQuantitySupplied", true));
            this.quantityEdit4.ForeColor = System.Drawing.Color.Black;
            this.quantityEdit4.Location = new System.Drawing.Point(11, 282);
            this.quantityEdit4.Name = "quantityEdit4";
            this.quantityEdit4.Size = new System.Drawing.Size(119, 20);
            this.quantityEdit4.TabIndex = 6;
            this.quantityEdit4.TabStop = false;
            // 
            // quantityEdit3
            // 
            this.quantityEdit3.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "SalesOrderLineQuantityRequired", true));
            this.quantityEdit3.Location = new System.Drawing.Point(11, 242);
            this.quantityEdit3.Name = "quantityEdit3";
            this.quantityEdit3.Size = new System.Drawing.Size(119, 20);
            this.quantityEdit3.TabIndex = 4;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(11, 262);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(119, 20);
            this.label5.TabIndex = 5;
            this.label5.Text = "Quantity Supplied";
            this.label5.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(11, 222);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(119, 20);
            this.label6.TabIndex = 3;
            this.label6.Text = "Quantity Required";
            this.label6.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(11, 68);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(260, 80);
            this.label4.TabIndex = 2;
            this.label4.Text = "This purchase order allocation was created as a result of a direct client order.  " +
                "The details of the billing cannot be changed here.  You must go to the sales order" +
                " to set the billing details.";
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(11, 22);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(260, 20);
            this.label9.TabIndex = 0;
            this.label9.Text = "Sales Order ";
            this.label9.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // PurchaseOrderLineAllocationEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(583, 385);
            this.Controls.Add(this.groupBox_SalesOrder);
            this.Controls.Add(this.groupBox_Receivable);
            this.Name = "PurchaseOrderLineAllocationEdit";
            this.Text = "Purchase Order Line Allocation";
            this.Load += new System.EventHandler(this.PurchaseOrderLineAllocationEdit_Load);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.groupBox_Receivable, 0);
            this.Controls.SetChildIndex(this.groupBox_SalesOrder, 0);
            this.groupBox_Receivable.ResumeLayout(false);
            this.groupBox_Receivable.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.groupBox_SalesOrder.ResumeLayout(false);
            this.groupBox_SalesOrder.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
