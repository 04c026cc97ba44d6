/*
 * Edits one sales order held in the form's DataSet, which carries the SalesOrder, SalesOrderLine
 * and PackingSlip tables and an optional SecurityCrud table. Show applies permissions first. Load
 * then binds the grids, sets which controls are read-only from the receivable manager settings,
 * security roles and the order's invoice and packing slip status, and takes an edit lock that
 * Dispose releases only while the current user still holds it. The branch and receivable account
 * rows are cached and fetched again only when the selection changes. An optional timer saves the
 * order after 15 idle minutes. IsValid is the last check before saving and throws with a message
 * for the first hard failure or for all of the soft failures.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Veldazo;

namespace Veldazo
{
	public partial class SalesOrderEdit : BaseEditForm
	{
        /// <summary>
        /// Service proxies come from the application factory when the form is built, and the
        /// methods below share them for queries, locking and account loads.
        /// </summary>
        private CommonService cService = ClientApplicationManager.Instance.Factory.GetCommonService();
        private StockService sService = ClientApplicationManager.Instance.Factory.GetStockService();
	    private AccountService aService = ClientApplicationManager.Instance.Factory.GetAccountService();
        private ReceivableService rService = ClientApplicationManager.Instance.Factory.GetReceivableService();
		private PayableService pService = ClientApplicationManager.Instance.Factory.GetPayableService();
		/// <summary>
		/// The caller sets this before Load. When it is not empty, Load selects the first line
		/// whose stock code matches it exactly and focuses the lines grid.
		/// </summary>
		public string HighlightedStockCode = string.Empty;
		/// <summary>
		/// LoadReceivableAccountDR records the time of each account fetch here. Because MinValue
		/// counts as never loaded, the first check always falls through to a load.
		/// </summary>
		private DateTime LastAccountReload = DateTime.MinValue;
        private StockAndGarleRixLineHelper stockAndGarleRixLineHelper = new StockAndGarleRixLineHelper();

        public SalesOrderEdit()
		{
			InitializeComponent();
            // Links the delivery address lookup to the account lookup. Load makes the same link
            // again.
            receivableAccountDeliveryAddressLookUp_DeliveryAddress.ReceivableAccountLookUp = receivableAccountLookUp_ReceivableAccount;
			// Each combo is filled from its enum, and the second argument is the initial
			// selection.
			baseCombo_InvoiceStatus.InitialiseComboUsingEnum(typeof(enumSalesOrderInvoiceStatus), enumSalesOrderInvoiceStatus.Open);
			baseCombo_InvoiceCreateTime.InitialiseComboUsingEnum(typeof(enumReceivableAccountInvoiceCreateTime), enumReceivableAccountInvoiceCreateTime.AsScheduled);
			baseCombo_InvoiceCreateTime1.InitialiseComboUsingEnum(typeof(enumReceivableAccountInvoiceCreateTime), enumReceivableAccountInvoiceCreateTime.AsScheduled);
			baseCombo_SalesORderType.InitialiseComboUsingEnum(typeof(enumSalesOrderType), enumSalesOrderType.Sale);
			baseCombo_MarginStatus.InitialiseComboUsingEnum(typeof(enumSalesOrderMarginStatus), enumSalesOrderMarginStatus.None);
			baseCombo_PackingSlipFormat.InitialiseComboUsingEnum(typeof(enumReceivableAccountPackingSlipFormat), enumReceivableAccountPackingSlipFormat.ReducedInformation);
			baseCombo_PackingSlipStatus.InitialiseComboUsingEnum(typeof(enumSalesOrderPackingSlipStatus), enumSalesOrderPackingSlipStatus.Required);
			baseCombo_CashSalePaymentMethod.InitialiseComboUsingEnum(typeof(enumPaymentMethod), enumPaymentMethod.None);
			baseCombo_CashSaleSecondaryPaymentMethod.InitialiseComboUsingEnum(typeof(enumSecondaryPaymentMethod), enumSecondaryPaymentMethod.None);
			baseCombo_PointsMethod.InitialiseComboUsingEnum(typeof(enumReceivablePointsCalculationMethod), enumReceivablePointsCalculationMethod.Receipt);
			baseCombo_Status.InitialiseComboUsingEnum(typeof(enumSalesOrderStatus), enumSalesOrderStatus.Open);
			baseCombo_SalesOrderBackOrderPackingSlipWatermarkText.InitialiseComboUsingEnum(typeof(enumSalesOrderBackOrderPackingSlipWatermarkText), enumSalesOrderBackOrderPackingSlipWatermarkText.None);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
            // Only a saved order (Oid other than -1) can hold an edit lock. The COUNT returns 1
            // only when EditLockByuser is the current user, so a lock held by another user is left
            // in place.
            if ((salesOrderDR != null) && (salesOrderDR.Oid != -1))
            {
                string sql = "EXEC sp_executesql N'SELECT COUNT(Oid) FROM SalesOrder ";
                sql += " WHERE Oid = @Oid";
                sql += " AND EditLockByuser = @User',N'@Oid int, @User int',";
                sql += salesOrderDR.Oid + "," + ClientApplicationManager.Instance.UserOid;
                DataSet ds = cService.GetDataSetFromSql(sql);
                if (HelperObject.ObjectToInt(ds.Tables[0].Rows[0][0]) == 1)
                {
                    //need to unlock the order
                    try
                    {
                        // Exceptions are swallowed so that disposal still goes on to stop the
                        // timer and call base.Dispose.
                        rService.UnlockSalesOrder(salesOrderDR.Oid);
                    }
                    catch
                    {
                        //ignore any exceptions here.
                    }
                }
            }
			// The timer is stopped and released so that no further autosave tick runs once the
			// form is disposed.
			if (timer != null)
			{
				timer.Stop();
				timer.Dispose();
				timer = null;
			}
			base.Dispose( disposing );
		}

        /// <summary>
        /// On show, check for update permissions on the sales order
        /// </summary>
        public new void Show()
        {
            // Because of `new`, these checks run only when Show is called through a SalesOrderEdit
            // reference. If the first SecurityCrud row denies Read, the method throws before
            // showing the form. If it denies Update, the form opens read-only. If there is no
            // SecurityCrud table, nothing is restricted.
            DataTable dt = null;
            if (DataSet.Tables.Contains("SecurityCrud"))
            {
                dt = DataSet.Tables["SecurityCrud"];
                SecurityCrudDR dr = new SecurityCrudDR(dt.Rows[0]);
                if (!dr.Read)
                {
                    throw new Exception(dr.ReadErrorText);
                }
                if (!dr.Update)
                {
                    SetFormReadOnly();
                    button_InvoiceAndPrint.Enabled = false;
                    receivableAccountLookUp_ReceivableAccount.Enabled = false;
                    receivableAccountLookUp_OverrideBillToReceivableAccount.Enabled = false;
                    tabControl1.Enabled = false;
                    StatusStripText = dr.UpdateErrorText;
                }
            }
            base.Show();
        }

		private void SalesOrderEdit_Load(object sender, System.EventArgs e)
		{
			// Binding errors go to the status strip and are not raised to the user.
			bindingSource_SalesOrder.DataError+=new BindingManagerDataErrorEventHandler(bindingSource_SalesOrder_DataError);
			baseCombo_InvoiceCreateTime1.ReadOnly = true;

			// Status combos only display values that come from the order row.
			baseCombo_Status.ReadOnly = true;
			baseCombo_InvoiceStatus.ReadOnly = true;
			baseCombo_MarginStatus.ReadOnly = true;
			baseCombo_PackingSlipStatus.ReadOnly = true;

            receivableAccountDeliveryAddressLookUp_DeliveryAddress.ReceivableAccountLookUp = receivableAccountLookUp_ReceivableAccount;
            stockLookUp_Stock.ReceivableAccountLookup = receivableAccountLookUp_ReceivableAccount;

			SetUpMenuItemsInGrids();
			SetupDataGridViews();

			// An Oid of zero or less marks an unsaved order, and the title shows its code with the
			// NEW marker.
			SalesOrderDR dr = new SalesOrderDR(DataSet.Tables["SalesOrder"].Rows[0]);
			if (dr.Oid <= 0)
			{
				this.Text = this.Text + " " + dr.Code + " - NEW Sales Order";
			}
			else
            {
                this.Text = this.Text + " " + dr.Code;
                // Adds the entity and account descriptions to the title. Any failure in these
                // lookups is ignored, so the title keeps just the code.
                try
                {
                    DataSet accountDataSet = aService.GetAccountDataSet(dr.ReceivableAccount);
                    AccountDR account = new AccountDR(accountDataSet);
                    DataSet entityDataSet = cService.GetEntityDataSet(false, account.MainEntity, false, false, false, false, false, false, false, false);
                    EntityDR entity = new EntityDR(entityDataSet);
                    this.Text = this.Text + " - " + entity.Description + " " + account.Description;
                }
                catch { }
				SetStatusPanelOid (dr.Oid.ToString());
			}

			colOrdered.DefaultCellStyle = QuantityEdit.GetDataGridViewCellStyle;
			colDeliveredToday.DefaultCellStyle = QuantityEdit.GetDataGridViewCellStyle;
			colQuantity.DefaultCellStyle = QuantityEdit.GetDataGridViewCellStyle;
			colOrderedMT.DefaultCellStyle = QuantityEdit.GetDataGridViewCellStyle;
			colBackOrder.DefaultCellStyle = QuantityEdit.GetDataGridViewCellStyle;
			colPrice.DefaultCellStyle = PriceEdit.GetDataGridViewCellStyle;
			colNettPrice.DefaultCellStyle = PriceEdit.GetDataGridViewCellStyle;

			// The receivable manager settings are fetched fresh. They decide autosave, the allowed
			// payment methods, tab stops, the copy button and the price and cost roles used below.
			receivableManagerDR = rService.GetReceivableManagerDR();			
			if (receivableManagerDR.AutosavePendingSalesOrders)
			{
				lastActionTime = DateTime.Now;
				// Ticks every minute, and timer_Tick saves only once lastActionTime is more than
				// 15 minutes old.
				timer = new Timer();
				timer.Interval = 60000;  //60000 ms = 1 min
				timer.Tick += new EventHandler(timer_Tick);
				timer.Start();
			}
			if (!receivableManagerDR.CashSalesAllowDirectCredit)
			{
				// Removing an item by its enum value stops that payment method from being offered.
				baseCombo_CashSalePaymentMethod.RemoveItem ((int)enumPaymentMethod.CashSaleDirectCredit);
			}
			if (!receivableManagerDR.CashSalesAllowOnlineCCard)
			{
				baseCombo_CashSalePaymentMethod.RemoveItem ((int)enumPaymentMethod.CashSaleOnlineCCard);
			}
			if (receivableManagerDR.SalesOrderIncludeClientReferenceTabStop)
			{
				nameEdit_ClientOrderReference.TabStop = true;
			}
			if (receivableManagerDR.SalesOrderIncludeClientNotesTabStop)
			{
				memoEdit_ClientNotes.TabStop = true;
			}
			if (receivableManagerDR.HideSalesOrderCopyButton)
			{
				button_CopySalesOrder.Visible = false;
			}
            // salesOrderDR was set in SetupDataGridViews, so that call must stay above this point.
            // Once the order is invoiced, both account lookups are read-only. The receivable
            // account stays reachable by Tab only when its account has a credit limit other than
            // zero.
            if (salesOrderDR.InvoiceStatus == enumSalesOrderInvoiceStatus.Open)
			{
				//can only change the bill from account if not yet invoiced
				receivableAccountLookUp_OverrideBillToReceivableAccount.ReadOnly = false;
				receivableAccountLookUp_ReceivableAccount.ReadOnly = false;
			}
			else
			{
				receivableAccountLookUp_OverrideBillToReceivableAccount.ReadOnly = true;
				receivableAccountLookUp_ReceivableAccount.ReadOnly = true;
				receivableAccountLookUp_ReceivableAccount.TabStop = false;
                DataSet adataSet = aService.GetAccountDataSet(dr.ReceivableAccount);
                AccountDR account = new AccountDR(adataSet);
                if (account.CreditLimit != 0)
                {
                    receivableAccountLookUp_ReceivableAccount.TabStop = true;
                }
			}
			
			// The branch can be changed only while a packing slip is still Required.
			if (salesOrderDR.PackingSlipStatus == enumSalesOrderPackingSlipStatus.Required)
			{
				branchLookUp_Branch.ReadOnly = false;
			}
			else
			{
				branchLookUp_Branch.ReadOnly = true;
				branchLookUp_Branch.TabStop = false;
			}

			// A staff lock makes the whole form read-only except the lock button. The staff
			// description is looked up so the progress text names who holds the lock.
			if (salesOrderDR.LockedByStaff != 0)
			{
				SetFormReadOnly();
				button_LockOnOff.Enabled = true;
				string sql4 = "EXEC sp_executesql N'Select Description from Staff where Oid = @Oid',N'@Oid int',";
				sql4 += salesOrderDR.LockedByStaff;
				DataSet ds4 = cService.GetDataSetFromSql(sql4);
				DisplayProgress("SALES ORDER LOCKED by "  + HelperObject.ObjectToString(ds4.Tables[0].Rows[0][0]));
			}
			// Without the price and discount role, discount, price and cost are all read-only.
			// Cost price is therefore editable only when the user holds both this role and the
			// cost-price role below.
			if (!(ClientApplicationManager.Instance.DoesUserContainSecurityRole(receivableManagerDR.SalesOrderPriceAndDiscountSecurityRole) ))
			{
				colDiscountPercent.ReadOnly = true;
				colPrice.ReadOnly = true;
				colCostPrice.ReadOnly = true;
			}
			if (!(ClientApplicationManager.Instance.DoesUserContainSecurityRole(receivableManagerDR.SalesOrderCostPriceSecurityRole) ))
			{
				colCostPrice.ReadOnly = true;
			}
			moneyEdit_AmountTendered.ReadOnly = true;
			redisplaySalesOrderTotals();
			
			receivableAccountDeliveryAddressLookUp_DeliveryAddress.ReceivableAccountLookUp = receivableAccountLookUp_ReceivableAccount;
			
			contactPointLookUp1.AssociatedReceivableAccountLookUp = receivableAccountLookUp_ReceivableAccount;
			contactPointLookUp_ForInvoice.AssociatedReceivableAccountLookUp = receivableAccountLookUp_ReceivableAccount;
			// For a saved order with lines, the binding moves to the last record and the first
			// cell of the last grid row is selected.
			if ((salesOrderDR.Oid != -1) && (DataSet.Tables["SalesOrderLine"].Rows.Count > 0))
			{
				bindingSource_SalesOrderLines.MoveLast();
				dataGridViewBase_Lines[0, dataGridViewBase_Lines.RowCount-1].Selected = true;
			}
			//lock it, this unlocks it when form is disposed
            rService.LockSalesOrder(salesOrderDR.Oid);
			// The handler is attached only now, so the combo selections made during setup above do
			// not reach it.
			baseCombo_CashSalePaymentMethod.SelectedValueChanged += new EventHandler(baseCombo_CashPaymentMethod_SelectedIndexChanged);
			CheckAndLoadBranchDR();
			branchLookUp_Branch.RestrictStaffInputBranch = true;
			// Only saved orders load the account here. For a cash sale account, disableCashSave
			// runs and its result is not used.
			if (dr.Oid > 0)
			{
				CheckAndLoadReceivableAccountDR();
				if ((this.ReceivableAccountDR != null) &&
					(this.ReceivableAccountDR.CashSaleAccount))
				{
					disableCashSave();
				}
			}
			if (!string.IsNullOrEmpty(HighlightedStockCode))
			{
				foreach (DataGridViewRow dgr in dataGridViewBase_Lines.Rows)
				{
					// The cell value is cast straight to string, and the loop stops at the first
					// exact match.
					string stockCode = (string)dgr.Cells[ColStockCode.Index].Value;
					if (stockCode == HighlightedStockCode)
					{
						dataGridViewBase_Lines[0, dataGridViewBase_Lines.Rows.IndexOf(dgr)].Selected = true;
						dataGridViewBase_Lines.Focus();
						break;
					}
				}
			}
		}

		/// <summary>
		/// Keeps BranchDR in step with the branch lookup. An Oid of 0 means no branch is selected,
		/// and the cached BranchDR is left unchanged.
		/// </summary>
		private void CheckAndLoadBranchDR()
		{
			//ensure we always have the latest branch
			int branchOid = branchLookUp_Branch.IntValue;
			if (branchOid == 0)
			{
				//not valid
				return;
			}
			
			// The branch is fetched only when nothing is cached or the selected branch differs
			// from the cached one.
			if ((BranchDR == null) || (BranchDR.Oid != branchOid))
			{
				DataSet ds = cService.GetBranchDataSet(false, branchOid);
				BranchDR = new BranchDR(ds);
			}
		}

		/// <summary>
		/// Clears the cache when no account is selected. Otherwise it fetches the account only when
		/// nothing is cached or the selected Oid differs from the cached one.
		/// </summary>
		private void LoadReceivableAccountDR()
		{
			//ensure we always have the latest ReceivableAccountAccount
			//not valid or readonly
			int receivableAccountOid = receivableAccountLookUp_ReceivableAccount.IntValue;
			if (receivableAccountOid == 0)
			{
				ReceivableAccountDR = null;
				return;
			}

			if ((ReceivableAccountDR == null) ||
			(receivableAccountOid != ReceivableAccountDR.Oid))
			{
				DataSet ds = rService.GetReceivableAccountDataSet(false, receivableAccountOid, false, false);
				LastAccountReload = DateTime.Now;
				ReceivableAccountDR = new ReceivableAccountDR(ds.Tables["ReceivableAccount"].Rows[0]);
				lastAccountOid = ReceivableAccountDR.Oid;

				// For an unsaved order (row state Added), the invoice create time and packing slip
				// format are copied from the account, the points method is set to Invoice, and
				// both invoice-time combos are updated to match.
				if (salesOrderDR.Row.RowState == DataRowState.Added)
				{
					salesOrderDR.InvoiceCreateTime = ReceivableAccountDR.InvoiceCreateTime;
					salesOrderDR.PackingSlipFormat = ReceivableAccountDR.PackingSlipFormat;
					salesOrderDR.PointsCalculationMethod = enumReceivablePointsCalculationMethod.Invoice;
					baseCombo_InvoiceCreateTime.SelectedValue = salesOrderDR.InvoiceCreateTime;
					baseCombo_InvoiceCreateTime1.SelectedValue = salesOrderDR.InvoiceCreateTime;
				}
				// A cash sale account always imposes its invoice create time, even on a saved
				// order.
				if (ReceivableAccountDR.CashSaleAccount)
				{
					salesOrderDR.InvoiceCreateTime = ReceivableAccountDR.InvoiceCreateTime;
					baseCombo_InvoiceCreateTime.SelectedValue = salesOrderDR.InvoiceCreateTime;
					baseCombo_InvoiceCreateTime1.SelectedValue = salesOrderDR.InvoiceCreateTime;
				}
                // The Account table in the same DataSet supplies MainEntity. That entity's email
                // contact point fills the email field, which is left unchanged when there is no
                // such contact point.
                DataTable dataTable = ds.Tables["Account"];
				AccountDR account = new AccountDR(dataTable); 
				//have to load the MAin Entity
				DataSet dataSetEntity = cService.GetEntityDataSet(false, account.MainEntity, true, false, false, false, false, false, false, false);
				EntityDR entity = new EntityDR(dataSetEntity);
				ContactPointDR contactPointDR = EntityDR.GetContactPointFromDataSet(dataSetEntity, entity.EmailContactPoint);
				if (contactPointDR != null)
				{
					generalTextEdit_EmailSalesOrderDetails.Text = contactPointDR.DeliveryAddress;
				}
			}
		}

		/// <summary>
		/// Decides whether a reload is needed and then defers to LoadReceivableAccountDR. A
		/// selection of 0 clears the cache.
		/// </summary>
		private void CheckAndLoadReceivableAccountDR()
		{
			//ensure we always have the latest ReceivableAccountAccount
			//not valid or readonly
			int receivableAccountOid = receivableAccountLookUp_ReceivableAccount.IntValue;
			if (receivableAccountOid == 0)
			{
				ReceivableAccountDR = null;
				return;
			}

			if ((ReceivableAccountDR != null) && 
				(receivableAccountOid == ReceivableAccountDR.Oid))
			{
				// For example, if the same account was loaded 40 seconds ago, LastAccountReload is
				// later than one minute ago and the method returns without calling the loader.
				if (LastAccountReload > DateTime.Now.AddMinutes(-1))
				{
					//no need to reload it just recently been loaded
					return;
				}
			}
			LoadReceivableAccountDR();
		}

		private void bindingSource_SalesOrder_DataError(object sender, BindingManagerDataErrorEventArgs e)
		{
			StatusStripText = e.Exception.Message;
		}

		/// <summary>
		/// Saves automatically once 15 minutes have passed since lastActionTime.
		/// </summary>
		private void timer_Tick(object sender, EventArgs e)
		{
			DateTime delayedDateTime = lastActionTime.AddMinutes(15);
			if (delayedDateTime < DateTime.Now)
			{
				try
				{
					// The timer is stopped first so that no further tick fires while HandleAccept
					// runs. After a successful save it stays stopped.
					timer.Stop();
					this.Focus();
					if (HandleAccept())
					{
                        // After a successful save, DeliveredToday is set to 0 on every line.
                        foreach (DataRow dataRow in DataSet.Tables["SalesOrderLine"].Rows)
                        {
                            SalesOrderLineDR salesOrderLineDR = new SalesOrderLineDR(dataRow);
                            salesOrderLineDR.DeliveredToday = 0;
                        }
					}
				}
				catch (Exception ex)
				{
					// When the save fails, the error is shown, the idle clock is reset and the
					// timer restarts, so the next attempt comes 15 minutes later.
					BaseForm.DisplayException(ex);
					lastActionTime = DateTime.Now;
					timer.Start();
				}
			}
		}

		/// <summary>
		/// Adds the line actions to each grid's context menu. Edit uses F12 in every grid, and
		/// delete uses Shift+F9.
		/// </summary>
		private void SetUpMenuItemsInGrids()
		{
			ContextMenuStrip cms = null;
			cms = DataGridViewBase.GetContextMenuStripForADataGridView(dataGridViewBase_Lines);
			cms.Items.Add(new ToolStripMenuItem("Add Sales Order Line", Image.Add,new EventHandler(HandleAddEventSalesOrderLine), Keys.F8)); 
			cms.Items.Add(new ToolStripMenuItem("Edit Sales Order Line", Image.Edit,new EventHandler(HandleEditEventSalesOrderLine), Keys.F12)); 
			cms.Items.Add(new ToolStripMenuItem("Delete Sales Order Line", Image.Clear, new EventHandler(HandleDeleteEventSalesOrderLine), Keys.F9 | Keys.Shift)); 
			cms.Items.Add(new ToolStripMenuItem("Set Sales Order Line Not Delivered", null, new EventHandler(HandleSetNotDeliveredEventSalesOrderLine))); 
			cms = DataGridViewBase.GetContextMenuStripForADataGridView(dataGridViewBase_PackingSlips);
			cms.Items.Add(new ToolStripMenuItem("Edit", Image.Edit, new EventHandler(HandleEditEventPackingSlip), Keys.F12)); 
			cms = DataGridViewBase.GetContextMenuStripForADataGridView(dataGridViewBase_Invoices);
			cms.Items.Add(new ToolStripMenuItem("Edit", Image.Edit, new EventHandler(HandleEditEventReceivableInvoice), Keys.F12)); 
			cms = DataGridViewBase.GetContextMenuStripForADataGridView(dataGridViewBase_AssociatedPurchaseOrders);
			cms.Items.Add(new ToolStripMenuItem("Edit", Image.Edit, new EventHandler(HandleEditEventPurchaseOrder), Keys.F12)); 
		}

		private void SetupDataGridViews()
		{
			//datagridview for lines
			bindingSource_SalesOrder.DataSource = DataSet.Tables["SalesOrder"];
            // Sets the salesOrderDR field that Load and other code read later, so this method must
            // run before them.
            salesOrderDR = new SalesOrderDR(DataSet.Tables["SalesOrder"].Rows[0]);
			dataGridViewBase_Lines.SetDefaultsForADataGridView();
			dataGridViewBase_Lines.KeysToSendWhenEnterPressed = ""; //mustn't send any - just let it move to next text box
			dataGridViewBase_Lines.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
			dataGridViewBase_Lines.SelectionMode = DataGridViewSelectionMode.CellSelect;
			dataGridViewBase_Lines.ReadOnly = false;
			colWarningMessage.ReadOnly = true;
			// Code, item, quantity, back order and the totals columns are display-only. Only the
			// remaining columns can be edited in the grid.
			ColStockCode.ReadOnly = true;
			colItem.ReadOnly = true;
			colQuantity.ReadOnly = true;
			colBackOrder.ReadOnly = true;
			colNettPrice.ReadOnly = true;
			colTotal.ReadOnly = true;
			colTotalInc.ReadOnly = true;
			colCostPriceMarginReport.ReadOnly = true;
            DataTable lineTable = DataSet.Tables["SalesOrderLine"];
			// Adds a display column for warnings. Lines with a NotYetSuppliedQuantity other than 0
			// get "Supply required", and the rest stay null.
			VeldazoDR.AddColumnToTable(lineTable, "WarningMessageString", typeof(string));
			foreach (DataRow row in lineTable.Rows)
			{
			    decimal notYetSuppliedQuantity = HelperObject.ObjectToDecimal(row["NotYetSuppliedQuantity"]);
				if (notYetSuppliedQuantity != 0)
				{
					row["WarningMessageString"] = "Supply required";
				}
			}
			bindingSource_SalesOrderLines.DataSource = lineTable;
			dataGridViewBase_Lines.DataSource = bindingSource_SalesOrderLines;
			// Lines are shown in ascending colSort order.
			dataGridViewBase_Lines.Sort (colSort, ListSortDirection.Ascending);
			
			//datagridview for packing slips			
			dataGridViewBase_PackingSlips.SetDefaultsForADataGridView();
			DataTable packingSlipTable = DataSet.Tables["PackingSlip"];
			// Adds two display columns. InvoiceStatus depends on whether ReceivableInvoice is set.
			// PackingSlipNoString joins the order code and slip number, so code SO100 with slip 2
			// gives "SO100-2".
			VeldazoDR.AddColumnToTable(packingSlipTable, "InvoiceStatus", typeof(string));
			VeldazoDR.AddColumnToTable(packingSlipTable, "PackingSlipNoString", typeof(string));
			foreach (DataRow row in packingSlipTable.Rows)
			{
                PackingSlipDR dr = new PackingSlipDR(row);
                if (dr.ReceivableInvoice != 0)
                {
                    row["InvoiceStatus"] = "Invoiced";
                }
                else
                {
                    row["InvoiceStatus"] = "Not Invoiced";
                }
                row["PackingSlipNoString"] = salesOrderDR.Code + "-" + HelperObject.ObjectToString(row["PackingSlipNo"]);
			}
			//code has changed so ACCEPT
			packingSlipTable.AcceptChanges();
			dataGridViewBase_PackingSlips.DataSource = packingSlipTable;
			dataGridViewBase_PackingSlips.MultiSelect = true;  //this way user can select multiple OC to print, send email etc
			
			//margin analysis datagridview for lines
			dataGridViewBase_MarginAnalysis.SetDefaultsForADataGridView();
			// A separate view over the same line table shows only lines whose Quantity is not 0 in
			// the margin analysis grid.
			DataView lineView = new DataView(DataSet.Tables["SalesOrderLine"]);
			lineView.RowFilter = "Quantity <> 0";
            dataGridViewBase_MarginAnalysis.DataSource = lineView;

			dataGridViewBase_AssociatedPurchaseOrders.SetDefaultsForADataGridView();
			dataGridViewBase_Invoices.SetDefaultsForADataGridView();
			dataGridViewBase_ToOrder.SetDefaultsForADataGridView();
			dataGridViewBase_ToOrder.MultiSelect = true;
		}

        /// <summary>
        /// Returns nothing and reports failure only by throwing. The checks up to
        /// checkAllLinesAreValid throw at the first failure, while the later ones collect every
        /// message before throwing once. The local salesOrderDR hides the field and is built from
        /// the whole DataSet.
        /// </summary>
        private void IsValid(bool cashPayment)
        {
            SalesOrderDR salesOrderDR = new SalesOrderDR(DataSet);
            //This is the last validation call before submitting
            //and needs to make sure the cash payment etc fields are cleared
            if (!(cashPayment))
            {
                // Unless the caller is doing a cash payment, a true result from disableCashSave
                // blocks the save.
                if (disableCashSave() == true)
                {
                    //disabled!
                    throw new Exception("You must complete the cash sale payment details using the Save, Print, Record Receipt button");
                }
            }
            //test for pending item
            if (stockLookUp_Stock.IntValue != 0)
            {
                // A value still in the stock lookup means an item was chosen but not added as a
                // line.
                stockLookUp_Stock.Focus();
                throw new Exception("Please check sales order.  It appears pending item details have not been added to the sales order");
            }
            if (salesOrderDR.ReceivableAccount == 0)
            {
                throw new Exception("Receivable Account must be entered");
            }
            if (salesOrderDR.Branch == 0)
            {
                throw new Exception("Branch must be entered");
            }
            // checkAllLinesAreValid returns an empty string when every line passes.
            string temp = checkAllLinesAreValid();
            if (!string.IsNullOrEmpty(temp))
            {
                throw new Exception(temp);
            }

            StringBuilder errorText = new StringBuilder();
            // Works as a bit set: 1 is packing slip staff, 2 is client order number, 4 is taken by
            // and 8 is client notes.
            int controlToFocus = 0;
            bool someToDeliver = GetSomeDeliveredToday();
            if (someToDeliver)
            {
                //need a packing slip staff
                if (salesOrderDR.ThisPackingSlipStaff == 0)
                {
                    controlToFocus += 1;
                    errorText.Append("This packing slip staff must be entered");
                }
            }

            // Account rules are read from the bill-to override when one is set, and otherwise from
            // the receivable account.
            int accountOid = salesOrderDR.OverrideBillToReceivableAccount;
            if (accountOid == 0)
            {
                accountOid = salesOrderDR.ReceivableAccount;
            }
            if (accountOid != 0)
            {
                // The columns are read by position, so the select list must stay in the order
                // reference required, taken-by required, cash sale account.
                DataSet ds = ClientApplicationManager.Instance.Factory.GetCommonService().GetDataSetFromSql("EXEC sp_executesql N'Select SalesOrderReferenceRequired, SalesOrderTakenByRequired, CashSaleAccount \r\n \t\t\t\t\t    from ReceivableAccount where Oid = @Oid',N'@Oid int',"
                    + accountOid);

                bool requireClientOrderReference = HelperObject.ObjectToBool(ds.Tables[0].Rows[0][0]);
                bool requireTakenBy = HelperObject.ObjectToBool(ds.Tables[0].Rows[0][1]);
                bool cashSaleAccount = HelperObject.ObjectToBool(ds.Tables[0].Rows[0][2]);

                if (requireClientOrderReference && string.IsNullOrEmpty(salesOrderDR.ClientOrderNo))
                {
                    controlToFocus += 2;
                    errorText.Append("\nClient Order No is required for this account");
                }
                if (requireTakenBy)
                {
                    // Taken By is required only when something is being delivered today.
                    if (someToDeliver && (string.IsNullOrEmpty(salesOrderDR.TakenBy)))
                    {
                        controlToFocus += 4;
                        errorText.Append("\nTaken By is required for this account");
                    }
                }
                if (cashSaleAccount)
                {
                    if (someToDeliver)
                    {
                        // Reads the application-wide ReceivableManagerDR, not the
                        // receivableManagerDR field loaded in Load.
                        ReceivableManagerDR currentReceivableManagerDR = ClientApplicationManager.Instance.ReceivableManagerDR;
                        if (currentReceivableManagerDR.CashSalesMustHaveClientNotes && string.IsNullOrEmpty(salesOrderDR.ClientNotes))
                        {
                            controlToFocus += 8;
                            errorText.Append("\nClient Notes are required for a Cash Sale");
                        }
                    }
                }
            }

            if (controlToFocus > 0)
            {
                //at least one to set focus
                switch (controlToFocus)
                {
                    case 1:
                    case 3:
                    case 5:
                    case 7:
                    case 9:
                    case 11:
                    case 13:
                    case 15:
                        staffLookup_PackingSlipStaff.Focus();
                        break;
                    case 2:
                    case 6:
                    case 10:
                    case 14:
                        upperCaseEdit_ClientOrderNo.Focus();
                        break;
                    case 4:
                    case 12:
                        nameEdit_TakenBy.Focus();
                        break;
                    case 8:
                        memoEdit_ClientNotes.Focus();
                        break;
                }
                throw new Exception(errorText.ToString());
            }
        }
    }
}
