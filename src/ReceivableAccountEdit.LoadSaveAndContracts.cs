/*
 * This form edits one receivable account, held in the DataSet's Account and ReceivableAccount
 * tables, and the contracts that belong to it. Load fills the lookups and the contract column
 * list. It then uses the user's security roles, and whether the account is new (Oid <= 0), to
 * remove tabs, set controls read only and initialise the child user controls with the account Oid.
 * Show checks an optional SecurityCrud row before the form appears, HandleAccept saves through the
 * receivable service and passes the returned DataSet to AcceptHandler, and HandleCancel offers to
 * save pending changes. Contract rows come from one shared SQL base query and appear in the
 * contracts grid through bindingSource_ReceivableContract. The grid is re-read after adds, edits,
 * bulk updates and deletes.
 */
namespace Veldazo
{
	using System;
	using System.Data; 
	using System.Collections;

	using Veldazo.ExportImport;
	
	public partial class ReceivableAccountEdit : BaseEditForm
	{
		/// <summary>
		/// These services are fetched from the factory when the form object is built; cService
		/// supplies the database manager row in Load, while most methods fetch their own service
		/// from the factory when they run.
		/// </summary>
		private CommonService cService = ClientApplicationManager.Instance.Factory.GetCommonService() ;
		private ReceivableService rService = ClientApplicationManager.Instance.Factory.GetReceivableService() ;
		private AccountService aService = ClientApplicationManager.Instance.Factory.GetAccountService() ;
										   
		public ReceivableAccountEdit()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// The combos are filled in the constructor, so their items exist before Load points
			// the binding sources at the DataSet tables.
			baseCombo1.InitialiseComboUsingEnum(typeof(enumSource), enumSource.Online) ;
			baseCombo_CreditRating.InitialiseComboUsingEnum(typeof(enumCreditRating), enumCreditRating.A) ;
			baseCombo_PaymentTerms.InitialiseComboUsingEnum(typeof(enumReceivableAccountPaymentTerms), enumReceivableAccountPaymentTerms.After30DayMonthEnd) ;
			baseCombo_StockCodeFormat.InitialiseComboUsingEnum(typeof(enumReceivableAccountStockCodeFormat), enumReceivableAccountStockCodeFormat.Full) ;
			baseCombo_InvoiceCreateTime.InitialiseComboUsingEnum(typeof(enumReceivableAccountInvoiceCreateTime), enumReceivableAccountInvoiceCreateTime.BeforeTillClosed) ;
			baseCombo_InvoiceDeliverTime.InitialiseComboUsingEnum(typeof(enumReceivableAccountInvoiceDeliverTime), enumReceivableAccountInvoiceDeliverTime.WithTillInvoice) ;
			baseCombo_PackingSlipTime.InitialiseComboUsingEnum(typeof(enumReceivableAccountPackingSlipTime), enumReceivableAccountPackingSlipTime.BeforeTillClosed) ;
			baseCombo_PackingSlipFormat.InitialiseComboUsingEnum(typeof(enumReceivableAccountPackingSlipFormat), enumReceivableAccountPackingSlipFormat.Standard) ;
			baseCombo_ExportFileFormat.InitialiseComboUsingEnum(typeof(enumReceivableAccountExportFileFormat), enumReceivableAccountExportFileFormat.Standard) ;
			baseCombo_StockFileExportSelection.InitialiseComboUsingEnum(typeof(enumStockFileExportSelection), enumStockFileExportSelection.All) ;
			baseCombo_DirectDebitFrequency.InitialiseComboUsingEnum(typeof(enumFrequency), enumFrequency.Monthly) ;
							
			// Both picture pickers use the same filter, offering JPG files first and all files as
			// the second choice.
			pathFilenameEdit1.FileFilter = "Image Files(*.JPG;)|*.JPG;|All files (*.*)|*.*";
			pathFilenameEdit2.FileFilter = "Image Files(*.JPG;)|*.JPG;|All files (*.*)|*.*";
		}
		
