/*
 * Opens an edit form for one entity. The caller hands it a DataSet holding the entity's tables,
 * which must be set before Show, because Show, Load and every handler read it. Show checks the
 * SecurityCrud permissions. Load then prepares the grids and their context menus, binds the
 * controls to the tables, and fills the title, status Oid and HTML summary. Accept pushes pending
 * edits, sends the whole set to the common service and passes the returned set to AcceptHandler.
 * Cancel lists unsaved changes and can save through Accept, drop the changes, or keep the form
 * open.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Veldazo
{
	/// <summary>
	/// EntityEdit's start, binding, saving and the handlers its layout names.
	/// </summary>
	public partial class EntityEdit : BaseEditForm
	{
		/// <summary>
		/// Must be assigned by the caller before Show; SetUpBindingSources looks tables up by name,
		/// and a name the set lacks gives a null DataSource.
		/// </summary>
		public DataSet DataSet;
		/// <summary>
		/// Fetched once in the constructor and stays null in the designer; Load, the audit button,
		/// the vehicle search and HandleAccept all use it.
		/// </summary>
		private CommonService cService;

		public EntityEdit()
		{
			this.InitializeComponent();
			// Each combo is filled from an enum and starts on the value given, e.g. Individual for
			// the entity type.
			this.baseCombo_Type.InitialiseComboUsingEnum(typeof(enumEntityType), enumEntityType.Individual);
			this.baseCombo_CreditRating.InitialiseComboUsingEnum(typeof(enumCreditRatingSelection), enumCreditRatingSelection.NotSpecified);
			this.baseCombo_QuickGender.InitialiseComboUsingEnum(typeof(enumGender), enumGender.NOT_SPECIFIED);
			this.baseCombo_QuickAddressStatus.InitialiseComboUsingEnum(typeof(enumAddressStatus), enumAddressStatus.NOT_SPECIFIED);
			this.baseCombo_QuickMaritalStatus.InitialiseComboUsingEnum(typeof(enumMaritalStatus), enumMaritalStatus.NOT_SPECIFIED);
			// The service is only fetched outside the designer, so the designer can build the form
			// without ClientApplicationManager.
			if (!this.DesignMode)
			{
				this.cService = ClientApplicationManager.Instance.Factory.GetCommonService();
			}
		}

		/// <summary>
		/// Opens read only where the SecurityCrud table refuses changes, and not at all where it
		/// refuses reading.
		/// </summary>
		public new void Show()
		{
			// Show is hidden with new rather than overridden, so this check runs only when the
			// call is made through an EntityEdit reference.
			if (this.DataSet.Tables.Contains("SecurityCrud"))
			{
				// Only the first row is read; an empty SecurityCrud table makes Rows[0] throw.
				SecurityCrudDR securityCrudDR = new SecurityCrudDR(this.DataSet.Tables["SecurityCrud"].Rows[0]);
				if (!securityCrudDR.Read)
				{
					// Throwing before base.Show means the form never appears, and the caller
					// receives ReadErrorText.
					throw new Exception(securityCrudDR.ReadErrorText);
				}
				if (!securityCrudDR.Update)
				{
					this.SetFormReadOnly();
					this.StatusStripText = securityCrudDR.UpdateErrorText;
				}
			}
			base.Show();
		}

		private void EntityEdit_Load(object sender, EventArgs e)
		{
			// All seven grids get the shared defaults; EntityGroup and PPSRDebtor get no extra
			// menu items.
			foreach (DataGridViewBase grid in new DataGridViewBase[] { this.dataGridViewBase_ContactPoints, this.dataGridViewBase_EntityXPerson, this.dataGridViewBase_Communication,
				this.dataGridViewBase_EntityGroup, this.dataGridViewBase_BankAccount, this.dataGridViewBase_EntityAccount, this.dataGridViewBase_PPSRDebtor })
			{
				grid.SetDefaultsForADataGridView();
			}
			ContextMenuStrip menu = DataGridViewBase.GetContextMenuStripForADataGridView(this.dataGridViewBase_ContactPoints);
			// The same keys are kept on every grid: F8 adds, F12 edits and Shift+F9 deletes; the
			// anonymous delegates adapt parameterless handlers to the click signature.
			menu.Items.Add(new ToolStripMenuItem("Add Contact Point", Image.Add, delegate { this.HandleAddContactPoint(); }, Keys.F8));
			menu.Items.Add(new ToolStripMenuItem("Edit Contact Point", Image.Edit, this.HandleEditEventContactPoints, Keys.F12));
			menu.Items.Add(new ToolStripMenuItem("Delete Contact Point", Image.Clear, delegate { this.HandleDeleteContactPoint(); }, Keys.F9 | Keys.Shift));
			menu = DataGridViewBase.GetContextMenuStripForADataGridView(this.dataGridViewBase_EntityXPerson);
			menu.Items.Add(new ToolStripMenuItem("Add Person", Image.Add, this.HandleAddEventEntityXPerson, Keys.F8));
			menu.Items.Add(new ToolStripMenuItem("Edit Person", Image.Edit, this.HandleEditEventEntityXPerson, Keys.F12));
			menu.Items.Add(new ToolStripMenuItem("Delete Person", Image.Clear, this.HandleDeleteEventEntityXPerson, Keys.F9 | Keys.Shift));
			menu = DataGridViewBase.GetContextMenuStripForADataGridView(this.dataGridViewBase_Communication);
			menu.Items.Add(new ToolStripMenuItem("Add Memo", Image.Add, this.HandleAddEventMemoCommunication, Keys.F8));
			// The vehicle search item has no shortcut key.
			menu.Items.Add(new ToolStripMenuItem("Add Vehicle Search", Image.Add, this.HandleAddEventVehicleSearch));
			menu.Items.Add(new ToolStripMenuItem("Edit Communication", Image.Edit, this.HandleEditEventCommunication, Keys.F12));
			menu.Items.Add(new ToolStripMenuItem("Delete Communication", Image.Clear, this.HandleDeleteEventCommunication, Keys.F9 | Keys.Shift));
			// The bank account and entity account grids offer no Add item.
			menu = DataGridViewBase.GetContextMenuStripForADataGridView(this.dataGridViewBase_BankAccount);
			menu.Items.Add(new ToolStripMenuItem("Edit Bank Account", Image.Edit, this.HandleEditEventBankAccount, Keys.F12));
			menu.Items.Add(new ToolStripMenuItem("Delete Bank Account", Image.Clear, this.HandleDeleteEventBankAccount, Keys.F9 | Keys.Shift));
			menu = DataGridViewBase.GetContextMenuStripForADataGridView(this.dataGridViewBase_EntityAccount);
			menu.Items.Add(new ToolStripMenuItem("Edit Account", Image.Edit, this.HandleEditEventEntityAccount, Keys.F12));

			this.SetUpBindingSources();
			EntityDR entityDR = new EntityDR(this.DataSet);
			// An Oid of zero or less marks an unsaved entity. For example, Oid 42 appends " - "
			// and the Description to the title, and shows "42" in the status panel.
			if (entityDR.Oid <= 0)
			{
				this.Text += " - NEW";
			}
			else
			{
				this.Text += " - " + entityDR.Description;
				this.SetStatusPanelOid(entityDR.Oid.ToString());
				// A failing summary call is caught so the form still loads; only the status strip
				// reports it.
				try
				{
					this.webBrowser1.DocumentText = this.cService.GetEntitySummaryHtml(entityDR.Oid);
				}
				catch (Exception ex)
				{
					this.StatusStripText = "Summary not shown: " + ex.Message;
				}
			}
		}

		/// <summary>
		/// Binds the fields and grids to the tables of the current DataSet (again after it is
		/// reloaded).
		/// </summary>
		private void SetUpBindingSources()
		{
			// Only the Entity table goes through a BindingSource, which HandleAccept and
			// HandleCancel end edits on; the grids bind to their tables directly.
			this.entityDRBindingSource.DataSource = this.DataSet.Tables["Entity"];
			this.dataGridViewBase_ContactPoints.DataSource = this.DataSet.Tables["ContactPoint"];
			this.dataGridViewBase_EntityXPerson.DataSource = this.DataSet.Tables["EntityXPerson"];
			this.dataGridViewBase_Communication.DataSource = this.DataSet.Tables["Communication"];
			this.dataGridViewBase_EntityGroup.DataSource = this.DataSet.Tables["EntityGroupEntityGroups_EntityEntities"];
			this.dataGridViewBase_BankAccount.DataSource = this.DataSet.Tables["BankAccount"];
			this.dataGridViewBase_EntityAccount.DataSource = this.DataSet.Tables["AccountXEntity"];
			this.dataGridViewBase_PPSRDebtor.DataSource = this.DataSet.Tables["PPSRDebtor"];
		}

		/// <summary>
		/// A PPSR vehicle search, kept as a communication of the (saved) entity, entered in
		/// PPSRVehicleSearchEdit and listed here once saved.
		/// </summary>
		private void HandleAddEventVehicleSearch(object sender, EventArgs e)
		{
			try
			{
				// An Oid below 1 means the entity has not been saved, so the exception only sets
				// the status text.
				if (new EntityDR(this.DataSet).Oid < 1)
				{
					throw new Exception("Entity must be saved first before adding a vehicle search");
				}
				// The new communication set is built from this entity's set. Its description is
				// set, and a PPSRVehicleSearch table is added with one row stamped with the
				// current time.
				DataSet dataSet = CommunicationDR.ConstructDataSet(this.cService.GetCommunicationManagerDR(), this.DataSet, null, null);
				new CommunicationDR(dataSet).Description = "PPSR vehicle search";
				DataTable search = dataSet.Tables.Add("PPSRVehicleSearch");
				VeldazoDR.AddColumnsToTable(search, PPSRVehicleSearchDR.DBColumnDefinitions);
				// The row must be in the table before Rows[0] can be wrapped.
				search.Rows.Add(search.NewRow());
				new PPSRVehicleSearchDR(search.Rows[0]).SearchDateTime = DateTime.Now;
				// Once the editor saves, the first Communication row of the returned set goes to
				// AcceptCallbackCommunication.
				CommunicationBrowse.CallEditBasedOnDataSet(dataSet, this.MdiParent, saved => this.AcceptCallbackCommunication(((DataSet)saved).Tables["Communication"].Rows[0]));
			}
			catch (Exception ex)
			{
				this.StatusStripText = ex.Message;
			}
		}

		private void HandleEditEventContactPoints(object sender, EventArgs e)
		{
			this.HandleEditContactPoint();
		}

		private void AcceptCallbackContactPoint(object objRow)
		{
			// The callback can arrive after this form has closed, so a disposed form leaves its
			// grid alone.
			if (this.IsDisposed)
			{
				return;
			}
			// A value that is not a DataRow arrives as null through as.
			this.dataGridViewBase_ContactPoints.SetRowVisibleInDataGridView(objRow as DataRow);
		}

		private void button_Audit_Click(object sender, EventArgs e)
		{
			try
			{
				EntityDR entityDR = new EntityDR(this.DataSet);
				// An Audit value of 0 means there is nothing to show; the exception is displayed
				// through DisplayException.
				if (entityDR.Audit == 0)
				{
					throw new Exception("No audit details to display");
				}
				AuditEdit auditEdit = new AuditEdit();
				auditEdit.MdiParent = this.MdiParent;
				auditEdit.DataSet = this.cService.GetAuditDataSet(entityDR.Audit);
				auditEdit.Show();
			}
			catch (Exception ex)
			{
				BaseForm.DisplayException(ex);
			}
		}

		public override bool HandleAccept()
		{
			// EndEdit commits the value still being typed into the Entity row, so the save
			// includes it.
			this.entityDRBindingSource.EndEdit();
			try
			{
				// The set returned by the service goes to AcceptHandler; this.DataSet itself is
				// not replaced. Any failure sets the status text and returns false.
				DataSet ds = this.cService.SetEntityDataSet(this.DataSet);
				if (this.AcceptHandler != null)
				{
					this.AcceptHandler(ds);
				}
				return true;
			}
			catch (Exception e)
			{
				this.StatusStripText = e.Message;
			}
			return false;
		}

		public override bool HandleCancel()
		{
			this.entityDRBindingSource.EndEdit();
			// A non-empty change list triggers the prompt. Yes returns HandleAccept's result,
			// Cancel returns false, and No falls through to CancelHandler.
			string changed = HelperDataSet.GetMemberChangedDetails(this.DataSet);
			if (!string.IsNullOrEmpty(changed))
			{
				DialogResult answer = MessageBox.Show(changed + "\r\n\r\nSave Changes?", "WARNING : Changes not saved", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
				if (answer == DialogResult.Yes)
				{
					return this.HandleAccept();
				}
				else if (answer == DialogResult.Cancel)
				{
					return false;
				}
			}
			if (this.CancelHandler != null)
			{
				this.CancelHandler(this.DataSet);
			}
			return true;
		}
	}
}
