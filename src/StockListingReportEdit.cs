/*
 * Dialog that collects filter criteria for a stock listing report and opens its preview. The
 * constructor builds the controls, gives each of the three selection combos an "All" default and
 * the order combo a StockCode default, then, outside design mode, checks the current user against
 * the report security role held on the stock manager record. HandleAccept copies every control's
 * value into a new report object, then calls Init and ShowPreview. Any exception is shown in the
 * status strip rather than raised, and the wait cursor is always restored. HandleCancel simply
 * returns true.
 */
#region

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Veldazo.Report;

#endregion

namespace Veldazo
{
	public class StockListingReportEdit : BaseReportForm
	{
		#region Ctor, Init, Dispose

		/// <summary>
		///     Initializes a new instance of the <see cref="StockListingReportEdit" /> class.
		///     Default Ctor - load blank
		/// </summary>
		public StockListingReportEdit()
		{
			// Must run first: the combo fields used below are created here and are null until it
			// returns.
			InitializeComponent();

			// The enum type given here must match the cast in HandleAccept, since SelectedValue is
			// unboxed straight back to StockListingReport.enumReportOrder.
			this.cmbReportOrder.InitialiseComboUsingEnum(typeof(StockListingReport.enumReportOrder),
			                                             Report.StockListingReport.enumReportOrder.StockCode);

			// Defaulting to All gives the combo a selection from the start, so the enum cast in
			// HandleAccept has a value to unbox.
			this.cmbLifeCycle.InitialiseComboUsingEnum(typeof(enumStockLifeCycleSelection),
			                                           enumStockLifeCycleSelection.All);

			this.cmbPolicy.InitialiseComboUsingEnum(typeof(enumStockPolicySelection),
			                                        enumStockPolicySelection.All);

			this.baseCombo_StockPurchaseControl.InitialiseComboUsingEnum(typeof(enumStockPurchaseControlSelection),
			                                                             enumStockPurchaseControlSelection.All);

			// The service lookup and role check run only outside design mode.
			if (!this.DesignMode)
			{
				StockService stockService = ClientApplicationManager.Instance.Factory.GetStockService();
				StockManagerDR stockManagerDR = stockService.GetStockManagerDR();
				// The role to check is read from the stock manager record rather than written into
				// the form.
				ClientApplicationManager.Instance.CheckUserContainsSecurityRole(stockManagerDR.ReportSecurityRole);
			}
		}

		#endregion

		#region Event Handling