		private void ReceivableAccountEdit_Load(object sender, System.EventArgs e)
		{
			// The grid's context menu gets three entries: F8 adds, F12 edits and Shift+F9 deletes.
			// Later in Load the whole menu is detached when the user lacks the contract
			// maintenance role.
			dataGridViewBase_ReceivableContracts.SetDefaultsForADataGridView() ;
			dataGridViewBase_ReceivableContracts.MultiSelect = true ;
			System.Windows.Forms.ContextMenuStrip cm = DataGridViewBase.GetContextMenuStripForADataGridView(dataGridViewBase_ReceivableContracts) ;
			cm.Items.Add(new System.Windows.Forms.ToolStripMenuItem("Add Contract Record", Image.Add, new System.EventHandler(HandleReceivableContractAddEvent), System.Windows.Forms.Keys.F8));
			cm.Items.Add(new System.Windows.Forms.ToolStripMenuItem("Edit Contract Record", Image.Edit, new System.EventHandler(HandleReceivableContractEditEvent), System.Windows.Forms.Keys.F12));
			cm.Items.Add(new System.Windows.Forms.ToolStripMenuItem("Delete Contract Record", Image.Clear, new System.EventHandler(HandleReceivableContractDeleteEvent), System.Windows.Forms.Keys.F9 | System.Windows.Forms.Keys.Shift ));

			// Each row pairs a contract grid column name (ValueMember) with its label. The names
			// match the aliases built in getReceivableContractBaseSql, such as
			// DiscountGroupString. The extra "All" row is added first and preselected below.
			contractColumnList = new DataTable() ;
			contractColumnList.Columns.Add(new DataColumn("ValueMember", typeof(string))) ;
			contractColumnList.Columns.Add(new DataColumn("DisplayMember", typeof(string))) ;
			contractColumnList.Rows.Add(new object[]{"All", "All"}) ;
			contractColumnList.Rows.Add(new object[]{"ContractRef", "ContractRef"}) ;
			contractColumnList.Rows.Add(new object[]{"DiscountGroupString", "Discount Group"}) ;
			contractColumnList.Rows.Add(new object[]{"PricingReference", "Pricing Reference"}) ;
			contractColumnList.Rows.Add(new object[]{"StockString", "Stock"}) ;
			contractColumnList.Rows.Add(new object[]{"StockCategoryString", "Stock Category"}) ;
			contractColumnList.Rows.Add(new object[]{"StockGroupString", "Stock Group"}) ;
			contractColumnList.Rows.Add(new object[]{"SupplierContractRef", "SupplierContractRef"}) ;

			comboBox_ColumnName.DataSource = contractColumnList.DefaultView ;
			// The data source and the form's BindingContext are assigned before the members and
			// SelectedValue, so "All" can be located by its ValueMember when it is selected.
			comboBox_ColumnName.BindingContext = this.BindingContext ;
			comboBox_ColumnName.DisplayMember = "DisplayMember" ;
			comboBox_ColumnName.ValueMember = "ValueMember" ;
			comboBox_ColumnName.SelectedValue = "All" ;
			
			dataGridViewBase_DeliveryAddress.SetDefaultsForADataGridView() ; 
			// Every contact point, bank account and statement lookup here is linked to
			// entityLookup1, whose value is set from the account's MainEntity further down.
			bankAccountLookUp1.AssociatedEntityLookUp = entityLookup1 ;
			contactPointLookUp_InvoiceContactPoint.AssociatedEntityLookUp = entityLookup1 ;
			contactPointLookUp_PickListContactPoint.AssociatedEntityLookUp = entityLookup1 ;
			contactPointLookUp_OverrideAccountActualAddress.AssociatedEntityLookUp = entityLookup1 ;
			contactPointLookUp_DirectDebits.AssociatedEntityLookUp = entityLookup1 ;
			accountStatementUserControl1.EntityLookup = entityLookup1 ;
			accountPointsUserControl1.contactPointLookUp_PointsStatement.AssociatedEntityLookUp = entityLookup1 ;
			contactPointLookUp_EmailPackingSlip.AssociatedEntityLookUp = entityLookup1 ;

			// ReceivableManagerDR holds the role names tested in the rest of Load and in
			// HandleAccept, so it must be set before any of these checks.
			ReceivableService receivableService = ClientApplicationManager.Instance.Factory.GetReceivableService() ;
			this.ReceivableManagerDR = receivableService.GetReceivableManagerDR() ;
			
			// Contract Tab
			bool contractFormHandled = false ;
			// Either role keeps the contract tab. With only the view role the tab stays and the
			// grid is made read only below; with neither role the tab is removed.
			if (ClientApplicationManager.Instance.DoesUserContainSecurityRole(this.ReceivableManagerDR.ContractViewSecurityRole))
			{
				// User only has view, so must be handled
				contractFormHandled = true ;
			}
			if (ClientApplicationManager.Instance.DoesUserContainSecurityRole(this.ReceivableManagerDR.ContractMaintenanceSecurityRole))
			{
				// User has maintenance, so view can be handled elsewhere
				contractFormHandled = true ;
			}
			if (!contractFormHandled)
			{
				tabControl1.TabPages.Remove(tabPage_ReceivableContract) ;
			}

			// Points Statement
			bool pointsFormHandled = false ;
			// The points tab works the same way: either role keeps it, view alone makes the points
			// control read only, and neither role removes the tab.
			if (ClientApplicationManager.Instance.DoesUserContainSecurityRole(this.ReceivableManagerDR.PointsViewSecurityRole))
			{
				// User only has view, so must be handled
				pointsFormHandled = true ;
			}
			if (ClientApplicationManager.Instance.DoesUserContainSecurityRole(this.ReceivableManagerDR.PointsMaintenanceSecurityRole))
			{
				// User has maintenance, so view can be handled elsewhere
				pointsFormHandled = true ;
			}
			if (pointsFormHandled)
			{
				if (!ClientApplicationManager.Instance.DoesUserContainSecurityRole(this.ReceivableManagerDR.PointsMaintenanceSecurityRole))
				{
					accountPointsUserControl1.SetReadOnlyAsNoMaintenanceAuthority() ;
				}
			}
			else
			{
				tabControl1.TabPages.Remove(tabPage_Points) ;
			}

			// Load reads Rows[0] of both tables next, so the DataSet must carry at least one
			// Account row and one ReceivableAccount row.
			bindingSource_Account.DataSource = DataSet.Tables["Account"] ;
			bindingSource_ReceivableAccount.DataSource = DataSet.Tables["ReceivableAccount"] ;

			AccountDR accountDR = new AccountDR(DataSet.Tables["Account"].Rows[0]) ;
			ReceivableAccountDR receivableAccountDR = new ReceivableAccountDR(DataSet.Tables["ReceivableAccount"].Rows[0]) ;
			entityLookup1.IntValue = accountDR.MainEntity ;

			// set security read only
			if (!ClientApplicationManager.Instance.DoesUserContainSecurityRole(this.ReceivableManagerDR.ContractMaintenanceSecurityRole))
			{
				// Without contract maintenance the grid stays enabled but read only, and detaching
				// the context menu removes the add, edit and delete shortcuts.
				dataGridViewBase_ReceivableContracts.Enabled = true ;
				dataGridViewBase_ReceivableContracts.ReadOnly = true ;
				dataGridViewBase_ReceivableContracts.ContextMenuStrip = null ;
			}
			// With maintenance, the bulk update fields and the update and delete buttons become
			// editable. Without it, they are locked along with the export and load controls.
			if (ClientApplicationManager.Instance.DoesUserContainSecurityRole(this.ReceivableManagerDR.ContractMaintenanceSecurityRole))
			{
				dataGridViewBase_ReceivableContracts.Enabled = true ;
				dataGridViewBase_ReceivableContracts.ReadOnly = false ;
				// To Print Contract Details
				button_PrintContractDetails.ReadOnly = false ;
				// To Delete Contracts
				buttonDeleteSelectedContracts.ReadOnly = false ;
				buttonDeleteSelectedContracts.Enabled = true ;
				// To Load Contracts
				button_UpdateSelectedContracts.ReadOnly = false ;
				button_UpdateSelectedContracts.Enabled = true ;
				upperCaseEdit_NewContractRef.ReadOnly = false ;
				upperCaseEdit_NewContractSupplierContractRef.ReadOnly = false;
				dateEdit_NewContractEffective.ReadOnly = false ;
				dateEdit_NewContractExpiry.ReadOnly = false ;
				percentEdit_NewContractCostPlus.ReadOnly = false ;
				percentEdit_NewContractMarginClaim.ReadOnly = false ;
			}
			else
			{
				dataGridViewBase_ReceivableContracts.Enabled = true ;
				dataGridViewBase_ReceivableContracts.ReadOnly = true ;
				// To Delete Contracts
				buttonDeleteSelectedContracts.ReadOnly =  true ;
				buttonDeleteSelectedContracts.Enabled = false ;
				// To Load Contracts
				button_UpdateSelectedContracts.ReadOnly = true  ;
				button_UpdateSelectedContracts.Enabled = false ;
				upperCaseEdit_NewContractRef.ReadOnly = true ;
				upperCaseEdit_NewContractSupplierContractRef.ReadOnly = true ;
				dateEdit_NewContractEffective.ReadOnly = true ;
				dateEdit_NewContractExpiry.ReadOnly = true ;
				percentEdit_NewContractCostPlus.ReadOnly = true ;
				percentEdit_NewContractMarginClaim.ReadOnly = true ;
				button_ExportContract.ReadOnly = true ;
				button_LoadContractsOldPowerbaseFormat.ReadOnly = true;
				pathFilenameEdit_NewContractCsvFilename.ReadOnly = true ;
				button_LoadContracts.ReadOnly = true ;
			}

			// The contract group lookups are editable only with the group amend role. This role is
			// also the only one that enables Accept here, and HandleAccept then saves just the
			// groups for a user without full maintenance.
			if (ClientApplicationManager.Instance.DoesUserContainSecurityRole(this.ReceivableManagerDR.AccountContractGroupAmendSecurityRole))
			{
				receivableContractGroupLookUp1.ReadOnly = false ;
				receivableContractGroupLookUp2.ReadOnly = false ;
				receivableContractGroupLookUp3.ReadOnly = false ;
				receivableContractGroupLookUp4.ReadOnly = false ;
				receivableContractGroupLookUp5.ReadOnly = false ;
				receivableContractGroupLookUp6.ReadOnly = false ;
				receivableContractGroupLookUp7.ReadOnly = false ;
				receivableContractGroupLookUp8.ReadOnly = false ;
				button_Accept.ReadOnly = false ;
				button_Accept.Enabled = true ;
			}
			else
			{
				receivableContractGroupLookUp1.ReadOnly = true ;
				receivableContractGroupLookUp2.ReadOnly = true ;
				receivableContractGroupLookUp3.ReadOnly = true ;
				receivableContractGroupLookUp4.ReadOnly = true ;
				receivableContractGroupLookUp5.ReadOnly = true ;
				receivableContractGroupLookUp6.ReadOnly = true ;
				receivableContractGroupLookUp7.ReadOnly = true ;
				receivableContractGroupLookUp8.ReadOnly = true ;
			}

			// This matches the branch in HandleAccept that saves communications for a user who has
			// the overdue management role but not full maintenance.
			if (ClientApplicationManager.Instance.DoesUserContainSecurityRole(this.ReceivableManagerDR.OverdueManagementSecurityRole))
			{
				accountCommunicationUserControl1.Enabled = true ;
			}
			
			// A user without the no-margin-check role can see the switch but cannot change it.
			if (!ClientApplicationManager.Instance.DoesUserContainSecurityRole(this.ReceivableManagerDR.AccountNoMarginCheckSecurityRole))
			{
				switchEdit_NoMarginCheck.ReadOnly = true ;
			}

			// An Oid of zero or below means the account has not been saved yet. The title gets " -
			// NEW", the communication control is initialised with Oid 0, and every tab that needs
			// saved account history is removed.
			if (accountDR.Oid <= 0)
			{
				this.Text = this.Text + " - NEW" ;
				
				accountCommunicationUserControl1.Initialise(this.bindingSource_Account, 0, false, true, false) ;
				tabControl1.TabPages.Remove(tabPage_ReceivableContract) ;
				// General is selected before Summary goes: Mono leaves the page after a removed selected page hidden.
				tabControl1.SelectedTab = tabPage_General ;
				tabControl1.TabPages.Remove(tabPage_Summary) ;
				tabControl1.TabPages.Remove(tabPage_AccountStatement) ;
				tabControl1.TabPages.Remove(tabPage_Transacitons) ;
				tabControl1.TabPages.Remove(tabPage_Communication) ;
				tabControl1.TabPages.Remove(tabPage_Allocation) ;
				tabControl1.TabPages.Remove(tabPage_AccountMonth) ;
				tabControl1.TabPages.Remove(tabPage_Points) ;
			}
			else
			{
				// A company already set on a saved account stays fixed, while a saved account with
				// Company 0 can still have one chosen.
				if (accountDR.Company != 0) // Companies cannot be changed once saved
				{
					companyLookUp1.ReadOnly = true ;
				}

				// Get the entity name
				CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService() ;
				// Load assumes an Entity row exists for MainEntity, because Rows[0] of the result
				// is read at once.
				DataSet entityDS = commonService.GetDataSetFromSql("SELECT [Description] FROM Entity WHERE Oid=" + accountDR.MainEntity) ;
				EntityDR entityDR = new EntityDR(entityDS.Tables[0].Rows[0]) ;
				
				// For example, a form Text of "Account", a Code of "R100", an entity description
				// of "North" and an account description of "Depot" give the title "Account - R100
				// - North Depot".
				this.Text = this.Text + " - " + accountDR.Code + " - " + entityDR.Description + ' ' + accountDR.Description ;
				SetStatusPanelOid(accountDR.Oid.ToString()) ;

				// Each child control is initialised with the saved account Oid. The month control
				// also receives the transaction control instance as its last argument.
				accountMonthUserControl1.Initialise(accountDR.Oid, "Invoice", "Credit", "Journal", "Cash", accountTransactionUserControl1) ;
				accountPointsUserControl1.Initialise(DataSet, bindingSource_Account, accountDR.Oid, true, false) ;
				accountTransactionUserControl1.Initialise(accountDR.Oid, true, false) ;
				accountTransactionAllocateUserControl1.Initialise(accountDR.Oid, true, false) ;
				accountCommunicationUserControl1.Initialise(this.bindingSource_Account, accountDR.Oid, true, false, true) ;

				// The add and reverse buttons of the transaction control are switched off, so this
				// form cannot add or reverse transactions.
				accountTransactionUserControl1.Button_Add.Enabled = false ;
				accountTransactionUserControl1.Button_Reverse.Enabled = false ;

				accountStatementUserControl1.Initialise(bindingSource_Account, accountDR.Oid, true, false, false, false, false) ;
				dataGridViewBase_DeliveryAddress.DataSource = this.DataSet.Tables["ReceivableAccountDeliveryAddress"] ;

				int accountOid = accountDR.Oid ;
				// The summary tab shows HTML built by the service for this account.
				string html = receivableService.GetReceivableAccountSummaryHtml(accountOid) ;
				webBrowser1.DocumentText = html ;
			}

			// When the advertising system is active, the points and contract tabs are removed and
			// the invoice buttons hidden, whatever the roles checked above allowed.
			if (ClientApplicationManager.Instance.IsAdvertisingSystemActive)
			{
				tabControl1.TabPages.Remove(tabPage_Points) ;
				tabControl1.TabPages.Remove(tabPage_ReceivableContract) ;
				button_CreateInvoices.Visible = false ;
				button_TransportInvoices.Visible = false ;
			}

			// The direct debit and bank account roles come from the database manager row, not from
			// ReceivableManagerDR.
			DatabaseManagerDR databaseManagerDR = cService.GetDatabaseManagerDR() ;
			if (!ClientApplicationManager.Instance.DoesUserContainSecurityRole(databaseManagerDR.DirectDebitSecurityRole))
			{
				tabControl1.TabPages.Remove(tabPage_DirectDebit) ;
			}
			if (!ClientApplicationManager.Instance.DoesUserContainSecurityRole(databaseManagerDR.BankAccountManagementSecurityRole))
			{
				this.bankAccountLookUp1.Enabled = false ;
			}

			
			// The stock export controls are set enabled and editable as the last step, after every
			// role check above.
			groupBox1.Enabled = true;
			button_ExportStockFile.Enabled =  true ;
			pathFilenameEdit_StockExport.Enabled = true ;	
			this.baseCombo_StockFileExportSelection.Enabled = true ;
			button_ExportStockFile.ReadOnly = false ;	
			pathFilenameEdit_StockExport.ReadOnly = false ;	
			this.baseCombo_StockFileExportSelection.ReadOnly = false ;
		}
		
