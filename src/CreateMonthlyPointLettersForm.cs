/*
 * Collects a month end, an account type or account, a letter master and a print flag, then asks
 * the receivable service to create point letters and shows its progress messages in the list box.
 * The constructor checks the user's points-maintenance role before the form is used. HandleAccept
 * checks the inputs in a fixed order, sets a one-run flag, calls CreateLetters, and reports any
 * failure through the status strip. HandleAccept returns false on every path, while HandleCancel
 * returns true.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Veldazo;

namespace Veldazo
{
    public class CreateMonthlyPointLettersForm : BaseForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private ReceivableAccountLookUp receivableAccountLookUp1;
        private DateMonthEndEdit dateMonthEndEdit1;
        private LetterMasterLookup letterMasterLookup1;
        private BaseListBox baseListBox1;
        private ReceivableAccountTypeLookUp receivableAccountTypeLookUp1;
        private SwitchEdit switchEdit_MustPrint;
        /// <summary>
        /// Becomes true just before the letters are created and is never reset, so every later
        /// Accept on the same form instance fails with the "already in progress or completed"
        /// message.
        /// </summary>
        private bool alreadyRun = false;

       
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CreateMonthlyPointLettersForm));
            this.label7 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.receivableAccountLookUp1 = new Veldazo.ReceivableAccountLookUp();
            this.dateMonthEndEdit1 = new Veldazo.DateMonthEndEdit();
            this.letterMasterLookup1 = new Veldazo.LetterMasterLookup();
            this.baseListBox1 = new Veldazo.BaseListBox();
            this.receivableAccountTypeLookUp1 = new Veldazo.ReceivableAccountTypeLookUp();
            this.switchEdit_MustPrint = new Veldazo.SwitchEdit();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(575, 352);
            // 
            // button_Accept
            // 
            this.button_Accept.Location = new System.Drawing.Point(469, 352);
            this.button_Accept.Text = "Create Letters (F10)";
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(15, 1);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(100, 20);
            this.label7.TabIndex = 0;
            this.label7.Text = "Month End Date";
            this.label7.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(139, 1);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(281, 20);
            this.label1.TabIndex = 2;
            this.label1.Text = "Account Type";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(139, 41);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(281, 20);
            this.label2.TabIndex = 4;
            this.label2.Text = "Account";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(445, 1);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(218, 20);
            this.label3.TabIndex = 6;
            this.label3.Text = "Letter Master";
            this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // receivableAccountLookUp1
            // 
            this.receivableAccountLookUp1.IntValue = 0;
            this.receivableAccountLookUp1.Location = new System.Drawing.Point(139, 61);
            this.receivableAccountLookUp1.Name = "receivableAccountLookUp1";
            this.receivableAccountLookUp1.ReadOnly = false;
            this.receivableAccountLookUp1.Size = new System.Drawing.Size(281, 20);
            this.receivableAccountLookUp1.TabIndex = 5;
            this.receivableAccountLookUp1.Value = 0;
            // 
            // dateMonthEndEdit1
            // 
            this.dateMonthEndEdit1.Location = new System.Drawing.Point(15, 21);
            this.dateMonthEndEdit1.Name = "dateMonthEndEdit1";
            this.dateMonthEndEdit1.Size = new System.Drawing.Size(100, 20);
            this.dateMonthEndEdit1.TabIndex = 1;
            // 
            // letterMasterLookup1
            // 
            this.letterMasterLookup1.IntValue = 0;
            this.letterMasterLookup1.Location = new System.Drawing.Point(445, 21);
            this.letterMasterLookup1.Name = "letterMasterLookup1";
            this.letterMasterLookup1.ReadOnly = false;
            this.letterMasterLookup1.Size = new System.Drawing.Size(218, 20);
            this.letterMasterLookup1.TabIndex = 7;
            this.letterMasterLookup1.Value = 0;
            // 
            // baseListBox1
            // 
            this.baseListBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.baseListBox1.FormattingEnabled = true;
            this.baseListBox1.Location = new System.Drawing.Point(0, 95);
            this.baseListBox1.Name = "baseListBox1";
            this.baseListBox1.Size = new System.Drawing.Size(675, 264);
            this.baseListBox1.TabIndex = 9;
            // 
            // receivableAccountTypeLookUp1
            // 
            this.receivableAccountTypeLookUp1.IntValue = 0;
            this.receivableAccountTypeLookUp1.Location = new System.Drawing.Point(139, 21);
            this.receivableAccountTypeLookUp1.Name = "receivableAccountTypeLookUp1";
            this.receivableAccountTypeLookUp1.ReadOnly = false;
            this.receivableAccountTypeLookUp1.Size = new System.Drawing.Size(281, 20);
            this.receivableAccountTypeLookUp1.TabIndex = 3;
            this.receivableAccountTypeLookUp1.Value = 0;
            // 
            // switchEdit_MustPrint
            // 
            this.switchEdit_MustPrint.Location = new System.Drawing.Point(445, 63);
            this.switchEdit_MustPrint.Name = "switchEdit_MustPrint";
            this.switchEdit_MustPrint.Size = new System.Drawing.Size(218, 20);
            this.switchEdit_MustPrint.TabIndex = 8;
            this.switchEdit_MustPrint.Text = "Must Print Letters";
            this.switchEdit_MustPrint.UseVisualStyleBackColor = true;
            // 
            // CreateMonthlyPointLettersForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(675, 386);
            this.Controls.Add(this.switchEdit_MustPrint);
            this.Controls.Add(this.baseListBox1);
            this.Controls.Add(this.letterMasterLookup1);
            this.Controls.Add(this.receivableAccountTypeLookUp1);
            this.Controls.Add(this.dateMonthEndEdit1);
            this.Controls.Add(this.receivableAccountLookUp1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label7);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "CreateMonthlyPointLettersForm";
            this.Text = "Create Monthly Point Letters";
            this.Load += new System.EventHandler(this.CreateMonthlyPointLettersForm_Load);
            this.Controls.SetChildIndex(this.label7, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.receivableAccountLookUp1, 0);
            this.Controls.SetChildIndex(this.dateMonthEndEdit1, 0);
            this.Controls.SetChildIndex(this.receivableAccountTypeLookUp1, 0);
            this.Controls.SetChildIndex(this.letterMasterLookup1, 0);
            this.Controls.SetChildIndex(this.baseListBox1, 0);
            this.Controls.SetChildIndex(this.switchEdit_MustPrint, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        public CreateMonthlyPointLettersForm()
            : base()
        {
            InitializeComponent();
            // The role lookup needs the running application's service factory, so it is skipped
            // when the designer builds the form.
            if (!this.DesignMode)
            {
                ReceivableService rs = ClientApplicationManager.Instance.Factory.GetReceivableService();
                ReceivableManagerDR receivableManagerDR = rs.GetReceivableManagerDR();
                ClientApplicationManager.Instance.CheckUserContainsSecurityRole(receivableManagerDR.PointsMaintenanceSecurityRole);
            }
        }
        private void CreateMonthlyPointLettersForm_Load(object sender, EventArgs e)
        {
            MoveCancelAndAcceptButton();
        }
        /// <summary>
        /// Passed to the service as a ProgressDelegate, so each message the service reports during
        /// creation is appended to the list box, followed by the closing instructions.
        /// </summary>
        private void displayProgress(string details)
        {
            baseListBox1.DisplayProgressInListBox(details);
        }
     
        /// <summary>
        /// Each failed check focuses the control at fault and throws. The catch turns the exception
        /// text into the status strip message, so no check reaches the service with bad input.
        /// </summary>
        public override bool HandleAccept()
        {
            try
            {
                if (this.alreadyRun) { throw new Exception("Points Letter creation already in progress or completed"); }
                if (letterMasterLookup1.IntValue == 0) { letterMasterLookup1.Focus(); throw new Exception("A letter master must be entered"); }
                // At least one of the two is required. If both are given, both ids are passed on
                // unchanged.
                if (receivableAccountTypeLookUp1.IntValue == 0 && receivableAccountLookUp1.IntValue == 0) 
                {
                    receivableAccountTypeLookUp1.Focus();
                    throw new Exception("An account type or an account must be entered"); 
                }

                // DateTime.MinValue is what the editor holds when no usable date was entered.
                if (dateMonthEndEdit1.DateTimeValue == DateTime.MinValue) { dateMonthEndEdit1.Focus(); throw new Exception("A valid month end must be entered"); }
                ReceivableService s = ClientApplicationManager.Instance.Factory.GetReceivableService();
                ReceivableManagerDR mr = s.GetReceivableManagerDR();
                // The comparison is strict, so a date equal to the current month end is rejected
                // as well as any later one.
                if (dateMonthEndEdit1.DateTimeValue >= mr.MonthEndingDate) { dateMonthEndEdit1.Focus(); throw new Exception("The month end must be prior to the current month end date."); }



                // This is set before the call, so if CreateLetters throws, the flag stays true and
                // the form cannot be run again.
                this.alreadyRun = true;
                Cursor = Cursors.WaitCursor;


                CreateLetters(dateMonthEndEdit1.DateTimeValue, letterMasterLookup1.IntValue, receivableAccountTypeLookUp1.IntValue,receivableAccountLookUp1.IntValue,switchEdit_MustPrint.Checked);
                displayProgress("Letters created.");
                displayProgress("Please ensure the communications are printed or sent.");
                displayProgress("Select Common -> View / Edit Communications -> Select Not Transported to view these letters");


                
            }
            catch (Exception e)
            {
                StatusStripText = e.Message;
            }
            finally
            {
                // This runs whether creation returned or threw, so the wait cursor set above is
                // always cleared.
                Cursor = Cursors.Default;
            }
            return false;
        }

        /// <summary>
        /// An id of zero for account type or account is passed through as given.
        /// </summary>
        private void CreateLetters(DateTime monthEndDate,int letterMasterOid, int accountTypeOid, int receivableAccountOid,bool mustPrint)
        {

           ReceivableService s = ClientApplicationManager.Instance.Factory.GetReceivableService();
           s.CreatePointLetters(monthEndDate, letterMasterOid, accountTypeOid,receivableAccountOid,mustPrint, new ProgressDelegate(displayProgress));

        }

        public override bool HandleCancel()
        {
            return true;
        }
    }
}