		/// <summary>
		///     Build the report from the selected criteria and show its preview
		/// </summary>
		public override bool HandleAccept()
		{
			try
			{
				// Set inside the try so the finally block puts the cursor back even when building
				// or previewing the report throws.
				this.Cursor = Cursors.WaitCursor;
				Report.StockListingReport report = new Report.StockListingReport();
				// An empty selection would unbox null and throw; the catch below turns that into a
				// status strip message.
				report.ReportOrder = (Report.StockListingReport.enumReportOrder) this.cmbReportOrder.SelectedValue;
				// Lookup values pass through as-is, including the 0 the designer sets as each
				// lookup's start value.
				report.StockCategoryOid = this.lkupStockCategory.IntValue;
				report.StockGroupOid = this.lkupStockGroup.IntValue;
				report.DiscountGroupOid = this.lkupDiscountGroup.IntValue;
				report.PayableAccountOid = this.lkupPreferredSupplier.IntValue;
				// Date values are handed over unchanged; the form applies no range or ordering
				// check between the three dates.
				report.LastSellingPriceChangeDate = this.edtLastSellingChange.DateTimeValue;
				report.LastPowerbaseChangeDate = this.edtLastPowerbaseChange.DateTimeValue;
				report.LastPowerbaseUpdateDate = this.edtLastPowerbaseUpdate.DateTimeValue;
				report.StockLifeCycleSelection = (enumStockLifeCycleSelection) this.cmbLifeCycle.SelectedValue;
				report.StockPolicySelection = (enumStockPolicySelection) this.cmbPolicy.SelectedValue;
				report.NoPowerbaseCode = this.switchEdit_NoPowerbaseCode.Checked;
				report.StockPurchaseControlSelection = (enumStockPurchaseControlSelection) this.baseCombo_StockPurchaseControl.SelectedValue;
				report.NoNPFlink = this.switchEdit_No_TALDAZA_Link.Checked;
				report.noBinLocations = this.switchEdit_NoBinLocations.Checked;
				report.ignoreDoNotDisplayOnExternalPriceList = this.switchEdit_DoNotDisplay.Checked;
				report.ignoreKits = this.switchEdit_NoKits.Checked;
				report.ignoreMiscStock = this.switchEdit_IgnoreMiscStock.Checked;
				report.Obsolete = this.switchEdit_Obsolete.Checked;
				report.NoStockBranch = this.switchEdit_NoStockBranch.Checked;
				report.InactiveSinceMonth = this.dateMonthEndEdit_InactiveSince.DateTimeValue;
				report.EndInitialAvailabilityDate = this.dateMonthEndEdit_EndInitialAvailabilityDate.DateTimeValue;
				report.ignoreKitComponents = this.switchEdit_NoKitComponents.Checked;
				report.NoOnHand = this.switchEdit_NoOnHand.Checked;
				report.MultipleBarCodes = this.switchEdit_MultipleBarCodes.Checked;
				report.MultiplePayableStock = this.switchEdit_MultiplePayableStock.Checked;
				report.NonMatchingManufactureMarking = this.switchEdit_ManufactureMarkingToPayableStockMismatch.Checked;
				// Taken from Text, not Value; the designer sets CheckFileExists on this control.
				report.ExportPathAndFilename = this.pathFilenameEdit1.Text;
				report.NoPayableContracts = this.switchEdit_NoPayableContracts.Checked;
				report.IncludeSecondaryStockGroup = this.switchEdit_IncludeSecondaryStockGroup.Checked;
				report.IncludeSecondaryDiscountGroup = this.switchEdit_IncludeSecondaryDiscountGroup.Checked;
				// Init runs after every criterion is assigned, so any property set after this line
				// would not reach it.
				report.Init();
				report.ShowPreview();
			}
			catch (Exception ex)
			{
				// Only the message is kept; the exception is not rethrown.
				this.StatusStripText = ex.Message;
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
			// False is returned whether the preview opened or an error was caught.
			return false;
		}

		/// <summary>
		///     Allow the form to close
		/// </summary>
		public override bool HandleCancel()
		{
			// Returns true unconditionally, with no check of the entered criteria.
			return true;
		}

		#endregion

		#region Designer generated code

		/// <summary>
		///     Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Designer-held components are released only on an explicit dispose, not from a
			// finaliser.
			if (disposing)
			{
				if (this.components != null)
					this.components.Dispose();
			}
			// The base form is disposed on both paths.
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		///     Required method for Designer support - do not modify
		///     the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.cmbReportOrder = new BaseCombo();
			this.label1 = new System.Windows.Forms.Label();
			this.lkupStockCategory = new StockCategoryLookUp();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.lkupStockGroup = new StockGroupLookUp();
			this.lkupDiscountGroup = new DiscountGroupLookUp();
			this.lkupPreferredSupplier = new PayableAccountLookUp();
			this.edtLastSellingChange = new DateEdit();
			this.edtLastPowerbaseChange = new DateEdit();
			this.edtLastPowerbaseUpdate = new DateEdit();
			this.label6 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.cmbLifeCycle = new BaseCombo();
			this.cmbPolicy = new BaseCombo();
			this.label9 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.switchEdit_NoPowerbaseCode = new SwitchEdit();
			this.label11 = new System.Windows.Forms.Label();
			this.baseCombo_StockPurchaseControl = new BaseCombo();
			this.switchEdit_No_TALDAZA_Link = new SwitchEdit();
			this.switchEdit_NoBinLocations = new SwitchEdit();
			this.switchEdit_NoKits = new SwitchEdit();
			this.switchEdit_IgnoreMiscStock = new SwitchEdit();
			this.switchEdit_DoNotDisplay = new SwitchEdit();
			this.switchEdit_Obsolete = new SwitchEdit();
			this.switchEdit_NoStockBranch = new SwitchEdit();
			this.label12 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.dateMonthEndEdit_InactiveSince = new DateMonthEndEdit();
			this.label14 = new System.Windows.Forms.Label();
			this.dateMonthEndEdit_EndInitialAvailabilityDate = new DateMonthEndEdit();
			this.label15 = new System.Windows.Forms.Label();
			this.switchEdit_NoKitComponents = new SwitchEdit();
			this.switchEdit_NoOnHand = new SwitchEdit();
			this.switchEdit_MultipleBarCodes = new SwitchEdit();
			this.switchEdit_MultiplePayableStock = new SwitchEdit();
			this.switchEdit_ManufactureMarkingToPayableStockMismatch = new SwitchEdit();
			this.label16 = new System.Windows.Forms.Label();
			this.pathFilenameEdit1 = new PathFilenameEdit();
			this.switchEdit_NoPayableContracts = new SwitchEdit();
			this.switchEdit_IncludeSecondaryStockGroup = new SwitchEdit();
			this.switchEdit_IncludeSecondaryDiscountGroup = new SwitchEdit();
			this.SuspendLayout();
			// 
			// button_Cancel
			// 
			this.button_Cancel.Location = new System.Drawing.Point(657, 416);
			this.button_Cancel.TabIndex = 47;
			// 
			// button_Accept
			// 
			this.button_Accept.Location = new System.Drawing.Point(557, 416);
			this.button_Accept.TabIndex = 46;
			// 
			// cmbReportOrder
			// 
			this.cmbReportOrder.DataSource = null;
			this.cmbReportOrder.DisplayMember = "";
			this.cmbReportOrder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbReportOrder.Location = new System.Drawing.Point(12, 25);
			this.cmbReportOrder.Name = "cmbReportOrder";
			this.cmbReportOrder.ReadOnly = false;
			this.cmbReportOrder.Size = new System.Drawing.Size(121, 21);
			this.cmbReportOrder.TabIndex = 1;
			this.cmbReportOrder.ValueMember = "";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(9, 9);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(68, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Report Order";
			// 
			// lkupStockCategory
			// 
			this.lkupStockCategory.IntValue = 0;
			this.lkupStockCategory.Location = new System.Drawing.Point(12, 65);
			this.lkupStockCategory.Name = "lkupStockCategory";
			this.lkupStockCategory.ReadOnly = false;
			this.lkupStockCategory.Size = new System.Drawing.Size(514, 20);
			this.lkupStockCategory.TabIndex = 4;
			this.lkupStockCategory.Value = 0;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(9, 49);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(80, 13);
			this.label2.TabIndex = 3;
			this.label2.Text = "Stock Category";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(9, 88);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(67, 13);
			this.label3.TabIndex = 5;
			this.label3.Text = "Stock Group";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(9, 127);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(81, 13);
			this.label4.TabIndex = 8;
			this.label4.Text = "Discount Group";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(9, 166);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(91, 13);
			this.label5.TabIndex = 11;
			this.label5.Text = "Preferred Supplier";
			// 
			// lkupStockGroup
			// 
			this.lkupStockGroup.IntValue = 0;
			this.lkupStockGroup.Location = new System.Drawing.Point(12, 104);
			this.lkupStockGroup.Name = "lkupStockGroup";
			this.lkupStockGroup.ReadOnly = false;
			this.lkupStockGroup.Size = new System.Drawing.Size(342, 20);
			this.lkupStockGroup.TabIndex = 6;
			this.lkupStockGroup.Value = 0;
			// 
			// lkupDiscountGroup
			// 
			this.lkupDiscountGroup.IntValue = 0;
			this.lkupDiscountGroup.Location = new System.Drawing.Point(12, 143);
			this.lkupDiscountGroup.Name = "lkupDiscountGroup";
			this.lkupDiscountGroup.ReadOnly = false;
			this.lkupDiscountGroup.Size = new System.Drawing.Size(342, 20);
			this.lkupDiscountGroup.TabIndex = 9;
			this.lkupDiscountGroup.Value = 0;
			// 
			// lkupPreferredSupplier
			// 
			this.lkupPreferredSupplier.IntValue = 0;
			this.lkupPreferredSupplier.Location = new System.Drawing.Point(12, 182);
			this.lkupPreferredSupplier.Name = "lkupPreferredSupplier";
			this.lkupPreferredSupplier.ReadOnly = false;
			this.lkupPreferredSupplier.Size = new System.Drawing.Size(514, 20);
			this.lkupPreferredSupplier.TabIndex = 12;
			this.lkupPreferredSupplier.Value = 0;
			// 
			// edtLastSellingChange
			// 
			this.edtLastSellingChange.Location = new System.Drawing.Point(12, 227);
			this.edtLastSellingChange.Name = "edtLastSellingChange";
			this.edtLastSellingChange.Size = new System.Drawing.Size(143, 20);
			this.edtLastSellingChange.TabIndex = 14;
			// 
			// edtLastPowerbaseChange
			// 
			this.edtLastPowerbaseChange.Location = new System.Drawing.Point(12, 272);
			this.edtLastPowerbaseChange.Name = "edtLastPowerbaseChange";
			this.edtLastPowerbaseChange.Size = new System.Drawing.Size(143, 20);
			this.edtLastPowerbaseChange.TabIndex = 16;
			// 
			// edtLastPowerbaseUpdate
			// 
			this.edtLastPowerbaseUpdate.Location = new System.Drawing.Point(12, 320);
			this.edtLastPowerbaseUpdate.Name = "edtLastPowerbaseUpdate";
			this.edtLastPowerbaseUpdate.Size = new System.Drawing.Size(143, 20);
			this.edtLastPowerbaseUpdate.TabIndex = 18;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(9, 211);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(162, 13);
			this.label6.TabIndex = 13;
			this.label6.Text = "Last Selling Price Change Before";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(9, 256);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(176, 13);
			this.label7.TabIndex = 15;
			this.label7.Text = "Last Pricefeed Price Change Before";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(9, 304);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(147, 13);
			this.label8.TabIndex = 17;
			this.label8.Text = "Last Pricefeed Update Before";
			// 
			// cmbLifeCycle
			// 
			this.cmbLifeCycle.DataSource = null;
			this.cmbLifeCycle.DisplayMember = "";
			this.cmbLifeCycle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbLifeCycle.Location = new System.Drawing.Point(211, 226);
			this.cmbLifeCycle.Name = "cmbLifeCycle";
			this.cmbLifeCycle.ReadOnly = false;
			this.cmbLifeCycle.Size = new System.Drawing.Size(143, 21);
			this.cmbLifeCycle.TabIndex = 20;
			this.cmbLifeCycle.ValueMember = "";
			// 
			// cmbPolicy
			// 
			this.cmbPolicy.DataSource = null;
			this.cmbPolicy.DisplayMember = "";
			this.cmbPolicy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbPolicy.Location = new System.Drawing.Point(211, 274);
			this.cmbPolicy.Name = "cmbPolicy";
			this.cmbPolicy.ReadOnly = false;
			this.cmbPolicy.Size = new System.Drawing.Size(143, 21);
			this.cmbPolicy.TabIndex = 22;
			this.cmbPolicy.ValueMember = "";
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(208, 210);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(84, 13);
			this.label9.TabIndex = 19;
			this.label9.Text = "Stock Life Cycle";
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(208, 258);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(66, 13);
			this.label10.TabIndex = 21;
			this.label10.Text = "Stock Policy";
			// 
			// switchEdit_NoPowerbaseCode
			// 
			this.switchEdit_NoPowerbaseCode.AutoSize = true;
			this.switchEdit_NoPowerbaseCode.Location = new System.Drawing.Point(633, 73);
			this.switchEdit_NoPowerbaseCode.Name = "switchEdit_NoPowerbaseCode";
			this.switchEdit_NoPowerbaseCode.Size = new System.Drawing.Size(126, 17);
			this.switchEdit_NoPowerbaseCode.TabIndex = 31;
			this.switchEdit_NoPowerbaseCode.Text = "NO Powerbase Code";
			this.switchEdit_NoPowerbaseCode.UseVisualStyleBackColor = true;
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(208, 304);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(119, 13);
			this.label11.TabIndex = 23;
			this.label11.Text = "Stock Purchase Control";
			// 
			// baseCombo_StockPurchaseControl
			// 
			this.baseCombo_StockPurchaseControl.DataSource = null;
			this.baseCombo_StockPurchaseControl.DisplayMember = "";
			this.baseCombo_StockPurchaseControl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.baseCombo_StockPurchaseControl.Location = new System.Drawing.Point(211, 320);
			this.baseCombo_StockPurchaseControl.Name = "baseCombo_StockPurchaseControl";
			this.baseCombo_StockPurchaseControl.ReadOnly = false;
			this.baseCombo_StockPurchaseControl.Size = new System.Drawing.Size(143, 21);
			this.baseCombo_StockPurchaseControl.TabIndex = 24;
			this.baseCombo_StockPurchaseControl.ValueMember = "";
			// 
			// switchEdit_No_TALDAZA_Link
			// 
			this.switchEdit_No_TALDAZA_Link.AutoSize = true;
			this.switchEdit_No_TALDAZA_Link.Location = new System.Drawing.Point(606, 97);
			this.switchEdit_No_TALDAZA_Link.Name = "switchEdit_No_TALDAZA_Link";
			this.switchEdit_No_TALDAZA_Link.Size = new System.Drawing.Size(153, 17);
			this.switchEdit_No_TALDAZA_Link.TabIndex = 32;
			this.switchEdit_No_TALDAZA_Link.Text = "NO National Price File Link";
			this.switchEdit_No_TALDAZA_Link.UseVisualStyleBackColor = true;
			// 
			// switchEdit_NoBinLocations
			// 
			this.switchEdit_NoBinLocations.AutoSize = true;
			this.switchEdit_NoBinLocations.Location = new System.Drawing.Point(650, 49);
			this.switchEdit_NoBinLocations.Name = "switchEdit_NoBinLocations";
			this.switchEdit_NoBinLocations.Size = new System.Drawing.Size(109, 17);
			this.switchEdit_NoBinLocations.TabIndex = 30;
			this.switchEdit_NoBinLocations.Text = "NO Bin Locations";
			this.switchEdit_NoBinLocations.UseVisualStyleBackColor = true;
			// 
			// switchEdit_NoKits
			// 
			this.switchEdit_NoKits.AutoSize = true;
			this.switchEdit_NoKits.Location = new System.Drawing.Point(697, 121);
			this.switchEdit_NoKits.Name = "switchEdit_NoKits";
			this.switchEdit_NoKits.Size = new System.Drawing.Size(62, 17);
			this.switchEdit_NoKits.TabIndex = 33;
			this.switchEdit_NoKits.Text = "NO Kits";
			this.switchEdit_NoKits.UseVisualStyleBackColor = true;
			// 
			// switchEdit_IgnoreMiscStock
			// 
			this.switchEdit_IgnoreMiscStock.AutoSize = true;
			this.switchEdit_IgnoreMiscStock.Location = new System.Drawing.Point(661, 25);
			this.switchEdit_IgnoreMiscStock.Name = "switchEdit_IgnoreMiscStock";
			this.switchEdit_IgnoreMiscStock.Size = new System.Drawing.Size(98, 17);
			this.switchEdit_IgnoreMiscStock.TabIndex = 29;
			this.switchEdit_IgnoreMiscStock.Text = "NO Misc Stock";
			this.switchEdit_IgnoreMiscStock.UseVisualStyleBackColor = true;
			// 
			// switchEdit_DoNotDisplay
			// 
			this.switchEdit_DoNotDisplay.AutoSize = true;
			this.switchEdit_DoNotDisplay.Location = new System.Drawing.Point(535, 169);
			this.switchEdit_DoNotDisplay.Name = "switchEdit_DoNotDisplay";
			this.switchEdit_DoNotDisplay.Size = new System.Drawing.Size(224, 17);
			this.switchEdit_DoNotDisplay.TabIndex = 35;
			this.switchEdit_DoNotDisplay.Text = "NO \'Do Not Display On External Price List\'";
			this.switchEdit_DoNotDisplay.UseVisualStyleBackColor = true;
			// 
			// switchEdit_Obsolete
			// 
			this.switchEdit_Obsolete.AutoSize = true;
			this.switchEdit_Obsolete.Location = new System.Drawing.Point(691, 216);
			this.switchEdit_Obsolete.Name = "switchEdit_Obsolete";
			this.switchEdit_Obsolete.Size = new System.Drawing.Size(68, 17);
			this.switchEdit_Obsolete.TabIndex = 37;
			this.switchEdit_Obsolete.Text = "Obsolete";
			this.switchEdit_Obsolete.UseVisualStyleBackColor = true;
			// 
			// switchEdit_NoStockBranch
			// 
			this.switchEdit_NoStockBranch.AutoSize = true;
			this.switchEdit_NoStockBranch.Location = new System.Drawing.Point(611, 239);
			this.switchEdit_NoStockBranch.Name = "switchEdit_NoStockBranch";
			this.switchEdit_NoStockBranch.Size = new System.Drawing.Size(148, 17);
			this.switchEdit_NoStockBranch.TabIndex = 38;
			this.switchEdit_NoStockBranch.Text = "NO Stock Branch Record";
			this.switchEdit_NoStockBranch.UseVisualStyleBackColor = true;
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(578, 354);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(75, 13);
			this.label12.TabIndex = 43;
			this.label12.Text = "Inactive Since";
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.BackColor = System.Drawing.SystemColors.Info;
			this.label13.Location = new System.Drawing.Point(523, 374);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(234, 26);
			this.label13.TabIndex = 45;
			this.label13.Text = "Not Newer, No Stock, No Sales, No Purchases,\r\nNo Stock Branch Month Record";
			// 
			// dateMonthEndEdit_InactiveSince
			// 
			this.dateMonthEndEdit_InactiveSince.Location = new System.Drawing.Point(659, 351);
			this.dateMonthEndEdit_InactiveSince.Name = "dateMonthEndEdit_InactiveSince";
			this.dateMonthEndEdit_InactiveSince.Size = new System.Drawing.Size(100, 20);
			this.dateMonthEndEdit_InactiveSince.TabIndex = 44;
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.BackColor = System.Drawing.SystemColors.Info;
			this.label14.Location = new System.Drawing.Point(139, 20);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(433, 26);
			this.label14.TabIndex = 2;
			this.label14.Text = "This report can be used to make .csv lists of potential Stock records to bulk del" +
			                    "ete.\r\nAfter exporting as .csv, remove the title rows and change the heading Cod" +
			                    "e to StockCode.\r\n";
			// 
			// dateMonthEndEdit_EndInitialAvailabilityDate
			// 
			this.dateMonthEndEdit_EndInitialAvailabilityDate.Location = new System.Drawing.Point(386, 380);
			this.dateMonthEndEdit_EndInitialAvailabilityDate.Name = "dateMonthEndEdit_EndInitialAvailabilityDate";
			this.dateMonthEndEdit_EndInitialAvailabilityDate.Size = new System.Drawing.Size(100, 20);
			this.dateMonthEndEdit_EndInitialAvailabilityDate.TabIndex = 28;
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Location = new System.Drawing.Point(355, 364);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(131, 13);
			this.label15.TabIndex = 27;
			this.label15.Text = "End Initial Availability Date";
			// 
			// switchEdit_NoKitComponents
			// 
			this.switchEdit_NoKitComponents.AutoSize = true;
			this.switchEdit_NoKitComponents.Location = new System.Drawing.Point(640, 145);
			this.switchEdit_NoKitComponents.Name = "switchEdit_NoKitComponents";
			this.switchEdit_NoKitComponents.Size = new System.Drawing.Size(119, 17);
			this.switchEdit_NoKitComponents.TabIndex = 34;
			this.switchEdit_NoKitComponents.Text = "NO Kit Components";
			this.switchEdit_NoKitComponents.UseVisualStyleBackColor = true;
			// 
			// switchEdit_NoOnHand
			// 
			this.switchEdit_NoOnHand.AutoSize = true;
			this.switchEdit_NoOnHand.Location = new System.Drawing.Point(671, 193);
			this.switchEdit_NoOnHand.Name = "switchEdit_NoOnHand";
			this.switchEdit_NoOnHand.Size = new System.Drawing.Size(88, 17);
			this.switchEdit_NoOnHand.TabIndex = 36;
			this.switchEdit_NoOnHand.Text = "NO On Hand";
			this.switchEdit_NoOnHand.UseVisualStyleBackColor = true;
			// 
			// switchEdit_MultipleBarCodes
			// 
			this.switchEdit_MultipleBarCodes.AutoSize = true;
			this.switchEdit_MultipleBarCodes.Location = new System.Drawing.Point(645, 262);
			this.switchEdit_MultipleBarCodes.Name = "switchEdit_MultipleBarCodes";
			this.switchEdit_MultipleBarCodes.Size = new System.Drawing.Size(114, 17);
			this.switchEdit_MultipleBarCodes.TabIndex = 39;
			this.switchEdit_MultipleBarCodes.Text = "Multiple Bar Codes";
			this.switchEdit_MultipleBarCodes.UseVisualStyleBackColor = true;
			// 
			// switchEdit_MultiplePayableStock
			// 
			this.switchEdit_MultiplePayableStock.AutoSize = true;
			this.switchEdit_MultiplePayableStock.Location = new System.Drawing.Point(625, 285);
			this.switchEdit_MultiplePayableStock.Name = "switchEdit_MultiplePayableStock";
			this.switchEdit_MultiplePayableStock.Size = new System.Drawing.Size(134, 17);
			this.switchEdit_MultiplePayableStock.TabIndex = 40;
			this.switchEdit_MultiplePayableStock.Text = "Multiple Payable Stock";
			this.switchEdit_MultiplePayableStock.UseVisualStyleBackColor = true;
			// 
			// switchEdit_ManufactureMarkingToPayableStockMismatch
			// 
			this.switchEdit_ManufactureMarkingToPayableStockMismatch.AutoSize = true;
			this.switchEdit_ManufactureMarkingToPayableStockMismatch.Location = new System.Drawing.Point(500, 308);
			this.switchEdit_ManufactureMarkingToPayableStockMismatch.Name = "switchEdit_ManufactureMarkingToPayableStockMismatch";
			this.switchEdit_ManufactureMarkingToPayableStockMismatch.Size = new System.Drawing.Size(259, 17);
			this.switchEdit_ManufactureMarkingToPayableStockMismatch.TabIndex = 41;
			this.switchEdit_ManufactureMarkingToPayableStockMismatch.Text = "Manufacture Marking to Payable Stock Mismatch";
			this.switchEdit_ManufactureMarkingToPayableStockMismatch.UseVisualStyleBackColor = true;
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.BackColor = System.Drawing.SystemColors.Control;
			this.label16.Location = new System.Drawing.Point(12, 364);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(157, 13);
			this.label16.TabIndex = 25;
			this.label16.Text = "Export Path and Filename (.csv)";
			// 
			// pathFilenameEdit1
			// 
			this.pathFilenameEdit1.CheckFileExists = true;
			this.pathFilenameEdit1.FileFilter = "";
			this.pathFilenameEdit1.InitialDirectory = "";
			this.pathFilenameEdit1.Location = new System.Drawing.Point(12, 380);
			this.pathFilenameEdit1.Name = "pathFilenameEdit1";
			this.pathFilenameEdit1.ReadOnly = false;
			this.pathFilenameEdit1.Size = new System.Drawing.Size(335, 20);
			this.pathFilenameEdit1.TabIndex = 26;
			this.pathFilenameEdit1.Value = "";
			// 
			// switchEdit_NoPayableContracts
			// 
			this.switchEdit_NoPayableContracts.AutoSize = true;
			this.switchEdit_NoPayableContracts.Location = new System.Drawing.Point(630, 330);
			this.switchEdit_NoPayableContracts.Name = "switchEdit_NoPayableContracts";
			this.switchEdit_NoPayableContracts.Size = new System.Drawing.Size(129, 17);
			this.switchEdit_NoPayableContracts.TabIndex = 42;
			this.switchEdit_NoPayableContracts.Text = "No Payable Contracts";
			this.switchEdit_NoPayableContracts.UseVisualStyleBackColor = true;
			// 
			// switchEdit_IncludeSecondaryStockGroup
			// 
			this.switchEdit_IncludeSecondaryStockGroup.AutoSize = true;
			this.switchEdit_IncludeSecondaryStockGroup.Location = new System.Drawing.Point(358, 104);
			this.switchEdit_IncludeSecondaryStockGroup.Name = "switchEdit_IncludeSecondaryStockGroup";
			this.switchEdit_IncludeSecondaryStockGroup.Size = new System.Drawing.Size(178, 17);
			this.switchEdit_IncludeSecondaryStockGroup.TabIndex = 7;
			this.switchEdit_IncludeSecondaryStockGroup.Text = "Include Secondary Stock Group";
			this.switchEdit_IncludeSecondaryStockGroup.UseVisualStyleBackColor = true;
			// 
			// switchEdit_IncludeSecondaryDiscountGroup
			// 
			this.switchEdit_IncludeSecondaryDiscountGroup.AutoSize = true;
			this.switchEdit_IncludeSecondaryDiscountGroup.Location = new System.Drawing.Point(358, 145);
			this.switchEdit_IncludeSecondaryDiscountGroup.Name = "switchEdit_IncludeSecondaryDiscountGroup";
			this.switchEdit_IncludeSecondaryDiscountGroup.Size = new System.Drawing.Size(192, 17);
			this.switchEdit_IncludeSecondaryDiscountGroup.TabIndex = 10;
			this.switchEdit_IncludeSecondaryDiscountGroup.Text = "Include Secondary Discount Group";
			this.switchEdit_IncludeSecondaryDiscountGroup.UseVisualStyleBackColor = true;
			// 
			// StockListingReportEdit
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(769, 463);
			this.Controls.Add(this.switchEdit_IncludeSecondaryDiscountGroup);
			this.Controls.Add(this.switchEdit_IncludeSecondaryStockGroup);
			this.Controls.Add(this.switchEdit_NoPayableContracts);
			this.Controls.Add(this.label16);
			this.Controls.Add(this.pathFilenameEdit1);
			this.Controls.Add(this.switchEdit_ManufactureMarkingToPayableStockMismatch);
			this.Controls.Add(this.switchEdit_MultiplePayableStock);
			this.Controls.Add(this.switchEdit_MultipleBarCodes);
			this.Controls.Add(this.switchEdit_NoOnHand);
			this.Controls.Add(this.switchEdit_NoKitComponents);
			this.Controls.Add(this.label15);
			this.Controls.Add(this.dateMonthEndEdit_EndInitialAvailabilityDate);
			this.Controls.Add(this.label14);
			this.Controls.Add(this.dateMonthEndEdit_InactiveSince);
			this.Controls.Add(this.label13);
			this.Controls.Add(this.label12);
			this.Controls.Add(this.switchEdit_NoStockBranch);
			this.Controls.Add(this.switchEdit_Obsolete);
			this.Controls.Add(this.switchEdit_DoNotDisplay);
			this.Controls.Add(this.switchEdit_IgnoreMiscStock);
			this.Controls.Add(this.switchEdit_NoKits);
			this.Controls.Add(this.switchEdit_NoBinLocations);
			this.Controls.Add(this.switchEdit_No_TALDAZA_Link);
			this.Controls.Add(this.baseCombo_StockPurchaseControl);
			this.Controls.Add(this.label11);
			this.Controls.Add(this.switchEdit_NoPowerbaseCode);
			this.Controls.Add(this.label10);
			this.Controls.Add(this.label9);
			this.Controls.Add(this.cmbPolicy);
			this.Controls.Add(this.cmbLifeCycle);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.edtLastPowerbaseUpdate);
			this.Controls.Add(this.edtLastPowerbaseChange);
			this.Controls.Add(this.edtLastSellingChange);
			this.Controls.Add(this.lkupPreferredSupplier);
			this.Controls.Add(this.lkupDiscountGroup);
			this.Controls.Add(this.lkupStockGroup);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.cmbReportOrder);
			this.Controls.Add(this.lkupStockCategory);
			this.Name = "StockListingReportEdit";
			this.Text = "Stock Listing Report";
			this.Controls.SetChildIndex(this.lkupStockCategory, 0);
			this.Controls.SetChildIndex(this.cmbReportOrder, 0);
			this.Controls.SetChildIndex(this.label1, 0);
			this.Controls.SetChildIndex(this.button_Accept, 0);
			this.Controls.SetChildIndex(this.button_Cancel, 0);
			this.Controls.SetChildIndex(this.label2, 0);
			this.Controls.SetChildIndex(this.label3, 0);
			this.Controls.SetChildIndex(this.label4, 0);
			this.Controls.SetChildIndex(this.label5, 0);
			this.Controls.SetChildIndex(this.lkupStockGroup, 0);
			this.Controls.SetChildIndex(this.lkupDiscountGroup, 0);
			this.Controls.SetChildIndex(this.lkupPreferredSupplier, 0);
			this.Controls.SetChildIndex(this.edtLastSellingChange, 0);
			this.Controls.SetChildIndex(this.edtLastPowerbaseChange, 0);
			this.Controls.SetChildIndex(this.edtLastPowerbaseUpdate, 0);
			this.Controls.SetChildIndex(this.label6, 0);
			this.Controls.SetChildIndex(this.label7, 0);
			this.Controls.SetChildIndex(this.label8, 0);
			this.Controls.SetChildIndex(this.cmbLifeCycle, 0);
			this.Controls.SetChildIndex(this.cmbPolicy, 0);
			this.Controls.SetChildIndex(this.label9, 0);
			this.Controls.SetChildIndex(this.label10, 0);
			this.Controls.SetChildIndex(this.switchEdit_NoPowerbaseCode, 0);
			this.Controls.SetChildIndex(this.label11, 0);
			this.Controls.SetChildIndex(this.baseCombo_StockPurchaseControl, 0);
			this.Controls.SetChildIndex(this.switchEdit_No_TALDAZA_Link, 0);
			this.Controls.SetChildIndex(this.switchEdit_NoBinLocations, 0);
			this.Controls.SetChildIndex(this.switchEdit_NoKits, 0);
			this.Controls.SetChildIndex(this.switchEdit_IgnoreMiscStock, 0);
			this.Controls.SetChildIndex(this.switchEdit_DoNotDisplay, 0);
			this.Controls.SetChildIndex(this.switchEdit_Obsolete, 0);
			this.Controls.SetChildIndex(this.switchEdit_NoStockBranch, 0);
			this.Controls.SetChildIndex(this.label12, 0);
			this.Controls.SetChildIndex(this.label13, 0);
			this.Controls.SetChildIndex(this.dateMonthEndEdit_InactiveSince, 0);
			this.Controls.SetChildIndex(this.label14, 0);
			this.Controls.SetChildIndex(this.dateMonthEndEdit_EndInitialAvailabilityDate, 0);
			this.Controls.SetChildIndex(this.label15, 0);
			this.Controls.SetChildIndex(this.switchEdit_NoKitComponents, 0);
			this.Controls.SetChildIndex(this.switchEdit_NoOnHand, 0);
			this.Controls.SetChildIndex(this.switchEdit_MultipleBarCodes, 0);
			this.Controls.SetChildIndex(this.switchEdit_MultiplePayableStock, 0);
			this.Controls.SetChildIndex(this.switchEdit_ManufactureMarkingToPayableStockMismatch, 0);
			this.Controls.SetChildIndex(this.pathFilenameEdit1, 0);
			this.Controls.SetChildIndex(this.label16, 0);
			this.Controls.SetChildIndex(this.switchEdit_NoPayableContracts, 0);
			this.Controls.SetChildIndex(this.switchEdit_IncludeSecondaryStockGroup, 0);
			this.Controls.SetChildIndex(this.switchEdit_IncludeSecondaryDiscountGroup, 0);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		/// <summary>
		///     Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		#endregion