		/// <summary>
		/// The SecurityCrud table is optional. If its first row denies read, the exception carries
		/// ReadErrorText and the form is never shown. If it denies update, the form is made read
		/// only, apart from the statement's email copy button, and UpdateErrorText goes to the
		/// status strip. The read-only state is set before base.Show makes the form visible.
		/// </summary>
		public void Show()
		{
			DataTable securityCrudTable = null ;
			if (DataSet.Tables.Contains("SecurityCrud"))
			{
				securityCrudTable = DataSet.Tables["SecurityCrud"] ;
				SecurityCrudDR securityCrudDR = new SecurityCrudDR(securityCrudTable.Rows[0]) ;
				if (!securityCrudDR.Read)
				{
					throw new Exception(securityCrudDR.ReadErrorText) ;
				}
				else if (!securityCrudDR.Update)
				{
					this.SetFormReadOnly() ;
					accountStatementUserControl1.button_EmailCopy.ReadOnly = false ;
					this.StatusStripText = securityCrudDR.UpdateErrorText ;
				}
			}
			base.Show();
		}
				
		public override bool HandleAccept()
		{
			// EndEdit pushes values still pending in bound controls into the DataSet rows, so the
			// save includes the field being edited.
			bindingSource_Account.EndEdit() ;
			bindingSource_ReceivableAccount.EndEdit() ;
			try
			{
				ReceivableService receivableSS = ClientApplicationManager.Instance.Factory.GetReceivableService() ;
				// If they do not have the maintenance parameter then they can only update somethings
				if (!ClientApplicationManager.Instance.DoesUserContainSecurityRole(this.ReceivableManagerDR.MaintenanceSecurityRole)) 
				{
					DataSet returnDS = null ;
					string errString = string.Empty ;
					// A successful group save returns at once, so communications are not saved in
					// the same Accept. A failed group save records its message and moves on.
					if (ClientApplicationManager.Instance.DoesUserContainSecurityRole(this.ReceivableManagerDR.AccountContractGroupAmendSecurityRole))
					{
						try
						{
							// The returned DataSet, not the form's own DataSet, is what
							// AcceptHandler receives.
							returnDS = receivableSS.SetReceivableAccountContractGroups(DataSet) ;
							if (this.AcceptHandler != null)
							{
								this.AcceptHandler(returnDS) ;
							}
							return true ;
						}
						catch (Exception ex)
						{
							errString = ex.Message ;
						}
					}
					// If the group save failed but communications save, AcceptHandler still gets
					// the communication result. The method does not return, because errString is
					// set, so the group error is thrown next.
					if (ClientApplicationManager.Instance.DoesUserContainSecurityRole(this.ReceivableManagerDR.OverdueManagementSecurityRole))
					{
						try
						{
							returnDS = receivableSS.SetReceivableAccountCommunications(DataSet) ;
							if (this.AcceptHandler != null)
							{
								this.AcceptHandler(returnDS) ;
							}
							if (string.IsNullOrEmpty(errString))
							{
								return true ;
							}
						}
						catch (Exception ex)
						{
							// The messages from both failures are joined into one through
							// AddWithOr.
							errString = HelperString.AddWithOr(errString, ex.Message) ;
						}
					}
					// A user with neither limited role leaves errString empty and falls through to
					// the full account save below.
					if (!string.IsNullOrEmpty(errString))
					{
						throw new Exception(errString) ;
					}
				}
				
				DataSet ds = receivableSS.SetReceivableAccountDataSet(true, DataSet) ;
				if (this.AcceptHandler != null)
				{
					this.AcceptHandler(ds) ;
				}
				return true ;
			}
			catch (Exception e)
			{
				// Every failure ends here: its message goes to the status strip and false keeps
				// the form open.
				this.StatusStripText = e.Message ;
			}
			return false ;
		}

