/*
 * Edits one job-costing and purchase-order link row in a dialog. Load binds the controls to a
 * table built from DataRowPassed, and the bound values are copied back to DataRowPassed only on
 * accept. Accept also refreshes the Invoiced flag from the linked purchase order's status before
 * raising AcceptHandler. Cancel drops pending edits and raises CancelHandler with DataRowPassed.
 * DataRowPassed must be set before the form loads, and cService exists only after Load.
 */
namespace Veldazo
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Data;
    using System.Windows.Forms;

    public class JobCostingPurchaseOrderEdit : BaseEditForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private PurchaseOrderLookUp purchaseOrderLookUp1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label1;
        private SwitchEdit switchEdit1;
        private System.Windows.Forms.BindingSource jobCostingPurchaseOrderDRBindingSource;
        private JobCostingLookup jobCostingLookup1;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// Assigned in the Load handler, so the purchase-order lookup in HandleAccept relies on the
        /// form having loaded first.
        /// </summary>
        private CommonService cService;


        /// <summary>
        /// The caller's row. It must be set before Load, which reads its Oid and builds the bound
        /// table from it, and it is the row both handlers pass on.
        /// </summary>
        public DataRow DataRowPassed;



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
            this.purchaseOrderLookUp1 = new Veldazo.PurchaseOrderLookUp();
            this.jobCostingPurchaseOrderDRBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.label7 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.switchEdit1 = new Veldazo.SwitchEdit();
            this.jobCostingLookup1 = new Veldazo.JobCostingLookup();
            this.label2 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.jobCostingPurchaseOrderDRBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // purchaseOrderLookUp1
            // 
            this.purchaseOrderLookUp1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.jobCostingPurchaseOrderDRBindingSource, "PurchaseOrder", true));
            this.purchaseOrderLookUp1.IntValue = 0;
            this.purchaseOrderLookUp1.Location = new System.Drawing.Point(12, 69);
            this.purchaseOrderLookUp1.Name = "purchaseOrderLookUp1";
            this.purchaseOrderLookUp1.ReadOnly = false;
            this.purchaseOrderLookUp1.Size = new System.Drawing.Size(228, 20);
            this.purchaseOrderLookUp1.TabIndex = 103;
            this.purchaseOrderLookUp1.Value = 0;
            // 
            // jobCostingPurchaseOrderDRBindingSource
            // 
            this.jobCostingPurchaseOrderDRBindingSource.DataSource = typeof(JobCostingPurchaseOrderDR);
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(12, 9);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(228, 20);
            this.label7.TabIndex = 122;
            this.label7.Text = "Job Costing";
            this.label7.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 49);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(228, 20);
            this.label1.TabIndex = 123;
            this.label1.Text = "Purchase Order";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // switchEdit1
            // 
            this.switchEdit1.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.jobCostingPurchaseOrderDRBindingSource, "Imported", true));
            this.switchEdit1.Location = new System.Drawing.Point(252, 29);
            this.switchEdit1.Name = "switchEdit1";
            this.switchEdit1.Size = new System.Drawing.Size(228, 20);
            this.switchEdit1.TabIndex = 124;
            this.switchEdit1.Text = "Imported";
            this.switchEdit1.UseVisualStyleBackColor = true;
            // 
            // jobCostingLookup1
            // 
            this.jobCostingLookup1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.jobCostingPurchaseOrderDRBindingSource, "JobCosting", true));
            this.jobCostingLookup1.IntValue = 0;
            this.jobCostingLookup1.Location = new System.Drawing.Point(12, 29);
            this.jobCostingLookup1.Name = "jobCostingLookup1";
            this.jobCostingLookup1.ReadOnly = true;
            this.jobCostingLookup1.Size = new System.Drawing.Size(228, 20);
            this.jobCostingLookup1.TabIndex = 125;
            this.jobCostingLookup1.Value = 0;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(252, 49);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(228, 54);
            this.label2.TabIndex = 126;
            this.label2.Text = "WARNING  This import flag is normally set automatically.  Only alter this if the" +
    " goods have been manually added to the job costing or have been billed to the cl" +
    "ient separately";
            // 
            // JobCostingPurchaseOrderEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(492, 173);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.jobCostingLookup1);
            this.Controls.Add(this.switchEdit1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.purchaseOrderLookUp1);
            this.Name = "JobCostingPurchaseOrderEdit";
            this.Text = "Job Costing  / Purchase Order Edit";
            this.Load += new System.EventHandler(this.JobCostingPurchaseOrderEdit_Load);
            this.Controls.SetChildIndex(this.purchaseOrderLookUp1, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.label7, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.switchEdit1, 0);
            this.Controls.SetChildIndex(this.jobCostingLookup1, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            ((System.ComponentModel.ISupportInitialize)(this.jobCostingPurchaseOrderDRBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        public JobCostingPurchaseOrderEdit()
        {
            InitializeComponent();
        }



        public override bool HandleAccept()
        {



            // Commits any value still pending in a control to the bound row, so the steps below
            // see the user's latest input.
            this.jobCostingPurchaseOrderDRBindingSource.EndEdit();

            try
            {

                DataTable dt = this.jobCostingPurchaseOrderDRBindingSource.DataSource as DataTable;
                // Load binds a table built from one row, so row 0 is the record being edited.
                DataRow dr = dt.Rows[0];
                JobCostingPurchaseOrderDR jobCostingPurchaseOrderDR = new JobCostingPurchaseOrderDR(dr);

                // If this throws, the catch below reports it and nothing is copied back to
                // DataRowPassed.
                jobCostingPurchaseOrderDR.CheckValidAndSetLastError();


                // With PurchaseOrder 0 the lookup is skipped and Invoiced keeps its current value.
                if (jobCostingPurchaseOrderDR.PurchaseOrder != 0)
                {

                    string sql = string.Empty;
                    // Supplier joins the entity and account descriptions with two spaces, and a
                    // missing description counts as empty. For example, entity "A" with no account
                    // gives "A  ".
                    sql += " SELECT *, (Coalesce(Entity.Description,'') + '  ' + coalesce(Account.Description,'')) AS Supplier ";
                   
              
                    sql += " FROM PurchaseOrder ";
                    sql += " LEFT JOIN Account ON PurchaseOrder.PayableAccount = Account.Oid ";
                    sql += " LEFT JOIN Entity ON Account.MainEntity = Entity.Oid ";
                    sql += " WHERE PurchaseOrder.Oid = " + jobCostingPurchaseOrderDR.PurchaseOrder;

                    DataSet ds = this.cService.GetDataSetFromSql(sql);

                    // Invoiced becomes true only when the order's status is Invoiced. If the query
                    // finds no row, Rows[0] throws and the catch reports it. The flag is set
                    // before the copy below, so the bound row already holds it when that copy
                    // runs.
                    dr["Invoiced"] = (enumPurchaseOrderStatus)ds.Tables[0].Rows[0]["PurchaseOrderStatus"] == enumPurchaseOrderStatus.Invoiced;
                }





                VeldazoDR.CopyFromBindingSourceToRow(this.jobCostingPurchaseOrderDRBindingSource, this.DataRowPassed);

                // The handler receives DataRowPassed after the copy, so it sees the accepted
                // values.
                if (this.AcceptHandler != null)
                    this.AcceptHandler(this.DataRowPassed);

                return true;

            }
            catch (Exception e)
            {
                this.StatusStripText = e.Message;
            }
            return false;



        }


        public override bool HandleCancel()
        {
            // Discards uncommitted control edits. DataRowPassed is not written on this path.
            this.jobCostingPurchaseOrderDRBindingSource.CancelEdit();


            try
            {
                if (this.CancelHandler != null)
                    this.CancelHandler(this.DataRowPassed);






                // Force the close
                return true;

            }
            catch (Exception e)
            {
                this.StatusStripText = e.Message;
            }


            return false;


        }

        private void JobCostingPurchaseOrderEdit_Load(object sender, EventArgs e)
        {
            cService = ClientApplicationManager.Instance.Factory.GetCommonService();


            this.jobCostingPurchaseOrderDRBindingSource.DataSource = VeldazoDR.CreateTableAndCloneRow(this.DataRowPassed);

            JobCostingPurchaseOrderDR jobCostingPurchaseOrderDR = new JobCostingPurchaseOrderDR(this.DataRowPassed);

            // An Oid of 0 or below is shown as a new row, and only a positive Oid goes to the
            // status panel.
            if (jobCostingPurchaseOrderDR.Oid <= 0)
            {
                this.Text = this.Text + " - NEW";
            }
            else
            {
                this.Text = this.Text + " - EDIT ";
                this.SetStatusPanelOid(jobCostingPurchaseOrderDR.Oid.ToString());
            }
        }

  

    }
}