		#region controls

		/// <summary>
		/// Filled in by InitializeComponent; HandleAccept reads the combos, lookups, date edits,
		/// switches and path edit below by these names.
		/// </summary>
		private BaseCombo cmbReportOrder;
		private System.Windows.Forms.Label label1;
		private StockCategoryLookUp lkupStockCategory;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private StockGroupLookUp lkupStockGroup;
		private DiscountGroupLookUp lkupDiscountGroup;
		private PayableAccountLookUp lkupPreferredSupplier;
		private DateEdit edtLastSellingChange;
		private DateEdit edtLastPowerbaseChange;
		private DateEdit edtLastPowerbaseUpdate;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private BaseCombo cmbLifeCycle;
		private BaseCombo cmbPolicy;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label10;
		private SwitchEdit switchEdit_NoPowerbaseCode;
		private System.Windows.Forms.Label label11;
		private BaseCombo baseCombo_StockPurchaseControl;
		private SwitchEdit switchEdit_No_TALDAZA_Link;
		private SwitchEdit switchEdit_NoBinLocations;
		private SwitchEdit switchEdit_NoKits;
		private SwitchEdit switchEdit_IgnoreMiscStock;
		private SwitchEdit switchEdit_DoNotDisplay;
		private SwitchEdit switchEdit_Obsolete;
		private SwitchEdit switchEdit_NoStockBranch;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label13;
		/// <summary>
		/// Month-end date pickers; their DateTimeValue feeds InactiveSinceMonth and
		/// EndInitialAvailabilityDate.
		/// </summary>
		private DateMonthEndEdit dateMonthEndEdit_InactiveSince;
		private System.Windows.Forms.Label label14;
		private DateMonthEndEdit dateMonthEndEdit_EndInitialAvailabilityDate;
		private System.Windows.Forms.Label label15;
		private SwitchEdit switchEdit_NoKitComponents;
		private SwitchEdit switchEdit_NoOnHand;
		private SwitchEdit switchEdit_MultipleBarCodes;
		private SwitchEdit switchEdit_MultiplePayableStock;
		private SwitchEdit switchEdit_ManufactureMarkingToPayableStockMismatch;
		private System.Windows.Forms.Label label16;
		private PathFilenameEdit pathFilenameEdit1;
		private SwitchEdit switchEdit_NoPayableContracts;
		private SwitchEdit switchEdit_IncludeSecondaryStockGroup;
		private SwitchEdit switchEdit_IncludeSecondaryDiscountGroup;

		#endregion

	}
}