		/// <summary>
		/// Returns true when the form may close. Pending edits are committed first so the change
		/// list is complete, and with no changes the form closes without a prompt.
		/// </summary>
		public override bool HandleCancel()
		{
			bindingSource_Account.EndEdit() ;
			bindingSource_ReceivableAccount.EndEdit() ;
			// A non-empty result lists the changed members and is shown in the prompt.
			string changedMembers = HelperDataSet.GetMemberChangedDetails(DataSet) ;
			if (!string.IsNullOrEmpty(changedMembers))
			{
				string messageBoxString = changedMembers + "\r\n\r\nSave Changes?" ; 
				System.Windows.Forms.DialogResult res = System.Windows.Forms.MessageBox.Show(messageBoxString,
					"WARNING : Changes not saved",
					System.Windows.Forms.MessageBoxButtons.YesNoCancel,
					System.Windows.Forms.MessageBoxIcon.Warning,
					System.Windows.Forms.MessageBoxDefaultButton.Button1) ;
				// Yes closes only if the save succeeds. Cancel keeps the form open. No passes the
				// unsaved DataSet to CancelHandler and closes.
				if (res == System.Windows.Forms.DialogResult.Yes)
				{
					if (HandleAccept()) 
					{
						return true ;
					}
					return false ;
				}
				else if (res == System.Windows.Forms.DialogResult.Cancel)
				{
					return false ;
				}
				else if (res == System.Windows.Forms.DialogResult.No)
				{
					if (this.CancelHandler != null)
					{
						this.CancelHandler(DataSet) ;
					}
					return true ;
				}
			}
			return true ;
		}

