/*
 * Edits one pay-standard row. On load, the binding source gets the table that
 * VeldazoDR.CreateTableAndCloneRow builds from DataRowPassed, and the unit and field states are
 * set from the selected pay item. Leaving the pay item lookup fetches that pay item again from the
 * payroll service, so the unit and field states follow the user's choice. Accept commits the bound
 * values back into DataRowPassed, attaches the pay item, runs the validity check and hands the row
 * to AcceptHandler. Cancel discards uncommitted binding edits and hands the row to CancelHandler.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Veldazo
{
    /// <summary>
    /// Summary description for PayStandardEdit.
    /// </summary>
    public class PayStandardEdit : Veldazo.BaseEditForm
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The row under edit. PayStandardEdit_Load reads it, so it must be set before the form
        /// loads. HandleAccept writes the edited values back into it, and both handlers receive it.
        /// </summary>
        public System.Data.DataRow DataRowPassed;
        private System.Windows.Forms.BindingSource bindingSource1;
        private System.Windows.Forms.Label label1;
        private Veldazo.PayItemLookUp payItemLookUp1;
        private System.Windows.Forms.Label label4;
        private Veldazo.DecimalEdit decimalEdit_Quantity;
        private Veldazo.BaseCombo baseCombo_Unit;
        private System.Windows.Forms.Label label5;
        private Veldazo.DecimalEdit decimalEdit_Rate;
        private System.Windows.Forms.Label label_Reference;
        private Veldazo.UpperCaseEdit upperCaseEdit_Reference;
        private System.Windows.Forms.Label label7;
        private Veldazo.BranchLookUp branchLookUp1;
        private System.Windows.Forms.Label label8;
        private Veldazo.GeneralLedgerAccountLookUp generalLedgerAccountLookUp1;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private Veldazo.BankAccountLookUp bankAccountLookUp1;
        private System.Windows.Forms.Label label_SecondardRate;
        private Veldazo.DecimalEdit decimalEdit_SecondaryRate;

        public PayStandardEdit()
        {
            // Required for Windows Form Designer support
            InitializeComponent();
            // Fills the unit combo from enumPayUnit with NONE as the default. The designer
            // disables the combo, so the user cannot pick a unit; only UpdateUnitMeasure changes
            // it, using the pay item's unit.
            baseCombo_Unit.InitialiseComboUsingEnum(typeof(enumPayUnit), enumPayUnit.NONE);
        }

        /// <summary>
        /// Copies the edited details from the form back to the database
        ///
        /// This method is called when the user clicks the OK button
        /// </summary>
        public override bool HandleAccept()
        {
            // Copy the data back to the data table
            bindingSource1.EndEdit();
            // EndEdit above commits pending control values to the binding source, so the copy into
            // DataRowPassed sees the user's last keystrokes.
            try
            {
                VeldazoDR.CopyFromBindingSourceToRow(bindingSource1, this.DataRowPassed);
                // Get the payitemdr
                PayStandardDR payStandardDR = new PayStandardDR(DataRowPassed);
                // A PayItem of 0 means none is selected. The service lookup and SetPayItem are
                // then skipped, and the validity check runs on the row as it is.
                int payItemOid = payStandardDR.PayItem;
                if (payItemOid != 0)
                {
                    PayrollService payrollService = ClientApplicationManager.Instance.Factory.GetPayrollService();
                    DataSet dsSinglePayItem = payrollService.GetPayItemDataSet(payItemOid);
                    PayItemDR payItemDR = new PayItemDR(dsSinglePayItem);
                    payStandardDR.SetPayItem(payItemDR);
                }
                // Check for isvalid
                payStandardDR.CheckValidAndSetLastError();
                // An exception from the copy, the pay item lookup or the validity check skips
                // AcceptHandler, puts its message in the status strip and returns false.
                if (this.AcceptHandler != null)
                {
                    AcceptHandler(DataRowPassed);
                }
                // True reports a successful accept, but only after the handler has run without
                // throwing.
                return true;
            }
            catch (Exception exc)
            {
                StatusStripText = exc.Message;
            }

            return false;
        }

        public override bool HandleCancel()
        {
            // CancelEdit discards changes not yet committed to the binding source. The row is
            // still passed to CancelHandler.
            bindingSource1.CancelEdit();
            try
            {
                if (this.CancelHandler != null)
                {
                    CancelHandler(DataRowPassed);
                }
                return true;
            }
            catch (Exception e)
            {
                this.StatusStripText = e.Message;
            }
            return false;
        }

        private void PayStandardEdit_Load(object sender, EventArgs e)
        {
            // The data source is set first so the bound controls hold the row's values before the
            // pay item updates below read payItemLookUp1.
            bindingSource1.DataSource = VeldazoDR.CreateTableAndCloneRow(DataRowPassed);
            PayStandardDR payStandardDR = new PayStandardDR(DataRowPassed);
            // An Oid of 0 or less is treated as a new row. For example, Oid 0 gives the title "Pay
            // Standard - NEW", while Oid 15 gives "Pay Standard - EDIT " and shows 15 in the
            // status panel.
            if (payStandardDR.Oid <= 0)
            {
                // Change title to Editing new details
                this.Text = this.Text + " - NEW";
            }
            else
            {
                // Editing existing details
                this.Text = this.Text + " - EDIT ";
                SetStatusPanelOid(payStandardDR.Oid.ToString());
            }
            // Set which bank accounts to show based on the selected staff
            bankAccountLookUp1.AssociatedStaffOid = payStandardDR.Staff;
            // Both updates run on load so the unit and the enabled fields match the stored pay
            // item before the user touches anything.
            this.UpdateUnitMeasure();
            this.UpdateEditBasedOnPayItemSelected();
        }

        /// <summary>
        /// Updates the unit measure based on the pay item selected
        /// </summary>
        private void UpdateUnitMeasure()
        {
            // Any service failure is swallowed, which leaves the unit combo at its previous value.
            try
            {
                PayrollService payrollService = ClientApplicationManager.Instance.Factory.GetPayrollService();
                int payItemOid = payItemLookUp1.IntValue;
                // With no pay item (IntValue 0) the combo keeps whatever it showed before.
                if (payItemOid != 0)
                {
                    DataSet dsPayItem = payrollService.GetPayItemDataSet(payItemOid);
                    PayItemDR payItemDR = new PayItemDR(dsPayItem);
                    baseCombo_Unit.SelectedValue = payItemDR.Unit;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Sets which fields are enabled, and the label text, from the pay item's calculation
        /// method. The checks are separate ifs, so a later block overrides an earlier one. A method
        /// that matches no block leaves only quantity and rate enabled. With pay item 0, or on any
        /// exception, nothing changes and the fields keep the state of the previous item.
        /// </summary>
        private void UpdateEditBasedOnPayItemSelected()
        {
            try
            {
                PayrollService payrollService = ClientApplicationManager.Instance.Factory.GetPayrollService();
                int payItemOid = payItemLookUp1.IntValue;
                if (payItemOid != 0)
                {
                    DataSet dsPayItem = payrollService.GetPayItemDataSet(payItemOid);
                    PayItemDR payItemDR = new PayItemDR(dsPayItem);
                    // Set defaults
                    label_SecondardRate.Text = "Secondary Rate";
                    // Everything optional is switched off first and each calculation method below
                    // turns back on what it uses. Quantity and rate are reset to enabled here, and
                    // the methods that do not use them switch them off.
                    decimalEdit_Quantity.Enabled = true;
                    decimalEdit_Rate.Enabled = true;
                    // Secondary rate, bank account, reference, branch and ledger start disabled so
                    // that no setting carries over from a previously chosen pay item.
                    decimalEdit_SecondaryRate.Enabled = false;
                    bankAccountLookUp1.Enabled = false;
                    label_Reference.Text = "Reference";
                    upperCaseEdit_Reference.Enabled = false;
                    branchLookUp1.Enabled = false;
                    generalLedgerAccountLookUp1.Enabled = false;
                    // Now base the editing on the pay item
                    if (payItemDR.CalcMethod == enumPayItemCalcMethod.FIXEDAMOUNT
                        || payItemDR.CalcMethod == enumPayItemCalcMethod.PAYBAND
                        || payItemDR.CalcMethod == enumPayItemCalcMethod.PERCENTGROSS
                        || payItemDR.CalcMethod == enumPayItemCalcMethod.PERCENTNET
                        || payItemDR.CalcMethod == enumPayItemCalcMethod.PERCENTTAXED
                        || payItemDR.CalcMethod == enumPayItemCalcMethod.QUANTITYRATE
                        || payItemDR.CalcMethod == enumPayItemCalcMethod.RATEGROSS)
                    {
                        // These are standard edits, so enable branch override and general ledger override
                        generalLedgerAccountLookUp1.Enabled = true;
                        // Only these standard methods allow overriding the branch and the general
                        // ledger account.
                        branchLookUp1.Enabled = true;
                    }
                    // Employer Contribution
                    if (payItemDR.CalcMethod == enumPayItemCalcMethod.EMPLOYER_CONTRIBUTION_PAY_PERCENTAGE)
                    {
                        // reference of employer
                        upperCaseEdit_Reference.Enabled = true;
                        // The secondary rate holds the employer contribution rate. Quantity is
                        // disabled for the percentage form.
                        label_SecondardRate.Text = "Employer Contribution Rate";
                        decimalEdit_Quantity.Enabled = false;
                        decimalEdit_SecondaryRate.Enabled = true;
                    }
                    // Same as the percentage form above, except that quantity stays enabled.
                    if (payItemDR.CalcMethod == enumPayItemCalcMethod.EMPLOYER_CONTRIBUTION_PAY_PERCENTAGE_AMOUNT)
                    {
                        // reference of employer
                        upperCaseEdit_Reference.Enabled = true;
                        label_SecondardRate.Text = "Employer Contribution Rate";
                        decimalEdit_Quantity.Enabled = true;
                        decimalEdit_SecondaryRate.Enabled = true;
                    }
                    // Withholding Tax
                    if (payItemDR.CalcMethod == enumPayItemCalcMethod.WITHHOLDING_TAX_AMOUNT)
                    {
                        upperCaseEdit_Reference.Enabled = true;
                        // The secondary rate is reused here as the withholding tax rate.
                        label_SecondardRate.Text = "Withholding Tax Rate";
                        decimalEdit_Quantity.Enabled = true;
                        decimalEdit_SecondaryRate.Enabled = true;
                    }
                    if (payItemDR.CalcMethod == enumPayItemCalcMethod.WITHHOLDING_TAX_PERCENTAGE)
                    {
                        upperCaseEdit_Reference.Enabled = true;
                    }
                    // deduction from bank
                    if (payItemDR.CalcMethod == enumPayItemCalcMethod.DEDUCTION_FROM_BANK_LOAN_AMOUNT
                        || payItemDR.CalcMethod == enumPayItemCalcMethod.DEDUCTION_FROM_BANK_LOAN_BALANCE
                        || payItemDR.CalcMethod == enumPayItemCalcMethod.DEDUCTION_OTHER)
                    {
                        // Set bank account reference to mandatory so you select the correct bank
                        label_Reference.Text = "Particulars/Code/Reference";
                        upperCaseEdit_Reference.Enabled = true;
                        // For bank deductions the reference field takes the particulars, code and
                        // reference, and the bank account is enabled.
                        bankAccountLookUp1.Enabled = true;
                    }
                    // PAYE
                    if (payItemDR.CalcMethod == enumPayItemCalcMethod.PAYE_TAX)
                    {
                        // PAYE takes no quantity. The reference field holds the tax code used by
                        // the PAYE calculation.
                        decimalEdit_Quantity.Enabled = false;
                        // Set bank account reference to mandatory so you select the correct bank
                        label_Reference.Text = "TAX CODE for PAYE Calculation";
                        upperCaseEdit_Reference.Enabled = true;
                    }
                    // DEDUCTION_OTHER has already matched the bank deduction block above. This
                    // block then also disables rate and quantity, so the row ends with only the
                    // reference and the bank account editable.
                    if (payItemDR.CalcMethod == enumPayItemCalcMethod.DEDUCTION_OTHER)
                    {
                        // Deductions have a zero rate
                        decimalEdit_Rate.Enabled = false;
                        decimalEdit_Quantity.Enabled = false;
                        // Set bank account reference to mandatory so you select the correct deduction
                        label_Reference.Text = "Particulars/Code/Reference";
                        upperCaseEdit_Reference.Enabled = true;
                        bankAccountLookUp1.Enabled = true;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// The refresh runs on Leave rather than on every value change, so the fields update once
        /// focus moves off the lookup.
        /// </summary>
        private void payItemLookUp1_Leave(object sender, EventArgs e)
        {
            UpdateUnitMeasure();
            this.UpdateEditBasedOnPayItemSelected();
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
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
      this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
      this.label1 = new System.Windows.Forms.Label();
      this.payItemLookUp1 = new Veldazo.PayItemLookUp();
      this.label4 = new System.Windows.Forms.Label();
      this.decimalEdit_Quantity = new Veldazo.DecimalEdit();
      this.baseCombo_Unit = new Veldazo.BaseCombo();
      this.label5 = new System.Windows.Forms.Label();
      this.decimalEdit_Rate = new Veldazo.DecimalEdit();
      this.label_Reference = new System.Windows.Forms.Label();
      this.upperCaseEdit_Reference = new Veldazo.UpperCaseEdit();
      this.label7 = new System.Windows.Forms.Label();
      this.branchLookUp1 = new Veldazo.BranchLookUp();
      this.label8 = new System.Windows.Forms.Label();
      this.generalLedgerAccountLookUp1 = new Veldazo.GeneralLedgerAccountLookUp();
      this.label9 = new System.Windows.Forms.Label();
      this.label10 = new System.Windows.Forms.Label();
      this.bankAccountLookUp1 = new Veldazo.BankAccountLookUp();
      this.label_SecondardRate = new System.Windows.Forms.Label();
      this.decimalEdit_SecondaryRate = new Veldazo.DecimalEdit();
      ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
      this.SuspendLayout();
      // 
      // button_Cancel
      // 
      this.button_Cancel.Location = new System.Drawing.Point(452, 258);
      // 
      // button_Accept
      // 
      this.button_Accept.Location = new System.Drawing.Point(352, 258);
      // 
      // bindingSource1
      // 
      this.bindingSource1.DataSource = typeof(DepartmentVeldazo.PayStandardDR);
      // 
      // label1
      // 
      this.label1.Location = new System.Drawing.Point(12, 9);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(524, 19);
      this.label1.TabIndex = 0;
      this.label1.Text = "Pay Item";
      this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
      // 
      // payItemLookUp1
      // 
      this.payItemLookUp1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "PayItem", true));
      this.payItemLookUp1.IntValue = 0;
      this.payItemLookUp1.Location = new System.Drawing.Point(12, 28);
      this.payItemLookUp1.Name = "payItemLookUp1";
      this.payItemLookUp1.ReadOnly = false;
      this.payItemLookUp1.Size = new System.Drawing.Size(524, 20);
      this.payItemLookUp1.TabIndex = 1;
      this.payItemLookUp1.Value = 0;
      this.payItemLookUp1.Leave += new System.EventHandler(this.payItemLookUp1_Leave);
      // 
      // label4
      // 
      this.label4.Location = new System.Drawing.Point(12, 71);
      this.label4.Name = "label4";
      this.label4.Size = new System.Drawing.Size(83, 19);
      this.label4.TabIndex = 2;
      this.label4.Text = "Quantity";
      this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
      // 
      // decimalEdit_Quantity
      // 
      this.decimalEdit_Quantity.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "Quantity", true));
      this.decimalEdit_Quantity.Location = new System.Drawing.Point(12, 90);
      this.decimalEdit_Quantity.Name = "decimalEdit_Quantity";
      this.decimalEdit_Quantity.Size = new System.Drawing.Size(83, 20);
      this.decimalEdit_Quantity.TabIndex = 3;
      // 
      // baseCombo_Unit
      // 
      this.baseCombo_Unit.DataSource = null;
      this.baseCombo_Unit.DisplayMember = "";
      this.baseCombo_Unit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.baseCombo_Unit.Enabled = false;
      this.baseCombo_Unit.Location = new System.Drawing.Point(104, 90);
      this.baseCombo_Unit.Name = "baseCombo_Unit";
      this.baseCombo_Unit.ReadOnly = false;
      this.baseCombo_Unit.Size = new System.Drawing.Size(108, 21);
      this.baseCombo_Unit.TabIndex = 5;
      this.baseCombo_Unit.ValueMember = "";
      // 
      // label5
      // 
      this.label5.Location = new System.Drawing.Point(234, 71);
      this.label5.Name = "label5";
      this.label5.Size = new System.Drawing.Size(83, 19);
      this.label5.TabIndex = 6;
      this.label5.Text = "Rate";
      this.label5.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
      // 
      // decimalEdit_Rate
      // 
      this.decimalEdit_Rate.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "Rate", true));
      this.decimalEdit_Rate.Location = new System.Drawing.Point(234, 90);
      this.decimalEdit_Rate.Name = "decimalEdit_Rate";
      this.decimalEdit_Rate.Size = new System.Drawing.Size(83, 20);
      this.decimalEdit_Rate.TabIndex = 7;
      // 
      // label_Reference
      // 
      this.label_Reference.Location = new System.Drawing.Point(12, 117);
      this.label_Reference.Name = "label_Reference";
      this.label_Reference.Size = new System.Drawing.Size(202, 40);
      this.label_Reference.TabIndex = 10;
      this.label_Reference.Text = "Reference (TAX CODE for PAYE, Deduction Reference)";
      this.label_Reference.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
      // 
      // upperCaseEdit_Reference
      // 
      this.upperCaseEdit_Reference.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
      this.upperCaseEdit_Reference.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "Reference", true));
      this.upperCaseEdit_Reference.Location = new System.Drawing.Point(12, 157);
      this.upperCaseEdit_Reference.Name = "upperCaseEdit_Reference";
      this.upperCaseEdit_Reference.Size = new System.Drawing.Size(200, 20);
      this.upperCaseEdit_Reference.TabIndex = 11;
      // 
      // label7
      // 
      this.label7.Location = new System.Drawing.Point(9, 189);
      this.label7.Name = "label7";
      this.label7.Size = new System.Drawing.Size(200, 19);
      this.label7.TabIndex = 14;
      this.label7.Text = "Override Branch";
      this.label7.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
      // 
      // branchLookUp1
      // 
      this.branchLookUp1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "Branch", true));
      this.branchLookUp1.IntValue = 0;
      this.branchLookUp1.Location = new System.Drawing.Point(9, 208);
      this.branchLookUp1.Name = "branchLookUp1";
      this.branchLookUp1.ReadOnly = false;
      this.branchLookUp1.Size = new System.Drawing.Size(200, 20);
      this.branchLookUp1.TabIndex = 15;
      this.branchLookUp1.Value = 0;
      // 
      // label8
      // 
      this.label8.Location = new System.Drawing.Point(228, 189);
      this.label8.Name = "label8";
      this.label8.Size = new System.Drawing.Size(308, 19);
      this.label8.TabIndex = 16;
      this.label8.Text = "Override General Ledger";
      this.label8.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
      // 
      // generalLedgerAccountLookUp1
      // 
      this.generalLedgerAccountLookUp1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "GeneralLedgerAccount", true));
      this.generalLedgerAccountLookUp1.IntValue = 0;
      this.generalLedgerAccountLookUp1.Location = new System.Drawing.Point(228, 208);
      this.generalLedgerAccountLookUp1.Name = "generalLedgerAccountLookUp1";
      this.generalLedgerAccountLookUp1.ReadOnly = false;
      this.generalLedgerAccountLookUp1.Size = new System.Drawing.Size(308, 20);
      this.generalLedgerAccountLookUp1.TabIndex = 17;
      this.generalLedgerAccountLookUp1.Value = 0;
      // 
      // label9
      // 
      this.label9.Location = new System.Drawing.Point(104, 71);
      this.label9.Name = "label9";
      this.label9.Size = new System.Drawing.Size(108, 19);
      this.label9.TabIndex = 4;
      this.label9.Text = "Units";
      this.label9.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
      // 
      // label10
      // 
      this.label10.Location = new System.Drawing.Point(228, 138);
      this.label10.Name = "label10";
      this.label10.Size = new System.Drawing.Size(308, 19);
      this.label10.TabIndex = 12;
      this.label10.Text = "Bank Account (Only appropriate for deductions)";
      this.label10.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
      // 
      // bankAccountLookUp1
      // 
      this.bankAccountLookUp1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "BankAccount", true));
      this.bankAccountLookUp1.IntValue = 0;
      this.bankAccountLookUp1.Location = new System.Drawing.Point(228, 157);
      this.bankAccountLookUp1.Name = "bankAccountLookUp1";
      this.bankAccountLookUp1.ReadOnly = false;
      this.bankAccountLookUp1.Size = new System.Drawing.Size(308, 20);
      this.bankAccountLookUp1.TabIndex = 13;
      this.bankAccountLookUp1.Value = 0;
      // 
      // label_SecondardRate
      // 
      this.label_SecondardRate.Location = new System.Drawing.Point(334, 71);
      this.label_SecondardRate.Name = "label_SecondardRate";
      this.label_SecondardRate.Size = new System.Drawing.Size(208, 20);
      this.label_SecondardRate.TabIndex = 8;
      this.label_SecondardRate.Text = "Secondary Rate (Employers contribution)";
      this.label_SecondardRate.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
      // 
      // decimalEdit_SecondaryRate
      // 
      this.decimalEdit_SecondaryRate.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "SecondaryRate", true));
      this.decimalEdit_SecondaryRate.Location = new System.Drawing.Point(334, 91);
      this.decimalEdit_SecondaryRate.Name = "decimalEdit_SecondaryRate";
      this.decimalEdit_SecondaryRate.Size = new System.Drawing.Size(83, 20);
      this.decimalEdit_SecondaryRate.TabIndex = 9;
      // 
      // PayStandardEdit
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(554, 305);
      this.Controls.Add(this.decimalEdit_SecondaryRate);
      this.Controls.Add(this.label_SecondardRate);
      this.Controls.Add(this.bankAccountLookUp1);
      this.Controls.Add(this.label10);
      this.Controls.Add(this.label9);
      this.Controls.Add(this.generalLedgerAccountLookUp1);
      this.Controls.Add(this.label8);
      this.Controls.Add(this.branchLookUp1);
      this.Controls.Add(this.label7);
      this.Controls.Add(this.upperCaseEdit_Reference);
      this.Controls.Add(this.label_Reference);
      this.Controls.Add(this.decimalEdit_Rate);
      this.Controls.Add(this.label5);
      this.Controls.Add(this.baseCombo_Unit);
      this.Controls.Add(this.decimalEdit_Quantity);
      this.Controls.Add(this.label4);
      this.Controls.Add(this.payItemLookUp1);
      this.Controls.Add(this.label1);
      this.Name = "PayStandardEdit";
      this.Text = "Pay Standard";
      this.Load += new System.EventHandler(this.PayStandardEdit_Load);
      this.Controls.SetChildIndex(this.button_Cancel, 0);
      this.Controls.SetChildIndex(this.button_Accept, 0);
      this.Controls.SetChildIndex(this.label1, 0);
      this.Controls.SetChildIndex(this.payItemLookUp1, 0);
      this.Controls.SetChildIndex(this.label4, 0);
      this.Controls.SetChildIndex(this.decimalEdit_Quantity, 0);
      this.Controls.SetChildIndex(this.baseCombo_Unit, 0);
      this.Controls.SetChildIndex(this.label5, 0);
      this.Controls.SetChildIndex(this.decimalEdit_Rate, 0);
      this.Controls.SetChildIndex(this.label_Reference, 0);
      this.Controls.SetChildIndex(this.upperCaseEdit_Reference, 0);
      this.Controls.SetChildIndex(this.label7, 0);
      this.Controls.SetChildIndex(this.branchLookUp1, 0);
      this.Controls.SetChildIndex(this.label8, 0);
      this.Controls.SetChildIndex(this.generalLedgerAccountLookUp1, 0);
      this.Controls.SetChildIndex(this.label9, 0);
      this.Controls.SetChildIndex(this.label10, 0);
      this.Controls.SetChildIndex(this.bankAccountLookUp1, 0);
      this.Controls.SetChildIndex(this.label_SecondardRate, 0);
      this.Controls.SetChildIndex(this.decimalEdit_SecondaryRate, 0);
      ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

        }
        #endregion

    }
}
