/*
 * Gathers filter and ordering choices for an account transaction report from combo, lookup, date
 * range and switch controls, and passes them to Veldazo.Report.AccountTransactionReport for
 * preview. The constructor builds the controls, fills the report order combo from the report's
 * enum and limits the branch lookup. Init can then pin the account type group. HandleAccept copies
 * every control value into a new report object, calls its Init and then ShowPreview, and shows any
 * exception in the status strip. HandleCancel lets the form close.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Xml.XPath;
using System.Xml.Xsl;
using Veldazo;
using DevExpress.XtraReports.UI;

namespace Veldazo
{
	/// <summary>
	/// Report parameter form built on BaseReportForm, whose Accept and Cancel buttons are
	/// positioned here and routed to the HandleAccept and HandleCancel overrides.
	/// </summary>
	public class AccountTransactionReportEdit : BaseReportForm
	{
		/// <summary>
		/// Designer container released in Dispose; the null check there guards the case where it
		/// was never created.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private BaseCombo cmbReportOrder;
		private System.Windows.Forms.Label label1;
		private AccountTypeGroupLookUp lkupAccountTypeGroup;
		private System.Windows.Forms.Label label2;
		private BranchLookUp lkupHomeBranch;
		private System.Windows.Forms.Label label3;
		/// <summary>
		/// Each DateRangeEdit yields one begin/end pair for the report: transaction, due and
		/// entered dates respectively.
		/// </summary>
		private DateRangeEdit edtTransactionSelection;
		private DateRangeEdit edtDueSelection;
		private DateRangeEdit edtEnteredSelection;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private GeneralLedgerJournalLookUp lkupGLJournal;
		private System.Windows.Forms.Label label7;
		private AccountTransactionTypeLookup lkupAccountTransactionType1;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label9;
		private AccountTransactionTypeLookup lkupAccountTransactionType2;
		private System.Windows.Forms.Label label10;
		private AccountTransactionTypeLookup lkupAccountTransactionType3;
		private System.Windows.Forms.Label label11;
        private AccountTransactionTypeLookup lkupAccountTransactionType4;
		private System.Windows.Forms.Label label12;
		private AccountTransactionTypeLookup lkupAccountTransactionType5;
		private System.Windows.Forms.Label label13;
		private AccountTransactionTypeLookup lkupAccountTransactionType6;
		private System.Windows.Forms.Label label14;
		private AccountTransactionTypeLookup lkupAccountTransactionType7;
		private System.Windows.Forms.Label label15;
		private AccountTransactionTypeLookup lkupAccountTransactionType8;
		private System.Windows.Forms.Label label16;
        private AccountTransactionTypeLookup lkupAccountTransactionType9;
        private System.Windows.Forms.Label label17;
		private AccountLookup accountLookup1;
		private System.Windows.Forms.Label label18;
		private AccountTypeLookUp accountTypeLookUp1;
		private SwitchEdit switchEdit_HasDisputedAmount;
		private SwitchEdit switchEdit_SummaryOnly;
		private SwitchEdit switchEdit_Unallocated;
        private EntityGroupLookup entityGroupLookup1;
        private System.Windows.Forms.Label label19;

		public AccountTransactionReportEdit()
		{
			InitializeComponent();

			// Fills the combo from the report's enumReportOrder and selects Account, so
			// HandleAccept's cast of SelectedValue has a value to unbox by default.
			cmbReportOrder.InitialiseComboUsingEnum(typeof(Veldazo.Report.AccountTransactionReport.enumReportOrder), Veldazo.Report.AccountTransactionReport.enumReportOrder.Account);

			if (!this.DesignMode)
			{
				// Skipped in the designer so that the branch restriction only applies at run time.
				lkupHomeBranch.RestrictStaffReportingBranch = true;
			}
		}


		/// <summary>
		/// Call after construction to preset the account type group; a value of 0 or below leaves
		/// the lookup unchanged and editable.
		/// </summary>
		public void Init(int accountTypeGroupOid)
		{
			if (accountTypeGroupOid > 0)
			{
				lkupAccountTypeGroup.IntValue = accountTypeGroupOid;
				// Locks the pinned group so the report cannot be run for a different one, for
				// example Init(5) fixes the group to 5.
				lkupAccountTypeGroup.ReadOnly = true;
			}
		}

		public override bool HandleAccept()
		{
			try
			{
				this.Cursor = Cursors.WaitCursor;

				Veldazo.Report.AccountTransactionReport lReport = new Veldazo.Report.AccountTransactionReport();
				// Unboxing SelectedValue into the enum throws if nothing is selected; the catch
				// below turns that into a status message.
				lReport.ReportOrder = (Veldazo.Report.AccountTransactionReport.enumReportOrder)cmbReportOrder.SelectedValue;
				lReport.AccountTypeGroupOid = lkupAccountTypeGroup.IntValue;
				lReport.AccountTypeOid = accountTypeLookUp1.IntValue;
				lReport.HomeBranchOid = lkupHomeBranch.IntValue;
				lReport.TransactionDateStart = edtTransactionSelection.DateRange.ActualBeginDate;
				lReport.TransactionDateEnd = edtTransactionSelection.DateRange.ActualEndDate;
				lReport.EnteredDateStart = edtEnteredSelection.DateRange.ActualBeginDate;
				lReport.EnteredDateEnd = edtEnteredSelection.DateRange.ActualEndDate;
				lReport.DueDateStart = edtDueSelection.DateRange.ActualBeginDate;
				lReport.DueDateEnd = edtDueSelection.DateRange.ActualEndDate;
				lReport.GLJournalOid = lkupGLJournal.IntValue;
				lReport.AccountOid = accountLookup1.IntValue;
				lReport.AccountTransactionType1Oid = lkupAccountTransactionType1.IntValue;
				lReport.AccountTransactionType2Oid = lkupAccountTransactionType2.IntValue;
				lReport.AccountTransactionType3Oid = lkupAccountTransactionType3.IntValue;
				lReport.AccountTransactionType4Oid = lkupAccountTransactionType4.IntValue;
				lReport.AccountTransactionType5Oid = lkupAccountTransactionType5.IntValue;
				lReport.AccountTransactionType6Oid = lkupAccountTransactionType6.IntValue;
				lReport.AccountTransactionType7Oid = lkupAccountTransactionType7.IntValue;
				lReport.AccountTransactionType8Oid = lkupAccountTransactionType8.IntValue;
                lReport.AccountTransactionType9Oid = lkupAccountTransactionType9.IntValue;
                lReport.HasDisputedAmount = switchEdit_HasDisputedAmount.Checked;
				lReport.UnallocatedOnly = switchEdit_Unallocated.Checked;
                lReport.EntityGroupOid = entityGroupLookup1.IntValue;
                lReport.SummaryOnly = switchEdit_SummaryOnly.Checked;

				// Init runs only after every property is set, so it sees the complete set of
				// filters.
				lReport.Init();

				lReport.ShowPreview();
			}
			catch (Exception ex)
			{
				// Any failure while building or previewing is shown in the status strip instead of
				// propagating, and the form stays open.
				StatusStripText = ex.Message;
			}
			finally
			{
				// Restores the cursor even when the report throws.
				this.Cursor = Cursors.Default;
			}

			// Always false, so the form remains open after a preview; per HandleCancel's comment,
			// only true lets it close.
			return false;
		}

		public override bool HandleCancel()
		{
			bool lSuccess = false;
			try
			{
				// close the form by returning true to enable the close
				lSuccess = true;
			}
			catch (Exception ex)
			{
				lSuccess = false;
				StatusStripText = ex.Message;
			}
			// The try body only sets true, so Cancel closes the form.
			return lSuccess;
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on an explicit dispose, and base.Dispose runs
			// in both cases.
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
            this.cmbReportOrder = new Veldazo.BaseCombo();
            this.label1 = new System.Windows.Forms.Label();
            this.lkupAccountTypeGroup = new Veldazo.AccountTypeGroupLookUp();
            this.label2 = new System.Windows.Forms.Label();
            this.lkupHomeBranch = new Veldazo.BranchLookUp();
            this.label3 = new System.Windows.Forms.Label();
            this.edtTransactionSelection = new Veldazo.DateRangeEdit();
            this.edtDueSelection = new Veldazo.DateRangeEdit();
            this.edtEnteredSelection = new Veldazo.DateRangeEdit();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lkupGLJournal = new Veldazo.GeneralLedgerJournalLookUp();
            this.label7 = new System.Windows.Forms.Label();
            this.lkupAccountTransactionType1 = new Veldazo.AccountTransactionTypeLookup();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.lkupAccountTransactionType2 = new Veldazo.AccountTransactionTypeLookup();
            this.label10 = new System.Windows.Forms.Label();
            this.lkupAccountTransactionType3 = new Veldazo.AccountTransactionTypeLookup();
            this.label11 = new System.Windows.Forms.Label();
            this.lkupAccountTransactionType4 = new Veldazo.AccountTransactionTypeLookup();
            this.label12 = new System.Windows.Forms.Label();
            this.lkupAccountTransactionType5 = new Veldazo.AccountTransactionTypeLookup();
            this.label13 = new System.Windows.Forms.Label();
            this.lkupAccountTransactionType6 = new Veldazo.AccountTransactionTypeLookup();
            this.label14 = new System.Windows.Forms.Label();
            this.lkupAccountTransactionType7 = new Veldazo.AccountTransactionTypeLookup();
            this.label15 = new System.Windows.Forms.Label();
            this.lkupAccountTransactionType8 = new Veldazo.AccountTransactionTypeLookup();
            this.label16 = new System.Windows.Forms.Label();
            this.lkupAccountTransactionType9 = new Veldazo.AccountTransactionTypeLookup();
            this.label17 = new System.Windows.Forms.Label();
            this.accountLookup1 = new Veldazo.AccountLookup();
            this.label18 = new System.Windows.Forms.Label();
            this.accountTypeLookUp1 = new Veldazo.AccountTypeLookUp();
            this.switchEdit_HasDisputedAmount = new Veldazo.SwitchEdit();
            this.switchEdit_SummaryOnly = new Veldazo.SwitchEdit();
            this.switchEdit_Unallocated = new Veldazo.SwitchEdit();
            this.entityGroupLookup1 = new Veldazo.EntityGroupLookup();
            this.label19 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(680, 526);
            // 
            // button_Accept
            // 
            this.button_Accept.Location = new System.Drawing.Point(574, 526);
            // 
            // cmbReportOrder
            // 
            this.cmbReportOrder.DataSource = null;
            this.cmbReportOrder.DisplayMember = "";
            this.cmbReportOrder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbReportOrder.Location = new System.Drawing.Point(15, 29);
            this.cmbReportOrder.Name = "cmbReportOrder";
            this.cmbReportOrder.ReadOnly = false;
            this.cmbReportOrder.Size = new System.Drawing.Size(153, 21);
            this.cmbReportOrder.TabIndex = 1;
            this.cmbReportOrder.ValueMember = "";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(15, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(153, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "Report Order";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lkupAccountTypeGroup
            // 
            this.lkupAccountTypeGroup.IntValue = 0;
            this.lkupAccountTypeGroup.Location = new System.Drawing.Point(15, 70);
            this.lkupAccountTypeGroup.Name = "lkupAccountTypeGroup";
            this.lkupAccountTypeGroup.ReadOnly = false;
            this.lkupAccountTypeGroup.Size = new System.Drawing.Size(303, 20);
            this.lkupAccountTypeGroup.TabIndex = 4;
            this.lkupAccountTypeGroup.Value = 0;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(15, 50);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(303, 20);
            this.label2.TabIndex = 3;
            this.label2.Text = "Account Type Group";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lkupHomeBranch
            // 
            this.lkupHomeBranch.IntValue = 0;
            this.lkupHomeBranch.Location = new System.Drawing.Point(15, 150);
            this.lkupHomeBranch.Name = "lkupHomeBranch";
            this.lkupHomeBranch.ReadOnly = false;
            this.lkupHomeBranch.Size = new System.Drawing.Size(303, 20);
            this.lkupHomeBranch.TabIndex = 8;
            this.lkupHomeBranch.Value = 0;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(15, 130);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(303, 20);
            this.label3.TabIndex = 7;
            this.label3.Text = "Account Home Branch";
            this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // edtTransactionSelection
            // 
            this.edtTransactionSelection.Location = new System.Drawing.Point(15, 230);
            this.edtTransactionSelection.Name = "edtTransactionSelection";
            this.edtTransactionSelection.Size = new System.Drawing.Size(140, 60);
            this.edtTransactionSelection.TabIndex = 12;
            // 
            // edtDueSelection
            // 
            this.edtDueSelection.Location = new System.Drawing.Point(175, 310);
            this.edtDueSelection.Name = "edtDueSelection";
            this.edtDueSelection.Size = new System.Drawing.Size(140, 60);
            this.edtDueSelection.TabIndex = 16;
            // 
            // edtEnteredSelection
            // 
            this.edtEnteredSelection.Location = new System.Drawing.Point(15, 310);
            this.edtEnteredSelection.Name = "edtEnteredSelection";
            this.edtEnteredSelection.Size = new System.Drawing.Size(140, 60);
            this.edtEnteredSelection.TabIndex = 14;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(15, 210);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(136, 20);
            this.label4.TabIndex = 11;
            this.label4.Text = "Transaction Date Selection";
            this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(15, 290);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(140, 20);
            this.label5.TabIndex = 13;
            this.label5.Text = "Entered Date Selection";
            this.label5.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(175, 290);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(140, 20);
            this.label6.TabIndex = 15;
            this.label6.Text = "Due (Value) Date Selection";
            this.label6.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lkupGLJournal
            // 
            this.lkupGLJournal.IntValue = 0;
            this.lkupGLJournal.Location = new System.Drawing.Point(15, 398);
            this.lkupGLJournal.Name = "lkupGLJournal";
            this.lkupGLJournal.ReadOnly = false;
            this.lkupGLJournal.Size = new System.Drawing.Size(303, 20);
            this.lkupGLJournal.TabIndex = 18;
            this.lkupGLJournal.Value = 0;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(15, 375);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(303, 20);
            this.label7.TabIndex = 17;
            this.label7.Text = "GL Journal";
            this.label7.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lkupAccountTransactionType1
            // 
            this.lkupAccountTransactionType1.IntValue = 0;
            this.lkupAccountTransactionType1.Location = new System.Drawing.Point(377, 29);
            this.lkupAccountTransactionType1.Name = "lkupAccountTransactionType1";
            this.lkupAccountTransactionType1.ReadOnly = false;
            this.lkupAccountTransactionType1.Size = new System.Drawing.Size(285, 20);
            this.lkupAccountTransactionType1.TabIndex = 20;
            this.lkupAccountTransactionType1.Value = 0;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(377, 9);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(285, 20);
            this.label8.TabIndex = 19;
            this.label8.Text = "Account Transaction Type";
            this.label8.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(377, 49);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(285, 20);
            this.label9.TabIndex = 21;
            this.label9.Text = "Account Transaction Type";
            this.label9.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lkupAccountTransactionType2
            // 
            this.lkupAccountTransactionType2.IntValue = 0;
            this.lkupAccountTransactionType2.Location = new System.Drawing.Point(377, 69);
            this.lkupAccountTransactionType2.Name = "lkupAccountTransactionType2";
            this.lkupAccountTransactionType2.ReadOnly = false;
            this.lkupAccountTransactionType2.Size = new System.Drawing.Size(285, 20);
            this.lkupAccountTransactionType2.TabIndex = 22;
            this.lkupAccountTransactionType2.Value = 0;
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(377, 89);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(285, 20);
            this.label10.TabIndex = 23;
            this.label10.Text = "Account Transaction Type";
            this.label10.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lkupAccountTransactionType3
            // 
            this.lkupAccountTransactionType3.IntValue = 0;
            this.lkupAccountTransactionType3.Location = new System.Drawing.Point(377, 109);
            this.lkupAccountTransactionType3.Name = "lkupAccountTransactionType3";
            this.lkupAccountTransactionType3.ReadOnly = false;
            this.lkupAccountTransactionType3.Size = new System.Drawing.Size(285, 20);
            this.lkupAccountTransactionType3.TabIndex = 24;
            this.lkupAccountTransactionType3.Value = 0;
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(377, 129);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(285, 20);
            this.label11.TabIndex = 25;
            this.label11.Text = "Account Transaction Type";
            this.label11.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lkupAccountTransactionType4
            // 
            this.lkupAccountTransactionType4.IntValue = 0;
            this.lkupAccountTransactionType4.Location = new System.Drawing.Point(377, 149);
            this.lkupAccountTransactionType4.Name = "lkupAccountTransactionType4";
            this.lkupAccountTransactionType4.ReadOnly = false;
            this.lkupAccountTransactionType4.Size = new System.Drawing.Size(285, 20);
            this.lkupAccountTransactionType4.TabIndex = 26;
            this.lkupAccountTransactionType4.Value = 0;
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(377, 169);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(285, 20);
            this.label12.TabIndex = 27;
            this.label12.Text = "Account Transaction Type";
            this.label12.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lkupAccountTransactionType5
            // 
            this.lkupAccountTransactionType5.IntValue = 0;
            this.lkupAccountTransactionType5.Location = new System.Drawing.Point(377, 189);
            this.lkupAccountTransactionType5.Name = "lkupAccountTransactionType5";
            this.lkupAccountTransactionType5.ReadOnly = false;
            this.lkupAccountTransactionType5.Size = new System.Drawing.Size(285, 20);
            this.lkupAccountTransactionType5.TabIndex = 28;
            this.lkupAccountTransactionType5.Value = 0;
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(377, 209);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(285, 20);
            this.label13.TabIndex = 29;
            this.label13.Text = "Account Transaction Type";
            this.label13.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lkupAccountTransactionType6
            // 
            this.lkupAccountTransactionType6.IntValue = 0;
            this.lkupAccountTransactionType6.Location = new System.Drawing.Point(377, 229);
            this.lkupAccountTransactionType6.Name = "lkupAccountTransactionType6";
            this.lkupAccountTransactionType6.ReadOnly = false;
            this.lkupAccountTransactionType6.Size = new System.Drawing.Size(285, 20);
            this.lkupAccountTransactionType6.TabIndex = 30;
            this.lkupAccountTransactionType6.Value = 0;
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(377, 249);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(285, 20);
            this.label14.TabIndex = 31;
            this.label14.Text = "Account Transaction Type";
            this.label14.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lkupAccountTransactionType7
            // 
            this.lkupAccountTransactionType7.IntValue = 0;
            this.lkupAccountTransactionType7.Location = new System.Drawing.Point(377, 269);
            this.lkupAccountTransactionType7.Name = "lkupAccountTransactionType7";
            this.lkupAccountTransactionType7.ReadOnly = false;
            this.lkupAccountTransactionType7.Size = new System.Drawing.Size(285, 20);
            this.lkupAccountTransactionType7.TabIndex = 32;
            this.lkupAccountTransactionType7.Value = 0;
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(377, 289);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(285, 20);
            this.label15.TabIndex = 33;
            this.label15.Text = "Account Transaction Type";
            this.label15.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lkupAccountTransactionType8
            // 
            this.lkupAccountTransactionType8.IntValue = 0;
            this.lkupAccountTransactionType8.Location = new System.Drawing.Point(377, 309);
            this.lkupAccountTransactionType8.Name = "lkupAccountTransactionType8";
            this.lkupAccountTransactionType8.ReadOnly = false;
            this.lkupAccountTransactionType8.Size = new System.Drawing.Size(285, 20);
            this.lkupAccountTransactionType8.TabIndex = 34;
            this.lkupAccountTransactionType8.Value = 0;
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(377, 329);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(285, 20);
            this.label16.TabIndex = 35;
            this.label16.Text = "Account Transaction Type";
            this.label16.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lkupAccountTransactionType9
            // 
            this.lkupAccountTransactionType9.IntValue = 0;
            this.lkupAccountTransactionType9.Location = new System.Drawing.Point(377, 349);
            this.lkupAccountTransactionType9.Name = "lkupAccountTransactionType9";
            this.lkupAccountTransactionType9.ReadOnly = false;
            this.lkupAccountTransactionType9.Size = new System.Drawing.Size(285, 20);
            this.lkupAccountTransactionType9.TabIndex = 35;
            this.lkupAccountTransactionType9.Value = 0;
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(15, 170);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(303, 20);
            this.label17.TabIndex = 9;
            this.label17.Text = "Account";
            this.label17.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // accountLookup1
            // 
            this.accountLookup1.IntValue = 0;
            this.accountLookup1.Location = new System.Drawing.Point(15, 190);
            this.accountLookup1.Name = "accountLookup1";
            this.accountLookup1.ReadOnly = false;
            this.accountLookup1.Size = new System.Drawing.Size(303, 20);
            this.accountLookup1.TabIndex = 10;
            this.accountLookup1.Value = 0;
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(15, 90);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(303, 20);
            this.label18.TabIndex = 5;
            this.label18.Text = "Account Type";
            this.label18.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // accountTypeLookUp1
            // 
            this.accountTypeLookUp1.IntValue = 0;
            this.accountTypeLookUp1.Location = new System.Drawing.Point(15, 110);
            this.accountTypeLookUp1.Name = "accountTypeLookUp1";
            this.accountTypeLookUp1.ReadOnly = false;
            this.accountTypeLookUp1.Size = new System.Drawing.Size(300, 20);
            this.accountTypeLookUp1.TabIndex = 6;
            this.accountTypeLookUp1.Value = 0;
            // 
            // switchEdit_HasDisputedAmount
            // 
            this.switchEdit_HasDisputedAmount.Location = new System.Drawing.Point(377, 398);
            this.switchEdit_HasDisputedAmount.Name = "switchEdit_HasDisputedAmount";
            this.switchEdit_HasDisputedAmount.Size = new System.Drawing.Size(129, 17);
            this.switchEdit_HasDisputedAmount.TabIndex = 37;
            this.switchEdit_HasDisputedAmount.Text = "Has Disputed Amount";
            this.switchEdit_HasDisputedAmount.UseVisualStyleBackColor = true;
            // 
            // switchEdit_SummaryOnly
            // 
            this.switchEdit_SummaryOnly.AutoSize = true;
            this.switchEdit_SummaryOnly.Location = new System.Drawing.Point(225, 33);
            this.switchEdit_SummaryOnly.Name = "switchEdit_SummaryOnly";
            this.switchEdit_SummaryOnly.Size = new System.Drawing.Size(93, 17);
            this.switchEdit_SummaryOnly.TabIndex = 2;
            this.switchEdit_SummaryOnly.Text = "Summary Only";
            this.switchEdit_SummaryOnly.UseVisualStyleBackColor = true;
            // 
            // switchEdit_Unallocated
            // 
            this.switchEdit_Unallocated.Location = new System.Drawing.Point(377, 375);
            this.switchEdit_Unallocated.Name = "switchEdit_Unallocated";
            this.switchEdit_Unallocated.Size = new System.Drawing.Size(129, 17);
            this.switchEdit_Unallocated.TabIndex = 36;
            this.switchEdit_Unallocated.Text = "Unallocated Only";
            this.switchEdit_Unallocated.UseVisualStyleBackColor = true;
            // 
            // entityGroupLookup1
            // 
            this.entityGroupLookup1.IntValue = 0;
            this.entityGroupLookup1.Location = new System.Drawing.Point(15, 441);
            this.entityGroupLookup1.Name = "entityGroupLookup1";
            this.entityGroupLookup1.ReadOnly = false;
            this.entityGroupLookup1.Size = new System.Drawing.Size(300, 20);
            this.entityGroupLookup1.TabIndex = 39;
            this.entityGroupLookup1.Value = 0;
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(15, 421);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(303, 20);
            this.label19.TabIndex = 38;
            this.label19.Text = "Entity Group";
            this.label19.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // AccountTransactionReportEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(792, 573);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.entityGroupLookup1);
            this.Controls.Add(this.switchEdit_Unallocated);
            this.Controls.Add(this.switchEdit_SummaryOnly);
            this.Controls.Add(this.switchEdit_HasDisputedAmount);
            this.Controls.Add(this.accountTypeLookUp1);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.accountLookup1);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.lkupAccountTransactionType9);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.lkupAccountTransactionType8);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.lkupAccountTransactionType7);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.lkupAccountTransactionType6);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.lkupAccountTransactionType5);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.lkupAccountTransactionType4);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.lkupAccountTransactionType3);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.lkupAccountTransactionType2);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.lkupAccountTransactionType1);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.lkupGLJournal);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.edtEnteredSelection);
            this.Controls.Add(this.edtDueSelection);
            this.Controls.Add(this.edtTransactionSelection);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lkupHomeBranch);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmbReportOrder);
            this.Controls.Add(this.lkupAccountTypeGroup);
            this.Name = "AccountTransactionReportEdit";
            this.Text = "Account Transaction Report";
            this.Controls.SetChildIndex(this.lkupAccountTypeGroup, 0);
            this.Controls.SetChildIndex(this.cmbReportOrder, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.lkupHomeBranch, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.edtTransactionSelection, 0);
            this.Controls.SetChildIndex(this.edtDueSelection, 0);
            this.Controls.SetChildIndex(this.edtEnteredSelection, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            this.Controls.SetChildIndex(this.label6, 0);
            this.Controls.SetChildIndex(this.lkupGLJournal, 0);
            this.Controls.SetChildIndex(this.label7, 0);
            this.Controls.SetChildIndex(this.lkupAccountTransactionType1, 0);
            this.Controls.SetChildIndex(this.label8, 0);
            this.Controls.SetChildIndex(this.lkupAccountTransactionType2, 0);
            this.Controls.SetChildIndex(this.label9, 0);
            this.Controls.SetChildIndex(this.lkupAccountTransactionType3, 0);
            this.Controls.SetChildIndex(this.label10, 0);
            this.Controls.SetChildIndex(this.lkupAccountTransactionType4, 0);
            this.Controls.SetChildIndex(this.label11, 0);
            this.Controls.SetChildIndex(this.lkupAccountTransactionType5, 0);
            this.Controls.SetChildIndex(this.label12, 0);
            this.Controls.SetChildIndex(this.lkupAccountTransactionType6, 0);
            this.Controls.SetChildIndex(this.label13, 0);
            this.Controls.SetChildIndex(this.lkupAccountTransactionType7, 0);
            this.Controls.SetChildIndex(this.label14, 0);
            this.Controls.SetChildIndex(this.lkupAccountTransactionType8, 0);
            this.Controls.SetChildIndex(this.label15, 0);
            this.Controls.SetChildIndex(this.lkupAccountTransactionType9, 0);
            this.Controls.SetChildIndex(this.label16, 0);
            this.Controls.SetChildIndex(this.label17, 0);
            this.Controls.SetChildIndex(this.accountLookup1, 0);
            this.Controls.SetChildIndex(this.label18, 0);
            this.Controls.SetChildIndex(this.accountTypeLookUp1, 0);
            this.Controls.SetChildIndex(this.switchEdit_HasDisputedAmount, 0);
            this.Controls.SetChildIndex(this.switchEdit_SummaryOnly, 0);
            this.Controls.SetChildIndex(this.switchEdit_Unallocated, 0);
            this.Controls.SetChildIndex(this.entityGroupLookup1, 0);
            this.Controls.SetChildIndex(this.label19, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

		}



		#endregion

	}
}