		/// <summary>
		/// An Audit value of 0 means the account has no audit record. Throwing routes that message
		/// through DisplayException. Otherwise the audit DataSet opens in an AuditEdit window under
		/// the same MDI parent.
		/// </summary>
		private void button_Audit_Click(object sender, System.EventArgs e)
		{
			try
			{
				AccountDR accountDR = new AccountDR(DataSet.Tables["Account"].Rows[0]) ;
				if (accountDR.Audit == 0)
				{
					throw new Exception("No audit details to display") ;
				}
				else
				{
					CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService() ;
					DataSet ds = commonService.GetAuditDataSet(accountDR.Audit) ;
					AuditEdit form = new AuditEdit() ;
					form.MdiParent = this.MdiParent ;
					form.DataSet = ds ;
					form.Show() ;
				}
			}
			catch (Exception ex)
			{
				BaseForm.DisplayException(ex) ;
			}		
		}		

		/// <summary>
		/// Loads the contracts of one group, ordered by Oid, into bindingSource_ReceivableContract.
		/// The group Oid is read through ReceivableContractGroupDR from the first row of the form
		/// DataSet's first table.
		/// </summary>
		private void LoadReceivableContractDetails()
		{
			ReceivableContractGroupDR rcgDR = new ReceivableContractGroupDR(this.DataSet.Tables[0].Rows[0]) ;
			string selectSql = getReceivableContractBaseSql() ;
			selectSql += "WHERE ReceivableContract.OID is not null and ReceivableContract.ReceivableContractGroup = " + rcgDR.Oid + " " ; 
			selectSql += "ORDER by ReceivableContract.Oid " ;
			
			CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService() ;
			DataSet ds = commonService.GetDataSetFromSql(selectSql) ;

			bindingSource_ReceivableContract.DataSource = ds.Tables[0] ;
		}

