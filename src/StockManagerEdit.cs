/*
 * Edits the single stock-manager settings record. Show fetches a DataSet from the stock service
 * and applies its SecurityCrud permissions. Load then points bindingSource1 at the "StockManager"
 * table, so every designer-bound control edits that table's columns. Accept sends the edited
 * DataSet back through the service, and Cancel lists unsaved changes and offers to save them. The
 * buttons and the category lookup run server-side maintenance calls directly and show any failure
 * in the status strip instead of throwing. Load reads DataSet, so the form must be opened through
 * this class's Show, which fills it first.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Veldazo;

namespace Veldazo
{
	public class StockManagerEdit : BaseEditForm
	{
		/// <summary>
		/// Holds the settings data from the server; HandleAccept replaces it with the DataSet the
		/// service returns, and both handlers pass it on.
		/// </summary>
		public System.Data.DataSet DataSet;
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Its design-time DataSource is only a type that supplies the column schema; Load swaps in
		/// the real table.
		/// </summary>
		private System.Windows.Forms.BindingSource bindingSource1;
		private TabControl tabControl1;
		private TabPage tabPage1;
		private DateMonthEndEdit dateMonthEndEdit1;
		private Label label3;
		private TabPage tabPage2;
		private Label label7;
		private Label label6;
		private Label label5;
		private Label label4;
		private Label label2;
		private Label label1;
		private Label label10;
		private Label label9;
		private Label label8;
		private SwitchEdit switchEdit1;
		private SwitchEdit switchEdit3;
		private Label label14;
		private Label label13;
		private Label label12;
		private Label label11;
		private Label label19;
		private Label label17;
		private Label label16;
		private Label label15;
		private StockLookUp stockLookUp2;
		private StockLookUp stockLookUp1;
		private IntegerEdit integerEdit2;
		private IntegerEdit integerEdit1;
		private BaseCombo baseCombo_FullDescription;
		private BaseCombo baseCombo_Valuation;
		private BaseCombo baseCombo_BranchTransfer;
		private GeneralLedgerAccountLookUp generalLedgerAccountLookUp6;
		private GeneralLedgerAccountLookUp generalLedgerAccountLookUp5;
		private GeneralLedgerAccountLookUp generalLedgerAccountLookUp4;
		private GeneralLedgerAccountLookUp generalLedgerAccountLookUp3;
		private GeneralLedgerAccountLookUp generalLedgerAccountLookUp2;
		private GeneralLedgerAccountLookUp generalLedgerAccountLookUp1;
		private SwitchEdit switchEdit2;
		private Label label24;
		private Label label23;
		private Label label22;
		private Label label21;
		private Label label20;
		private SecurityRoleLookup securityRoleLookup10;
		private SecurityRoleLookup securityRoleLookup9;
		private SecurityRoleLookup securityRoleLookup8;
		private SecurityRoleLookup securityRoleLookup7;
		private SecurityRoleLookup securityRoleLookup6;
		private SecurityRoleLookup securityRoleLookup5;
		private SecurityRoleLookup securityRoleLookup4;
		private SecurityRoleLookup securityRoleLookup2;
		private SecurityRoleLookup securityRoleLookup1;
		private SecurityRoleLookup securityRoleLookup11;
		private Label label25;
		private Button button_SetKeyProduct;
		private SecurityRoleLookup securityRoleLookup12;
		private Label label26;
		private StockLookUp stockLookUp3;
		private Label label27;
		private SecurityRoleLookup securityRoleLookup13;
		private Label label28;
		private TabPage tabPage3;
		private Button button_MakeStandardSecurityRoles;
		private PasswordEdit passwordEdit_GarleRixPassword;
		private Label label42;
		private GeneralTextEdit generalTextEdit_GarleRixUserID;
		private Label label41;
		private GeneralTextEdit generalTextEdit_GarleRixDatabase;
		private Label label40;
		private GeneralTextEdit generalTextEdit_GarleRixWebSite;
		private Label label39;
		private StockLookUp stockLookUp4;
		private Label label29;
		private SecurityRoleLookup securityRoleLookup14;
		private Label label30;
		private SecurityRoleLookup securityRoleLookup15;
		private Label label31;
		private SecurityRoleLookup securityRoleLookup16;
		private Label label32;
		private Button button_ResetToNormallyStocked;
		private TabPage tabPage4;
		private SecurityRoleLookup securityRoleLookup17;
		private Label label33;
		private SecurityRoleLookup securityRoleLookup24;
		private Label label44;
		private SecurityRoleLookup securityRoleLookup23;
		private Label label43;
		private SecurityRoleLookup securityRoleLookup22;
		private Label label38;
		private SecurityRoleLookup securityRoleLookup21;
		private Label label37;
		private SecurityRoleLookup securityRoleLookup20;
		private Label label36;
		private SecurityRoleLookup securityRoleLookup19;
		private Label label35;
		private SecurityRoleLookup securityRoleLookup18;
		private Label label34;
		private SecurityRoleLookup securityRoleLookup3;
		private Label label18;
		private DiscountGroupLookUp discountGroupLookUp1;
		private StockGroupLookUp stockGroupLookUp1;
		private Label label45;
		private Label label46;
		private SwitchEdit switchEdit4;
		private BaseCombo baseCombo_KeyProductIndicator;
		private Label label47;
		private Label label48;
		private GroupBox groupBox_TargetDaysInStock;
		private IntegerEdit integerEdit_OtherProductDaysInStock;
		private IntegerEdit integerEdit_KeyProductDaysInStock;
		private Label label49;
		private SecurityRoleLookup securityRoleLookup25;
		private Label label50;
		private SwitchEdit switchEdit5;
		private SecurityRoleLookup securityRoleLookup26;
		private Label label51;
		private SwitchEdit switchEdit6;
		private SwitchEdit switchEdit7;
		private StockCategoryLookUp stockCategoryLookUp1;
		private Label label52;
		private SwitchEdit switchEdit_StripStockCodeTaldazaSuffix;
		private Label label53;
		private SwitchEdit switchEdit_RecordLastPurchaseInLocalCurrency;
		private SecurityRoleLookup securityRoleLookup27;
		private Label label54;
		private SwitchEdit switchEdit_ApplyBranchInputSecurityOnStockTransfers;
		private SecurityRoleLookup securityRoleLookup_GarleRixRestrictedLinkingSecurityRole;
		private Label label55;
		private Label label56;
		private GroupBox groupBox_RestrictedLinking;
		private Label label57;
		private StockGroupLookUp stockGroupLookUp_DefaultForRestrictedLinking;
		private DiscountGroupLookUp discountGroupLookUp_DefaultForRestrictedLinking;
		private Label label59;
		private Label label58;
		private BaseCombo baseCombo_StockPolicyForRestrictedLinking;
		private BaseCombo baseCombo_PurchaseControlForRestrictedLinking;
		private Label label60;
		private SwitchEdit switchEdit_StockTransferConfirmByLoggedInUser;

		public StockManagerEdit()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

      // Each bound combo gets its item list from an enum here, after InitializeComponent has
      // created it and before Load binds data, so the SelectedValue bindings have items to match.
      this.baseCombo_BranchTransfer.InitialiseComboUsingEnum(typeof(enumStockTransferCostMethod), enumStockTransferCostMethod.Average);
      this.baseCombo_FullDescription.InitialiseComboUsingEnum(typeof(enumStockFullDescriptionOption), enumStockFullDescriptionOption.Medium);
      this.baseCombo_Valuation.InitialiseComboUsingEnum(typeof(enumStockGeneralLedgerValuationMethod), enumStockGeneralLedgerValuationMethod.Periodic);
      this.baseCombo_KeyProductIndicator.InitialiseComboUsingEnum(typeof(enumStockKeyProductIndicator), enumStockKeyProductIndicator.KeyProductsAre1Through20);
      this.baseCombo_StockPolicyForRestrictedLinking.InitialiseComboUsingEnum(typeof(enumStockPolicy), enumStockPolicy.DontHoldStock);
      this.baseCombo_PurchaseControlForRestrictedLinking.InitialiseComboUsingEnum(typeof(enumStockPurchaseControl), enumStockPurchaseControl.AveragesUpdated);

			// The admin check is skipped in design mode, so the designer can open the form without
			// a running client application.
			if (!this.DesignMode)
			{
				ClientApplicationManager.Instance.CheckUserIsAdmin();
			}
		}

		private void StockManagerEdit_Load(object sender, EventArgs e)
		{
			// The bound controls edit whichever row of this table is current, starting at the
			// first.
			this.bindingSource1.DataSource = this.DataSet.Tables["StockManager"];
			// Runs after binding, once the form's own controls are in place.
			MoveCancelAndAcceptButton();
		}

		public new void Show()
		{
			// Loading happens here rather than in Load so that permission failures can stop the
			// form before it appears.
			this.DataSet = ClientApplicationManager.Instance.Factory.GetStockService().GetStockManagerDataSet();

			DataTable dataTable = null;

			// If there is no SecurityCrud table, no permission check is made and the form opens
			// editable.
			if (this.DataSet.Tables.Contains("SecurityCrud"))
			{
				dataTable = this.DataSet.Tables["SecurityCrud"];

				// Reads the first row, so a present SecurityCrud table must hold at least one row.
				var securityCrudDR = new SecurityCrudDR(dataTable.Rows[0]);

				// Denied read throws, so the form is never shown; denied update still shows it,
				// but read-only and with the reason in the status strip.
				if (!securityCrudDR.Read)
				{
					throw new Exception(securityCrudDR.ReadErrorText);
				}
				else if (!securityCrudDR.Update)
				{
					this.SetFormReadOnly();
					this.StatusStripText = securityCrudDR.UpdateErrorText;
				}
			}

			base.Show();
		}

		public override bool HandleAccept()
		{
			// Commits the pending edit in the current control to the DataRow; without it, the last
			// value typed could be left out of the save.
			this.bindingSource1.EndEdit();

			try
			{
				var stockManagerService = ClientApplicationManager.Instance.Factory.GetStockService();

				// The returned DataSet replaces the edited one, so a later Cancel compares against
				// the saved state.
				this.DataSet = stockManagerService.SetStockManagerDataSet(true, this.DataSet);

				if (this.AcceptHandler != null)
				{
					AcceptHandler(this.DataSet);
				}

				return true;
			}
			catch (Exception ex)
			{
				// On failure the form stays open (false) and the error shows in the status strip;
				// the handler is not called.
				this.StatusStripText = ex.Message;
			}

			return false;
		}

		public override bool HandleCancel()
		{
			// Commits the pending edit first, so the change check sees the last value typed.
			this.bindingSource1.EndEdit();

			string details = HelperDataSet.GetMemberChangedDetails(this.DataSet);

			// An empty result means nothing changed, and the form may close without asking.
			if (!string.IsNullOrEmpty(details))
			{
				var message = details + "\r\n\r\nSave Changes?";

				var result = MessageBox.Show(
					message,
					"WARNING : Changes not saved",
					MessageBoxButtons.YesNoCancel,
					MessageBoxIcon.Warning,
					MessageBoxDefaultButton.Button1);

				// Yes saves; the form closes only if HandleAccept succeeds, and stays open with
				// the error shown otherwise.
				if (result == DialogResult.Yes)
				{
					if (this.HandleAccept())
					{
						return true;
					}

					return false;
				}
				else if (result == DialogResult.Cancel)
				{
					// Cancel aborts the close, keeping the edits on screen.
					return false;
				}
				else if (result == DialogResult.No)
				{
					// No discards the edits; CancelHandler still receives the DataSet with its
					// unsaved changes.
					if (this.CancelHandler != null)
					{
						CancelHandler(this.DataSet);
					}

					return true;
				}
			}

			// Also reached if the dialog returns any other result.
			return true;
		}

		private void button_SetKeyProduct_Click(object sender, EventArgs e)
		{
			try
			{
				var stockManagerService = ClientApplicationManager.Instance.Factory.GetStockService();

				// DisplayProgress is passed as the callback for progress reporting during the
				// reset.
				stockManagerService.ResetStockKeyProductIndicatior(this.DisplayProgress);
			}
			catch (Exception ex)
			{
				this.StatusStripText = ex.Message;
			}
		}

		private void button_MakeStandardSecurityRoles_Click(object sender, EventArgs e)
		{
			try
			{
				var stockManagerService = ClientApplicationManager.Instance.Factory.GetStockService();

				stockManagerService.MakeStandardSecurityRoles();

				// On success the form closes at once, tagged ProgramMustClose; on failure it stays
				// open with the message shown.
				this.FormCloseRequestBy = enumFormCloseRequestedBy.ProgramMustClose;
				this.Close();
			}
			catch (Exception ex)
			{
				this.StatusStripText = ex.Message;
			}
		}

    private void button_ResetToNormallyStocked_Click(object sender, EventArgs e)
    {
      try
      {
        var stockManagerService = ClientApplicationManager.Instance.Factory.GetStockService();

        // Runs immediately on the server, independent of Accept or Cancel.
        stockManagerService.ResetStockWithBinLocationToNormallyStocked();
      }
      catch (Exception ex)
      {
        this.StatusStripText = ex.Message;
      }

    }

    /// <summary>
    /// Fires every time focus leaves the lookup, whether or not its value changed, so the server
    /// call can run several times in one session.
    /// </summary>
    private void stockCategoryLookUp1_Leave(object sender, EventArgs e)
    {
      try
      {
        var stockManagerService = ClientApplicationManager.Instance.Factory.GetStockService();

        // This server call does not depend on the form's unsaved data.
        stockManagerService.AssignOrphanStockGroupsToDefaultStockCategory();
      }
      catch (Exception ex)
      {
        this.StatusStripText = ex.Message;
      }
    }

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The components container owns bindingSource1, so disposing it releases the binding
			// source too.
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StockManagerEdit));
			this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.switchEdit_StockTransferConfirmByLoggedInUser = new Veldazo.SwitchEdit();
			this.switchEdit_ApplyBranchInputSecurityOnStockTransfers = new Veldazo.SwitchEdit();
			this.switchEdit_RecordLastPurchaseInLocalCurrency = new Veldazo.SwitchEdit();
			this.stockCategoryLookUp1 = new Veldazo.StockCategoryLookUp();
			this.label52 = new System.Windows.Forms.Label();
			this.switchEdit6 = new Veldazo.SwitchEdit();
			this.switchEdit5 = new Veldazo.SwitchEdit();
			this.switchEdit4 = new Veldazo.SwitchEdit();
			this.groupBox_TargetDaysInStock = new System.Windows.Forms.GroupBox();
			this.label47 = new System.Windows.Forms.Label();
			this.integerEdit_OtherProductDaysInStock = new Veldazo.IntegerEdit();
			this.baseCombo_KeyProductIndicator = new Veldazo.BaseCombo();
			this.integerEdit_KeyProductDaysInStock = new Veldazo.IntegerEdit();
			this.label48 = new System.Windows.Forms.Label();
			this.label49 = new System.Windows.Forms.Label();
			this.discountGroupLookUp1 = new Veldazo.DiscountGroupLookUp();
			this.stockGroupLookUp1 = new Veldazo.StockGroupLookUp();
			this.label45 = new System.Windows.Forms.Label();
			this.label46 = new System.Windows.Forms.Label();
			this.button_ResetToNormallyStocked = new Veldazo.Button();
			this.switchEdit2 = new Veldazo.SwitchEdit();
			this.stockLookUp3 = new Veldazo.StockLookUp();
			this.label27 = new System.Windows.Forms.Label();
			this.button_SetKeyProduct = new Veldazo.Button();
			this.stockLookUp2 = new Veldazo.StockLookUp();
			this.stockLookUp1 = new Veldazo.StockLookUp();
			this.integerEdit2 = new Veldazo.IntegerEdit();
			this.integerEdit1 = new Veldazo.IntegerEdit();
			this.baseCombo_FullDescription = new Veldazo.BaseCombo();
			this.baseCombo_Valuation = new Veldazo.BaseCombo();
			this.baseCombo_BranchTransfer = new Veldazo.BaseCombo();
			this.generalLedgerAccountLookUp6 = new Veldazo.GeneralLedgerAccountLookUp();
			this.generalLedgerAccountLookUp5 = new Veldazo.GeneralLedgerAccountLookUp();
			this.generalLedgerAccountLookUp4 = new Veldazo.GeneralLedgerAccountLookUp();
			this.generalLedgerAccountLookUp3 = new Veldazo.GeneralLedgerAccountLookUp();
			this.generalLedgerAccountLookUp2 = new Veldazo.GeneralLedgerAccountLookUp();
			this.generalLedgerAccountLookUp1 = new Veldazo.GeneralLedgerAccountLookUp();
			this.label14 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.switchEdit1 = new Veldazo.SwitchEdit();
			this.switchEdit3 = new Veldazo.SwitchEdit();
			this.label7 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.dateMonthEndEdit1 = new Veldazo.DateMonthEndEdit();
			this.label3 = new System.Windows.Forms.Label();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.securityRoleLookup27 = new Veldazo.SecurityRoleLookup();
			this.label54 = new System.Windows.Forms.Label();
			this.securityRoleLookup25 = new Veldazo.SecurityRoleLookup();
			this.label50 = new System.Windows.Forms.Label();
			this.securityRoleLookup16 = new Veldazo.SecurityRoleLookup();
			this.label32 = new System.Windows.Forms.Label();
			this.securityRoleLookup15 = new Veldazo.SecurityRoleLookup();
			this.label31 = new System.Windows.Forms.Label();
			this.securityRoleLookup14 = new Veldazo.SecurityRoleLookup();
			this.label30 = new System.Windows.Forms.Label();
			this.button_MakeStandardSecurityRoles = new Veldazo.Button();
			this.securityRoleLookup13 = new Veldazo.SecurityRoleLookup();
			this.label28 = new System.Windows.Forms.Label();
			this.securityRoleLookup12 = new Veldazo.SecurityRoleLookup();
			this.label26 = new System.Windows.Forms.Label();
			this.securityRoleLookup11 = new Veldazo.SecurityRoleLookup();
			this.label25 = new System.Windows.Forms.Label();
			this.securityRoleLookup10 = new Veldazo.SecurityRoleLookup();
			this.securityRoleLookup9 = new Veldazo.SecurityRoleLookup();
			this.securityRoleLookup8 = new Veldazo.SecurityRoleLookup();
			this.securityRoleLookup7 = new Veldazo.SecurityRoleLookup();
			this.securityRoleLookup6 = new Veldazo.SecurityRoleLookup();
			this.securityRoleLookup5 = new Veldazo.SecurityRoleLookup();
			this.securityRoleLookup4 = new Veldazo.SecurityRoleLookup();
			this.securityRoleLookup2 = new Veldazo.SecurityRoleLookup();
			this.securityRoleLookup1 = new Veldazo.SecurityRoleLookup();
			this.label24 = new System.Windows.Forms.Label();
			this.label23 = new System.Windows.Forms.Label();
			this.label22 = new System.Windows.Forms.Label();
			this.label21 = new System.Windows.Forms.Label();
			this.label20 = new System.Windows.Forms.Label();
			this.label19 = new System.Windows.Forms.Label();
			this.label17 = new System.Windows.Forms.Label();
			this.label16 = new System.Windows.Forms.Label();
			this.label15 = new System.Windows.Forms.Label();
			this.tabPage4 = new System.Windows.Forms.TabPage();
			this.securityRoleLookup26 = new Veldazo.SecurityRoleLookup();
			this.label51 = new System.Windows.Forms.Label();
			this.securityRoleLookup3 = new Veldazo.SecurityRoleLookup();
			this.label18 = new System.Windows.Forms.Label();
			this.securityRoleLookup24 = new Veldazo.SecurityRoleLookup();
			this.label44 = new System.Windows.Forms.Label();
			this.securityRoleLookup23 = new Veldazo.SecurityRoleLookup();
			this.label43 = new System.Windows.Forms.Label();
			this.securityRoleLookup22 = new Veldazo.SecurityRoleLookup();
			this.label38 = new System.Windows.Forms.Label();
			this.securityRoleLookup21 = new Veldazo.SecurityRoleLookup();
			this.label37 = new System.Windows.Forms.Label();
			this.securityRoleLookup20 = new Veldazo.SecurityRoleLookup();
			this.label36 = new System.Windows.Forms.Label();
			this.securityRoleLookup19 = new Veldazo.SecurityRoleLookup();
			this.label35 = new System.Windows.Forms.Label();
			this.securityRoleLookup18 = new Veldazo.SecurityRoleLookup();
			this.label34 = new System.Windows.Forms.Label();
			this.securityRoleLookup17 = new Veldazo.SecurityRoleLookup();
			this.label33 = new System.Windows.Forms.Label();
			this.tabPage3 = new System.Windows.Forms.TabPage();
			this.switchEdit7 = new Veldazo.SwitchEdit();
			this.groupBox_RestrictedLinking = new System.Windows.Forms.GroupBox();
			this.baseCombo_PurchaseControlForRestrictedLinking = new Veldazo.BaseCombo();
			this.label60 = new System.Windows.Forms.Label();
			this.baseCombo_StockPolicyForRestrictedLinking = new Veldazo.BaseCombo();
			this.stockGroupLookUp_DefaultForRestrictedLinking = new Veldazo.StockGroupLookUp();
			this.discountGroupLookUp_DefaultForRestrictedLinking = new Veldazo.DiscountGroupLookUp();
			this.label59 = new System.Windows.Forms.Label();
			this.label56 = new System.Windows.Forms.Label();
			this.label58 = new System.Windows.Forms.Label();
			this.label55 = new System.Windows.Forms.Label();
			this.label57 = new System.Windows.Forms.Label();
			this.securityRoleLookup_GarleRixRestrictedLinkingSecurityRole = new Veldazo.SecurityRoleLookup();
			this.label53 = new System.Windows.Forms.Label();
			this.switchEdit_StripStockCodeTaldazaSuffix = new Veldazo.SwitchEdit();
			this.stockLookUp4 = new Veldazo.StockLookUp();
			this.label29 = new System.Windows.Forms.Label();
			this.passwordEdit_GarleRixPassword = new Veldazo.PasswordEdit();
			this.label42 = new System.Windows.Forms.Label();
			this.generalTextEdit_GarleRixUserID = new Veldazo.GeneralTextEdit();
			this.label41 = new System.Windows.Forms.Label();
			this.generalTextEdit_GarleRixDatabase = new Veldazo.GeneralTextEdit();
			this.label40 = new System.Windows.Forms.Label();
			this.generalTextEdit_GarleRixWebSite = new Veldazo.GeneralTextEdit();
			this.label39 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
			this.tabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.groupBox_TargetDaysInStock.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.tabPage4.SuspendLayout();
			this.tabPage3.SuspendLayout();
			this.groupBox_RestrictedLinking.SuspendLayout();
			this.SuspendLayout();
			// 
			// button_Cancel
			// 
			this.button_Cancel.Image = ((System.Drawing.Image)(resources.GetObject("button_Cancel.Image")));
			this.button_Cancel.Location = new System.Drawing.Point(680, 539);
			// 
			// button_Accept
			// 
			this.button_Accept.BackColor = System.Drawing.Color.PaleGoldenrod;
			this.button_Accept.Image = ((System.Drawing.Image)(resources.GetObject("button_Accept.Image")));
			this.button_Accept.Location = new System.Drawing.Point(580, 539);
			// 
			// bindingSource1
			// 
			this.bindingSource1.DataSource = typeof(Veldazo.StockManagerDR);
			// 
			// tabControl1
			// 
			this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Controls.Add(this.tabPage2);
			this.tabControl1.Controls.Add(this.tabPage4);
			this.tabControl1.Controls.Add(this.tabPage3);
			this.tabControl1.Location = new System.Drawing.Point(0, 0);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(792, 546);
			this.tabControl1.TabIndex = 0;
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.switchEdit_StockTransferConfirmByLoggedInUser);
			this.tabPage1.Controls.Add(this.switchEdit_ApplyBranchInputSecurityOnStockTransfers);
			this.tabPage1.Controls.Add(this.switchEdit_RecordLastPurchaseInLocalCurrency);
			this.tabPage1.Controls.Add(this.stockCategoryLookUp1);
			this.tabPage1.Controls.Add(this.label52);
			this.tabPage1.Controls.Add(this.switchEdit6);
			this.tabPage1.Controls.Add(this.switchEdit5);
			this.tabPage1.Controls.Add(this.switchEdit4);
			this.tabPage1.Controls.Add(this.groupBox_TargetDaysInStock);
			this.tabPage1.Controls.Add(this.discountGroupLookUp1);
			this.tabPage1.Controls.Add(this.stockGroupLookUp1);
			this.tabPage1.Controls.Add(this.label45);
			this.tabPage1.Controls.Add(this.label46);
			this.tabPage1.Controls.Add(this.button_ResetToNormallyStocked);
			this.tabPage1.Controls.Add(this.switchEdit2);
			this.tabPage1.Controls.Add(this.stockLookUp3);
			this.tabPage1.Controls.Add(this.label27);
			this.tabPage1.Controls.Add(this.button_SetKeyProduct);
			this.tabPage1.Controls.Add(this.stockLookUp2);
			this.tabPage1.Controls.Add(this.stockLookUp1);
			this.tabPage1.Controls.Add(this.integerEdit2);
			this.tabPage1.Controls.Add(this.integerEdit1);
			this.tabPage1.Controls.Add(this.baseCombo_FullDescription);
			this.tabPage1.Controls.Add(this.baseCombo_Valuation);
			this.tabPage1.Controls.Add(this.baseCombo_BranchTransfer);
			this.tabPage1.Controls.Add(this.generalLedgerAccountLookUp6);
			this.tabPage1.Controls.Add(this.generalLedgerAccountLookUp5);
			this.tabPage1.Controls.Add(this.generalLedgerAccountLookUp4);
			this.tabPage1.Controls.Add(this.generalLedgerAccountLookUp3);
			this.tabPage1.Controls.Add(this.generalLedgerAccountLookUp2);
			this.tabPage1.Controls.Add(this.generalLedgerAccountLookUp1);
			this.tabPage1.Controls.Add(this.label14);
			this.tabPage1.Controls.Add(this.label13);
			this.tabPage1.Controls.Add(this.label12);
			this.tabPage1.Controls.Add(this.label11);
			this.tabPage1.Controls.Add(this.label10);
			this.tabPage1.Controls.Add(this.label9);
			this.tabPage1.Controls.Add(this.label8);
			this.tabPage1.Controls.Add(this.switchEdit1);
			this.tabPage1.Controls.Add(this.switchEdit3);
			this.tabPage1.Controls.Add(this.label7);
			this.tabPage1.Controls.Add(this.label6);
			this.tabPage1.Controls.Add(this.label5);
			this.tabPage1.Controls.Add(this.label4);
			this.tabPage1.Controls.Add(this.label2);
			this.tabPage1.Controls.Add(this.label1);
			this.tabPage1.Controls.Add(this.dateMonthEndEdit1);
			this.tabPage1.Controls.Add(this.label3);
			this.tabPage1.Location = new System.Drawing.Point(4, 22);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage1.Size = new System.Drawing.Size(784, 520);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "General";
			this.tabPage1.UseVisualStyleBackColor = true;
			// 
			// switchEdit_ApplyBranchInputSecurityOnStockTransfers
			// 
			this.switchEdit_ApplyBranchInputSecurityOnStockTransfers.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource1, "ApplyBranchInputSecurityOnStockTransfers", true));
			this.switchEdit_ApplyBranchInputSecurityOnStockTransfers.Location = new System.Drawing.Point(8, 473);
			this.switchEdit_ApplyBranchInputSecurityOnStockTransfers.Name = "switchEdit_ApplyBranchInputSecurityOnStockTransfers";
			this.switchEdit_ApplyBranchInputSecurityOnStockTransfers.Size = new System.Drawing.Size(330, 16);
			this.switchEdit_ApplyBranchInputSecurityOnStockTransfers.TabIndex = 67;
			this.switchEdit_ApplyBranchInputSecurityOnStockTransfers.Text = "Apply Branch Input Security On Stock Transfers";
			this.switchEdit_ApplyBranchInputSecurityOnStockTransfers.UseVisualStyleBackColor = true;
			// 
			// switchEdit_RecordLastPurchaseInLocalCurrency
			// 
			this.switchEdit_RecordLastPurchaseInLocalCurrency.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource1, "RecordPurchasePriceInLocalCurrency", true));
			this.switchEdit_RecordLastPurchaseInLocalCurrency.Location = new System.Drawing.Point(8, 457);
			this.switchEdit_RecordLastPurchaseInLocalCurrency.Name = "switchEdit_RecordLastPurchaseInLocalCurrency";
			this.switchEdit_RecordLastPurchaseInLocalCurrency.Size = new System.Drawing.Size(330, 16);
			this.switchEdit_RecordLastPurchaseInLocalCurrency.TabIndex = 66;
			this.switchEdit_RecordLastPurchaseInLocalCurrency.Text = "Record Last Purchase In Local Currency";
			this.switchEdit_RecordLastPurchaseInLocalCurrency.UseVisualStyleBackColor = true;
			// 
			// stockCategoryLookUp1
			// 
			this.stockCategoryLookUp1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "DefaultStockCategory", true));
			this.stockCategoryLookUp1.IntValue = 0;
			this.stockCategoryLookUp1.Location = new System.Drawing.Point(427, 430);
			this.stockCategoryLookUp1.Name = "stockCategoryLookUp1";
			this.stockCategoryLookUp1.ReadOnly = false;
			this.stockCategoryLookUp1.Size = new System.Drawing.Size(320, 20);
			this.stockCategoryLookUp1.TabIndex = 52;
			this.stockCategoryLookUp1.Value = 0;
			this.stockCategoryLookUp1.Leave += new System.EventHandler(this.stockCategoryLookUp1_Leave);
			// 
			// label52
			// 
			this.label52.Location = new System.Drawing.Point(427, 410);
			this.label52.Name = "label52";
			this.label52.Size = new System.Drawing.Size(330, 20);
			this.label52.TabIndex = 51;
			this.label52.Text = "Stock Category (Used as default when adding Stock Groups)";
			this.label52.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// switchEdit6
			// 
			this.switchEdit6.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource1, "StockTransferOptionsArePermitted", true));
			this.switchEdit6.Location = new System.Drawing.Point(8, 361);
			this.switchEdit6.Name = "switchEdit6";
			this.switchEdit6.Size = new System.Drawing.Size(330, 16);
			this.switchEdit6.TabIndex = 60;
			this.switchEdit6.Text = "Stock Transfer Options are Permitted";
			this.switchEdit6.UseVisualStyleBackColor = true;
			// 
			// switchEdit5
			// 
			this.switchEdit5.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource1, "StockLookupUsePayableCode", true));
			this.switchEdit5.Location = new System.Drawing.Point(8, 441);
			this.switchEdit5.Name = "switchEdit5";
			this.switchEdit5.Size = new System.Drawing.Size(330, 16);
			this.switchEdit5.TabIndex = 65;
			this.switchEdit5.Text = "Stock Lookup use Payable Code and Manufacture Marking";
			this.switchEdit5.UseVisualStyleBackColor = true;
			// 
			// switchEdit4
			// 
			this.switchEdit4.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource1, "PostEndOfDayBalancingJournal", true));
			this.switchEdit4.Location = new System.Drawing.Point(8, 425);
			this.switchEdit4.Name = "switchEdit4";
			this.switchEdit4.Size = new System.Drawing.Size(330, 16);
			this.switchEdit4.TabIndex = 64;
			this.switchEdit4.Text = "Post Stock Valuation Journal during End of Day Processing";
			this.switchEdit4.UseVisualStyleBackColor = true;
			// 
			// groupBox_TargetDaysInStock
			// 
			this.groupBox_TargetDaysInStock.Controls.Add(this.label47);
			this.groupBox_TargetDaysInStock.Controls.Add(this.integerEdit_OtherProductDaysInStock);
			this.groupBox_TargetDaysInStock.Controls.Add(this.baseCombo_KeyProductIndicator);
			this.groupBox_TargetDaysInStock.Controls.Add(this.integerEdit_KeyProductDaysInStock);
			this.groupBox_TargetDaysInStock.Controls.Add(this.label48);
			this.groupBox_TargetDaysInStock.Controls.Add(this.label49);
			this.groupBox_TargetDaysInStock.Location = new System.Drawing.Point(427, 345);
			this.groupBox_TargetDaysInStock.Name = "groupBox_TargetDaysInStock";
			this.groupBox_TargetDaysInStock.Size = new System.Drawing.Size(320, 69);
			this.groupBox_TargetDaysInStock.TabIndex = 47;
			this.groupBox_TargetDaysInStock.TabStop = false;
			this.groupBox_TargetDaysInStock.Text = "Target Days In Stock";
			// 
			// label47
			// 
			this.label47.Location = new System.Drawing.Point(9, 16);
			this.label47.Name = "label47";
			this.label47.Size = new System.Drawing.Size(122, 20);
			this.label47.TabIndex = 41;
			this.label47.Text = "Key Product Indicator";
			this.label47.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// integerEdit_OtherProductDaysInStock
			// 
			this.integerEdit_OtherProductDaysInStock.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "StockDaysForNonKeyProduct", true));
			this.integerEdit_OtherProductDaysInStock.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.integerEdit_OtherProductDaysInStock.Location = new System.Drawing.Point(260, 45);
			this.integerEdit_OtherProductDaysInStock.Name = "integerEdit_OtherProductDaysInStock";
			this.integerEdit_OtherProductDaysInStock.Size = new System.Drawing.Size(54, 20);
			this.integerEdit_OtherProductDaysInStock.TabIndex = 46;
			// 
			// baseCombo_KeyProductIndicator
			// 
			this.baseCombo_KeyProductIndicator.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.bindingSource1, "KeyProductIndicatorForStockDays", true));
			this.baseCombo_KeyProductIndicator.DataSource = null;
			this.baseCombo_KeyProductIndicator.DisplayMember = "";
			this.baseCombo_KeyProductIndicator.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.baseCombo_KeyProductIndicator.Location = new System.Drawing.Point(9, 39);
			this.baseCombo_KeyProductIndicator.Name = "baseCombo_KeyProductIndicator";
			this.baseCombo_KeyProductIndicator.ReadOnly = false;
			this.baseCombo_KeyProductIndicator.Size = new System.Drawing.Size(135, 21);
			this.baseCombo_KeyProductIndicator.TabIndex = 42;
			this.baseCombo_KeyProductIndicator.ValueMember = "";
			// 
			// integerEdit_KeyProductDaysInStock
			// 
			this.integerEdit_KeyProductDaysInStock.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "StockDaysForKeyProduct", true));
			this.integerEdit_KeyProductDaysInStock.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.integerEdit_KeyProductDaysInStock.Location = new System.Drawing.Point(260, 23);
			this.integerEdit_KeyProductDaysInStock.Name = "integerEdit_KeyProductDaysInStock";
			this.integerEdit_KeyProductDaysInStock.Size = new System.Drawing.Size(54, 20);
			this.integerEdit_KeyProductDaysInStock.TabIndex = 45;
			// 
			// label48
			// 
			this.label48.Location = new System.Drawing.Point(149, 23);
			this.label48.Name = "label48";
			this.label48.Size = new System.Drawing.Size(105, 20);
			this.label48.TabIndex = 43;
			this.label48.Text = "Key Product Days";
			this.label48.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label49
			// 
			this.label49.Location = new System.Drawing.Point(158, 43);
			this.label49.Name = "label49";
			this.label49.Size = new System.Drawing.Size(103, 20);
			this.label49.TabIndex = 44;
			this.label49.Text = "Other Product Days";
			this.label49.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// discountGroupLookUp1
			// 
			this.discountGroupLookUp1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "DefaultDiscountGroup", true));
			this.discountGroupLookUp1.IntValue = 0;
			this.discountGroupLookUp1.Location = new System.Drawing.Point(8, 339);
			this.discountGroupLookUp1.Name = "discountGroupLookUp1";
			this.discountGroupLookUp1.ReadOnly = false;
			this.discountGroupLookUp1.Size = new System.Drawing.Size(330, 20);
			this.discountGroupLookUp1.TabIndex = 17;
			this.discountGroupLookUp1.Value = 0;
			// 
			// stockGroupLookUp1
			// 
			this.stockGroupLookUp1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "DefaultStockGroup", true));
			this.stockGroupLookUp1.IntValue = 0;
			this.stockGroupLookUp1.Location = new System.Drawing.Point(8, 299);
			this.stockGroupLookUp1.Name = "stockGroupLookUp1";
			this.stockGroupLookUp1.ReadOnly = false;
			this.stockGroupLookUp1.Size = new System.Drawing.Size(330, 20);
			this.stockGroupLookUp1.TabIndex = 15;
			this.stockGroupLookUp1.Value = 0;
			// 
			// label45
			// 
			this.label45.Location = new System.Drawing.Point(8, 319);
			this.label45.Name = "label45";
			this.label45.Size = new System.Drawing.Size(330, 20);
			this.label45.TabIndex = 16;
			this.label45.Text = "Discount Group (Used as default when deleting old groups)";
			this.label45.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label46
			// 
			this.label46.Location = new System.Drawing.Point(8, 279);
			this.label46.Name = "label46";
			this.label46.Size = new System.Drawing.Size(330, 20);
			this.label46.TabIndex = 14;
			this.label46.Text = "Stock Group (Used as default when deleting old groups)";
			this.label46.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// button_ResetToNormallyStocked
			// 
			this.button_ResetToNormallyStocked.Location = new System.Drawing.Point(427, 483);
			this.button_ResetToNormallyStocked.Name = "button_ResetToNormallyStocked";
			this.button_ResetToNormallyStocked.Size = new System.Drawing.Size(317, 23);
			this.button_ResetToNormallyStocked.TabIndex = 40;
			this.button_ResetToNormallyStocked.Text = "Set Stock with Bin Location to Normally Stocked";
			this.button_ResetToNormallyStocked.UseVisualStyleBackColor = true;
			this.button_ResetToNormallyStocked.Click += new System.EventHandler(this.button_ResetToNormallyStocked_Click);
			// 
			// switchEdit2
			// 
			this.switchEdit2.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource1, "StockFileIsManaged", true));
			this.switchEdit2.Location = new System.Drawing.Point(8, 409);
			this.switchEdit2.Name = "switchEdit2";
			this.switchEdit2.Size = new System.Drawing.Size(330, 16);
			this.switchEdit2.TabIndex = 63;
			this.switchEdit2.Text = "Stock File is Managed (is updated by another database)";
			this.switchEdit2.UseVisualStyleBackColor = true;
			// 
			// stockLookUp3
			// 
			this.stockLookUp3.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "StockToUseWhenDeletingStock", true));
			this.stockLookUp3.IntValue = 0;
			this.stockLookUp3.Location = new System.Drawing.Point(427, 319);
			this.stockLookUp3.Name = "stockLookUp3";
			this.stockLookUp3.ReadOnly = false;
			this.stockLookUp3.Size = new System.Drawing.Size(320, 20);
			this.stockLookUp3.TabIndex = 38;
			this.stockLookUp3.Value = 0;
			// 
			// label27
			// 
			this.label27.Location = new System.Drawing.Point(427, 299);
			this.label27.Name = "label27";
			this.label27.Size = new System.Drawing.Size(320, 20);
			this.label27.TabIndex = 37;
			this.label27.Text = "Stock Code to use when Deleting Stock Items";
			this.label27.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// button_SetKeyProduct
			// 
			this.button_SetKeyProduct.Location = new System.Drawing.Point(427, 456);
			this.button_SetKeyProduct.Name = "button_SetKeyProduct";
			this.button_SetKeyProduct.Size = new System.Drawing.Size(317, 23);
			this.button_SetKeyProduct.TabIndex = 39;
			this.button_SetKeyProduct.Text = "Reset Stock Key Product Indicator";
			this.button_SetKeyProduct.UseVisualStyleBackColor = true;
			this.button_SetKeyProduct.Click += new System.EventHandler(this.button_SetKeyProduct_Click);
			// 
			// stockLookUp2
			// 
			this.stockLookUp2.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "FreightRecoveredStock", true));
			this.stockLookUp2.IntValue = 0;
			this.stockLookUp2.Location = new System.Drawing.Point(427, 279);
			this.stockLookUp2.Name = "stockLookUp2";
			this.stockLookUp2.ReadOnly = false;
			this.stockLookUp2.Size = new System.Drawing.Size(320, 20);
			this.stockLookUp2.TabIndex = 36;
			this.stockLookUp2.Value = 0;
			// 
			// stockLookUp1
			// 
			this.stockLookUp1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "FreightInwardsChargeStock", true));
			this.stockLookUp1.IntValue = 0;
			this.stockLookUp1.Location = new System.Drawing.Point(427, 239);
			this.stockLookUp1.Name = "stockLookUp1";
			this.stockLookUp1.ReadOnly = false;
			this.stockLookUp1.Size = new System.Drawing.Size(320, 20);
			this.stockLookUp1.TabIndex = 34;
			this.stockLookUp1.Value = 0;
			// 
			// integerEdit2
			// 
			this.integerEdit2.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "LastStockTransferNumber", true));
			this.integerEdit2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.integerEdit2.Location = new System.Drawing.Point(427, 199);
			this.integerEdit2.Name = "integerEdit2";
			this.integerEdit2.Size = new System.Drawing.Size(125, 20);
			this.integerEdit2.TabIndex = 32;
			// 
			// integerEdit1
			// 
			this.integerEdit1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "LastBuyInStockNumber", true));
			this.integerEdit1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.integerEdit1.Location = new System.Drawing.Point(427, 159);
			this.integerEdit1.Name = "integerEdit1";
			this.integerEdit1.Size = new System.Drawing.Size(125, 20);
			this.integerEdit1.TabIndex = 29;
			// 
			// baseCombo_FullDescription
			// 
			this.baseCombo_FullDescription.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.bindingSource1, "StockFullDescriptionOption", true));
			this.baseCombo_FullDescription.DataSource = null;
			this.baseCombo_FullDescription.DisplayMember = "";
			this.baseCombo_FullDescription.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.baseCombo_FullDescription.Location = new System.Drawing.Point(427, 118);
			this.baseCombo_FullDescription.Name = "baseCombo_FullDescription";
			this.baseCombo_FullDescription.ReadOnly = false;
			this.baseCombo_FullDescription.Size = new System.Drawing.Size(320, 21);
			this.baseCombo_FullDescription.TabIndex = 27;
			this.baseCombo_FullDescription.ValueMember = "";
			// 
			// baseCombo_Valuation
			// 
			this.baseCombo_Valuation.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.bindingSource1, "StockGeneralLedgerValuationMethod", true));
			this.baseCombo_Valuation.DataSource = null;
			this.baseCombo_Valuation.DisplayMember = "";
			this.baseCombo_Valuation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.baseCombo_Valuation.Location = new System.Drawing.Point(427, 77);
			this.baseCombo_Valuation.Name = "baseCombo_Valuation";
			this.baseCombo_Valuation.ReadOnly = false;
			this.baseCombo_Valuation.Size = new System.Drawing.Size(320, 21);
			this.baseCombo_Valuation.TabIndex = 24;
			this.baseCombo_Valuation.ValueMember = "";
			// 
			// baseCombo_BranchTransfer
			// 
			this.baseCombo_BranchTransfer.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.bindingSource1, "StockTransferCostMethod", true));
			this.baseCombo_BranchTransfer.DataSource = null;
			this.baseCombo_BranchTransfer.DisplayMember = "";
			this.baseCombo_BranchTransfer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.baseCombo_BranchTransfer.Location = new System.Drawing.Point(427, 36);
			this.baseCombo_BranchTransfer.Name = "baseCombo_BranchTransfer";
			this.baseCombo_BranchTransfer.ReadOnly = false;
			this.baseCombo_BranchTransfer.Size = new System.Drawing.Size(320, 21);
			this.baseCombo_BranchTransfer.TabIndex = 22;
			this.baseCombo_BranchTransfer.ValueMember = "";
			// 
			// generalLedgerAccountLookUp6
			// 
			this.generalLedgerAccountLookUp6.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "TransferOutGeneralLedgerAccount", true));
			this.generalLedgerAccountLookUp6.IntValue = 0;
			this.generalLedgerAccountLookUp6.Location = new System.Drawing.Point(8, 259);
			this.generalLedgerAccountLookUp6.Name = "generalLedgerAccountLookUp6";
			this.generalLedgerAccountLookUp6.ReadOnly = false;
			this.generalLedgerAccountLookUp6.Size = new System.Drawing.Size(330, 20);
			this.generalLedgerAccountLookUp6.TabIndex = 13;
			this.generalLedgerAccountLookUp6.Value = 0;
			// 
			// generalLedgerAccountLookUp5
			// 
			this.generalLedgerAccountLookUp5.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "TransferInGeneralLedgerAccount", true));
			this.generalLedgerAccountLookUp5.IntValue = 0;
			this.generalLedgerAccountLookUp5.Location = new System.Drawing.Point(8, 219);
			this.generalLedgerAccountLookUp5.Name = "generalLedgerAccountLookUp5";
			this.generalLedgerAccountLookUp5.ReadOnly = false;
			this.generalLedgerAccountLookUp5.Size = new System.Drawing.Size(330, 20);
			this.generalLedgerAccountLookUp5.TabIndex = 11;
			this.generalLedgerAccountLookUp5.Value = 0;
			// 
			// generalLedgerAccountLookUp4
			// 
			this.generalLedgerAccountLookUp4.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "BalanceSheetClosingGeneralLedgerAccount", true));
			this.generalLedgerAccountLookUp4.IntValue = 0;
			this.generalLedgerAccountLookUp4.Location = new System.Drawing.Point(8, 179);
			this.generalLedgerAccountLookUp4.Name = "generalLedgerAccountLookUp4";
			this.generalLedgerAccountLookUp4.ReadOnly = false;
			this.generalLedgerAccountLookUp4.Size = new System.Drawing.Size(330, 20);
			this.generalLedgerAccountLookUp4.TabIndex = 9;
			this.generalLedgerAccountLookUp4.Value = 0;
			// 
			// generalLedgerAccountLookUp3
			// 
			this.generalLedgerAccountLookUp3.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "TradingAccountClosingBalanceGeneralLedgerAccount", true));
			this.generalLedgerAccountLookUp3.IntValue = 0;
			this.generalLedgerAccountLookUp3.Location = new System.Drawing.Point(8, 139);
			this.generalLedgerAccountLookUp3.Name = "generalLedgerAccountLookUp3";
			this.generalLedgerAccountLookUp3.ReadOnly = false;
			this.generalLedgerAccountLookUp3.Size = new System.Drawing.Size(330, 20);
			this.generalLedgerAccountLookUp3.TabIndex = 7;
			this.generalLedgerAccountLookUp3.Value = 0;
			// 
			// generalLedgerAccountLookUp2
			// 
			this.generalLedgerAccountLookUp2.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "PurchasesGeneralLedgerAccount", true));
			this.generalLedgerAccountLookUp2.IntValue = 0;
			this.generalLedgerAccountLookUp2.Location = new System.Drawing.Point(8, 99);
			this.generalLedgerAccountLookUp2.Name = "generalLedgerAccountLookUp2";
			this.generalLedgerAccountLookUp2.ReadOnly = false;
			this.generalLedgerAccountLookUp2.Size = new System.Drawing.Size(330, 20);
			this.generalLedgerAccountLookUp2.TabIndex = 5;
			this.generalLedgerAccountLookUp2.Value = 0;
			// 
			// generalLedgerAccountLookUp1
			// 
			this.generalLedgerAccountLookUp1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "SalesGeneralLedgerAccount", true));
			this.generalLedgerAccountLookUp1.IntValue = 0;
			this.generalLedgerAccountLookUp1.Location = new System.Drawing.Point(8, 59);
			this.generalLedgerAccountLookUp1.Name = "generalLedgerAccountLookUp1";
			this.generalLedgerAccountLookUp1.ReadOnly = false;
			this.generalLedgerAccountLookUp1.Size = new System.Drawing.Size(330, 20);
			this.generalLedgerAccountLookUp1.TabIndex = 3;
			this.generalLedgerAccountLookUp1.Value = 0;
			// 
			// label14
			// 
			this.label14.Location = new System.Drawing.Point(427, 259);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(320, 20);
			this.label14.TabIndex = 35;
			this.label14.Text = "Freight Recovered Stock";
			this.label14.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label13
			// 
			this.label13.Location = new System.Drawing.Point(427, 219);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(320, 20);
			this.label13.TabIndex = 33;
			this.label13.Text = "Freight Inwards Charge Stock";
			this.label13.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label12
			// 
			this.label12.Location = new System.Drawing.Point(427, 179);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(125, 20);
			this.label12.TabIndex = 30;
			this.label12.Text = "Last Stock Transfer No";
			this.label12.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label11
			// 
			this.label11.Location = new System.Drawing.Point(427, 139);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(125, 20);
			this.label11.TabIndex = 28;
			this.label11.Text = "Last Stock Buy In No";
			this.label11.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label10
			// 
			this.label10.Location = new System.Drawing.Point(427, 98);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(320, 20);
			this.label10.TabIndex = 25;
			this.label10.Text = "Stock Full Description Option ";
			this.label10.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(427, 57);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(320, 20);
			this.label9.TabIndex = 23;
			this.label9.Text = "Stock General Ledger Valuation Method";
			this.label9.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(427, 16);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(320, 20);
			this.label8.TabIndex = 21;
			this.label8.Text = "Stock Branch Transfer Method";
			this.label8.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// switchEdit1
			// 
			this.switchEdit1.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource1, "StockBrowseCalculateOnShelf", true));
			this.switchEdit1.Location = new System.Drawing.Point(8, 393);
			this.switchEdit1.Name = "switchEdit1";
			this.switchEdit1.Size = new System.Drawing.Size(330, 16);
			this.switchEdit1.TabIndex = 62;
			this.switchEdit1.Text = "Stock Browse Calculate On Shelf";
			this.switchEdit1.UseVisualStyleBackColor = true;
			// 
			// switchEdit3
			// 
			this.switchEdit3.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource1, "StockTransferCheckForNegativeStock", true));
			this.switchEdit3.Location = new System.Drawing.Point(8, 377);
			this.switchEdit3.Name = "switchEdit3";
			this.switchEdit3.Size = new System.Drawing.Size(330, 16);
			this.switchEdit3.TabIndex = 61;
			this.switchEdit3.Text = "Stock Transfer Check For Negative Stock";
			this.switchEdit3.UseVisualStyleBackColor = true;
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(8, 239);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(330, 20);
			this.label7.TabIndex = 12;
			this.label7.Text = "Transfer Out General Ledger Account";
			this.label7.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(8, 199);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(330, 20);
			this.label6.TabIndex = 10;
			this.label6.Text = "Transfer In General Ledger Account";
			this.label6.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(8, 159);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(330, 20);
			this.label5.TabIndex = 8;
			this.label5.Text = "Balance Sheet Closing Stock General Ledger Account (Asset)";
			this.label5.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(8, 119);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(330, 20);
			this.label4.TabIndex = 6;
			this.label4.Text = "Trading Account Change in Stock General Ledger Account (COGS)";
			this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(8, 79);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(330, 20);
			this.label2.TabIndex = 4;
			this.label2.Text = "Purchases General Ledger Account";
			this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 39);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(330, 20);
			this.label1.TabIndex = 2;
			this.label1.Text = "Sales General Ledger Account";
			this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// dateMonthEndEdit1
			// 
			this.dateMonthEndEdit1.BackColor = System.Drawing.Color.PaleGoldenrod;
			this.dateMonthEndEdit1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "MonthEndingDate", true));
			this.dateMonthEndEdit1.Location = new System.Drawing.Point(8, 19);
			this.dateMonthEndEdit1.Name = "dateMonthEndEdit1";
			this.dateMonthEndEdit1.Size = new System.Drawing.Size(93, 20);
			this.dateMonthEndEdit1.TabIndex = 1;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(8, -4);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(93, 20);
			this.label3.TabIndex = 0;
			this.label3.Text = "Month End Date";
			this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.securityRoleLookup27);
			this.tabPage2.Controls.Add(this.label54);
			this.tabPage2.Controls.Add(this.securityRoleLookup25);
			this.tabPage2.Controls.Add(this.label50);
			this.tabPage2.Controls.Add(this.securityRoleLookup16);
			this.tabPage2.Controls.Add(this.label32);
			this.tabPage2.Controls.Add(this.securityRoleLookup15);
			this.tabPage2.Controls.Add(this.label31);
			this.tabPage2.Controls.Add(this.securityRoleLookup14);
			this.tabPage2.Controls.Add(this.label30);
			this.tabPage2.Controls.Add(this.button_MakeStandardSecurityRoles);
			this.tabPage2.Controls.Add(this.securityRoleLookup13);
			this.tabPage2.Controls.Add(this.label28);
			this.tabPage2.Controls.Add(this.securityRoleLookup12);
			this.tabPage2.Controls.Add(this.label26);
			this.tabPage2.Controls.Add(this.securityRoleLookup11);
			this.tabPage2.Controls.Add(this.label25);
			this.tabPage2.Controls.Add(this.securityRoleLookup10);
			this.tabPage2.Controls.Add(this.securityRoleLookup9);
			this.tabPage2.Controls.Add(this.securityRoleLookup8);
			this.tabPage2.Controls.Add(this.securityRoleLookup7);
			this.tabPage2.Controls.Add(this.securityRoleLookup6);
			this.tabPage2.Controls.Add(this.securityRoleLookup5);
			this.tabPage2.Controls.Add(this.securityRoleLookup4);
			this.tabPage2.Controls.Add(this.securityRoleLookup2);
			this.tabPage2.Controls.Add(this.securityRoleLookup1);
			this.tabPage2.Controls.Add(this.label24);
			this.tabPage2.Controls.Add(this.label23);
			this.tabPage2.Controls.Add(this.label22);
			this.tabPage2.Controls.Add(this.label21);
			this.tabPage2.Controls.Add(this.label20);
			this.tabPage2.Controls.Add(this.label19);
			this.tabPage2.Controls.Add(this.label17);
			this.tabPage2.Controls.Add(this.label16);
			this.tabPage2.Controls.Add(this.label15);
			this.tabPage2.Location = new System.Drawing.Point(4, 22);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage2.Size = new System.Drawing.Size(784, 520);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "Security Roles - General";
			this.tabPage2.UseVisualStyleBackColor = true;
			// 
			// securityRoleLookup27
			// 
			this.securityRoleLookup27.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "StockQuickBarcodeEntrySecurityRole", true));
			this.securityRoleLookup27.IntValue = 0;
			this.securityRoleLookup27.Location = new System.Drawing.Point(17, 395);
			this.securityRoleLookup27.Name = "securityRoleLookup27";
			this.securityRoleLookup27.ReadOnly = false;
			this.securityRoleLookup27.Size = new System.Drawing.Size(372, 20);
			this.securityRoleLookup27.TabIndex = 16;
			this.securityRoleLookup27.Value = 0;
			// 
			// label54
			// 
			this.label54.Location = new System.Drawing.Point(17, 375);
			this.label54.Name = "label54";
			this.label54.Size = new System.Drawing.Size(372, 20);
			this.label54.TabIndex = 15;
			this.label54.Text = "Quick Barcode Entry Security Role";
			this.label54.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// securityRoleLookup25
			// 
			this.securityRoleLookup25.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "StockBranchReorderMaintenanceSecurityRole", true));
			this.securityRoleLookup25.IntValue = 0;
			this.securityRoleLookup25.Location = new System.Drawing.Point(17, 435);
			this.securityRoleLookup25.Name = "securityRoleLookup25";
			this.securityRoleLookup25.ReadOnly = false;
			this.securityRoleLookup25.Size = new System.Drawing.Size(372, 20);
			this.securityRoleLookup25.TabIndex = 18;
			this.securityRoleLookup25.Value = 0;
			// 
			// label50
			// 
			this.label50.Location = new System.Drawing.Point(17, 415);
			this.label50.Name = "label50";
			this.label50.Size = new System.Drawing.Size(372, 20);
			this.label50.TabIndex = 17;
			this.label50.Text = "Stock Branch Reorder Level and Quantity Maintenance Security Role";
			this.label50.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// securityRoleLookup16
			// 
			this.securityRoleLookup16.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "StockTakePostAdjustmentsSecurityRole", true));
			this.securityRoleLookup16.IntValue = 0;
			this.securityRoleLookup16.Location = new System.Drawing.Point(403, 441);
			this.securityRoleLookup16.Name = "securityRoleLookup16";
			this.securityRoleLookup16.ReadOnly = false;
			this.securityRoleLookup16.Size = new System.Drawing.Size(372, 20);
			this.securityRoleLookup16.TabIndex = 34;
			this.securityRoleLookup16.Value = 0;
			// 
			// label32
			// 
			this.label32.Location = new System.Drawing.Point(403, 421);
			this.label32.Name = "label32";
			this.label32.Size = new System.Drawing.Size(372, 20);
			this.label32.TabIndex = 33;
			this.label32.Text = "Stock Take Post Adjustments Security Role";
			this.label32.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// securityRoleLookup15
			// 
			this.securityRoleLookup15.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "StockBranchClearanceSecurityRole", true));
			this.securityRoleLookup15.IntValue = 0;
			this.securityRoleLookup15.Location = new System.Drawing.Point(404, 318);
			this.securityRoleLookup15.Name = "securityRoleLookup15";
			this.securityRoleLookup15.ReadOnly = false;
			this.securityRoleLookup15.Size = new System.Drawing.Size(372, 20);
			this.securityRoleLookup15.TabIndex = 28;
			this.securityRoleLookup15.Value = 0;
			// 
			// label31
			// 
			this.label31.Location = new System.Drawing.Point(404, 298);
			this.label31.Name = "label31";
			this.label31.Size = new System.Drawing.Size(372, 20);
			this.label31.TabIndex = 27;
			this.label31.Text = "Stock Branch Clearance Security Role";
			this.label31.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// securityRoleLookup14
			// 
			this.securityRoleLookup14.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "StockAdjustmentAverageCostSecurityRole", true));
			this.securityRoleLookup14.IntValue = 0;
			this.securityRoleLookup14.Location = new System.Drawing.Point(404, 240);
			this.securityRoleLookup14.Name = "securityRoleLookup14";
			this.securityRoleLookup14.ReadOnly = false;
			this.securityRoleLookup14.Size = new System.Drawing.Size(372, 20);
			this.securityRoleLookup14.TabIndex = 26;
			this.securityRoleLookup14.Value = 0;
			// 
			// label30
			// 
			this.label30.Location = new System.Drawing.Point(404, 220);
			this.label30.Name = "label30";
			this.label30.Size = new System.Drawing.Size(372, 20);
			this.label30.TabIndex = 25;
			this.label30.Text = "Stock Adjustment Average Cost Security Role";
			this.label30.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// button_MakeStandardSecurityRoles
			// 
			this.button_MakeStandardSecurityRoles.BackColor = System.Drawing.Color.White;
			this.button_MakeStandardSecurityRoles.Location = new System.Drawing.Point(20, 22);
			this.button_MakeStandardSecurityRoles.Name = "button_MakeStandardSecurityRoles";
			this.button_MakeStandardSecurityRoles.Size = new System.Drawing.Size(369, 23);
			this.button_MakeStandardSecurityRoles.TabIndex = 0;
			this.button_MakeStandardSecurityRoles.Text = "Make Standard Security Roles";
			this.button_MakeStandardSecurityRoles.UseVisualStyleBackColor = false;
			this.button_MakeStandardSecurityRoles.Click += new System.EventHandler(this.button_MakeStandardSecurityRoles_Click);
			// 
			// securityRoleLookup13
			// 
			this.securityRoleLookup13.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "DeleteStockSecurityRole", true));
			this.securityRoleLookup13.IntValue = 0;
			this.securityRoleLookup13.Location = new System.Drawing.Point(17, 157);
			this.securityRoleLookup13.Name = "securityRoleLookup13";
			this.securityRoleLookup13.ReadOnly = false;
			this.securityRoleLookup13.Size = new System.Drawing.Size(372, 20);
			this.securityRoleLookup13.TabIndex = 6;
			this.securityRoleLookup13.Value = 0;
			// 
			// label28
			// 
			this.label28.Location = new System.Drawing.Point(17, 137);
			this.label28.Name = "label28";
			this.label28.Size = new System.Drawing.Size(372, 20);
			this.label28.TabIndex = 5;
			this.label28.Text = "Delete Stock Security Role";
			this.label28.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// securityRoleLookup12
			// 
			this.securityRoleLookup12.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "StockTransferMaintenanceSecurityRole", true));
			this.securityRoleLookup12.IntValue = 0;
			this.securityRoleLookup12.Location = new System.Drawing.Point(407, 77);
			this.securityRoleLookup12.Name = "securityRoleLookup12";
			this.securityRoleLookup12.ReadOnly = false;
			this.securityRoleLookup12.Size = new System.Drawing.Size(372, 20);
			this.securityRoleLookup12.TabIndex = 20;
			this.securityRoleLookup12.Value = 0;
			// 
			// label26
			// 
			this.label26.Location = new System.Drawing.Point(407, 57);
			this.label26.Name = "label26";
			this.label26.Size = new System.Drawing.Size(372, 20);
			this.label26.TabIndex = 19;
			this.label26.Text = "Stock Transfer Maintenance Security Role";
			this.label26.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// securityRoleLookup11
			// 
			this.securityRoleLookup11.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "StockGroupMaintenanceSecurityRole", true));
			this.securityRoleLookup11.IntValue = 0;
			this.securityRoleLookup11.Location = new System.Drawing.Point(17, 217);
			this.securityRoleLookup11.Name = "securityRoleLookup11";
			this.securityRoleLookup11.ReadOnly = false;
			this.securityRoleLookup11.Size = new System.Drawing.Size(372, 20);
			this.securityRoleLookup11.TabIndex = 8;
			this.securityRoleLookup11.Value = 0;
			// 
			// label25
			// 
			this.label25.Location = new System.Drawing.Point(17, 197);
			this.label25.Name = "label25";
			this.label25.Size = new System.Drawing.Size(372, 20);
			this.label25.TabIndex = 7;
			this.label25.Text = "Stock Group Maintenance Security Role";
			this.label25.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// securityRoleLookup10
			// 
			this.securityRoleLookup10.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "StockTakeDataEntrySecurityRole", true));
			this.securityRoleLookup10.IntValue = 0;
			this.securityRoleLookup10.Location = new System.Drawing.Point(404, 398);
			this.securityRoleLookup10.Name = "securityRoleLookup10";
			this.securityRoleLookup10.ReadOnly = false;
			this.securityRoleLookup10.Size = new System.Drawing.Size(372, 20);
			this.securityRoleLookup10.TabIndex = 32;
			this.securityRoleLookup10.Value = 0;
			// 
			// securityRoleLookup9
			// 
			this.securityRoleLookup9.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "StockTakeMaintenanceSecurityRole", true));
			this.securityRoleLookup9.IntValue = 0;
			this.securityRoleLookup9.Location = new System.Drawing.Point(404, 358);
			this.securityRoleLookup9.Name = "securityRoleLookup9";
			this.securityRoleLookup9.ReadOnly = false;
			this.securityRoleLookup9.Size = new System.Drawing.Size(372, 20);
			this.securityRoleLookup9.TabIndex = 30;
			this.securityRoleLookup9.Value = 0;
			// 
			// securityRoleLookup8
			// 
			this.securityRoleLookup8.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "QuickBinLocationChangeSecurityRole", true));
			this.securityRoleLookup8.IntValue = 0;
			this.securityRoleLookup8.Location = new System.Drawing.Point(17, 355);
			this.securityRoleLookup8.Name = "securityRoleLookup8";
			this.securityRoleLookup8.ReadOnly = false;
			this.securityRoleLookup8.Size = new System.Drawing.Size(372, 20);
			this.securityRoleLookup8.TabIndex = 14;
			this.securityRoleLookup8.Value = 0;
			// 
			// securityRoleLookup7
			// 
			this.securityRoleLookup7.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "BinLocationMaintenanceSecurityRole", true));
			this.securityRoleLookup7.IntValue = 0;
			this.securityRoleLookup7.Location = new System.Drawing.Point(17, 315);
			this.securityRoleLookup7.Name = "securityRoleLookup7";
			this.securityRoleLookup7.ReadOnly = false;
			this.securityRoleLookup7.Size = new System.Drawing.Size(372, 20);
			this.securityRoleLookup7.TabIndex = 12;
			this.securityRoleLookup7.Value = 0;
			// 
			// securityRoleLookup6
			// 
			this.securityRoleLookup6.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "StockAdjustmentQuantitySecurityRole", true));
			this.securityRoleLookup6.IntValue = 0;
			this.securityRoleLookup6.Location = new System.Drawing.Point(404, 197);
			this.securityRoleLookup6.Name = "securityRoleLookup6";
			this.securityRoleLookup6.ReadOnly = false;
			this.securityRoleLookup6.Size = new System.Drawing.Size(372, 20);
			this.securityRoleLookup6.TabIndex = 24;
			this.securityRoleLookup6.Value = 0;
			// 
			// securityRoleLookup5
			// 
			this.securityRoleLookup5.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "CreateNewStockItemSecurityRole", true));
			this.securityRoleLookup5.IntValue = 0;
			this.securityRoleLookup5.Location = new System.Drawing.Point(17, 275);
			this.securityRoleLookup5.Name = "securityRoleLookup5";
			this.securityRoleLookup5.ReadOnly = false;
			this.securityRoleLookup5.Size = new System.Drawing.Size(372, 20);
			this.securityRoleLookup5.TabIndex = 10;
			this.securityRoleLookup5.Value = 0;
			// 
			// securityRoleLookup4
			// 
			this.securityRoleLookup4.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "StockTransferPriceUpdateSecurityRole", true));
			this.securityRoleLookup4.IntValue = 0;
			this.securityRoleLookup4.Location = new System.Drawing.Point(407, 117);
			this.securityRoleLookup4.Name = "securityRoleLookup4";
			this.securityRoleLookup4.ReadOnly = false;
			this.securityRoleLookup4.Size = new System.Drawing.Size(372, 20);
			this.securityRoleLookup4.TabIndex = 22;
			this.securityRoleLookup4.Value = 0;
			// 
			// securityRoleLookup2
			// 
			this.securityRoleLookup2.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "MaintenanceSecurityRole", true));
			this.securityRoleLookup2.IntValue = 0;
			this.securityRoleLookup2.Location = new System.Drawing.Point(17, 117);
			this.securityRoleLookup2.Name = "securityRoleLookup2";
			this.securityRoleLookup2.ReadOnly = false;
			this.securityRoleLookup2.Size = new System.Drawing.Size(372, 20);
			this.securityRoleLookup2.TabIndex = 4;
			this.securityRoleLookup2.Value = 0;
			// 
			// securityRoleLookup1
			// 
			this.securityRoleLookup1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "ViewSecurityRole", true));
			this.securityRoleLookup1.IntValue = 0;
			this.securityRoleLookup1.Location = new System.Drawing.Point(17, 77);
			this.securityRoleLookup1.Name = "securityRoleLookup1";
			this.securityRoleLookup1.ReadOnly = false;
			this.securityRoleLookup1.Size = new System.Drawing.Size(372, 20);
			this.securityRoleLookup1.TabIndex = 2;
			this.securityRoleLookup1.Value = 0;
			// 
			// label24
			// 
			this.label24.Location = new System.Drawing.Point(404, 378);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(372, 20);
			this.label24.TabIndex = 31;
			this.label24.Text = "Stock Take Data Entry  Security Role";
			this.label24.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label23
			// 
			this.label23.Location = new System.Drawing.Point(404, 177);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(372, 20);
			this.label23.TabIndex = 23;
			this.label23.Text = "Stock Adjustment Quantity Security Role";
			this.label23.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label22
			// 
			this.label22.Location = new System.Drawing.Point(17, 295);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(372, 20);
			this.label22.TabIndex = 11;
			this.label22.Text = "Bin Location Maintenance Security Role";
			this.label22.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label21
			// 
			this.label21.Location = new System.Drawing.Point(17, 335);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(372, 20);
			this.label21.TabIndex = 13;
			this.label21.Text = "Quick Bin Location Maintenance Security Role";
			this.label21.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label20
			// 
			this.label20.Location = new System.Drawing.Point(404, 338);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(372, 20);
			this.label20.TabIndex = 29;
			this.label20.Text = "Stock Take Maintenance Security Role";
			this.label20.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label19
			// 
			this.label19.Location = new System.Drawing.Point(17, 97);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(372, 20);
			this.label19.TabIndex = 3;
			this.label19.Text = "Maintenance Security Role";
			this.label19.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label17
			// 
			this.label17.Location = new System.Drawing.Point(407, 97);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(372, 20);
			this.label17.TabIndex = 21;
			this.label17.Text = "Stock Transfer Price Update Security Role";
			this.label17.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label16
			// 
			this.label16.Location = new System.Drawing.Point(17, 255);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(372, 20);
			this.label16.TabIndex = 9;
			this.label16.Text = "Create New Stock Item Security Role";
			this.label16.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label15
			// 
			this.label15.Location = new System.Drawing.Point(17, 57);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(372, 20);
			this.label15.TabIndex = 1;
			this.label15.Text = "View Security Role";
			this.label15.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// tabPage4
			// 
			this.tabPage4.Controls.Add(this.securityRoleLookup26);
			this.tabPage4.Controls.Add(this.label51);
			this.tabPage4.Controls.Add(this.securityRoleLookup3);
			this.tabPage4.Controls.Add(this.label18);
			this.tabPage4.Controls.Add(this.securityRoleLookup24);
			this.tabPage4.Controls.Add(this.label44);
			this.tabPage4.Controls.Add(this.securityRoleLookup23);
			this.tabPage4.Controls.Add(this.label43);
			this.tabPage4.Controls.Add(this.securityRoleLookup22);
			this.tabPage4.Controls.Add(this.label38);
			this.tabPage4.Controls.Add(this.securityRoleLookup21);
			this.tabPage4.Controls.Add(this.label37);
			this.tabPage4.Controls.Add(this.securityRoleLookup20);
			this.tabPage4.Controls.Add(this.label36);
			this.tabPage4.Controls.Add(this.securityRoleLookup19);
			this.tabPage4.Controls.Add(this.label35);
			this.tabPage4.Controls.Add(this.securityRoleLookup18);
			this.tabPage4.Controls.Add(this.label34);
			this.tabPage4.Controls.Add(this.securityRoleLookup17);
			this.tabPage4.Controls.Add(this.label33);
			this.tabPage4.Location = new System.Drawing.Point(4, 22);
			this.tabPage4.Name = "tabPage4";
			this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage4.Size = new System.Drawing.Size(784, 520);
			this.tabPage4.TabIndex = 3;
			this.tabPage4.Text = "Security Roles - Reports";
			this.tabPage4.UseVisualStyleBackColor = true;
			// 
			// securityRoleLookup26
			// 
			this.securityRoleLookup26.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "StockMarginSummaryReportSecurityRole", true));
			this.securityRoleLookup26.IntValue = 0;
			this.securityRoleLookup26.Location = new System.Drawing.Point(23, 472);
			this.securityRoleLookup26.Name = "securityRoleLookup26";
			this.securityRoleLookup26.ReadOnly = false;
			this.securityRoleLookup26.Size = new System.Drawing.Size(372, 20);
			this.securityRoleLookup26.TabIndex = 25;
			this.securityRoleLookup26.Value = 0;
			// 
			// label51
			// 
			this.label51.Location = new System.Drawing.Point(23, 449);
			this.label51.Name = "label51";
			this.label51.Size = new System.Drawing.Size(372, 20);
			this.label51.TabIndex = 24;
			this.label51.Text = "Stock Margin Summary Report Security Role";
			this.label51.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// securityRoleLookup3
			// 
			this.securityRoleLookup3.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "ReportSecurityRole", true));
			this.securityRoleLookup3.IntValue = 0;
			this.securityRoleLookup3.Location = new System.Drawing.Point(23, 28);
			this.securityRoleLookup3.Name = "securityRoleLookup3";
			this.securityRoleLookup3.ReadOnly = false;
			this.securityRoleLookup3.Size = new System.Drawing.Size(372, 20);
			this.securityRoleLookup3.TabIndex = 23;
			this.securityRoleLookup3.Value = 0;
			// 
			// label18
			// 
			this.label18.Location = new System.Drawing.Point(23, 8);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(372, 20);
			this.label18.TabIndex = 22;
			this.label18.Text = "Report Security Role";
			this.label18.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// securityRoleLookup24
			// 
			this.securityRoleLookup24.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "StockManagementReportSecurityRole", true));
			this.securityRoleLookup24.IntValue = 0;
			this.securityRoleLookup24.Location = new System.Drawing.Point(23, 421);
			this.securityRoleLookup24.Name = "securityRoleLookup24";
			this.securityRoleLookup24.ReadOnly = false;
			this.securityRoleLookup24.Size = new System.Drawing.Size(372, 20);
			this.securityRoleLookup24.TabIndex = 21;
			this.securityRoleLookup24.Value = 0;
			// 
			// label44
			// 
			this.label44.Location = new System.Drawing.Point(23, 398);
			this.label44.Name = "label44";
			this.label44.Size = new System.Drawing.Size(372, 20);
			this.label44.TabIndex = 20;
			this.label44.Text = "Stock Management Report Security Role";
			this.label44.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// securityRoleLookup23
			// 
			this.securityRoleLookup23.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "ExpectedToOrderReportSecurityRole", true));
			this.securityRoleLookup23.IntValue = 0;
			this.securityRoleLookup23.Location = new System.Drawing.Point(23, 375);
			this.securityRoleLookup23.Name = "securityRoleLookup23";
			this.securityRoleLookup23.ReadOnly = false;
			this.securityRoleLookup23.Size = new System.Drawing.Size(372, 20);
			this.securityRoleLookup23.TabIndex = 19;
			this.securityRoleLookup23.Value = 0;
			// 
			// label43
			// 
			this.label43.Location = new System.Drawing.Point(23, 352);
			this.label43.Name = "label43";
			this.label43.Size = new System.Drawing.Size(372, 20);
			this.label43.TabIndex = 18;
			this.label43.Text = "Expected To Order Report Security Role";
			this.label43.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// securityRoleLookup22
			// 
			this.securityRoleLookup22.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "AverageCostExceptionReportSecurityRole", true));
			this.securityRoleLookup22.IntValue = 0;
			this.securityRoleLookup22.Location = new System.Drawing.Point(23, 329);
			this.securityRoleLookup22.Name = "securityRoleLookup22";
			this.securityRoleLookup22.ReadOnly = false;
			this.securityRoleLookup22.Size = new System.Drawing.Size(372, 20);
			this.securityRoleLookup22.TabIndex = 17;
			this.securityRoleLookup22.Value = 0;
			// 
			// label38
			// 
			this.label38.Location = new System.Drawing.Point(23, 306);
			this.label38.Name = "label38";
			this.label38.Size = new System.Drawing.Size(372, 20);
			this.label38.TabIndex = 16;
			this.label38.Text = "Average Cost Exception Report Security Role";
			this.label38.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// securityRoleLookup21
			// 
			this.securityRoleLookup21.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "NegativeStockReportSecurityRole", true));
			this.securityRoleLookup21.IntValue = 0;
			this.securityRoleLookup21.Location = new System.Drawing.Point(23, 283);
			this.securityRoleLookup21.Name = "securityRoleLookup21";
			this.securityRoleLookup21.ReadOnly = false;
			this.securityRoleLookup21.Size = new System.Drawing.Size(372, 20);
			this.securityRoleLookup21.TabIndex = 15;
			this.securityRoleLookup21.Value = 0;
			// 
			// label37
			// 
			this.label37.Location = new System.Drawing.Point(23, 260);
			this.label37.Name = "label37";
			this.label37.Size = new System.Drawing.Size(372, 20);
			this.label37.TabIndex = 14;
			this.label37.Text = "Negative Stock Report Security Role";
			this.label37.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// securityRoleLookup20
			// 
			this.securityRoleLookup20.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "StockAdjustmentReportSecurityRole", true));
			this.securityRoleLookup20.IntValue = 0;
			this.securityRoleLookup20.Location = new System.Drawing.Point(23, 237);
			this.securityRoleLookup20.Name = "securityRoleLookup20";
			this.securityRoleLookup20.ReadOnly = false;
			this.securityRoleLookup20.Size = new System.Drawing.Size(372, 20);
			this.securityRoleLookup20.TabIndex = 13;
			this.securityRoleLookup20.Value = 0;
			// 
			// label36
			// 
			this.label36.Location = new System.Drawing.Point(23, 214);
			this.label36.Name = "label36";
			this.label36.Size = new System.Drawing.Size(372, 20);
			this.label36.TabIndex = 12;
			this.label36.Text = "Stock Adjustment Report Security Role";
			this.label36.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// securityRoleLookup19
			// 
			this.securityRoleLookup19.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "StockBranchAndReceivableAccountReportSecurityRole", true));
			this.securityRoleLookup19.IntValue = 0;
			this.securityRoleLookup19.Location = new System.Drawing.Point(23, 191);
			this.securityRoleLookup19.Name = "securityRoleLookup19";
			this.securityRoleLookup19.ReadOnly = false;
			this.securityRoleLookup19.Size = new System.Drawing.Size(372, 20);
			this.securityRoleLookup19.TabIndex = 11;
			this.securityRoleLookup19.Value = 0;
			// 
			// label35
			// 
			this.label35.Location = new System.Drawing.Point(23, 168);
			this.label35.Name = "label35";
			this.label35.Size = new System.Drawing.Size(372, 20);
			this.label35.TabIndex = 10;
			this.label35.Text = "Stock Branch and Receivable Account Report Security Role";
			this.label35.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// securityRoleLookup18
			// 
			this.securityRoleLookup18.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "StockTransferSummaryReportSecurityRole", true));
			this.securityRoleLookup18.IntValue = 0;
			this.securityRoleLookup18.Location = new System.Drawing.Point(23, 145);
			this.securityRoleLookup18.Name = "securityRoleLookup18";
			this.securityRoleLookup18.ReadOnly = false;
			this.securityRoleLookup18.Size = new System.Drawing.Size(372, 20);
			this.securityRoleLookup18.TabIndex = 9;
			this.securityRoleLookup18.Value = 0;
			// 
			// label34
			// 
			this.label34.Location = new System.Drawing.Point(23, 122);
			this.label34.Name = "label34";
			this.label34.Size = new System.Drawing.Size(372, 20);
			this.label34.TabIndex = 8;
			this.label34.Text = "Stock Transfer Summary Report Security Role";
			this.label34.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// securityRoleLookup17
			// 
			this.securityRoleLookup17.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "StockValuationReportSecurityRole", true));
			this.securityRoleLookup17.IntValue = 0;
			this.securityRoleLookup17.Location = new System.Drawing.Point(23, 99);
			this.securityRoleLookup17.Name = "securityRoleLookup17";
			this.securityRoleLookup17.ReadOnly = false;
			this.securityRoleLookup17.Size = new System.Drawing.Size(372, 20);
			this.securityRoleLookup17.TabIndex = 7;
			this.securityRoleLookup17.Value = 0;
			// 
			// label33
			// 
			this.label33.Location = new System.Drawing.Point(23, 79);
			this.label33.Name = "label33";
			this.label33.Size = new System.Drawing.Size(372, 20);
			this.label33.TabIndex = 6;
			this.label33.Text = "Stock Valuation Report Security Role";
			this.label33.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// tabPage3
			// 
			this.tabPage3.Controls.Add(this.switchEdit7);
			this.tabPage3.Controls.Add(this.groupBox_RestrictedLinking);
			this.tabPage3.Controls.Add(this.label53);
			this.tabPage3.Controls.Add(this.switchEdit_StripStockCodeTaldazaSuffix);
			this.tabPage3.Controls.Add(this.stockLookUp4);
			this.tabPage3.Controls.Add(this.label29);
			this.tabPage3.Controls.Add(this.passwordEdit_GarleRixPassword);
			this.tabPage3.Controls.Add(this.label42);
			this.tabPage3.Controls.Add(this.generalTextEdit_GarleRixUserID);
			this.tabPage3.Controls.Add(this.label41);
			this.tabPage3.Controls.Add(this.generalTextEdit_GarleRixDatabase);
			this.tabPage3.Controls.Add(this.label40);
			this.tabPage3.Controls.Add(this.generalTextEdit_GarleRixWebSite);
			this.tabPage3.Controls.Add(this.label39);
			this.tabPage3.Location = new System.Drawing.Point(4, 22);
			this.tabPage3.Name = "tabPage3";
			this.tabPage3.Size = new System.Drawing.Size(784, 520);
			this.tabPage3.TabIndex = 2;
			this.tabPage3.Text = "GarleRix File Details";
			this.tabPage3.UseVisualStyleBackColor = true;
			// 
			// groupBox_RestrictedLinking
			// 
			this.groupBox_RestrictedLinking.Controls.Add(this.baseCombo_PurchaseControlForRestrictedLinking);
			this.groupBox_RestrictedLinking.Controls.Add(this.label60);
			this.groupBox_RestrictedLinking.Controls.Add(this.baseCombo_StockPolicyForRestrictedLinking);
			this.groupBox_RestrictedLinking.Controls.Add(this.stockGroupLookUp_DefaultForRestrictedLinking);
			this.groupBox_RestrictedLinking.Controls.Add(this.discountGroupLookUp_DefaultForRestrictedLinking);
			this.groupBox_RestrictedLinking.Controls.Add(this.label59);
			this.groupBox_RestrictedLinking.Controls.Add(this.label56);
			this.groupBox_RestrictedLinking.Controls.Add(this.label58);
			this.groupBox_RestrictedLinking.Controls.Add(this.label55);
			this.groupBox_RestrictedLinking.Controls.Add(this.label57);
			this.groupBox_RestrictedLinking.Controls.Add(this.securityRoleLookup_GarleRixRestrictedLinkingSecurityRole);
			this.groupBox_RestrictedLinking.Location = new System.Drawing.Point(21, 300);
			this.groupBox_RestrictedLinking.Name = "groupBox_RestrictedLinking";
			this.groupBox_RestrictedLinking.Size = new System.Drawing.Size(743, 217);
			this.groupBox_RestrictedLinking.TabIndex = 13;
			this.groupBox_RestrictedLinking.TabStop = false;
			this.groupBox_RestrictedLinking.Text = "GarleRix Restricted Linking for Staff without Stock Maintenance Security Ro" +
    "le";
			// 
			// baseCombo_PurchaseControlForRestrictedLinking
			// 
			this.baseCombo_PurchaseControlForRestrictedLinking.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.bindingSource1, "PurchaseControlForRestrictedLinking", true));
			this.baseCombo_PurchaseControlForRestrictedLinking.DataSource = null;
			this.baseCombo_PurchaseControlForRestrictedLinking.DisplayMember = "";
			this.baseCombo_PurchaseControlForRestrictedLinking.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.baseCombo_PurchaseControlForRestrictedLinking.Location = new System.Drawing.Point(392, 177);
			this.baseCombo_PurchaseControlForRestrictedLinking.Name = "baseCombo_PurchaseControlForRestrictedLinking";
			this.baseCombo_PurchaseControlForRestrictedLinking.ReadOnly = false;
			this.baseCombo_PurchaseControlForRestrictedLinking.Size = new System.Drawing.Size(271, 21);
			this.baseCombo_PurchaseControlForRestrictedLinking.TabIndex = 10;
			this.baseCombo_PurchaseControlForRestrictedLinking.ValueMember = "";
			// 
			// label60
			// 
			this.label60.Location = new System.Drawing.Point(388, 154);
			this.label60.Name = "label60";
			this.label60.Size = new System.Drawing.Size(314, 20);
			this.label60.TabIndex = 9;
			this.label60.Text = "Purchase Control to use for a Restricted GarleRix Import";
			this.label60.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// baseCombo_StockPolicyForRestrictedLinking
			// 
			this.baseCombo_StockPolicyForRestrictedLinking.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.bindingSource1, "StockPolicyForRestrictedLinking", true));
			this.baseCombo_StockPolicyForRestrictedLinking.DataSource = null;
			this.baseCombo_StockPolicyForRestrictedLinking.DisplayMember = "";
			this.baseCombo_StockPolicyForRestrictedLinking.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.baseCombo_StockPolicyForRestrictedLinking.Location = new System.Drawing.Point(392, 130);
			this.baseCombo_StockPolicyForRestrictedLinking.Name = "baseCombo_StockPolicyForRestrictedLinking";
			this.baseCombo_StockPolicyForRestrictedLinking.ReadOnly = false;
			this.baseCombo_StockPolicyForRestrictedLinking.Size = new System.Drawing.Size(271, 21);
			this.baseCombo_StockPolicyForRestrictedLinking.TabIndex = 8;
			this.baseCombo_StockPolicyForRestrictedLinking.ValueMember = "";
			// 
			// stockGroupLookUp_DefaultForRestrictedLinking
			// 
			this.stockGroupLookUp_DefaultForRestrictedLinking.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "DefaultStockGroupForRestrictedLinking", true));
			this.stockGroupLookUp_DefaultForRestrictedLinking.IntValue = 0;
			this.stockGroupLookUp_DefaultForRestrictedLinking.Location = new System.Drawing.Point(392, 83);
			this.stockGroupLookUp_DefaultForRestrictedLinking.Name = "stockGroupLookUp_DefaultForRestrictedLinking";
			this.stockGroupLookUp_DefaultForRestrictedLinking.ReadOnly = false;
			this.stockGroupLookUp_DefaultForRestrictedLinking.Size = new System.Drawing.Size(332, 20);
			this.stockGroupLookUp_DefaultForRestrictedLinking.TabIndex = 6;
			this.stockGroupLookUp_DefaultForRestrictedLinking.Value = 0;
			// 
			// discountGroupLookUp_DefaultForRestrictedLinking
			// 
			this.discountGroupLookUp_DefaultForRestrictedLinking.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "DefaultDiscountGroupForRestrictedLinking", true));
			this.discountGroupLookUp_DefaultForRestrictedLinking.IntValue = 0;
			this.discountGroupLookUp_DefaultForRestrictedLinking.Location = new System.Drawing.Point(392, 35);
			this.discountGroupLookUp_DefaultForRestrictedLinking.Name = "discountGroupLookUp_DefaultForRestrictedLinking";
			this.discountGroupLookUp_DefaultForRestrictedLinking.ReadOnly = false;
			this.discountGroupLookUp_DefaultForRestrictedLinking.Size = new System.Drawing.Size(332, 20);
			this.discountGroupLookUp_DefaultForRestrictedLinking.TabIndex = 4;
			this.discountGroupLookUp_DefaultForRestrictedLinking.Value = 0;
			// 
			// label59
			// 
			this.label59.Location = new System.Drawing.Point(389, 107);
			this.label59.Name = "label59";
			this.label59.Size = new System.Drawing.Size(314, 20);
			this.label59.TabIndex = 7;
			this.label59.Text = "Stock Poilicy to use for a Restricted GarleRix Import";
			this.label59.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label56
			// 
			this.label56.BackColor = System.Drawing.SystemColors.Info;
			this.label56.Location = new System.Drawing.Point(6, 59);
			this.label56.Name = "label56";
			this.label56.Size = new System.Drawing.Size(375, 123);
			this.label56.TabIndex = 2;
			this.label56.Text = resources.GetString("label56.Text");
			this.label56.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label58
			// 
			this.label58.Location = new System.Drawing.Point(389, 59);
			this.label58.Name = "label58";
			this.label58.Size = new System.Drawing.Size(327, 20);
			this.label58.TabIndex = 5;
			this.label58.Text = "Default Stock Group to use for a Restricted GarleRix Import";
			this.label58.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label55
			// 
			this.label55.Location = new System.Drawing.Point(6, 16);
			this.label55.Name = "label55";
			this.label55.Size = new System.Drawing.Size(372, 20);
			this.label55.TabIndex = 0;
			this.label55.Text = "GarleRix Restricted Linking Security Role";
			this.label55.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label57
			// 
			this.label57.Location = new System.Drawing.Point(389, 13);
			this.label57.Name = "label57";
			this.label57.Size = new System.Drawing.Size(335, 20);
			this.label57.TabIndex = 3;
			this.label57.Text = " Default Discount Group to use for a Restricted GarleRix Import";
			this.label57.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// securityRoleLookup_GarleRixRestrictedLinkingSecurityRole
			// 
			this.securityRoleLookup_GarleRixRestrictedLinkingSecurityRole.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "GarleRixRestrictedLinkingSecurityRole", true));
			this.securityRoleLookup_GarleRixRestrictedLinkingSecurityRole.IntValue = 0;
			this.securityRoleLookup_GarleRixRestrictedLinkingSecurityRole.Location = new System.Drawing.Point(5, 36);
			this.securityRoleLookup_GarleRixRestrictedLinkingSecurityRole.Name = "securityRoleLookup_GarleRixRestrictedLinkingSecurityRole";
			this.securityRoleLookup_GarleRixRestrictedLinkingSecurityRole.ReadOnly = false;
			this.securityRoleLookup_GarleRixRestrictedLinkingSecurityRole.Size = new System.Drawing.Size(376, 20);
			this.securityRoleLookup_GarleRixRestrictedLinkingSecurityRole.TabIndex = 1;
			this.securityRoleLookup_GarleRixRestrictedLinkingSecurityRole.Value = 0;
			// 
			// label53
			// 
			this.label53.BackColor = System.Drawing.SystemColors.Info;
			this.label53.Location = new System.Drawing.Point(374, 146);
			this.label53.Name = "label53";
			this.label53.Size = new System.Drawing.Size(314, 80);
			this.label53.TabIndex = 12;
			this.label53.Text = resources.GetString("label53.Text");
			this.label53.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// switchEdit_StripStockCodeTaldazaSuffix
			// 
			this.switchEdit_StripStockCodeTaldazaSuffix.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource1, "StripStockCodeTaldazaSuffix", true));
			this.switchEdit_StripStockCodeTaldazaSuffix.Location = new System.Drawing.Point(374, 122);
			this.switchEdit_StripStockCodeTaldazaSuffix.Name = "switchEdit_StripStockCodeTaldazaSuffix";
			this.switchEdit_StripStockCodeTaldazaSuffix.Size = new System.Drawing.Size(308, 21);
			this.switchEdit_StripStockCodeTaldazaSuffix.TabIndex = 11;
			this.switchEdit_StripStockCodeTaldazaSuffix.Text = "Strip Stock Code TALDAZA Suffix";
			this.switchEdit_StripStockCodeTaldazaSuffix.UseVisualStyleBackColor = true;
			// 
			// stockLookUp4
			// 
			this.stockLookUp4.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "StockToUseForGarleRixImport", true));
			this.stockLookUp4.IntValue = 0;
			this.stockLookUp4.Location = new System.Drawing.Point(21, 143);
			this.stockLookUp4.Name = "stockLookUp4";
			this.stockLookUp4.ReadOnly = false;
			this.stockLookUp4.Size = new System.Drawing.Size(314, 20);
			this.stockLookUp4.TabIndex = 5;
			this.stockLookUp4.Value = 0;
			// 
			// label29
			// 
			this.label29.Location = new System.Drawing.Point(21, 123);
			this.label29.Name = "label29";
			this.label29.Size = new System.Drawing.Size(314, 20);
			this.label29.TabIndex = 4;
			this.label29.Text = "Default Stock Code to use for a GarleRix Import";
			this.label29.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// passwordEdit_GarleRixPassword
			// 
			this.passwordEdit_GarleRixPassword.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "GarleRixPassword", true));
			this.passwordEdit_GarleRixPassword.Location = new System.Drawing.Point(374, 84);
			this.passwordEdit_GarleRixPassword.Name = "passwordEdit_GarleRixPassword";
			this.passwordEdit_GarleRixPassword.PasswordChar = '*';
			this.passwordEdit_GarleRixPassword.Size = new System.Drawing.Size(100, 20);
			this.passwordEdit_GarleRixPassword.TabIndex = 10;
			// 
			// label42
			// 
			this.label42.Location = new System.Drawing.Point(374, 64);
			this.label42.Name = "label42";
			this.label42.Size = new System.Drawing.Size(188, 20);
			this.label42.TabIndex = 9;
			this.label42.Text = "GarleRix User Password";
			this.label42.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// generalTextEdit_GarleRixUserID
			// 
			this.generalTextEdit_GarleRixUserID.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "GarleRixUserID", true));
			this.generalTextEdit_GarleRixUserID.Location = new System.Drawing.Point(374, 44);
			this.generalTextEdit_GarleRixUserID.Name = "generalTextEdit_GarleRixUserID";
			this.generalTextEdit_GarleRixUserID.Size = new System.Drawing.Size(100, 20);
			this.generalTextEdit_GarleRixUserID.TabIndex = 8;
			// 
			// label41
			// 
			this.label41.Location = new System.Drawing.Point(374, 24);
			this.label41.Name = "label41";
			this.label41.Size = new System.Drawing.Size(188, 20);
			this.label41.TabIndex = 7;
			this.label41.Text = "GarleRix User ID";
			this.label41.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// generalTextEdit_GarleRixDatabase
			// 
			this.generalTextEdit_GarleRixDatabase.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "GarleRixDatabase", true));
			this.generalTextEdit_GarleRixDatabase.Location = new System.Drawing.Point(21, 84);
			this.generalTextEdit_GarleRixDatabase.Name = "generalTextEdit_GarleRixDatabase";
			this.generalTextEdit_GarleRixDatabase.Size = new System.Drawing.Size(314, 20);
			this.generalTextEdit_GarleRixDatabase.TabIndex = 3;
			// 
			// label40
			// 
			this.label40.Location = new System.Drawing.Point(21, 64);
			this.label40.Name = "label40";
			this.label40.Size = new System.Drawing.Size(314, 20);
			this.label40.TabIndex = 2;
			this.label40.Text = "GarleRix Database Name (VeldazoNational)";
			this.label40.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// generalTextEdit_GarleRixWebSite
			// 
			this.generalTextEdit_GarleRixWebSite.BackColor = System.Drawing.Color.White;
			this.generalTextEdit_GarleRixWebSite.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "GarleRixWebSite", true));
			this.generalTextEdit_GarleRixWebSite.Location = new System.Drawing.Point(21, 44);
			this.generalTextEdit_GarleRixWebSite.Name = "generalTextEdit_GarleRixWebSite";
			this.generalTextEdit_GarleRixWebSite.Size = new System.Drawing.Size(314, 20);
			this.generalTextEdit_GarleRixWebSite.TabIndex = 1;
			// 
			// label39
			// 
			this.label39.Location = new System.Drawing.Point(21, 24);
			this.label39.Name = "label39";
			this.label39.Size = new System.Drawing.Size(314, 20);
			this.label39.TabIndex = 0;
			this.label39.Text = "GarleRix Web Site (http://garlerix.example)";
			this.label39.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// switchEdit_StockTransferConfirmByLoggedInUser
			// 
			this.switchEdit_StockTransferConfirmByLoggedInUser.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource1, "StockTransferConfirmByLoggedInUser", true));
			this.switchEdit_StockTransferConfirmByLoggedInUser.Location = new System.Drawing.Point(8, 489);
			this.switchEdit_StockTransferConfirmByLoggedInUser.Name = "switchEdit_StockTransferConfirmByLoggedInUser";
			this.switchEdit_StockTransferConfirmByLoggedInUser.Size = new System.Drawing.Size(330, 16);
			this.switchEdit_StockTransferConfirmByLoggedInUser.TabIndex = 68;
			this.switchEdit_StockTransferConfirmByLoggedInUser.Text = "Stock Transfer Confirm By Logged In User";
			this.switchEdit_StockTransferConfirmByLoggedInUser.UseVisualStyleBackColor = true;
			// 
			// switchEdit7
			// 
			this.switchEdit7.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource1, "GarleRixMakeNewStockWhenImporting", true));
			this.switchEdit7.Location = new System.Drawing.Point(24, 180);
			this.switchEdit7.Name = "switchEdit7";
			this.switchEdit7.Size = new System.Drawing.Size(314, 21);
			this.switchEdit7.TabIndex = 6;
			this.switchEdit7.Text = "Make New Stock When Import from a Search Screen";
			this.switchEdit7.UseVisualStyleBackColor = true;
			// 
			// StockManagerEdit
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(792, 573);
			this.Controls.Add(this.tabControl1);
			this.MinimumSize = new System.Drawing.Size(0, 0);
			this.Name = "StockManagerEdit";
			this.Text = "Stock Manager Edit";
			this.Load += new System.EventHandler(this.StockManagerEdit_Load);
			this.Controls.SetChildIndex(this.tabControl1, 0);
			this.Controls.SetChildIndex(this.button_Accept, 0);
			this.Controls.SetChildIndex(this.button_Cancel, 0);
			((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
			this.tabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabPage1.PerformLayout();
			this.groupBox_TargetDaysInStock.ResumeLayout(false);
			this.groupBox_TargetDaysInStock.PerformLayout();
			this.tabPage2.ResumeLayout(false);
			this.tabPage4.ResumeLayout(false);
			this.tabPage3.ResumeLayout(false);
			this.tabPage3.PerformLayout();
			this.groupBox_RestrictedLinking.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
