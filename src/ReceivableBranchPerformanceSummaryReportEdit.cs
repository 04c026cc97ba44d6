/*
 * Lets a user pick a branch and a month-end date, then opens a preview of either the branch
 * performance summary report or the delivery note analysis report for those values. At run time
 * the constructor first checks that the user has the manager's security role and sets the branch
 * lookup's RestrictStaffReportingBranch flag. HandleAccept and the delivery note button each read
 * the two editors, build their report, initialise it and show its preview. Any exception goes to
 * the status strip, and the cursor is restored afterwards.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraPrinting;

namespace Veldazo
{
    public class ReceivableBranchPerformanceSummaryReportEdit : BaseReportForm
    {
        private System.ComponentModel.IContainer components;

        private BranchLookUp lkupBranch;
        private DateMonthEndEdit edtMonthEnd;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private Button button_DeliveryNote;

        public ReceivableBranchPerformanceSummaryReportEdit()
        {
            InitializeComponent();

            // Skipped in the designer, so the form can open there without calling the client
            // application services.
            if (!DesignMode)
            {
				ReceivableService service = ClientApplicationManager.Instance.Factory.GetReceivableService();
				ReceivableManagerDR manager = service.GetReceivableManagerDR();
				
				//Check that current user is within security role
				ClientApplicationManager.Instance.CheckUserContainsSecurityRole(manager.ReceivableBranchPerformanceSummaryReportSecurityRole);
				
                lkupBranch.RestrictStaffReportingBranch = true;
			}	
        }

        public override bool HandleAccept()
        {
            try
            {
                // Zero is the lookup's initial value from InitializeComponent and means no branch
                // was chosen. The throw moves the message to the status strip through the catch
                // below, with focus already back on the lookup.
                if (lkupBranch.IntValue == 0)
                {
                    this.lkupBranch.Focus();
                    throw new Exception("A Branch must be entered");
                }
				// This is set only after validation passes, and the finally block resets it in
				// either case.
				this.Cursor = Cursors.WaitCursor;

                Report.ReceivableBranchPerformanceSummaryReport report = new Report.ReceivableBranchPerformanceSummaryReport();
                report.BranchOid = lkupBranch.IntValue;
                report.MonthEndDate = edtMonthEnd.DateTimeValue;

                report.Init();
               
                report.ShowPreview();
            }
            catch (Exception e)
            {
                StatusStripText = e.Message;
            }
            finally
            {
				this.Cursor = Cursors.Default;
            }
            // Returns false whether the preview opened or an error occurred.
            return false;
        }

        
        /// <summary>
        /// Nothing in the try block can throw, so this always returns true.
        /// </summary>
        public override bool HandleCancel()
        {
            bool result = false;
            try
            {
                result = true;
            }
            catch (Exception e)
            {
                result = false;
                StatusStripText = e.Message;
            }
            return result;
        }

        private void button_DeliveryNote_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                Veldazo.Report.Receivable.ReceivableBranchPerformanceDeliveryNoteAnalysisReport reportEdit = new Veldazo.Report.Receivable.ReceivableBranchPerformanceDeliveryNoteAnalysisReport();
                // The current branch and month-end values go straight to Init as arguments,
                // without the zero-branch check that HandleAccept makes.
                reportEdit.Init(lkupBranch.IntValue, edtMonthEnd.DateTimeValue);
                reportEdit.ShowPreview();
            }
            catch (Exception ex)
            {
                StatusStripText = ex.Message;
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // The designer container is disposed only on an explicit dispose, while base.Dispose
            // runs in both cases.
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lkupBranch = new Veldazo.BranchLookUp();
            this.edtMonthEnd = new Veldazo.DateMonthEndEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.button_DeliveryNote = new Button();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(380, 150);
            this.button_Cancel.TabIndex = 4;
            // 
            // button_Accept
            // 
            this.button_Accept.Location = new System.Drawing.Point(274, 150);
            this.button_Accept.TabIndex = 3;
            // 
            // lkupBranch
            // 
            this.lkupBranch.IntValue = 0;
            this.lkupBranch.Location = new System.Drawing.Point(33, 44);
            this.lkupBranch.Name = "lkupBranch";
            this.lkupBranch.ReadOnly = false;
            this.lkupBranch.Size = new System.Drawing.Size(341, 20);
            this.lkupBranch.TabIndex = 1;
            this.lkupBranch.Value = ((object)(0));
            // 
            // edtMonthEnd
            // 
            this.edtMonthEnd.Location = new System.Drawing.Point(33, 104);
            this.edtMonthEnd.Name = "edtMonthEnd";
            this.edtMonthEnd.Size = new System.Drawing.Size(155, 20);
            this.edtMonthEnd.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(30, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 13);
            this.label1.TabIndex = 105;
            this.label1.Text = "Branch";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(30, 88);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(85, 13);
            this.label2.TabIndex = 106;
            this.label2.Text = "Month End Date";
            // 
            // button_DeliveryNote
            // 
            this.button_DeliveryNote.Location = new System.Drawing.Point(274, 104);
            this.button_DeliveryNote.Name = "button_DeliveryNote";
            this.button_DeliveryNote.Size = new System.Drawing.Size(206, 23);
            this.button_DeliveryNote.TabIndex = 107;
            this.button_DeliveryNote.Text = "Show Delivery Notes Analysis";
            this.button_DeliveryNote.UseVisualStyleBackColor = true;
            this.button_DeliveryNote.Click += new System.EventHandler(this.button_DeliveryNote_Click);
            // 
            // ReceivableBranchPerformanceSummaryReportEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(492, 197);
            this.Controls.Add(this.button_DeliveryNote);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lkupBranch);
            this.Controls.Add(this.edtMonthEnd);
            this.Controls.Add(this.label1);
            this.Name = "ReceivableBranchPerformanceSummaryReportEdit";
            this.Text = "Receivable Branch Performance Summary Report";
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.edtMonthEnd, 0);
            this.Controls.SetChildIndex(this.lkupBranch, 0);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.button_DeliveryNote, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