		/// <summary>
		/// Returns the SELECT without a WHERE clause, and callers append their own WHERE and ORDER
		/// BY. The literal ends in a space, so appended text can start directly with a keyword.
		/// </summary>
		private string getReceivableContractBaseSql()
		{
			// Each display column joins Code and Description with a space and turns NULLs into
			// empty text, so Code "G1" with no description gives "G1 ". The LEFT joins keep
			// contracts that have no stock, group, category or discount group.
			const string selectSql = @"
SELECT 
    ReceivableContract.*, 
	coalesce(DiscountGroup.Code,'') +' '+ coalesce(DiscountGroup.Description,'') as DiscountGroupString, 
	coalesce(StockCategory.Code,'') +' '+ coalesce(StockCategory.Description,'') as StockCategoryString, 
	coalesce(StockGroup.Code,'') +' '+ coalesce(StockGroup.Description,'') as StockGroupString, 
	Stock.CodeAndFullDescription as StockString, 
	Stock.PowerbaseCode as StockPowerbaseCode 
FROM ReceivableContract 
	LEFT OUTER JOIN Stock on Stock.Oid = ReceivableContract.Stock 
	LEFT OUTER JOIN StockGroup on StockGroup.Oid = ReceivableContract.StockGroup 
	LEFT OUTER JOIN StockCategory on StockCategory.Oid = ReceivableContract.StockCategory 
	LEFT OUTER JOIN DiscountGroup on DiscountGroup.Oid = ReceivableContract.DiscountGroup " ;
			return selectSql ;
		}

		/// <summary>
		/// Re-reads one contract by Oid with the base query so the joined display columns are
		/// current, copies the values into the existing grid row, then brings that row into view.
		/// </summary>
		private void updateReceivableContractRowFromSelectQuery(int oid, DataRow browseRow)
		{
			string selectSql = getReceivableContractBaseSql() ;
			selectSql += " WHERE ReceivableContract.Oid=" + oid + " " ;
			
			CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService() ;
			DataSet recontractDS = commonService.GetDataSetFromSql(selectSql) ;
			setReceivableContractNonDBfield(recontractDS) ;
			// If no row or several rows come back, browseRow keeps its current values but is still
			// made visible.
			if (recontractDS != null && recontractDS.Tables[0].Rows.Count == 1)
			{
				DataRow recontractRow = recontractDS.Tables[0].Rows[0] ;
				VeldazoDR.CopyFromOneRowToAnotherRow(recontractRow, browseRow) ;
			}
			DataGridViewBase.SetRowVisibleInDataGridView(dataGridViewBase_ReceivableContracts, browseRow) ;
		}

		/// <summary>
		/// Returns the first table of the DataSet itself, so callers can bind the result directly.
		/// </summary>
		private DataTable setReceivableContractNonDBfield(DataSet ds)   
		{
			DataTable dataTable = ds.Tables[0] ;
			foreach (DataRow dRow in dataTable.Rows)  
			{
				// Currently no calcualted fields
				ReceivableContractDR theDR = new ReceivableContractDR(dRow) ;
			}
			return dataTable ;
		}
			
		/// <summary>
		/// Loads every contract of the current account, sorted by discount group, category, group
		/// and stock codes. The add and edit callbacks rely on the grid being bound to
		/// bindingSource_ReceivableContract over a DataTable.
		/// </summary>
		private void LoadReceivableContracts()
		{
			AccountDR accountDR = new AccountDR(DataSet.Tables["Account"].Rows[0]) ;

			string selectSql = getReceivableContractBaseSql() + " WHERE ReceivableContract.OID is not null and ReceivableContract.ReceivableAccount = " + accountDR.Oid ;
			selectSql += " ORDER BY DiscountGroup.Code, StockCategory.Code, StockGroup.Code, Stock.Code" ;
			
			CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService() ;
			DataSet ds = commonService.GetDataSetFromSql(selectSql) ;

			DataTable updatedTable = setReceivableContractNonDBfield(ds) ;
			bindingSource_ReceivableContract.DataSource = updatedTable ;
			dataGridViewBase_ReceivableContracts.DataSource = bindingSource_ReceivableContract ;
		}

