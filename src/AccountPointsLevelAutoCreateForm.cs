/*
 * Runs an administrator-only, one-shot automatic creation of account point levels from a year-end
 * date and three tiers of percent increase and rate. HandleAccept checks the running and
 * alreadyPosted flags, validates the inputs in CheckAllValid, then has CreateLevels pass every
 * value to the account service. Progress and error messages go to the list box; errors also go to
 * the status strip. Cancel is refused while the running flag is set.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.Layout;
using Veldazo;
using System.Data;

namespace Veldazo
{
    /// <summary>
    /// Summary description for AccountPointsLevelAutoCreateForm.
    /// </summary>
    public class AccountPointsLevelAutoCreateForm : BaseEditForm
    {
        /// <summary>
        /// Set when a create starts and cleared when it finishes or fails, so a second Accept during
        /// the service call is refused.
        /// </summary>
        private bool running;
        /// <summary>
        /// Set after a successful create and checked in HandleAccept, so a repeat create is refused.
        /// </summary>
        private bool alreadyPosted;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private BaseListBox baseListBox1;
        private PercentEdit percentEdit_TierOneIncrease;
        private System.Windows.Forms.Label label5;
        private PercentEdit percentEdit_TierOneRate;
        private System.Windows.Forms.Label label_Help;
        private PercentEdit percentEdit_TierTwoIncrease;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private PercentEdit percentEdit_TierThreeIncrease;
        private PercentEdit percentEdit_TierTwoRate;
        private System.Windows.Forms.Label label6;
        private PercentEdit percentEdit_TierThreeRate;
        private System.Windows.Forms.Label label7;
        private DateMonthEndEdit dateEdit_YearEndDate;
        /// <summary>
        /// Set by the caller before Accept; CheckAllValid rejects the form when both are false, and
        /// both values are passed to the service unchanged.
        /// </summary>
        public bool IsReceivableAccount = false;
        public bool IsPayableAccount = false;

        /// <summary>
        /// The admin check is skipped in DesignMode so the designer can still build the form; at
        /// run time a non-admin user makes the constructor throw.
        /// </summary>
        public AccountPointsLevelAutoCreateForm()
        {
            InitializeComponent();
            if (!DesignMode)
            {
                if (!ClientApplicationManager.Instance.IsUserAdmin)
                {
                    throw new Exception("Only administrators are permitted to import account transactions");
                }
            }
        }

        /// <summary>
        /// Always returns false, even after a successful create; results appear only in the list
        /// box and status strip.
        /// </summary>
        public override bool HandleAccept()
        {
            try
            {
                if (running)
                {
                    throw new Exception("Already processing transaction");
                }
                if (alreadyPosted)
                {
                    throw new Exception("Already posted.  Double Posting not permitted");
                }
                // running is set before validation so that a slow service call blocks both a
                // second Accept and HandleCancel until it completes or throws.
                running = true;
                // Validation runs first; if it throws, alreadyPosted stays false and the user can
                // correct the inputs and press Accept again.
                CheckAllValid();
                CreateLevels();
                // Reached only when CreateLevels returns without throwing, so a failed service
                // call can be retried.
                alreadyPosted = true;
                running = false;
            }
            catch (Exception e)
            {
                StatusStripText = e.Message;
                this.baseListBox1.DisplayProgressInListBox(e.Message);
                running = false;
            }
            return false;
        }

        private void CreateLevels()
        {
            // The list box's DisplayProgressInListBox is passed as the progress callback, so
            // messages from the service appear in the same list as this form's errors.
            AccountService service = ClientApplicationManager.Instance.Factory.GetAccountService();
            service.AccountPointLevelAutoCreate(IsReceivableAccount, IsPayableAccount, this.dateEdit_YearEndDate.DateTimeValue,
                this.percentEdit_TierOneIncrease.DecimalValue, this.percentEdit_TierOneRate.DecimalValue, this.percentEdit_TierTwoIncrease.DecimalValue
                , this.percentEdit_TierTwoRate.DecimalValue, this.percentEdit_TierThreeIncrease.DecimalValue, this.percentEdit_TierThreeRate.DecimalValue
                , this.baseListBox1.DisplayProgressInListBox);
        }

        private void CheckAllValid()
        {
            // DateTime.MinValue is treated as "no date entered".
            if (this.dateEdit_YearEndDate.DateTimeValue == DateTime.MinValue)
                throw new Exception("Year End Date Must be entered");
            // Setting both flags passes validation; only the case where neither is set is
            // rejected.
            if (!IsReceivableAccount && !IsPayableAccount)
                throw new Exception("Either Receivable or Payable account type must be set");
        }

        public override bool HandleCancel()
        {
            try
            {
                // Cancel is refused while a create is running.
                if (running)
                {
                    throw new Exception("Currently posting.  Cancel not permitted");
                }
                // Returns true whenever no create is running, including after a successful create.
                return true;
            }
            catch (Exception e)
            {
                StatusStripText = e.Message;
                this.baseListBox1.DisplayProgressInListBox(e.Message);
            }
            return false;
        }

        private void AccountPointsLevelAutoCreateForm_Load(object sender, System.EventArgs e)
        {
            // Runs on Load, after InitializeComponent has positioned the buttons at fixed
            // coordinates.
            MoveCancelAndAcceptButton();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Managed components are released only on an explicit Dispose, not from the finalizer
            // path.
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AccountPointsLevelAutoCreateForm));
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.baseListBox1 = new Veldazo.BaseListBox();
            this.percentEdit_TierOneIncrease = new Veldazo.PercentEdit();
            this.label5 = new System.Windows.Forms.Label();
            this.percentEdit_TierOneRate = new Veldazo.PercentEdit();
            this.label_Help = new System.Windows.Forms.Label();
            this.percentEdit_TierTwoIncrease = new Veldazo.PercentEdit();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.percentEdit_TierThreeIncrease = new Veldazo.PercentEdit();
            this.percentEdit_TierTwoRate = new Veldazo.PercentEdit();
            this.label6 = new System.Windows.Forms.Label();
            this.percentEdit_TierThreeRate = new Veldazo.PercentEdit();
            this.label7 = new System.Windows.Forms.Label();
            this.dateEdit_YearEndDate = new Veldazo.DateMonthEndEdit();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(738, 410);
            // 
            // button_Accept
            // 
            this.button_Accept.Location = new System.Drawing.Point(638, 410);
            this.button_Accept.Text = "Create (F10)";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(110, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "Year End Date";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(150, 3);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(152, 20);
            this.label2.TabIndex = 2;
            this.label2.Text = "First Tier Percent Increase";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // baseListBox1
            // 
            this.baseListBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.baseListBox1.FormattingEnabled = true;
            this.baseListBox1.Location = new System.Drawing.Point(12, 143);
            this.baseListBox1.Name = "baseListBox1";
            this.baseListBox1.Size = new System.Drawing.Size(826, 264);
            this.baseListBox1.TabIndex = 8;
            // 
            // percentEdit_TierOneIncrease
            // 
            this.percentEdit_TierOneIncrease.Location = new System.Drawing.Point(150, 23);
            this.percentEdit_TierOneIncrease.Name = "percentEdit_TierOneIncrease";
            this.percentEdit_TierOneIncrease.Size = new System.Drawing.Size(100, 20);
            this.percentEdit_TierOneIncrease.TabIndex = 103;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(323, 3);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(134, 20);
            this.label5.TabIndex = 104;
            this.label5.Text = "First Tier Rate";
            this.label5.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // percentEdit_TierOneRate
            // 
            this.percentEdit_TierOneRate.Location = new System.Drawing.Point(323, 23);
            this.percentEdit_TierOneRate.Name = "percentEdit_TierOneRate";
            this.percentEdit_TierOneRate.Size = new System.Drawing.Size(100, 20);
            this.percentEdit_TierOneRate.TabIndex = 105;
            // 
            // label_Help
            // 
            this.label_Help.BackColor = System.Drawing.SystemColors.Info;
            this.label_Help.Location = new System.Drawing.Point(495, 9);
            this.label_Help.Name = "label_Help";
            this.label_Help.Size = new System.Drawing.Size(343, 103);
            this.label_Help.TabIndex = 9;
            this.label_Help.Text = resources.GetString("label_Help.Text");
            this.label_Help.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // percentEdit_TierTwoIncrease
            // 
            this.percentEdit_TierTwoIncrease.Location = new System.Drawing.Point(150, 63);
            this.percentEdit_TierTwoIncrease.Name = "percentEdit_TierTwoIncrease";
            this.percentEdit_TierTwoIncrease.Size = new System.Drawing.Size(100, 20);
            this.percentEdit_TierTwoIncrease.TabIndex = 106;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(150, 43);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(152, 20);
            this.label3.TabIndex = 107;
            this.label3.Text = "Second Tier Percent Increase";
            this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(150, 83);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(152, 20);
            this.label4.TabIndex = 109;
            this.label4.Text = "Third Tier Percent Increase";
            this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // percentEdit_TierThreeIncrease
            // 
            this.percentEdit_TierThreeIncrease.Location = new System.Drawing.Point(150, 103);
            this.percentEdit_TierThreeIncrease.Name = "percentEdit_TierThreeIncrease";
            this.percentEdit_TierThreeIncrease.Size = new System.Drawing.Size(100, 20);
            this.percentEdit_TierThreeIncrease.TabIndex = 108;
            // 
            // percentEdit_TierTwoRate
            // 
            this.percentEdit_TierTwoRate.Location = new System.Drawing.Point(323, 63);
            this.percentEdit_TierTwoRate.Name = "percentEdit_TierTwoRate";
            this.percentEdit_TierTwoRate.Size = new System.Drawing.Size(100, 20);
            this.percentEdit_TierTwoRate.TabIndex = 111;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(323, 43);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(134, 20);
            this.label6.TabIndex = 110;
            this.label6.Text = "Second Tier Rate";
            this.label6.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // percentEdit_TierThreeRate
            // 
            this.percentEdit_TierThreeRate.Location = new System.Drawing.Point(323, 103);
            this.percentEdit_TierThreeRate.Name = "percentEdit_TierThreeRate";
            this.percentEdit_TierThreeRate.Size = new System.Drawing.Size(100, 20);
            this.percentEdit_TierThreeRate.TabIndex = 113;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(323, 83);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(134, 20);
            this.label7.TabIndex = 112;
            this.label7.Text = "Third Tier Rate";
            this.label7.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // dateEdit_YearEndDate
            // 
            this.dateEdit_YearEndDate.Location = new System.Drawing.Point(12, 23);
            this.dateEdit_YearEndDate.Name = "dateEdit_YearEndDate";
            this.dateEdit_YearEndDate.Size = new System.Drawing.Size(100, 20);
            this.dateEdit_YearEndDate.TabIndex = 114;
            // 
            // AccountPointsLevelAutoCreateForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(850, 444);
            this.Controls.Add(this.dateEdit_YearEndDate);
            this.Controls.Add(this.percentEdit_TierThreeRate);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.percentEdit_TierTwoRate);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.percentEdit_TierThreeIncrease);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.percentEdit_TierTwoIncrease);
            this.Controls.Add(this.percentEdit_TierOneRate);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.percentEdit_TierOneIncrease);
            this.Controls.Add(this.baseListBox1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label_Help);
            this.MinimumSize = new System.Drawing.Size(0, 0);
            this.Name = "AccountPointsLevelAutoCreateForm";
            this.Text = "Account Point Levels Automatic Create";
            this.Load += new System.EventHandler(this.AccountPointsLevelAutoCreateForm_Load);
            this.Controls.SetChildIndex(this.label_Help, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.baseListBox1, 0);
            this.Controls.SetChildIndex(this.percentEdit_TierOneIncrease, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            this.Controls.SetChildIndex(this.percentEdit_TierOneRate, 0);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.percentEdit_TierTwoIncrease, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.percentEdit_TierThreeIncrease, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.label6, 0);
            this.Controls.SetChildIndex(this.percentEdit_TierTwoRate, 0);
            this.Controls.SetChildIndex(this.label7, 0);
            this.Controls.SetChildIndex(this.percentEdit_TierThreeRate, 0);
            this.Controls.SetChildIndex(this.dateEdit_YearEndDate, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
