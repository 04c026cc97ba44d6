/*
 * Runs pay-detail creation for one chosen pay group and shows the progress and any errors in a
 * list box. Construction checks the user against the pay manager's create role. Leaving the pay
 * group lookup fills the read-only period-end and pay dates from that group. Accept calls the
 * payroll service at most once per form instance: alreadyRun is set only after a run that does not
 * throw, so later accepts report an error instead of creating details again, while a failed run
 * can be retried.
 */
namespace Veldazo
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;


    public class PayCreatePayForm : BaseEditForm
    {
        /// <summary>
        /// One-shot guard. It stays false until CreatePayDetails returns without throwing.
        /// </summary>
        private bool alreadyRun;
        private IContainer components;
        private global::System.Windows.Forms.Label label1;
        private global::System.Windows.Forms.Label label2;
        private PayGroupLookUp payGroupLookUp1;
        private DateEdit dateEdit1;
        private BaseListBox baseListBox1;
        private global::System.Windows.Forms.Label label3;
        private DateEdit dateEdit_Payment;

        public PayCreatePayForm()
        {
            this.InitializeComponent();

            // Skipped in design mode, so the service call and role check happen only at run time.
            if (!this.DesignMode)
            {

                PayrollService service = ClientApplicationManager.Instance.Factory.GetPayrollService();
                PayManagerDR payManagerDR = service.GetPayManagerDR();
                ClientApplicationManager.Instance.CheckUserContainsSecurityRole(payManagerDR.PayDetailCreateSecurityRole);

            }
        }




        private void PayCreatePayForm_Load(object sender, EventArgs e)
        {

            this.MoveCancelAndAcceptButton();
        }



        private void DisplayProgressInListBox(string progress)
        {
            this.baseListBox1.DisplayProgressInListBox(progress);
        }


        #region BaseForm overrides


        public override bool HandleAccept()
        {


            try
            {
                if (this.alreadyRun)
                    throw new Exception("Pay Details Already Created.");

                PayrollService ps = ClientApplicationManager.Instance.Factory.GetPayrollService();
                // The service reports progress straight to the list box through this delegate.
                ps.CreatePayDetails(this.payGroupLookUp1.IntValue, new ProgressDelegate(this.baseListBox1.DisplayProgressInListBox));
                this.alreadyRun = true;
            }
            catch (Exception e)
            {
                // Errors, including the already-run message, appear in the same list box as the
                // progress messages.
                this.DisplayProgressInListBox(e.Message);
            }


            // Returns false on every path, success included, unlike HandleCancel.
            return false;

        }


        public override bool HandleCancel()
        {


            // Force the close
            return true;
        }
        #endregion BaseForm overrides





        private void payGroupLookUp1_Leave(object sender, EventArgs e)
        {
            try
            {
                int id = this.payGroupLookUp1.IntValue;


                // An id of 0 leaves both dates as they are.
                if (id != 0)
                {

                    PayrollService ps = ClientApplicationManager.Instance.Factory.GetPayrollService();

              

                    DataSet ds = ps.GetPayGroupDataSet(id);
                    PayGroupDR payGroupDR = new PayGroupDR(ds);

                    // Both dates come from the group's next period and are for display only, since
                    // both date boxes are read-only.
                    this.dateEdit1.DateTimeValue = payGroupDR.NextPeriodEndDate;
                    this.dateEdit_Payment.DateTimeValue = payGroupDR.NextPayDate;



                }
            }
            catch (Exception exception)
            {
                // Lookup failures go to the status strip rather than the progress list.
                this.StatusStripText = exception.Message;
            }
        }



        #region Windows Form Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label1 = new global::System.Windows.Forms.Label();
            this.label2 = new global::System.Windows.Forms.Label();
            this.payGroupLookUp1 = new Veldazo.PayGroupLookUp();
            this.dateEdit1 = new Veldazo.DateEdit();
            this.baseListBox1 = new Veldazo.BaseListBox();
            this.dateEdit_Payment = new Veldazo.DateEdit();
            this.label3 = new global::System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new global::System.Drawing.Point(506, 439);
            // 
            // button_Accept
            // 
            this.button_Accept.Location = new global::System.Drawing.Point(359, 439);
            this.button_Accept.Size = new global::System.Drawing.Size(147, 22);
            this.button_Accept.Text = "Create Pay Detail  (F10)";
            // 
            // label1
            // 
            this.label1.Location = new global::System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new global::System.Drawing.Size(329, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "Pay Group";
            this.label1.TextAlign = global::System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label2
            // 
            this.label2.Location = new global::System.Drawing.Point(376, 9);
            this.label2.Name = "label2";
            this.label2.Size = new global::System.Drawing.Size(100, 20);
            this.label2.TabIndex = 2;
            this.label2.Text = "Period Ending";
            this.label2.TextAlign = global::System.Drawing.ContentAlignment.BottomLeft;
            // 
            // payGroupLookUp1
            // 
            this.payGroupLookUp1.IntValue = 0;
            this.payGroupLookUp1.Location = new global::System.Drawing.Point(12, 29);
            this.payGroupLookUp1.Name = "payGroupLookUp1";
            this.payGroupLookUp1.ReadOnly = false;
            this.payGroupLookUp1.Size = new global::System.Drawing.Size(329, 20);
            this.payGroupLookUp1.TabIndex = 1;
            this.payGroupLookUp1.Value = 0;
            this.payGroupLookUp1.Leave += new global::System.EventHandler(this.payGroupLookUp1_Leave);
            // 
            // dateEdit1
            // 
            this.dateEdit1.BackColor = global::System.Drawing.Color.DimGray;
            this.dateEdit1.ForeColor = global::System.Drawing.Color.Magenta;
            this.dateEdit1.Location = new global::System.Drawing.Point(376, 29);
            this.dateEdit1.Name = "dateEdit1";
            this.dateEdit1.ReadOnly = true;
            this.dateEdit1.Size = new global::System.Drawing.Size(100, 20);
            this.dateEdit1.TabIndex = 3;
            this.dateEdit1.TabStop = false;
            // 
            // baseListBox1
            // 
            this.baseListBox1.Anchor = ((global::System.Windows.Forms.AnchorStyles)((((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Bottom) 
            | global::System.Windows.Forms.AnchorStyles.Left) 
            | global::System.Windows.Forms.AnchorStyles.Right)));
            this.baseListBox1.FormattingEnabled = true;
            this.baseListBox1.Location = new global::System.Drawing.Point(10, 61);
            this.baseListBox1.Name = "baseListBox1";
            this.baseListBox1.Size = new global::System.Drawing.Size(584, 381);
            this.baseListBox1.TabIndex = 4;
            // 
            // dateEdit_Payment
            // 
            this.dateEdit_Payment.BackColor = global::System.Drawing.Color.DimGray;
            this.dateEdit_Payment.ForeColor = global::System.Drawing.Color.Magenta;
            this.dateEdit_Payment.Location = new global::System.Drawing.Point(492, 29);
            this.dateEdit_Payment.Name = "dateEdit_Payment";
            this.dateEdit_Payment.ReadOnly = true;
            this.dateEdit_Payment.Size = new global::System.Drawing.Size(100, 20);
            this.dateEdit_Payment.TabIndex = 104;
            this.dateEdit_Payment.TabStop = false;
            // 
            // label3
            // 
            this.label3.Location = new global::System.Drawing.Point(492, 9);
            this.label3.Name = "label3";
            this.label3.Size = new global::System.Drawing.Size(100, 20);
            this.label3.TabIndex = 103;
            this.label3.Text = "Pay Date";
            this.label3.TextAlign = global::System.Drawing.ContentAlignment.BottomLeft;
            // 
            // PayCreatePayForm
            // 
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new global::System.Drawing.Size(606, 473);
            this.Controls.Add(this.dateEdit_Payment);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.baseListBox1);
            this.Controls.Add(this.dateEdit1);
            this.Controls.Add(this.payGroupLookUp1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Name = "PayCreatePayForm";
            this.Text = "Create Pay";
            this.Load += new global::System.EventHandler(this.PayCreatePayForm_Load);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.payGroupLookUp1, 0);
            this.Controls.SetChildIndex(this.dateEdit1, 0);
            this.Controls.SetChildIndex(this.baseListBox1, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.dateEdit_Payment, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