		#region Handlers for Contracts
		private void HandleReceivableContractAddEvent(object sender, System.EventArgs e)
		{
			HandleReceivableContractAdd() ; 
		}
		
		private void HandleReceivableContractEditEvent(object sender, System.EventArgs e)
		{
			HandleReceivableContractEdit() ; 
		}
		
		private void HandleReceivableContractDeleteEvent(object sender, System.EventArgs e)
		{
			HandleReceivableContractDelete() ; 
		}
		
		/// <summary>
		/// Builds a one-row ReceivableContract table from ReceivableContractDR.DBColumnDefinitions,
		/// tags it with this account's Oid and opens ReceivableContractEdit on it. The new contract
		/// reaches the grid only when that form calls ReceivableContractAddCallback.
		/// </summary>
		private void HandleReceivableContractAdd()
		{
			try
			{
				// Need to add one
				DataSet ds = new DataSet() ;
				DataTable dataTable = new DataTable("ReceivableContract") ;
				VeldazoDR.AddColumnsToTable(dataTable, ReceivableContractDR.DBColumnDefinitions) ;
				dataTable.TableName = "ReceivableContract" ;
				dataTable.Rows.Add(dataTable.NewRow()) ;
				ds.Tables.Add(dataTable) ;

				ReceivableContractGroupDR rcgDR = new ReceivableContractGroupDR(this.DataSet.Tables[0].Rows[0]) ;
				ReceivableContractDR recontractDR = new ReceivableContractDR(dataTable.Rows[0]) ;
				AccountDR accountDR = new AccountDR(DataSet) ;
				recontractDR.ReceivableAccount = accountDR.Oid ;

				ReceivableContractEdit theForm = new ReceivableContractEdit() ;
				theForm.DataSet = ds ;
				theForm.MdiParent = this.MdiParent ;
				theForm.AcceptHandler = new Callback(ReceivableContractAddCallback) ;
				theForm.Show() ;
			}
			catch (Exception e)
			{
				StatusStripText = e.Message ;
			}
		}

		/// <summary>
		/// Returns quietly if this form has been closed or no DataSet came back. If the grid has a
		/// table, a row is appended, given the saved Oid, and filled by re-querying; otherwise the
		/// whole list is reloaded.
		/// </summary>
		private void ReceivableContractAddCallback(object callBackObject)
		{
			try
			{
				if (this.IsDisposed)
				{
					return ;
				}
				DataSet ds = callBackObject as DataSet ;
				if (ds == null)
				{
					return ;
				}
				
				System.Windows.Forms.BindingSource bindingSource = dataGridViewBase_ReceivableContracts.DataSource as System.Windows.Forms.BindingSource ;
				DataTable table = bindingSource.DataSource as DataTable ;
				if (table == null)
				{
					LoadReceivableContracts() ;
				}
				else
				{
					DataRow newRow = table.NewRow() ;
					table.Rows.Add(newRow) ;
					ReceivableContractDR rcDR = new ReceivableContractDR(ds.Tables[0].Rows[0]) ;
					// The Oid is written before the re-query because the new row is still empty
					// and the copy fills the other columns.
					newRow["Oid"] = rcDR.Oid ;
					updateReceivableContractRowFromSelectQuery(rcDR.Oid, newRow) ;
				}
			}
			catch (Exception e)
			{
				StatusStripText = e.Message ;
			}
		}

		/// <summary>
		/// The edit form gets a fresh DataSet from the service, keyed by the highlighted row's Oid.
		/// The grid row changes only when the edit form calls back.
		/// </summary>
		private void HandleReceivableContractEdit()
		{
			try
			{
				DataRow recontractRow = dataGridViewBase_ReceivableContracts.GetHighlightedDataRowFromDataGridView() ;
				ReceivableContractDR recontractDR = new ReceivableContractDR(recontractRow) ;
				int oid = recontractDR.Oid ;

				ReceivableService receivableSS = ClientApplicationManager.Instance.Factory.GetReceivableService() ;
				DataSet ds = receivableSS.GetReceivableContractDataSet(oid) ;

				ReceivableContractEdit theForm = new ReceivableContractEdit() ;
				theForm.MdiParent = this.MdiParent ;
				theForm.DataSet = ds ;
				theForm.AcceptHandler = new Callback(ReceivableContractEditCompleteCallback) ;
				theForm.Show() ;			
			}
			catch (Exception e)
			{
				StatusStripText = e.Message ;
			}
		}

		/// <summary>
		/// Finds the grid row whose Oid matches the returned contract and refreshes it from the
		/// database. The search stops at the first match, and nothing changes if no row matches.
		/// </summary>
		private void ReceivableContractEditCompleteCallback(object callbackObject)
		{
			if (this.IsDisposed)
			{
				return ;
			}
			try
			{
				DataSet ds = callbackObject as DataSet ;
				if (ds != null && ds.Tables[0].Rows.Count > 0)
				{
					int oid = (int)ds.Tables[0].Rows[0]["Oid"] ;
					System.Windows.Forms.BindingSource bindingSource = dataGridViewBase_ReceivableContracts.DataSource as System.Windows.Forms.BindingSource ;
					DataTable table = bindingSource.DataSource as DataTable ;
					foreach (DataRow dataRow in table.Rows)
					{
						ReceivableContractDR rcDR = new ReceivableContractDR(dataRow) ;
						if (rcDR.Oid == oid)
						{	
							updateReceivableContractRowFromSelectQuery(oid, dataRow) ;
							break ;
						}
					}
				}
			}
			catch (Exception e)
			{
				StatusStripText = e.Message ;
			}
		}

