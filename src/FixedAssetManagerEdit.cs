/*
 * Lets an administrator view and edit fixed-asset manager settings held in a DataSet from the
 * fixed asset service. Show fetches the DataSet and applies the read and update rights from its
 * SecurityCrud row before the form appears. Load then binds the first table to the controls.
 * HandleAccept saves through the service, and HandleCancel warns about unsaved edits. The DataSet
 * field is the shared state, and Show must fill it before Load runs. A separate button asks the
 * service to create standard security roles and then closes the form.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;


namespace Veldazo
{
    /// <summary>
    ///  Maintain Fixed Asset Manager
    /// </summary>
    public class FixedAssetManagerEdit : BaseEditForm
    {
        /// <summary>
        /// Null until Show runs. A successful HandleAccept replaces it with the DataSet the service
        /// returns.
        /// </summary>
        DataSet DataSet;

        /// <summary>
        /// Constructor for FixedAssetManagerEdit
        /// </summary>
        public FixedAssetManagerEdit()
        {
            InitializeComponent();

            if (!this.DesignMode)
            {
                ClientApplicationManager.Instance.CheckUserIsAdmin();
            }
        }

        void FixedAssetManagerEdit_Load(object sender, EventArgs e)
        {
            MoveCancelAndAcceptButton();
            // Replaces the design-time data source typeof(FixedAssetManagerDR), so the controls
            // bind to the real table. If Show has not filled DataSet, this line throws.
            bindingSource1.DataSource = this.DataSet.Tables[0];
        }

        /// <summary>
        /// Formappearance and retrieve data
        /// </summary>
        public new void Show()
        {
            FixedAssetService service = ClientApplicationManager.Instance.Factory.GetFixedAssetService();
            this.DataSet = service.GetFixedAssetManagerDataSet();

            DataTable dt = null;
            // If the service returns no SecurityCrud table, no rights check is made and the form
            // stays editable.
            if (this.DataSet.Tables.Contains("SecurityCrud"))
            {
                dt = this.DataSet.Tables["SecurityCrud"];
                // Only the first row is read, so an empty SecurityCrud table throws here.
                SecurityCrudDR dr = new SecurityCrudDR(dt.Rows[0]);
                if (!dr.Read)
                {
                    // Throwing here means base.Show is never reached, so the form does not appear
                    // without the read right.
                    throw new Exception(dr.ReadErrorText);
                }

                if (!dr.Update)
                {
                    // Without the update right the form is still shown, but read-only, with the
                    // reason in the status strip.
                    SetFormReadOnly();
                    StatusStripText = dr.UpdateErrorText;
                }
            }

            base.Show();
        }

        /// <returns>
        /// HandleAccept return true if Form can close
        /// </returns>
        public override bool HandleAccept()
        {
            // Commits the value still being typed into the bound row, so the save and the change
            // check include it.
            this.bindingSource1.EndEdit();
            try
            {
                //  Save the data
                FixedAssetService service = ClientApplicationManager.Instance.Factory.GetFixedAssetService();
                // The DataSet returned by the service replaces the held one, and that returned
                // DataSet is what AcceptHandler receives.
                this.DataSet = service.SetFixedAssetManagerDataSet(this.DataSet);

                if (this.AcceptHandler != null)
                {
                    //  Send the updated dataset to the calling form.
                    this.AcceptHandler(this.DataSet);
                }

                return true;
            }
            catch (Exception exception)
            {
                // On failure the message goes to the status strip, and returning false keeps the
                // form open with the edits intact.
                StatusStripText = exception.Message;
            }
            return false;
        }

        /// <returns>
        /// HandleCancel return true if Form can close
        /// </returns>
        public override bool HandleCancel()
        {
            bindingSource1.EndEdit();
            // A null or empty result means nothing changed, so control falls through to return
            // true.
            String details = HelperDataSet.GetMemberChangedDetails(this.DataSet);
            if (!String.IsNullOrEmpty(details))
            {
                //  Throw away edits or save?.
                String message = details + "\r\n\r\nSave Changes?";
                DialogResult result = MessageBox.Show(message,
                                                "WARNING : Changes not saved",
                                                MessageBoxButtons.YesNoCancel,
                                                MessageBoxIcon.Warning,
                                                MessageBoxDefaultButton.Button1);

                if (result == DialogResult.Yes)
                {
                    // Reuses the accept path, so a failed save keeps the form open instead of
                    // discarding the edits.
                    if (HandleAccept())
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else if (result == DialogResult.Cancel)
                {
                    return false;
                }
                else if (result == DialogResult.No)
                {
                    // With No, CancelHandler gets the DataSet still holding the unsaved edits.
                    if (this.CancelHandler != null)
                    {
                        this.CancelHandler(this.DataSet);
                    }
                    return true;
                }
            }

            return true;
        }

        void button_MakeSecurityRoles_Click(object sender, EventArgs e)
        {
            try
            {
                FixedAssetService service = ClientApplicationManager.Instance.Factory.GetFixedAssetService();
                service.MakeStandardSecurityRoles();

                // After the roles are made, the form is closed with the close marked as required
                // by the program. If the call throws, the form stays open and shows the message.
                this.FormCloseRequestBy = BaseForm.enumFormCloseRequestedBy.ProgramMustClose;
                Close();
            }
            catch (Exception exception)
            {
                StatusStripText = exception.Message;
            }
        }


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private IContainer components;

        /// <summary>
        /// Builds two tabs of editors. Each editor is bound through bindingSource1 by a column
        /// name, and those names must match the columns of the first table in DataSet.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.button_MakeSecurityRoles = new Veldazo.Button();
            this.securityRoleLookup3 = new Veldazo.SecurityRoleLookup();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.securityRoleLookup2 = new Veldazo.SecurityRoleLookup();
            this.securityRoleLookup1 = new Veldazo.SecurityRoleLookup();
            this.generalLedgerAccountLookUp1 = new Veldazo.GeneralLedgerAccountLookUp();
            this.dateMonthEndEdit1 = new Veldazo.DateMonthEndEdit();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.edtForwardDatedTransactions = new Veldazo.IntegerEdit();
            this.edtBackDatedTransactions = new Veldazo.IntegerEdit();
            this.generalLedgerAccountLookUp2 = new Veldazo.GeneralLedgerAccountLookUp();
            this.label4 = new System.Windows.Forms.Label();
            this.generalLedgerAccountLookUp3 = new Veldazo.GeneralLedgerAccountLookUp();
            this.label9 = new System.Windows.Forms.Label();
            this.generalLedgerAccountLookUp4 = new Veldazo.GeneralLedgerAccountLookUp();
            this.label10 = new System.Windows.Forms.Label();
            this.generalLedgerAccountLookUp5 = new Veldazo.GeneralLedgerAccountLookUp();
            this.label11 = new System.Windows.Forms.Label();
            this.generalLedgerAccountLookUp6 = new Veldazo.GeneralLedgerAccountLookUp();
            this.label12 = new System.Windows.Forms.Label();
            this.integerEdit2 = new Veldazo.IntegerEdit();
            this.label13 = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(471, 410);
            // 
            // button_Accept
            // 
            this.button_Accept.Location = new System.Drawing.Point(371, 410);
            // 
            // button_MakeSecurityRoles
            // 
            this.button_MakeSecurityRoles.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.button_MakeSecurityRoles.Location = new System.Drawing.Point(19, 19);
            this.button_MakeSecurityRoles.Name = "button_MakeSecurityRoles";
            this.button_MakeSecurityRoles.Size = new System.Drawing.Size(508, 23);
            this.button_MakeSecurityRoles.TabIndex = 20;
            this.button_MakeSecurityRoles.Text = "Make Standard Security Roles";
            this.button_MakeSecurityRoles.UseVisualStyleBackColor = false;
            this.button_MakeSecurityRoles.Click += new System.EventHandler(this.button_MakeSecurityRoles_Click);
            // 
            // securityRoleLookup3
            // 
            this.securityRoleLookup3.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "ReportSecurityRole", true));
            this.securityRoleLookup3.IntValue = 0;
            this.securityRoleLookup3.Location = new System.Drawing.Point(19, 142);
            this.securityRoleLookup3.Name = "securityRoleLookup3";
            this.securityRoleLookup3.ReadOnly = false;
            this.securityRoleLookup3.Size = new System.Drawing.Size(508, 20);
            this.securityRoleLookup3.TabIndex = 26;
            this.securityRoleLookup3.Value = ((object)(0));
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(Veldazo.FixedAssetManagerDR);
            // 
            // securityRoleLookup2
            // 
            this.securityRoleLookup2.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "MaintenanceSecurityRole", true));
            this.securityRoleLookup2.IntValue = 0;
            this.securityRoleLookup2.Location = new System.Drawing.Point(19, 102);
            this.securityRoleLookup2.Name = "securityRoleLookup2";
            this.securityRoleLookup2.ReadOnly = false;
            this.securityRoleLookup2.Size = new System.Drawing.Size(508, 20);
            this.securityRoleLookup2.TabIndex = 24;
            this.securityRoleLookup2.Value = ((object)(0));
            // 
            // securityRoleLookup1
            // 
            this.securityRoleLookup1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "ViewSecurityRole", true));
            this.securityRoleLookup1.IntValue = 0;
            this.securityRoleLookup1.Location = new System.Drawing.Point(19, 62);
            this.securityRoleLookup1.Name = "securityRoleLookup1";
            this.securityRoleLookup1.ReadOnly = false;
            this.securityRoleLookup1.Size = new System.Drawing.Size(508, 20);
            this.securityRoleLookup1.TabIndex = 22;
            this.securityRoleLookup1.Value = ((object)(0));
            // 
            // generalLedgerAccountLookUp1
            // 
            this.generalLedgerAccountLookUp1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "BalanceSheetGeneralLedgerAccount", true));
            this.generalLedgerAccountLookUp1.IntValue = 0;
            this.generalLedgerAccountLookUp1.Location = new System.Drawing.Point(20, 128);
            this.generalLedgerAccountLookUp1.Name = "generalLedgerAccountLookUp1";
            this.generalLedgerAccountLookUp1.ReadOnly = false;
            this.generalLedgerAccountLookUp1.Size = new System.Drawing.Size(508, 20);
            this.generalLedgerAccountLookUp1.TabIndex = 9;
            this.generalLedgerAccountLookUp1.Value = ((object)(0));
            // 
            // dateMonthEndEdit1
            // 
            this.dateMonthEndEdit1.BackColor = System.Drawing.Color.DimGray;
            this.dateMonthEndEdit1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "MonthEndDate", true));
            this.dateMonthEndEdit1.ForeColor = System.Drawing.Color.Magenta;
            this.dateMonthEndEdit1.Location = new System.Drawing.Point(20, 48);
            this.dateMonthEndEdit1.Name = "dateMonthEndEdit1";
            this.dateMonthEndEdit1.ReadOnly = true;
            this.dateMonthEndEdit1.Size = new System.Drawing.Size(94, 20);
            this.dateMonthEndEdit1.TabIndex = 1;
            this.dateMonthEndEdit1.TabStop = false;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(20, 108);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(508, 20);
            this.label8.TabIndex = 8;
            this.label8.Text = "Balance Sheet Asset Account";
            this.label8.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(19, 42);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(508, 20);
            this.label7.TabIndex = 21;
            this.label7.Text = "View Security Role";
            this.label7.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(19, 82);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(508, 20);
            this.label6.TabIndex = 23;
            this.label6.Text = "Maintain Security Role";
            this.label6.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(19, 122);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(508, 20);
            this.label5.TabIndex = 25;
            this.label5.Text = "Report Security Role";
            this.label5.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(20, 28);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(94, 20);
            this.label3.TabIndex = 0;
            this.label3.Text = "Month End Date";
            this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(129, 68);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(281, 20);
            this.label1.TabIndex = 4;
            this.label1.Text = "Forward Dated Transactions are Permitted up to x Days";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(129, 28);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(281, 20);
            this.label2.TabIndex = 2;
            this.label2.Text = "Back Dated Transactions are Permitted for x Days";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // edtForwardDatedTransactions
            // 
            this.edtForwardDatedTransactions.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "ForwardDatingPermittedDays", true));
            this.edtForwardDatedTransactions.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.edtForwardDatedTransactions.Location = new System.Drawing.Point(129, 88);
            this.edtForwardDatedTransactions.Name = "edtForwardDatedTransactions";
            this.edtForwardDatedTransactions.Size = new System.Drawing.Size(61, 20);
            this.edtForwardDatedTransactions.TabIndex = 5;
            // 
            // edtBackDatedTransactions
            // 
            this.edtBackDatedTransactions.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "BackwardDatingPermittedDays", true));
            this.edtBackDatedTransactions.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.edtBackDatedTransactions.Location = new System.Drawing.Point(129, 48);
            this.edtBackDatedTransactions.Name = "edtBackDatedTransactions";
            this.edtBackDatedTransactions.Size = new System.Drawing.Size(61, 20);
            this.edtBackDatedTransactions.TabIndex = 3;
            // 
            // generalLedgerAccountLookUp2
            // 
            this.generalLedgerAccountLookUp2.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "DepreciationProvisionGeneralLedgerAccount", true));
            this.generalLedgerAccountLookUp2.IntValue = 0;
            this.generalLedgerAccountLookUp2.Location = new System.Drawing.Point(20, 168);
            this.generalLedgerAccountLookUp2.Name = "generalLedgerAccountLookUp2";
            this.generalLedgerAccountLookUp2.ReadOnly = false;
            this.generalLedgerAccountLookUp2.Size = new System.Drawing.Size(508, 20);
            this.generalLedgerAccountLookUp2.TabIndex = 11;
            this.generalLedgerAccountLookUp2.Value = ((object)(0));
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(20, 148);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(508, 20);
            this.label4.TabIndex = 10;
            this.label4.Text = "Depreciation Provision General Ledger Account";
            this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // generalLedgerAccountLookUp3
            // 
            this.generalLedgerAccountLookUp3.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "ContraGeneralLedgerAccount", true));
            this.generalLedgerAccountLookUp3.IntValue = 0;
            this.generalLedgerAccountLookUp3.Location = new System.Drawing.Point(20, 208);
            this.generalLedgerAccountLookUp3.Name = "generalLedgerAccountLookUp3";
            this.generalLedgerAccountLookUp3.ReadOnly = false;
            this.generalLedgerAccountLookUp3.Size = new System.Drawing.Size(508, 20);
            this.generalLedgerAccountLookUp3.TabIndex = 13;
            this.generalLedgerAccountLookUp3.Value = ((object)(0));
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(20, 188);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(508, 20);
            this.label9.TabIndex = 12;
            this.label9.Text = "Contra General Ledger Account (Used for posting payable invoices or purchase)";
            this.label9.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // generalLedgerAccountLookUp4
            // 
            this.generalLedgerAccountLookUp4.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "DepreciationExpenseGeneralLedgerAccount", true));
            this.generalLedgerAccountLookUp4.IntValue = 0;
            this.generalLedgerAccountLookUp4.Location = new System.Drawing.Point(20, 248);
            this.generalLedgerAccountLookUp4.Name = "generalLedgerAccountLookUp4";
            this.generalLedgerAccountLookUp4.ReadOnly = false;
            this.generalLedgerAccountLookUp4.Size = new System.Drawing.Size(508, 20);
            this.generalLedgerAccountLookUp4.TabIndex = 15;
            this.generalLedgerAccountLookUp4.Value = ((object)(0));
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(20, 228);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(508, 20);
            this.label10.TabIndex = 14;
            this.label10.Text = "Depreciation Expense General Ledger Account";
            this.label10.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // generalLedgerAccountLookUp5
            // 
            this.generalLedgerAccountLookUp5.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "LossOrGainOnSaleGeneralLedgerAccount", true));
            this.generalLedgerAccountLookUp5.IntValue = 0;
            this.generalLedgerAccountLookUp5.Location = new System.Drawing.Point(20, 288);
            this.generalLedgerAccountLookUp5.Name = "generalLedgerAccountLookUp5";
            this.generalLedgerAccountLookUp5.ReadOnly = false;
            this.generalLedgerAccountLookUp5.Size = new System.Drawing.Size(508, 20);
            this.generalLedgerAccountLookUp5.TabIndex = 17;
            this.generalLedgerAccountLookUp5.Value = ((object)(0));
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(20, 268);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(508, 20);
            this.label11.TabIndex = 16;
            this.label11.Text = "Loss Or Gain On Sale General Ledger Account";
            this.label11.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // generalLedgerAccountLookUp6
            // 
            this.generalLedgerAccountLookUp6.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "CapitalProfitOnSaleGeneralLedgerAccount", true));
            this.generalLedgerAccountLookUp6.IntValue = 0;
            this.generalLedgerAccountLookUp6.Location = new System.Drawing.Point(20, 328);
            this.generalLedgerAccountLookUp6.Name = "generalLedgerAccountLookUp6";
            this.generalLedgerAccountLookUp6.ReadOnly = false;
            this.generalLedgerAccountLookUp6.Size = new System.Drawing.Size(508, 20);
            this.generalLedgerAccountLookUp6.TabIndex = 19;
            this.generalLedgerAccountLookUp6.Value = ((object)(0));
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(20, 308);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(508, 20);
            this.label12.TabIndex = 18;
            this.label12.Text = "Capital Profit On Sale General Ledger Account";
            this.label12.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // integerEdit2
            // 
            this.integerEdit2.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "LastAssetNumber", true));
            this.integerEdit2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.integerEdit2.Location = new System.Drawing.Point(426, 48);
            this.integerEdit2.Name = "integerEdit2";
            this.integerEdit2.Size = new System.Drawing.Size(102, 20);
            this.integerEdit2.TabIndex = 7;
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(426, 28);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(102, 20);
            this.label13.TabIndex = 6;
            this.label13.Text = "Last Asset No";
            this.label13.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(575, 417);
            this.tabControl1.TabIndex = 103;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.integerEdit2);
            this.tabPage1.Controls.Add(this.label3);
            this.tabPage1.Controls.Add(this.label13);
            this.tabPage1.Controls.Add(this.label8);
            this.tabPage1.Controls.Add(this.generalLedgerAccountLookUp6);
            this.tabPage1.Controls.Add(this.dateMonthEndEdit1);
            this.tabPage1.Controls.Add(this.label12);
            this.tabPage1.Controls.Add(this.generalLedgerAccountLookUp1);
            this.tabPage1.Controls.Add(this.generalLedgerAccountLookUp5);
            this.tabPage1.Controls.Add(this.edtBackDatedTransactions);
            this.tabPage1.Controls.Add(this.label11);
            this.tabPage1.Controls.Add(this.edtForwardDatedTransactions);
            this.tabPage1.Controls.Add(this.generalLedgerAccountLookUp4);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.label10);
            this.tabPage1.Controls.Add(this.label4);
            this.tabPage1.Controls.Add(this.generalLedgerAccountLookUp3);
            this.tabPage1.Controls.Add(this.generalLedgerAccountLookUp2);
            this.tabPage1.Controls.Add(this.label9);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(567, 391);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "General";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.button_MakeSecurityRoles);
            this.tabPage2.Controls.Add(this.label5);
            this.tabPage2.Controls.Add(this.label6);
            this.tabPage2.Controls.Add(this.label7);
            this.tabPage2.Controls.Add(this.securityRoleLookup1);
            this.tabPage2.Controls.Add(this.securityRoleLookup2);
            this.tabPage2.Controls.Add(this.securityRoleLookup3);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(567, 391);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Security Roles";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // FixedAssetManagerEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(575, 444);
            this.Controls.Add(this.tabControl1);
            this.MinimumSize = new System.Drawing.Size(0, 0);
            this.Name = "FixedAssetManagerEdit";
            this.Text = "Fixed Asset Manager";
            this.Load += new System.EventHandler(this.FixedAssetManagerEdit_Load);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.tabControl1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private Button button_MakeSecurityRoles;
        private SecurityRoleLookup securityRoleLookup3;
        private SecurityRoleLookup securityRoleLookup2;
        private SecurityRoleLookup securityRoleLookup1;
        private GeneralLedgerAccountLookUp generalLedgerAccountLookUp1;
        private DateMonthEndEdit dateMonthEndEdit1;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private IntegerEdit edtForwardDatedTransactions;
        private IntegerEdit edtBackDatedTransactions;
        private GeneralLedgerAccountLookUp generalLedgerAccountLookUp2;
        private System.Windows.Forms.Label label4;
        private GeneralLedgerAccountLookUp generalLedgerAccountLookUp3;
        private System.Windows.Forms.Label label9;
        private GeneralLedgerAccountLookUp generalLedgerAccountLookUp4;
        private System.Windows.Forms.Label label10;
        private GeneralLedgerAccountLookUp generalLedgerAccountLookUp5;
        private System.Windows.Forms.Label label11;
        private GeneralLedgerAccountLookUp generalLedgerAccountLookUp6;
        private System.Windows.Forms.Label label12;
        private IntegerEdit integerEdit2;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.BindingSource bindingSource1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
    }
}
