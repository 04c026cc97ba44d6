/*
 * Edits one branch held in a DataSet: the first row of its "Branch" table is bound to the form's
 * fields, and its "ContactPoint" table feeds the contact-point grid. Show checks the optional
 * "SecurityCrud" table before the form opens, and the Load handler wires up the bindings, the
 * grid's context menu and the title. Accept saves the whole DataSet through the common service,
 * and Cancel offers to save pending edits first. Contact points are added or edited in separate
 * ContactPointEdit forms, which report back through AcceptCallback and CancelAddCallback. The
 * set-address buttons may save and reload mid-edit, replacing this.DataSet, so anything holding
 * the old tables must be rebound.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Veldazo;

namespace Veldazo
{
	public partial class BranchEdit : BaseEditForm
	{
		public BranchEdit()
		{

			InitializeComponent();
		}

		/// <summary>
		/// EndEdit pushes the value still being typed into the bound row, so it is not left out of
		/// the save. Any exception from the service is shown in the status strip and gives false.
		/// AcceptHandler receives the DataSet returned by SetBranchDataSet, not this.DataSet.
		/// </summary>
		public override bool HandleAccept()
		{
			bindingSource1.EndEdit();

			try
			{
				CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();

				System.Data.DataSet dataSetSaved = commonService.SetBranchDataSet(this.DataSet);

				if (this.AcceptHandler != null)
				{
					this.AcceptHandler(dataSetSaved);
				}

				return true;
			}
			catch (Exception ex)
			{
				this.StatusStripText = ex.Message;
			}

			return false;
		}

		/// <summary>
		/// Runs EndEdit first so the last typed value counts when changes are detected. With no
		/// changes it returns true without calling CancelHandler. Yes returns whatever HandleAccept
		/// returns, Cancel returns false, and No passes the unsaved DataSet to CancelHandler and
		/// returns true.
		/// </summary>
		public override bool HandleCancel()
		{
			bindingSource1.EndEdit();

			string sChangedMembers = HelperDataSet.GetMemberChangedDetails(this.DataSet);

			if (!string.IsNullOrEmpty(sChangedMembers))
			{
				string sText = sChangedMembers + "\r\n\r\nSave Changes?";

				DialogResult eResult = MessageBox.Show(sText, "WARNING : Changes not saved", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);

				if (eResult == DialogResult.Yes)
				{
					if (this.HandleAccept() == true)
					{
						return true;
					}
					else
					{
						return false;
					}
				}
				else if (eResult == DialogResult.Cancel)
				{
					return false;
				}
				else if (eResult == DialogResult.No)
				{
					if (this.CancelHandler != null)
					{
						this.CancelHandler(this.DataSet);
					}
					return true;
				}
			}

			return true;
		}

		private void button_Audit_Click(object sender, EventArgs e)
		{
			try
			{
				// Audits the first row of the first table. Any failure, such as an empty table,
				// goes to DisplayException.
				ViewAuditDetails(this.DataSet.Tables[0].Rows[0]);
			}
			catch (Exception ex)
			{
				DisplayException(ex);
			}
		}

        private void HandleAddEvent(object sender, EventArgs e)
        {
            HandleAdd();
        }

        private void HandleEditEvent(object sender, EventArgs e)
        {
            HandleEdit();
        }

        private void HandleDeleteEvent(object sender, EventArgs e)
        {
            HandleDelete();
        }

        /// <summary>
        /// Called by a ContactPointEdit form, which can outlive this one, so a disposed form
        /// ignores the call. The row's Address column is rewritten through ContactPointDR so the
        /// grid's Details column shows the current value. The row is then scrolled into view and
        /// selected. If no grid row is bound to it, nothing is selected.
        /// </summary>
        private void AcceptCallback(object objRow)
        {
            if (this.IsDisposed == true)
            {
                return;
            }

            DataRow drContactPoint = objRow as DataRow;
            ContactPointDR dr = new ContactPointDR(drContactPoint);
            drContactPoint["Address"] = dr.Address;

            dataGridViewBase_ContactPoints.Refresh();

            foreach (DataGridViewRow dataGridViewRow in dataGridViewBase_ContactPoints.Rows)
            {
                // Make row visible and select the first cell
                DataRowView drv = (DataRowView)dataGridViewRow.DataBoundItem;
                if (drv.Row == drContactPoint)
                {
                    if (dataGridViewRow.Displayed == false)
                    {
                        dataGridViewBase_ContactPoints.FirstDisplayedScrollingRowIndex = dataGridViewRow.Index;
                    }
                    dataGridViewBase_ContactPoints.CurrentCell = dataGridViewRow.Cells[0];
                    dataGridViewRow.Selected = true;
                    dataGridViewRow.Cells[0].Selected = true;
                    break;
                }
            }
        }

        /// <summary>
        /// Undoes HandleAdd when its editor is cancelled. Rows.Remove drops the row entirely, so no
        /// blank contact point is left to be saved.
        /// </summary>
        private void CancelAddCallback(object objRow)
        {
            if (this.IsDisposed == true)
            {
                return;
            }

            DataTable dtContactPoint = this.DataSet.Tables["ContactPoint"];

            dtContactPoint.Rows.Remove(objRow as DataRow);
        }

        /// <summary>
        /// The row is added to the table before the editor opens, so it shows in the grid straight
        /// away. It defaults to active with type General. Both callbacks are attached: cancel
        /// removes the row and accept refreshes and selects it.
        /// </summary>
        private void HandleAdd()
        {
            try
            {
                DataTable dtContactPoint = this.DataSet.Tables["ContactPoint"];
                DataRow drContactPoint = dtContactPoint.NewRow();

                dtContactPoint.Rows.Add(drContactPoint);

                ContactPointDR dr = new ContactPointDR(drContactPoint);
                dr.Active = true;
                dr.Type = enumContactPointType.General;

                ContactPointEdit formNew = new ContactPointEdit();
                formNew.DataRow = drContactPoint;
                formNew.MdiParent = this.MdiParent;
                formNew.CancelHandler = new Callback(CancelAddCallback);
                formNew.AcceptHandler = new Callback(AcceptCallback);
                formNew.Show();

            }
            catch (Exception ex)
            {
                this.StatusStripText = ex.Message;
            }
        }

        // Link to the Main Context for this form should ensure invokation of this function for edit ONLY if one row is highlighted
        private void HandleEdit()
        {
            try
            {
                // Only AcceptHandler is attached, so cancelling this editor triggers nothing here.
                DataRow dataRow = dataGridViewBase_ContactPoints.GetHighlightedDataRowFromDataGridView();

                ContactPointEdit formEdit = new ContactPointEdit();
                formEdit.DataRow = dataRow;
                formEdit.MdiParent = this.MdiParent;
                formEdit.AcceptHandler = new Callback(AcceptCallback);
                formEdit.Show();
            }
            catch (Exception ex)
            {
                this.StatusStripText = ex.Message;
            }
        }

        private void HandleDelete()
        {
            try
            {
                // DataRow.Delete removes an Added row at once. A row loaded from the database is
                // only marked Deleted, and the delete goes to the service on the next save. With
                // no highlighted row, the exception text goes to the status strip.
                DataRow dataRow = dataGridViewBase_ContactPoints.GetHighlightedDataRowFromDataGridView();

                dataRow.Delete();
            }
            catch (Exception ex)
            {
                this.StatusStripText = ex.Message;
            }
        }

        /// <summary>
        /// Retargets the binding source from the BranchDR type set in the designer to the live
        /// "Branch" table. The menu adds shortcuts F8 (add), F12 (edit) and Shift+F9 (delete).
        /// </summary>
        private void BranchEdit_Load_1(object sender, EventArgs e)
        {
            bindingSource1.DataSource = DataSet.Tables["Branch"];

            DataGridViewBase.SetDefaultsForADataGridView(dataGridViewBase_ContactPoints);
            ContextMenuStrip m = DataGridViewBase.GetContextMenuStripForADataGridView(dataGridViewBase_ContactPoints);
            m.Items.Add(new ToolStripMenuItem("Add Contact Point", Veldazo.Image.Add, new EventHandler(this.HandleAddEvent), Keys.F8));
            m.Items.Add(new ToolStripMenuItem("Edit Contact Point", Veldazo.Image.Edit, new EventHandler(this.HandleEditEvent), Keys.F12));
            m.Items.Add(new ToolStripMenuItem("Delete Contact Point", Veldazo.Image.Clear, new EventHandler(this.HandleDeleteEvent), Keys.F9 | Keys.Shift));

            this.dataGridViewBase_ContactPoints.DataSource = this.DataSet.Tables["ContactPoint"];

            BranchDR drBranch = new BranchDR(DataSet.Tables["Branch"].Rows[0]);
            // An Oid of zero or below marks an unsaved branch. It returns early, so no Oid is put
            // in the status panel.
            if (drBranch.Oid <= 0)
            {
                this.Text = this.Text + " - NEW";
                return;
            }
            else
            {
                if (drBranch.Company != 0)
                {
                    //This is NOT a bug. Once Saved to DB on Accept we need to prevent the user from changing the Company as it updates the TaxRecord made
                    //NOTE: Header WIP refresh fails if Tax Record is no longer correct.
                    companyLookUp1.ReadOnly = true;
                }
                this.Text = this.Text + " - " + drBranch.Description;
            }

            this.SetStatusPanelOid(drBranch.Oid.ToString());
        }

        /// <summary>
        /// When the "SecurityCrud" table is present, missing read rights throw before the form is
        /// shown. Missing update rights open it read-only, with the reason in the status strip.
        /// Without that table no check is made.
        /// </summary>
        public void Show()
        {
            DataTable dtSecurityCrud = null;
            if (this.DataSet.Tables.Contains("SecurityCrud") == true)
            {
                dtSecurityCrud = this.DataSet.Tables["SecurityCrud"];
                SecurityCrudDR dr = new SecurityCrudDR(dtSecurityCrud.Rows[0]);

                if (dr.Read == false)
                {
                    throw (new Exception(dr.ReadErrorText));
                }

                if (dr.Update == false)
                {
                    this.SetFormReadOnly();
                    this.StatusStripText = dr.UpdateErrorText;
                }
            }

            base.Show();
        }

        /// <summary>
        /// A contact point that is not yet saved has no database Oid to store in the branch. So the
        /// whole DataSet is saved and reloaded by the branch Oid. The new row is then found as the
        /// first row whose SingleLineAddress matches and whose Oid was not present before the save.
        /// Example: existing Oids 12 and 15, new row saved as 20; after the reload, row 20 is the
        /// only match outside {12, 15}. If two new rows share an address, the first one found wins.
        /// This save does not call AcceptHandler.
        /// </summary>
        private void button_SetActual_Click(object sender, EventArgs e)
        {
            try
            {
                DataRow drContactPoint = dataGridViewBase_ContactPoints.GetHighlightedDataRowFromDataGridView();

                // a new contact point is saved before it is set as the actual address
                if (drContactPoint.RowState == DataRowState.Added)
                {
                    ContactPointDR drAccept = new ContactPointDR(drContactPoint);
                    // The address is captured before saving because the row object itself is
                    // replaced by the reload.
                    string sAddress = drAccept.SingleLineAddress;

                    List<int> listExistingOids = new List<int>();
                    foreach (DataRow drExisting in drContactPoint.Table.Rows)
                    {
                        // Added rows have no saved Oid yet. Reading a field of a Deleted row
                        // throws, so both kinds are skipped.
                        if (drExisting.RowState != DataRowState.Added && drExisting.RowState != DataRowState.Deleted)
                        {
                            listExistingOids.Add(HelperObject.ObjectToInt(drExisting["Oid"]));
                        }
                    }

                    CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();

                    this.bindingSource1.EndEdit();

                    System.Data.DataSet dataSetSaved = commonService.SetBranchDataSet(this.DataSet);
                    dataSetSaved = commonService.GetBranchDataSet(false, HelperObject.ObjectToInt(dataSetSaved.Tables["Branch"].Rows[0]["Oid"]));

                    // Both the binding source and the grid must be rebound, or they keep showing
                    // the old DataSet's tables.
                    this.DataSet = dataSetSaved;
                    bindingSource1.DataSource = DataSet.Tables["Branch"];
                    this.dataGridViewBase_ContactPoints.DataSource = this.DataSet.Tables["ContactPoint"];

                    DataTable dtContactPoints = DataSet.Tables["ContactPoint"];
                    DataRow drFound = null;
                    foreach (DataRow drEach in dtContactPoints.Rows)
                    {
                        ContactPointDR edr = new ContactPointDR(drEach);
                        if (edr.SingleLineAddress == sAddress && !listExistingOids.Contains(HelperObject.ObjectToInt(drEach["Oid"])))
                        {
                            drFound = drEach;
                            break;
                        }
                    }
                    if (drFound == null)
                    {
                        throw (new Exception("The saved contact point could not be found."));
                    }
                    drContactPoint = drFound;
                }

                // Built after any reload so it writes into the current DataSet.
                BranchDR drBranch = new BranchDR(this.DataSet);
                ContactPointDR drContact = new ContactPointDR(drContactPoint);

                drBranch.ActualAddressContactPoint = drContact.Oid;
                // Sets the read-only address text directly so the box updates. Like the contact
                // point Oid, it is only stored on the next save.
                this.DataSet.Tables["Branch"].Rows[0]["ActualAddress"] = drContact.Address;

            }
            catch (Exception ex)
            {
                this.StatusStripText = ex.Message;
            }
        }

        /// <summary>
        /// Same flow as button_SetActual_Click, but it fills PostalAddressContactPoint and the
        /// PostalAddress text.
        /// </summary>
        private void button_SetPostal_Click(object sender, EventArgs e)
        {
            try
            {
                DataRow drContactPoint = dataGridViewBase_ContactPoints.GetHighlightedDataRowFromDataGridView();

                // a new contact point is saved before it is set as the postal address
                if (drContactPoint.RowState == DataRowState.Added)
                {
                    ContactPointDR drAccept = new ContactPointDR(drContactPoint);
                    string sAddress = drAccept.SingleLineAddress;

                    List<int> listExistingOids = new List<int>();
                    foreach (DataRow drExisting in drContactPoint.Table.Rows)
                    {
                        if (drExisting.RowState != DataRowState.Added && drExisting.RowState != DataRowState.Deleted)
                        {
                            listExistingOids.Add(HelperObject.ObjectToInt(drExisting["Oid"]));
                        }
                    }

                    CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();

                    this.bindingSource1.EndEdit();

                    System.Data.DataSet dataSetSaved = commonService.SetBranchDataSet(this.DataSet);
                    dataSetSaved = commonService.GetBranchDataSet(false, HelperObject.ObjectToInt(dataSetSaved.Tables["Branch"].Rows[0]["Oid"]));
                    
                    this.DataSet = dataSetSaved;
                    bindingSource1.DataSource = DataSet.Tables["Branch"];
                    this.dataGridViewBase_ContactPoints.DataSource = this.DataSet.Tables["ContactPoint"];

                    DataTable dtContactPoints = DataSet.Tables["ContactPoint"];
                    DataRow drFound = null;
                    foreach (DataRow drEach in dtContactPoints.Rows)
                    {
                        ContactPointDR edr = new ContactPointDR(drEach);
                        if (edr.SingleLineAddress == sAddress && !listExistingOids.Contains(HelperObject.ObjectToInt(drEach["Oid"])))
                        {
                            drFound = drEach;
                            break;
                        }
                    }
                    if (drFound == null)
                    {
                        throw (new Exception("The saved contact point could not be found."));
                    }
                    drContactPoint = drFound;
                }

                BranchDR drBranch = new BranchDR(this.DataSet);
                ContactPointDR drContact = new ContactPointDR(drContactPoint);

                drBranch.PostalAddressContactPoint = drContact.Oid;
                this.DataSet.Tables["Branch"].Rows[0]["PostalAddress"] = drContact.Address;

            }
            catch (Exception ex)
            {
                this.StatusStripText = ex.Message;
            }
        }

        private void button_EditBudgets_Click(object sender, EventArgs e)
        {
            try
            {
                GeneralLedgerService gls = ClientApplicationManager.Instance.Factory.GetGeneralLedgerService();
                GeneralLedgerManagerDR drGeneralLedgerManager = gls.GetGeneralLedgerManagerDR();
                DateTime dateEndOfYear = drGeneralLedgerManager.FinancialEndOfYearDate;
                // Rolls the financial year end forward a year at a time until it is today or
                // later. Example: a stored year end 20 months back gets two years added, landing 4
                // months ahead.
                while (dateEndOfYear < DateTime.Today)
                {
                    dateEndOfYear = dateEndOfYear.AddYears(1);
                }
                int iBranch = (int)(this.DataSet.Tables["Branch"].Rows[0]["Oid"]);
                CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
                DataTable dt = commonService.GetBranchSalesBudget_24MonthSummaryDataTable(dateEndOfYear, iBranch);

                // Opens the 24-month budget editor on the summary table. Nothing from it flows
                // back into this form's DataSet.
                Budget24MonthEdit formNew = new Budget24MonthEdit();
                formNew.DataTable = dt;
                formNew.MdiParent = this.MdiParent;
                formNew.Show();
            }
            catch (Exception ex)
            {
                DisplayException(ex);
            }
        }
    }
}