		/// <summary>
		/// The service delete runs first. If it throws, the row stays in the grid and the message
		/// goes to the status strip.
		/// </summary>
		private void HandleReceivableContractDelete()
		{
			try
			{
				DataRow recontractRow = dataGridViewBase_ReceivableContracts.GetHighlightedDataRowFromDataGridView() ;
				ReceivableContractDR recontractDR = new ReceivableContractDR(recontractRow) ;
				int oid = recontractDR.Oid ;

				ReceivableService receivableSS = ClientApplicationManager.Instance.Factory.GetReceivableService() ;
				receivableSS.DeleteReceivableContract(oid) ;
				// Rows.Remove drops the row from the table outright instead of marking it deleted,
				// so nothing is left pending for a later save.
				recontractRow.Table.Rows.Remove(recontractRow) ;			
			}
			catch (Exception e)
			{
				StatusStripText = e.Message ;
			}
		}
		/// <summary>
		/// Applies the bulk update fields to each selected contract, one save per contract, and
		/// always reloads the list in the finally block.
		/// </summary>
		private void button_UpdateSelectedContracts_Click(object sender, System.EventArgs e)
		{
			try
			{
				try
				{
					string newSupplierContractRef = upperCaseEdit_NewContractSupplierContractRef.Text ;
					ArrayList listOfSelected = dataGridViewBase_ReceivableContracts.GetSelectedDataRows() ;
					ReceivableService receivableSS = ClientApplicationManager.Instance.Factory.GetReceivableService() ;
					foreach (DataRow dr in listOfSelected)
					{
						ReceivableContractDR reContractDR = new ReceivableContractDR(dr) ;
						DataSet ds = receivableSS.GetReceivableContractDataSet(reContractDR.Oid) ;
						ReceivableContractDR recDR = new ReceivableContractDR(ds.Tables[0].Rows[0]) ;
						// Only filled inputs overwrite a value: non-empty text, a date other than
						// DateTime.MinValue, or a percentage above zero. With only Cost Plus 5
						// entered, each selected contract gets CostPlusMargin 5 and keeps its
						// other values. A percentage of zero cannot be set this way.
						if (!String.IsNullOrEmpty(upperCaseEdit_NewContractRef.Text))
						{
							recDR.ContractRef = upperCaseEdit_NewContractRef.Text ;
						}
						if (!String.IsNullOrEmpty(upperCaseEdit_NewContractSupplierContractRef.Text))
						{
							recDR.SupplierContractRef = upperCaseEdit_NewContractSupplierContractRef.Text ;
						}
						if (dateEdit_NewContractExpiry.DateTimeValue != DateTime.MinValue)
						{
							recDR.ExpiryDate = dateEdit_NewContractExpiry.DateTimeValue ;
						}
						if (dateEdit_NewContractEffective.DateTimeValue != DateTime.MinValue)
						{
							recDR.EffectiveDate = dateEdit_NewContractEffective.DateTimeValue ;
						}
						if (percentEdit_NewContractCostPlus.DecimalValue > 0)
						{
							recDR.CostPlusMargin = percentEdit_NewContractCostPlus.DecimalValue ;
						}
						if (percentEdit_NewContractMarginClaim.DecimalValue > 0)
						{
							recDR.MarginProtectionClaimPercent = percentEdit_NewContractMarginClaim.DecimalValue ;
						}
						// Each contract is saved as it is processed, so a failure part way leaves
						// the earlier contracts saved and stops the loop.
						receivableSS.SetReceivableContractDataSet(ds) ;
					}
				}
				catch (Exception ex)
				{
					StatusStripText = ex.Message ;
				}
			}
			finally
			{
				LoadReceivableContracts() ;
			}
		}

		/// <summary>
		/// The list is re-read whenever the grid becomes visible, such as when the contracts tab is
		/// shown, so it reflects saves made elsewhere.
		/// </summary>
		private void dataGridViewBase_ReceivableContracts_VisibleChanged(object sender, System.EventArgs e)
		{
			if (dataGridViewBase_ReceivableContracts.Visible)
			{
				LoadReceivableContracts() ;
			}
		}
		#endregion

		/// <summary>
		/// Deletes the selected contracts one by one by Oid. The first failure stops the loop and
		/// leaves the earlier deletions in place. The reload in finally runs either way, so the
		/// grid matches the database.
		/// </summary>
		private void button_DeleteSelectedContracts_Click(object sender, System.EventArgs e)
		{
			try
			{
				try
				{
					ArrayList listOfSelected = dataGridViewBase_ReceivableContracts.GetSelectedDataRows() ;
					ReceivableService receivableSS = ClientApplicationManager.Instance.Factory.GetReceivableService() ;
					foreach (DataRow dr in listOfSelected)
					{
						ReceivableContractDR reContractDR = new ReceivableContractDR(dr) ;
						receivableSS.DeleteReceivableContract(reContractDR.Oid) ;
					}
				}
				catch (Exception ex)
				{
					StatusStripText = ex.Message ;
				}
			}
			finally
			{
				LoadReceivableContracts() ;
			}
		}
	}
}
