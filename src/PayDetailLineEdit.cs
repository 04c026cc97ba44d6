/*
 * Edits one pay detail line through a one-row clone of the passed row, so the caller's row changes
 * only when the user accepts. On load the form gets the payroll services, marks the title NEW or
 * EDIT, and locks fields based on the pay item's access level and the user's security roles. It
 * then shows the pay item's unit and enables fields for its calc method. Leaving the pay item
 * lookup repeats that last step. Accept validates the clone, copies it back to DataRowPassed and
 * calls AcceptHandler; cancel discards pending edits and calls CancelHandler.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

namespace Veldazo
{
	public class PayDetailLineEdit : BaseEditForm
	{
		/// <summary>
		/// Parent pay detail dataset; Load reads its staff Oid for the bank account lookup, so it
		/// must be set before the form loads.
		/// </summary>
		public System.Data.DataSet PayDetailDS;
		/// <summary>
		/// The row being edited; it is never bound to controls and only receives values when
		/// HandleAccept succeeds.
		/// </summary>
		public System.Data.DataRow DataRowPassed;

		private CommonService cService;
		private PayrollService pService;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.BindingSource bindingSource1;
		private BankAccountLookUp bankAccountLookUp1;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label9;
		private BranchLookUp branchLookUp1;
		private System.Windows.Forms.Label label7;
		private UpperCaseEdit upperCaseEdit_Reference;
		private System.Windows.Forms.Label label_Reference;
		private DecimalEdit decimalEdit_Rate;
		private System.Windows.Forms.Label label5;
		private BaseCombo baseCombo_Unit;
		private DecimalEdit decimalEdit_Quantity;
		private System.Windows.Forms.Label label4;
		private PayItemLookUp payItemLookUp1;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label2;
		private MemoEdit memoEdit1;
		private DecimalEdit decimalEdit2;
		private System.Windows.Forms.Label label12;
		private DecimalEdit decimalEdit3;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label14;
		private MoneyEdit moneyEdit1;
		private MoneyEdit moneyEdit2;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label label_SecondardRate;
		private DecimalEdit decimalEdit_SecondaryRate;
		private System.Windows.Forms.Label label1;
		private MemoEdit memoEdit2;

		public PayDetailLineEdit()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// The combo is disabled in the designer, so it only displays the unit that
			// UpdateUnitMeasure copies from the selected pay item.
			baseCombo_Unit.InitialiseComboUsingEnum(typeof(enumPayUnit),enumPayUnit.Blank);

		}

		private void PayDetailLineEdit_Load(object sender, System.EventArgs e)
		{
			// The services are fetched here rather than in the constructor, so both public fields
			// must be assigned before the form is shown.
			cService = ClientApplicationManager.Instance.Factory.GetCommonService();
			pService = ClientApplicationManager.Instance.Factory.GetPayrollService();

			//create a new DataTable containing the rows in the passed in DataRow *NOTE* we must do this 
			//(ie bind to the new table we've created, not the original dataset) because the calculations can add new records
			//to the dataset, (eg NET and NET-(net+gross), and we want to cancel these if the user cancels this dialog box..)
			//we can only save with the dataset returned...
			bindingSource1.DataSource = VeldazoDR.CreateTableAndCloneRow(DataRowPassed);

			//get the pay detail line dr
			PayDetailLineDR payDetailLineDR = new PayDetailLineDR(DataRowPassed);

			
			//get the pay manager dr
			PayManagerDR payManagerDR = pService.GetPayManagerDR();

			// An Oid of zero or less counts as a new line, and the pay item lookup stays editable.
			if(payDetailLineDR.Oid <=0)
			{
				this.Text = this.Text + " - NEW";

			}
			else
			{
				this.Text = this.Text + " - EDIT ";

				//disable the pay item field
				payItemLookUp1.ReadOnly = true;

				//get the pay item dataset
				DataSet payItemDS = pService.GetPayItemDataSet(payDetailLineDR.PayItem);

				//get the pay item dr
				PayItemDR payItemDR = new PayItemDR(payItemDS);

				// A TopSecret item without the level-one role makes the whole form read only,
				// whatever the later checks allow.
				if((payItemDR.AccessLevel == enumPayItemAccessLevel.TopSecret) && (!ClientApplicationManager.Instance.DoesUserContainSecurityRole(payManagerDR.PayDetailLevelOneItemMaintenanceSecurityRole)))
				{
					//disable all editing
					SetFormReadOnly();

					//tell the user what they can do
					this.StatusStripText = "User needs access level one to amend this pay detail line";
				}

				//these records have a unit of measure which allows the staff to be manually calculated
				if(payItemDR.AccessLevel >= enumPayItemAccessLevel.Secret)
				{
					//dont allow editing by user unless they have pay item maintenace role. 
					bool CanEditRateDeductCostProfile = false;
					
					// The enum comparison above uses declaration order, so TopSecret items also
					// reach this check; without the level-two role, rate, reference, bank account
					// and branch become read only.
					if(ClientApplicationManager.Instance.DoesUserContainSecurityRole(payManagerDR.PayDetailLevelTwoItemMaintenanceSecurityRole))
					{
						//allow edit
						CanEditRateDeductCostProfile = true;
					}

					if(!CanEditRateDeductCostProfile)
					{
						//then user cannot fully edit this item...
						this.decimalEdit_Rate.ReadOnly = true;
						this.upperCaseEdit_Reference.ReadOnly = true;
						this.bankAccountLookUp1.ReadOnly = true;
						this.branchLookUp1.ReadOnly = true;
					}
				}

				this.SetStatusPanelOid(payDetailLineDR.Oid.ToString());
			}

			//if the user has full maintenance then don't set read only...ie from data security...
			if(ClientApplicationManager.Instance.DoesUserContainSecurityRole(payManagerDR.PayDetailFullMaintenanceSecurityRole))
			{
				//dont read only
			}
			else
			{
				// This and the checks above only ever set ReadOnly to true, so their effects add
				// up and never unlock a field.
				this.bankAccountLookUp1.ReadOnly = true;
				this.decimalEdit_SecondaryRate.ReadOnly = true;
			}

			//set the staff on the bank account lookup
			PayDetailDR payDetailDR = new PayDetailDR(PayDetailDS);
			// Passes the staff Oid from the parent pay detail to the bank account lookup.
			this.bankAccountLookUp1.AssociatedStaffOid = payDetailDR.Staff;

			// Both refreshes read the pay item from the lookup, which is already bound to the
			// cloned row at this point.
			UpdateUnitMeasure();

			UpdateEditBasedOnPayItemSelected();

		}


		public override bool HandleAccept()
		{
			// Pushes any pending control edit into the cloned row before it is read and validated.
			this.bindingSource1.EndEdit();

			// If validation throws, DataRowPassed is left untouched. If AcceptHandler throws, the
			// row has already been copied but false is still returned.
			try
			{

				//get the data table
				DataTable dataTable = this.bindingSource1.DataSource as DataTable;

				//get the datarow
				DataRow dataRow = dataTable.Rows[0];

				//create a pay detail line dr
				PayDetailLineDR payDetailLineDR = new PayDetailLineDR(dataRow);

				//validate
				payDetailLineDR.CheckValidAndSetLastError();  

				//set the final data back to the data row
				VeldazoDR.CopyFromBindingSourceToRow(this.bindingSource1,this.DataRowPassed);

				//return to the parent
				if(AcceptHandler!=null)
					AcceptHandler(this.DataRowPassed);

				return true;
			}
			catch (Exception e)
			{
				// Keeps the dialog open and shows the error text instead of closing.
				this.StatusStripText = e.Message;
			}
			return false;
		}

		public override bool HandleCancel()
		{
			// Discards the pending edit on the clone; DataRowPassed was never bound, so it keeps
			// its original values.
			this.bindingSource1.CancelEdit();

			try
			{
				//just call back to the base form cancelling zero as we haven't added anything...
				if(CancelHandler!=null)
					CancelHandler(this.DataRowPassed);

				// The handler gets the unchanged original row.
				return true;
			}
			catch (Exception e)
			{
				this.StatusStripText = e.Message;
			}
			return false;
		}

		/// <summary>
		/// Loads the selected pay item and calls SetPayItem on the cloned row, not on
		/// DataRowPassed, then shows the item's unit. A lookup value of 0 means no item, and
		/// nothing changes. Any exception is swallowed, so a failed lookup leaves the unit as it
		/// was.
		/// </summary>
		private void UpdateUnitMeasure()
		{
			try
			{
				//get the service
				PayrollService payrollService = ClientApplicationManager.Instance.Factory.GetPayrollService();

				//get the pay item from the look up
				int payItemOid = this.payItemLookUp1.IntValue;

				if(payItemOid != 0)
				{
					//get the data set
					DataSet payItemDS = payrollService.GetPayItemDataSet(payItemOid);

					//get the dr
					PayItemDR payItemDR = new PayItemDR(payItemDS);

					//get the datatable
					DataTable dataTable = this.bindingSource1.DataSource as DataTable;

					//get the datarow
					DataRow dataRow = dataTable.Rows[0];

					//create a pay detail line dr
					PayDetailLineDR payDetailLineDR = new PayDetailLineDR(dataRow);

					//set the item
					payDetailLineDR.SetPayItem(payItemDR);

					//now update the screen
					this.baseCombo_Unit.SelectedValue = payItemDR.Unit;

				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Resets the field states to defaults on every call, so switching pay items does not keep
		/// the previous item's settings. The calc-method blocks below then only turn fields on or
		/// off. Enabled is separate from the ReadOnly flags set in Load, and both apply.
		/// </summary>
		private void UpdateEditBasedOnPayItemSelected()
		{
			try
			{
				//get the service
				PayrollService payrollService = ClientApplicationManager.Instance.Factory.GetPayrollService();

				//get the pay item from the look up
				int payItemOid = this.payItemLookUp1.IntValue;

				if(payItemOid != 0)
				{
					//get the data set
					DataSet payItemDS = payrollService.GetPayItemDataSet(payItemOid);

					//get the dr
					PayItemDR payItemDR = new PayItemDR(payItemDS);

					// ********** defaults - i.e. for tax calcs 
					this.label_SecondardRate.Text = "Secondary Rate";
					// Defaults: only rate and quantity are enabled, and the labels are reset to
					// their plain text.
					this.decimalEdit_SecondaryRate.Enabled = false;
					this.bankAccountLookUp1.Enabled = false;
					this.label_Reference.Text = "Reference";
					this.upperCaseEdit_Reference.Enabled = false;
					this.branchLookUp1.Enabled = false;
					this.decimalEdit_Rate.Enabled = true;
					this.decimalEdit_Quantity.Enabled = true;


					// WithholdingContributionRateAndFlatRandUsingMax is listed here and again
					// below, so it gets branch and reference here and its own label and fields
					// later.
					if((payItemDR.CalcMethod == enumPayItemCalcMethod.UntaxedEarnAmount)||
						(payItemDR.CalcMethod == enumPayItemCalcMethod.UntaxedEarnAmountNormalHours)||
						(payItemDR.CalcMethod == enumPayItemCalcMethod.UntaxedDeductAmount)||
						(payItemDR.CalcMethod == enumPayItemCalcMethod.UntaxedDeductAmountNormalHours)||
						(payItemDR.CalcMethod == enumPayItemCalcMethod.CashTaxEarnExactRate)||
						(payItemDR.CalcMethod == enumPayItemCalcMethod.CashEarnExactRate)||
						(payItemDR.CalcMethod == enumPayItemCalcMethod.CashDeductExactRate) ||
						(payItemDR.CalcMethod == enumPayItemCalcMethod.WithholdingContributionRateAndFlatRandUsingMax))
					{
						//allow overriding branch and reference for a tax payment
						this.branchLookUp1.Enabled = true;
						this.upperCaseEdit_Reference.Enabled = true;
					}

					// Quantity is disabled and secondary rate is enabled. The label renames the
					// secondary rate as the employer contribution rate.
					if(payItemDR.CalcMethod == enumPayItemCalcMethod.WithholdingContributionRateUsingFormulaXValueAndCarryUntilZeroInRunningNet)
					{
						//for eFiler for a tax payment
						this.upperCaseEdit_Reference.Enabled = true;

						this.label_SecondardRate.Text = "Employer Contribution Rate";
						this.decimalEdit_Quantity.Enabled = false; 
						this.decimalEdit_SecondaryRate.Enabled = true;
					}

					// Same as the block above, except quantity stays enabled.
					if(payItemDR.CalcMethod == enumPayItemCalcMethod.WithholdingContributionRateAndFlatRandFeeUsingMax)
					{
						//for eFiler for a tax payment
						this.upperCaseEdit_Reference.Enabled = true;

						this.label_SecondardRate.Text = "Employer Contribution Rate";
						this.decimalEdit_Quantity.Enabled = true;
						this.decimalEdit_SecondaryRate.Enabled = true;
					}

					if(payItemDR.CalcMethod == enumPayItemCalcMethod.WithholdingContributionRateAndFlatRandUsingMax)
					{
						//for eFiler for a tax payment
						this.upperCaseEdit_Reference.Enabled = true;

						// The same secondary rate field is relabelled as a withholding tax rate
						// for this method.
						this.label_SecondardRate.Text = "Withholding Tax Rate";
						this.decimalEdit_Quantity.Enabled = true;
						this.decimalEdit_SecondaryRate.Enabled = true;
					}

					// Only the reference is opened for this method.
					if(payItemDR.CalcMethod == enumPayItemCalcMethod.WithholdingContributionRateNormal)
					{
						//for eFiler for a tax payment
						this.upperCaseEdit_Reference.Enabled = true;
					}

					// EmailerEmployer matches here and again in the last block, which also
					// disables rate and quantity.
					if((payItemDR.CalcMethod == enumPayItemCalcMethod.CashEarnUIFEmailerEmployeeRateEntry)||	
						(payItemDR.CalcMethod == enumPayItemCalcMethod.EmailerEmployerRateEntry)||	
						(payItemDR.CalcMethod == enumPayItemCalcMethod.EmailerEmployer))
					{
						this.label_Reference.Text = "Particulars/Code/Reference";

						//for emailer salary extract type codes for a payment - e.g. 1784 - allow overriding reference and bank account to create seperate payments to different banks...
						this.upperCaseEdit_Reference.Enabled = true;
						this.bankAccountLookUp1.Enabled = true;
					}

					// Quantity is disabled and the reference field is used as the tax code input.
					if(payItemDR.CalcMethod == enumPayItemCalcMethod.CashTaxEarnLookupQuantityBreakdownNetRange)
					{
						//for pay as you earn promotions allow overriding the tax code suggested
						this.decimalEdit_Quantity.Enabled = false;
						this.label_Reference.Text = "TAX CODE for PAYE Calculation";
						this.upperCaseEdit_Reference.Enabled = true;
					}

					// Runs after the emailer group, so for this method rate and quantity end up
					// disabled even though the defaults enabled them.
					if(payItemDR.CalcMethod == enumPayItemCalcMethod.EmailerEmployer)
					{
						//don't allow rate or quantity to be overridden......
						this.decimalEdit_Rate.Enabled = false;
						this.decimalEdit_Quantity.Enabled = false;
						this.label_Reference.Text = "Particulars/Code/Reference";

						//for emailer salary extract type codes for a payment - e.g. 1784 - allow overriding reference and bank account to create seperate payments to different banks...
						this.upperCaseEdit_Reference.Enabled = true;
						this.bankAccountLookUp1.Enabled = true;
					}

				}
			}

			catch
			{
				//do nothing - just the unit of measure not being copied over....
			}
		}

		/// <summary>
		/// Runs both refreshes in the same order as Load, after the user moves focus away from the
		/// lookup.
		/// </summary>
		private void payItemLookUp1_Leave(object sender, System.EventArgs e)
		{
			UpdateUnitMeasure();

			UpdateEditBasedOnPayItemSelected();
		}

		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only managed components are disposed, and only when called from Dispose rather than
			// a finalizer.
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
			this.bankAccountLookUp1 = new Veldazo.BankAccountLookUp();
			this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
			this.label10 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.branchLookUp1 = new Veldazo.BranchLookUp();
			this.label7 = new System.Windows.Forms.Label();
			this.upperCaseEdit_Reference = new Veldazo.UpperCaseEdit();
			this.label_Reference = new System.Windows.Forms.Label();
			this.decimalEdit_Rate = new Veldazo.DecimalEdit();
			this.label5 = new System.Windows.Forms.Label();
			this.baseCombo_Unit = new Veldazo.BaseCombo();
			this.decimalEdit_Quantity = new Veldazo.DecimalEdit();
			this.label4 = new System.Windows.Forms.Label();
			this.payItemLookUp1 = new Veldazo.PayItemLookUp();
			this.label11 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.memoEdit1 = new Veldazo.MemoEdit();
			this.decimalEdit2 = new Veldazo.DecimalEdit();
			this.label12 = new System.Windows.Forms.Label();
			this.decimalEdit3 = new Veldazo.DecimalEdit();
			this.label13 = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.moneyEdit1 = new Veldazo.MoneyEdit();
			this.moneyEdit2 = new Veldazo.MoneyEdit();
			this.label15 = new System.Windows.Forms.Label();
			this.label_SecondardRate = new System.Windows.Forms.Label();
			this.decimalEdit_SecondaryRate = new Veldazo.DecimalEdit();
			this.label1 = new System.Windows.Forms.Label();
			this.memoEdit2 = new Veldazo.MemoEdit();
			((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
			this.SuspendLayout();
			// 
			// button_Cancel
			// 
			this.button_Cancel.Location = new System.Drawing.Point(690, 502);
			// 
			// button_Accept
			// 
			this.button_Accept.Location = new System.Drawing.Point(584, 502);
			// 
			// bankAccountLookUp1
			// 
			this.bankAccountLookUp1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "BankAccount", true));
			this.bankAccountLookUp1.IntValue = 0;
			this.bankAccountLookUp1.Location = new System.Drawing.Point(233, 197);
			this.bankAccountLookUp1.Name = "bankAccountLookUp1";
			this.bankAccountLookUp1.ReadOnly = false;
			this.bankAccountLookUp1.Size = new System.Drawing.Size(308, 20);
			this.bankAccountLookUp1.TabIndex = 23;
			this.bankAccountLookUp1.Value = 0;
			// 
			// bindingSource1
			// 
			this.bindingSource1.DataSource = typeof(Veldazo.PayDetailLineDR);
			// 
			// label10
			// 
			this.label10.Location = new System.Drawing.Point(233, 178);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(308, 19);
			this.label10.TabIndex = 22;
			this.label10.Text = "Bank Account (If specific for this pay item)";
			this.label10.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(106, 71);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(117, 19);
			this.label9.TabIndex = 8;
			this.label9.Text = "Units";
			this.label9.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// branchLookUp1
			// 
			this.branchLookUp1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "Branch", true));
			this.branchLookUp1.IntValue = 0;
			this.branchLookUp1.Location = new System.Drawing.Point(17, 236);
			this.branchLookUp1.Name = "branchLookUp1";
			this.branchLookUp1.ReadOnly = false;
			this.branchLookUp1.Size = new System.Drawing.Size(200, 20);
			this.branchLookUp1.TabIndex = 25;
			this.branchLookUp1.Value = 0;
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(17, 217);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(200, 19);
			this.label7.TabIndex = 24;
			this.label7.Text = "Override Branch";
			this.label7.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// upperCaseEdit_Reference
			// 
			this.upperCaseEdit_Reference.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.upperCaseEdit_Reference.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "Reference", true));
			this.upperCaseEdit_Reference.Location = new System.Drawing.Point(17, 197);
			this.upperCaseEdit_Reference.Name = "upperCaseEdit_Reference";
			this.upperCaseEdit_Reference.Size = new System.Drawing.Size(200, 20);
			this.upperCaseEdit_Reference.TabIndex = 21;
			// 
			// label_Reference
			// 
			this.label_Reference.Location = new System.Drawing.Point(17, 157);
			this.label_Reference.Name = "label_Reference";
			this.label_Reference.Size = new System.Drawing.Size(202, 40);
			this.label_Reference.TabIndex = 20;
			this.label_Reference.Text = "Reference (TAX CODE for PAYE, Deduction Reference)";
			this.label_Reference.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// decimalEdit_Rate
			// 
			this.decimalEdit_Rate.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "EnteredRate", true));
			this.decimalEdit_Rate.Location = new System.Drawing.Point(236, 90);
			this.decimalEdit_Rate.Name = "decimalEdit_Rate";
			this.decimalEdit_Rate.Size = new System.Drawing.Size(83, 20);
			this.decimalEdit_Rate.TabIndex = 11;
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(236, 71);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(83, 19);
			this.label5.TabIndex = 10;
			this.label5.Text = "Rate";
			this.label5.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// baseCombo_Unit
			// 
			this.baseCombo_Unit.DataSource = null;
			this.baseCombo_Unit.DisplayMember = "";
			this.baseCombo_Unit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.baseCombo_Unit.Enabled = false;
			this.baseCombo_Unit.Location = new System.Drawing.Point(106, 90);
			this.baseCombo_Unit.Name = "baseCombo_Unit";
			this.baseCombo_Unit.ReadOnly = false;
			this.baseCombo_Unit.Size = new System.Drawing.Size(117, 21);
			this.baseCombo_Unit.TabIndex = 9;
			this.baseCombo_Unit.ValueMember = "";
			// 
			// decimalEdit_Quantity
			// 
			this.decimalEdit_Quantity.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "EnteredQuantity", true));
			this.decimalEdit_Quantity.Location = new System.Drawing.Point(14, 90);
			this.decimalEdit_Quantity.Name = "decimalEdit_Quantity";
			this.decimalEdit_Quantity.Size = new System.Drawing.Size(83, 20);
			this.decimalEdit_Quantity.TabIndex = 7;
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(14, 71);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(83, 19);
			this.label4.TabIndex = 6;
			this.label4.Text = "Quantity";
			this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// payItemLookUp1
			// 
			this.payItemLookUp1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "PayItem", true));
			this.payItemLookUp1.IntValue = 0;
			this.payItemLookUp1.Location = new System.Drawing.Point(14, 28);
			this.payItemLookUp1.Name = "payItemLookUp1";
			this.payItemLookUp1.ReadOnly = false;
			this.payItemLookUp1.Size = new System.Drawing.Size(527, 20);
			this.payItemLookUp1.TabIndex = 5;
			this.payItemLookUp1.Value = 0;
			this.payItemLookUp1.Leave += new System.EventHandler(this.payItemLookUp1_Leave);
			// 
			// label11
			// 
			this.label11.Location = new System.Drawing.Point(14, 9);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(527, 19);
			this.label11.TabIndex = 4;
			this.label11.Text = "Pay Item";
			this.label11.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(402, 256);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(369, 19);
			this.label2.TabIndex = 28;
			this.label2.Text = "Calculation Notes (These notes will appear on the Employee pay slip)";
			this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// memoEdit1
			// 
			this.memoEdit1.AcceptsReturn = true;
			this.memoEdit1.BackColor = System.Drawing.Color.DimGray;
			this.memoEdit1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "CalculationNotes", true));
			this.memoEdit1.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.memoEdit1.ForeColor = System.Drawing.Color.Magenta;
			this.memoEdit1.Location = new System.Drawing.Point(402, 275);
			this.memoEdit1.Multiline = true;
			this.memoEdit1.Name = "memoEdit1";
			this.memoEdit1.ReadOnly = true;
			this.memoEdit1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.memoEdit1.Size = new System.Drawing.Size(369, 208);
			this.memoEdit1.TabIndex = 29;
			// 
			// decimalEdit2
			// 
			this.decimalEdit2.BackColor = System.Drawing.Color.DimGray;
			this.decimalEdit2.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "Quantity", true));
			this.decimalEdit2.ForeColor = System.Drawing.Color.Magenta;
			this.decimalEdit2.Location = new System.Drawing.Point(14, 132);
			this.decimalEdit2.Name = "decimalEdit2";
			this.decimalEdit2.ReadOnly = true;
			this.decimalEdit2.Size = new System.Drawing.Size(83, 20);
			this.decimalEdit2.TabIndex = 13;
			this.decimalEdit2.TabStop = false;
			// 
			// label12
			// 
			this.label12.Location = new System.Drawing.Point(14, 113);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(83, 19);
			this.label12.TabIndex = 12;
			this.label12.Text = "Calc Quantity";
			this.label12.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// decimalEdit3
			// 
			this.decimalEdit3.BackColor = System.Drawing.Color.DimGray;
			this.decimalEdit3.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "Rate", true));
			this.decimalEdit3.ForeColor = System.Drawing.Color.Magenta;
			this.decimalEdit3.Location = new System.Drawing.Point(236, 132);
			this.decimalEdit3.Name = "decimalEdit3";
			this.decimalEdit3.ReadOnly = true;
			this.decimalEdit3.Size = new System.Drawing.Size(83, 20);
			this.decimalEdit3.TabIndex = 15;
			this.decimalEdit3.TabStop = false;
			// 
			// label13
			// 
			this.label13.Location = new System.Drawing.Point(236, 113);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(83, 19);
			this.label13.TabIndex = 14;
			this.label13.Text = "Calc Rate";
			this.label13.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label14
			// 
			this.label14.Location = new System.Drawing.Point(330, 113);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(100, 19);
			this.label14.TabIndex = 16;
			this.label14.Text = "Amount";
			this.label14.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// moneyEdit1
			// 
			this.moneyEdit1.BackColor = System.Drawing.Color.DimGray;
			this.moneyEdit1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "Amount", true));
			this.moneyEdit1.ForeColor = System.Drawing.Color.Magenta;
			this.moneyEdit1.Location = new System.Drawing.Point(330, 132);
			this.moneyEdit1.Name = "moneyEdit1";
			this.moneyEdit1.ReadOnly = true;
			this.moneyEdit1.Size = new System.Drawing.Size(100, 20);
			this.moneyEdit1.TabIndex = 17;
			this.moneyEdit1.TabStop = false;
			// 
			// moneyEdit2
			// 
			this.moneyEdit2.BackColor = System.Drawing.Color.DimGray;
			this.moneyEdit2.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "SecondaryAmount", true));
			this.moneyEdit2.ForeColor = System.Drawing.Color.Magenta;
			this.moneyEdit2.Location = new System.Drawing.Point(441, 132);
			this.moneyEdit2.Name = "moneyEdit2";
			this.moneyEdit2.ReadOnly = true;
			this.moneyEdit2.Size = new System.Drawing.Size(100, 20);
			this.moneyEdit2.TabIndex = 19;
			this.moneyEdit2.TabStop = false;
			// 
			// label15
			// 
			this.label15.Location = new System.Drawing.Point(441, 113);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(100, 19);
			this.label15.TabIndex = 18;
			this.label15.Text = "Secondary Amount";
			this.label15.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label_SecondardRate
			// 
			this.label_SecondardRate.Location = new System.Drawing.Point(441, 71);
			this.label_SecondardRate.Name = "label_SecondardRate";
			this.label_SecondardRate.Size = new System.Drawing.Size(225, 19);
			this.label_SecondardRate.TabIndex = 103;
			this.label_SecondardRate.Text = "Secondary Rate";
			this.label_SecondardRate.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// decimalEdit_SecondaryRate
			// 
			this.decimalEdit_SecondaryRate.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "SecondaryRate", true));
			this.decimalEdit_SecondaryRate.Location = new System.Drawing.Point(441, 91);
			this.decimalEdit_SecondaryRate.Name = "decimalEdit_SecondaryRate";
			this.decimalEdit_SecondaryRate.Size = new System.Drawing.Size(99, 20);
			this.decimalEdit_SecondaryRate.TabIndex = 12;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(17, 256);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(369, 19);
			this.label1.TabIndex = 26;
			this.label1.Text = "Internal Notes";
			this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// memoEdit2
			// 
			this.memoEdit2.AcceptsReturn = true;
			this.memoEdit2.BackColor = System.Drawing.Color.White;
			this.memoEdit2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "InternalNotes", true));
			this.memoEdit2.ForeColor = System.Drawing.Color.Black;
			this.memoEdit2.Location = new System.Drawing.Point(17, 275);
			this.memoEdit2.Multiline = true;
			this.memoEdit2.Name = "memoEdit2";
			this.memoEdit2.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.memoEdit2.Size = new System.Drawing.Size(369, 208);
			this.memoEdit2.TabIndex = 27;
			// 
			// PayDetailLineEdit
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(792, 549);
			this.Controls.Add(this.memoEdit2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.decimalEdit_SecondaryRate);
			this.Controls.Add(this.label_SecondardRate);
			this.Controls.Add(this.label15);
			this.Controls.Add(this.moneyEdit2);
			this.Controls.Add(this.moneyEdit1);
			this.Controls.Add(this.label14);
			this.Controls.Add(this.decimalEdit3);
			this.Controls.Add(this.label13);
			this.Controls.Add(this.decimalEdit2);
			this.Controls.Add(this.label12);
			this.Controls.Add(this.memoEdit1);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.bankAccountLookUp1);
			this.Controls.Add(this.label10);
			this.Controls.Add(this.label9);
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
			this.Controls.Add(this.label11);
			this.Name = "PayDetailLineEdit";
			this.Text = "Pay Detail Line";
			this.Load += new System.EventHandler(this.PayDetailLineEdit_Load);
			this.Controls.SetChildIndex(this.button_Cancel, 0);
			this.Controls.SetChildIndex(this.button_Accept, 0);
			this.Controls.SetChildIndex(this.label11, 0);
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
			this.Controls.SetChildIndex(this.label9, 0);
			this.Controls.SetChildIndex(this.label10, 0);
			this.Controls.SetChildIndex(this.bankAccountLookUp1, 0);
			this.Controls.SetChildIndex(this.label2, 0);
			this.Controls.SetChildIndex(this.memoEdit1, 0);
			this.Controls.SetChildIndex(this.label12, 0);
			this.Controls.SetChildIndex(this.decimalEdit2, 0);
			this.Controls.SetChildIndex(this.label13, 0);
			this.Controls.SetChildIndex(this.decimalEdit3, 0);
			this.Controls.SetChildIndex(this.label14, 0);
			this.Controls.SetChildIndex(this.moneyEdit1, 0);
			this.Controls.SetChildIndex(this.moneyEdit2, 0);
			this.Controls.SetChildIndex(this.label15, 0);
			this.Controls.SetChildIndex(this.label_SecondardRate, 0);
			this.Controls.SetChildIndex(this.decimalEdit_SecondaryRate, 0);
			this.Controls.SetChildIndex(this.label1, 0);
			this.Controls.SetChildIndex(this.memoEdit2, 0);
			((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion


	}
}
