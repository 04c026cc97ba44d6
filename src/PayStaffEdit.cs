/*
 * Implements the staff editor form, which works on one staff DataSet held in the public DataSet
 * field. The DataSet's tables are Staff, ContactPoint, PayStandard and PayDetail, with an optional
 * SecurityCrud table. On load the form binds the Staff row to the designer controls and fills the
 * grids. It then removes tabs for the pay roles the user lacks, so later handlers only touch grids
 * that were set up. Contact points, standard pay lines and communications are edited in child
 * forms, which report back through accept and cancel callbacks that update this form's tables.
 * Saving goes through CommonService.SetStaffDataSet, which returns a new DataSet. Setting a not
 * yet saved contact point and making a one off pay both save immediately and rebind to that
 * returned DataSet.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Veldazo;
using Veldazo.Report;

namespace Veldazo
{
    public partial class PayStaffEdit : BaseEditForm
    {
        /// <summary>
        /// Must be set before Show is called, because Show and the Load handler read its tables
        /// straight away. SetHighlighted and button_MakeOneOffPay replace it with the DataSet
        /// returned by the service, so code that keeps a reference to an old table or row can end
        /// up pointing at data that is no longer shown.
        /// </summary>
        public DataSet DataSet;

        public PayStaffEdit()
        {
            InitializeComponent();
            // The four combos are created in InitializeComponent and bound there to SelectedValue,
            // so they can only be filled after that call. Each is filled from its enum with NotSet
            // as the initial choice.
            baseCombo_Gender.InitialiseComboUsingEnum(typeof(enumGender), enumGender.NotSet);
            baseCombo_FullTime.InitialiseComboUsingEnum(typeof(enumPayFullTimePartTime), enumPayFullTimePartTime.NotSet);
            baseCombo_Permanent.InitialiseComboUsingEnum(typeof(enumPayPermanentCasual), enumPayPermanentCasual.NotSet);
            baseCombo_Salary.InitialiseComboUsingEnum(typeof(enumPaySalaryWage), enumPaySalaryWage.NotSet);
        }

        #region Event Handlers

        /// <summary>
        /// Runs on the form's Load event, after Show. The order matters: the Staff binding and the
        /// ContactPoint Address column are set up first, the Staff row is read next, and the role
        /// checks decide last which tabs stay and which pay grids get a data source.
        /// </summary>
        private void StaffEdit_Load(object sender, EventArgs e)
        {
            // Only the grid defaults are set here; the communications data is queried lazily each
            // time its tab is selected.
            dataGridViewBase_Communications.SetDefaultsForADataGridView();


            SetBindingFromDataSet();

            // The grid's context menu gets add, edit and delete entries for contact points, using
            // F8, F12 and Shift+F9 as shortcuts.
            ContextMenuStrip contextMenuStrip = DataGridViewBase.GetContextMenuStripForADataGridView(dataGridViewBase1);

            contextMenuStrip.Items.Add(new ToolStripMenuItem("Add Contact Point", Veldazo.Image.Add, new System.EventHandler(HandleAddEvent), Keys.F8));
            contextMenuStrip.Items.Add(new ToolStripMenuItem("Edit Contact Point", Veldazo.Image.Edit, new System.EventHandler(HandleEditEvent), Keys.F12));
            contextMenuStrip.Items.Add(new ToolStripMenuItem("Delete Contact Point", Veldazo.Image.Clear, new System.EventHandler(HandleDeleteEvent), Keys.Shift | Keys.F9));

            // The Address display column was added to this table in SetBindingFromDataSet, so the
            // grid's Address column finds its data.
            dataGridViewBase1.DataSource = DataSet.Tables["ContactPoint"];


            // Rows[0] is assumed to exist; an empty Staff table throws here and the load handler
            // does not catch it.
            StaffDR staffDR = new StaffDR(DataSet.Tables["Staff"].Rows[0]);
            // An Oid of zero or less is treated as a staff record not yet saved. Pay standard
            // lines and pay history need a saved staff Oid, so those tabs are removed.
            if (staffDR.Oid <= 0)
            {
                this.Text += " - NEW";
                //Showing new pay staff so remove the tabs for pay standard and pay details
                tabControl1.TabPages.Remove(tabPage_PayStandard);
                tabControl1.TabPages.Remove(tabPage_PayDetail);
            }
            else
            {
                this.Text += " - " + staffDR.Description;
                // contactPointLookUp1 is told the staff Oid, so the pay slip contact point lookup
                // has a staff record to work from; a new record leaves it unset.
                SetStatusPanelOid(staffDR.Oid.ToString());

                //Set up the contact point lookup
                contactPointLookUp1.AssociatedStaffOid = staffDR.Oid;
            }

            //Check if user has access to pay staff tabs
            PayrollService payrollService = ClientApplicationManager.Instance.Factory.GetPayrollService();
            // One PayManagerDR supplies all three role names checked below.
            PayManagerDR payManagerDR = payrollService.GetPayManagerDR();

            // Without the pay standard role, the standard, detail and holiday tabs all go. The pay
            // grids then keep a null DataSource, which SetGridsFromDataSet later uses as its sign
            // that they were never bound.
            if (!ClientApplicationManager.Instance.DoesUserContainSecurityRole(payManagerDR.PayStandardMaintenanceSecurityRole)) 
            {
                tabControl1.TabPages.Remove(tabPage_PayStandard);
                tabControl1.TabPages.Remove(tabPage_PayDetail);
                tabControl1.TabPages.Remove(tabPage_PayHoliday);
            }
            else
            {
                // These are the same menu entries and shortcuts as on the contact point grid, but
                // wired to the pay standard handlers.
                contextMenuStrip = DataGridViewBase.GetContextMenuStripForADataGridView(dataGridViewBase_PayStandard);
                contextMenuStrip.Items.Add(new ToolStripMenuItem("Add Standard Pay Details", Veldazo.Image.Add, new System.EventHandler(HandleAddEventPayStandard), Keys.F8));
                contextMenuStrip.Items.Add(new ToolStripMenuItem("Edit Standard Pay Details", Veldazo.Image.Edit, new System.EventHandler(HandleEditEventPayStandard), Keys.F12));
                contextMenuStrip.Items.Add(new ToolStripMenuItem("Delete Standard Pay Details", Veldazo.Image.Clear, new System.EventHandler(HandleDeleteEventPayStandard), Keys.Shift | Keys.F9));
                dataGridViewBase_PayStandard.SetDefaultsForADataGridView();

                // The PayStandard rows hold only Oids for pay item, branch and ledger account.
                // String columns are added for the readable text, and SetDetailsOnPayStandardRow
                // fills them in for every row.
                DataTable dataTable = DataSet.Tables["PayStandard"];
                dataTable.AddColumnToTable("PayItemDescription", typeof(System.String));
                dataTable.AddColumnToTable("PayItemUnitString", typeof(System.String));
                dataTable.AddColumnToTable("DayOfWeekString", typeof(System.String));
                dataTable.AddColumnToTable("BranchCode", typeof(System.String));
                dataTable.AddColumnToTable("GeneralLedgerAccountDescription", typeof(System.String));
                foreach (DataRow row in dataTable.Rows)
                {
                    SetDetailsOnPayStandardRow(row);
                }

                // The data source is set after the display columns are filled, so the grid is
                // bound to a table that already carries the readable text.
                dataGridViewBase_PayStandard.DataSource = dataTable;

                dataGridViewBase_PayDetail.SetDefaultsForADataGridView();
                dataTable = DataSet.Tables["PayDetail"];
                dataGridViewBase_PayDetail.DataSource = dataTable;
            }

            // This check is separate from the one above, so a user with the standard role but not
            // this one keeps the Payroll Standard Details tab and loses only the pay history and
            // holiday tabs.
            if (!ClientApplicationManager.Instance.DoesUserContainSecurityRole(payManagerDR.PayDetailFullMaintenanceSecurityRole))
            {
                tabControl1.TabPages.Remove(tabPage_PayDetail);
                tabControl1.TabPages.Remove(tabPage_PayHoliday);
            }

            // The Communications tab depends only on this role, regardless of the two pay roles
            // above.
            if (!ClientApplicationManager.Instance.DoesUserContainSecurityRole(payManagerDR.PayMaintainCommunicationSecurityRole))
            {
                tabControl1.TabPages.Remove(tabPage_Communications);
            }
        }

        /// <summary>
        /// Called at load and again after each reload in button_MakeOneOffPay. It points the
        /// binding source at the current Staff table, rebuilds the ContactPoint Address column, and
        /// recomputes the three read-only day totals.
        /// </summary>
        private void SetBindingFromDataSet()
        {
            bindingSource_Staff.DataSource = DataSet.Tables["Staff"];

            DataGridViewBase.SetDefaultsForADataGridView(dataGridViewBase1);

            // Each row's Address is filled by ContactPointDR.SetAddressRow so the grid's Address
            // column has text to show.
            DataSet.Tables["ContactPoint"].AddColumnToTable("Address", typeof(System.String));
            foreach (DataRow row in DataSet.Tables["ContactPoint"].Rows)
            {
                ContactPointDR rowContactPoint = new ContactPointDR(row);
                rowContactPoint.SetAddressRow();
            }

            // Set holiday details
            decimalEdit_DaysAccruedToToday.DecimalValue = StaffDR.GetAccruedHolidayPayDays(DataSet, DateTime.Today);
            // The totals below are plain values written into unbound controls. Editing the bound
            // day fields does not change them until this method runs again.
            StaffDR staffDR = new StaffDR(DataSet);
            // Sick days available equals outstanding minus taken this year. For example, 10
            // outstanding and 3 taken show 7.
            this.decimalEdit_PaySickDaysAvailable.DecimalValue = staffDR.PaySickDaysOutstanding - staffDR.PaySickDaysTakenThisYear;
            // Holiday days available equals outstanding, plus the days accrued to today from the
            // line above, minus days taken in advance. For example, 5 + 2.5 - 1 shows 6.5.
            this.decimalEdit_PayHolidayDaysAvailable.DecimalValue = staffDR.PayHolidayDaysOutstanding
                + this.decimalEdit_DaysAccruedToToday.DecimalValue - staffDR.PayHolidayDaysTakenInAdvance;
        }

        /// <summary>
        /// Binds the contact point grid, and the pay grids when they were bound at load, to the
        /// tables of the current DataSet.
        /// </summary>
        private void SetGridsFromDataSet()
        {
            dataGridViewBase1.DataSource = DataSet.Tables["ContactPoint"];
            // A null DataSource means the load handler skipped the pay grids because the user
            // lacks the pay standard role, so they stay unbound here too. The reloaded PayStandard
            // table comes back without the display columns, so they are added and filled again.
            if (dataGridViewBase_PayStandard.DataSource != null)
            {
                DataTable dataTable = DataSet.Tables["PayStandard"];
                dataTable.AddColumnToTable("PayItemDescription", typeof(System.String));
                dataTable.AddColumnToTable("PayItemUnitString", typeof(System.String));
                dataTable.AddColumnToTable("DayOfWeekString", typeof(System.String));
                dataTable.AddColumnToTable("BranchCode", typeof(System.String));
                dataTable.AddColumnToTable("GeneralLedgerAccountDescription", typeof(System.String));
                foreach (DataRow row in dataTable.Rows)
                {
                    SetDetailsOnPayStandardRow(row);
                }
                dataGridViewBase_PayStandard.DataSource = dataTable;
                dataGridViewBase_PayDetail.DataSource = DataSet.Tables["PayDetail"];
            }
        }
        #region Show
        /// <summary>
        /// Hides the base Show with new, so the SecurityCrud check only runs when the call is made
        /// through a PayStaffEdit reference.
        /// </summary>
        public new void Show()
        {
            DataTable dataTable;

            //Check the read only attributes of the main table to determine read only
            if (DataSet.Tables.Contains("SecurityCrud"))
            {
                // Only the first SecurityCrud row is read. If read access is denied, an exception
                // carrying the row's ReadErrorText is thrown before the form is shown. If update
                // access is denied, the form opens read-only and the status strip shows the
                // reason.
                dataTable = DataSet.Tables["SecurityCrud"];
                SecurityCrudDR securityCrudDR = new SecurityCrudDR(dataTable.Rows[0]);
                if (!securityCrudDR.Read)
                {
                    throw new Exception(securityCrudDR.ReadErrorText);
                }

                if (!securityCrudDR.Update)
                {
                    SetFormReadOnly();
                    StatusStripText = securityCrudDR.UpdateErrorText;
                }
            }

            base.Show();
        }
        #endregion

        #region HandleAccept
        //Used when the accept button is clicked
        public override bool HandleAccept()
        {
            // EndEdit pushes any value still pending in a bound control into the Staff row, so the
            // save below includes it.
            bindingSource_Staff.EndEdit();
            try
            {

                CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
                // The service returns a new DataSet, which goes only to AcceptHandler; this form's
                // own DataSet field is left as it was.
                DataSet updatedDataSet = commonService.SetStaffDataSet(DataSet);

                if (this.AcceptHandler != null)
                {
                    this.AcceptHandler(updatedDataSet);
                }
                return true;
            }
            catch (Exception e)
            {
                // On failure the message goes to the status strip and false is returned, which
                // keeps the form open with the user's edits.
                StatusStripText = e.Message;
            }
            return false;
        }
        #endregion

        #region HandleCancel
        //Used when the cancel button is clicked or when the form is closed
        public override bool HandleCancel()
        {
            // Pending control edits are committed first, so GetMemberChangedDetails sees them when
            // it compares.
            bindingSource_Staff.EndEdit();
            // An empty or null result means nothing changed, and the method falls through to
            // return true without asking the user.
            string strUnSaved = HelperDataSet.GetMemberChangedDetails(DataSet);

            if (!String.IsNullOrEmpty(strUnSaved)) // unsaved changes exist
            {
                string str = strUnSaved + @"

Save Changes?";
                // Yes saves through HandleAccept and closes only if that save succeeds. Cancel
                // keeps the form open. No passes the unsaved DataSet to CancelHandler and closes.
                DialogResult answer = MessageBox.Show(str, "WARNING : Changes not saved", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                if (answer == DialogResult.Yes)
                {
                    //This calls the Accept Function
                    if (HandleAccept())
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }

                }
                else if (answer == DialogResult.Cancel)
                {
                    return false;
                }
                else if (answer == DialogResult.No)
                {
                    if (this.CancelHandler != null)
                    {
                        this.CancelHandler(DataSet);
                    }
                    return true;
                }
            }
            return true;
        }
        #endregion

        #region Contact Point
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
        /// Called by ContactPointEdit when the user accepts, with the row that was edited or added.
        /// The form may already be closed by then, hence the disposed check.
        /// </summary>
        private void AcceptCallback(object objRow)
        {
            if (this.IsDisposed) return;
            DataRow dataRow = objRow as DataRow;
            ContactPointDR rowContactPoint = new ContactPointDR(dataRow);
            dataRow["Address"] = rowContactPoint.Address;
            dataGridViewBase1.Refresh();
            // After the refresh, the grid is scanned for the row whose bound DataRowView wraps the
            // edited DataRow. It is scrolled into view if hidden, made current and selected, and
            // the scan stops at the first match.
            foreach (DataGridViewRow row in dataGridViewBase1.Rows)
            {
                DataRowView dataRowView = (DataRowView)row.DataBoundItem;
                DataView dataView = dataRowView.DataView;
                if (dataRowView.Row == dataRow)
                {
                    if (!row.Displayed)
                    {
                        dataGridViewBase1.FirstDisplayedScrollingRowIndex = row.Index;
                    }
                    dataGridViewBase1.CurrentCell = row.Cells[0];
                    row.Selected = true;
                    row.Cells[0].Selected = true;
                    break;
                }
            }

        }

        /// <summary>
        /// Called when an add is cancelled. HandleAdd put the new row in the table before opening
        /// the editor, so the row is removed here to take it out of the grid again.
        /// </summary>
        private void CancelAddCallback(object objRow)
        {
            if (this.IsDisposed) return;

            DataTable dataTable = DataSet.Tables["ContactPoint"];
            // Rows.Remove drops the row outright rather than marking it Deleted, so nothing is
            // left for the save to send.
            dataTable.Rows.Remove(objRow as DataRow);
        }

        private void HandleAdd()
        {
            try
            {
                DataTable dataTable = DataSet.Tables["ContactPoint"];
                DataRow dataRow = dataTable.NewRow();
                // The row goes into the table before the editor opens, so it shows in the grid at
                // once. CancelAddCallback is what takes it out again.
                dataTable.Rows.Add(dataRow);
                ContactPointDR contactPointDR = new ContactPointDR(dataRow);
                // New contact points default to active and of type Phone; the editor can change
                // both.
                contactPointDR.Active = true;
                contactPointDR.Type = enumContactPointType.Phone;

                ContactPointEdit contactPointEdit = new ContactPointEdit();
                contactPointEdit.DataRow = dataRow;
                contactPointEdit.MdiParent = this.MdiParent;
                contactPointEdit.CancelHandler = CancelAddCallback;
                contactPointEdit.AcceptHandler = AcceptCallback;
                contactPointEdit.Show();

            }
            catch (Exception ex)
            {
                StatusStripText = ex.Message;
            }
        }

        /// <summary>
        /// No CancelHandler is set for edits, so cancelling leaves the existing row in the table.
        /// GetHighlightedDataRowFromDataGridView supplies the row; when it throws, the message goes
        /// to the status strip.
        /// </summary>
        private void HandleEdit()
        {
            try
            {
                DataRow dataRow = dataGridViewBase1.GetHighlightedDataRowFromDataGridView();
                ContactPointEdit contactPointEdit = new ContactPointEdit();
                contactPointEdit.DataRow = dataRow;
                contactPointEdit.MdiParent = this.MdiParent;
                contactPointEdit.AcceptHandler = AcceptCallback;
                contactPointEdit.Show();
            }
            catch (Exception ex)
            {
                StatusStripText = ex.Message;
            }
        }

        /// <summary>
        /// DataRow.Delete removes an Added row outright and marks a stored row as Deleted. The
        /// stored row then goes to the service on the next save.
        /// </summary>
        private void HandleDelete()
        {
            try
            {
                DataRow dataRow = dataGridViewBase1.GetHighlightedDataRowFromDataGridView();
                dataRow.Delete();
            }
            catch (Exception ex)
            {
                StatusStripText = ex.Message;
            }
        }

        /// <summary>
        /// Puts the highlighted contact point's Oid into the given lookup. An unsaved row has no
        /// stored Oid yet, so the whole staff DataSet is saved and reloaded first, and the saved
        /// copy of that row is found by its single line address.
        /// </summary>
        private void SetHighlighted(enumContactPointType enumContactPointType, ContactPointLookUp contactPointLookUp)
        {
            try
            {
                DataRow dataRow = dataGridViewBase1.GetHighlightedDataRowFromDataGridView();
                // Rows in the Added state have not reached the service. Stored rows skip this
                // block and go straight to the type check.
                if (dataRow.RowState == DataRowState.Added)
                {
                    ContactPointDR contactPointDR = new ContactPointDR(dataRow);
                    // The single line address and the Oids already stored are captured before the
                    // reload. The reloaded rows are new objects, and these find the same contact
                    // point again.
                    string singleLineAddress = contactPointDR.SingleLineAddress;
                    // The list holds the Oids of rows already stored before the save. Added and
                    // Deleted rows are excluded; a Deleted row's values cannot be read through the
                    // current version.
                    List<int> storedOids = new List<int>();
                    foreach (DataRow rowStored in dataRow.Table.Rows)
                        if (rowStored.RowState != DataRowState.Added && rowStored.RowState != DataRowState.Deleted)
                            storedOids.Add(rowStored["Oid"].ObjectToInt());
                    // Saving the staff DataSet here also saves every other pending change on the
                    // form, not just the new contact point.
                    bindingSource_Staff.EndEdit();
                    CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
                    DataSet updatedDataSet = commonService.SetStaffDataSet(DataSet);
                    // The save result is reloaded through GetPayStaffDataSet using the saved Staff
                    // Oid, and the reload replaces the form's DataSet.
                    updatedDataSet = ClientApplicationManager.Instance.Factory.GetPayrollService().GetPayStaffDataSet(updatedDataSet.Tables["Staff"].Rows[0]["Oid"].ObjectToInt());
                    DataSet = updatedDataSet;
                    bindingSource_Staff.DataSource = DataSet.Tables["Staff"];
                    SetGridsFromDataSet();
                    DataTable dataTable = DataSet.Tables["ContactPoint"];
                    if (!dataTable.Columns.Contains("Address"))
                    {
                        dataTable.Columns.Add(new DataColumn("Address", typeof(System.String)));
                    }
                    foreach (DataRow row in dataTable.Rows)
                    {
                        ContactPointDR rowContactPoint = new ContactPointDR(row);
                        row["Address"] = rowContactPoint.Address;
                    }

                    // AcceptChanges marks every reloaded row unchanged, including the Address
                    // values just written. Without it, those writes would make HandleCancel report
                    // unsaved changes.
                    updatedDataSet.AcceptChanges();
                    dataRow = null;
                    // Example: Oids 4 and 7 were stored before, and the unsaved row had the
                    // address 1 Main St. The reload holds 4, 7 and 9, and only row 9 matches both
                    // tests, so it is picked. When two unsaved rows share one address, the first
                    // in table order wins.
                    foreach (DataRow row in dataTable.Rows)
                    {
                        ContactPointDR rowContactPoint = new ContactPointDR(row);
                        // The row with the same single line address that was not stored before
                        // the save is the saved one.
                        if (rowContactPoint.SingleLineAddress == singleLineAddress && !storedOids.Contains(row["Oid"].ObjectToInt()))
                        {
                            dataRow = row;
                            break;

                        }
                    }
                    // No match throws, and the message goes to the status strip without any lookup
                    // being changed.
                    if (dataRow == null)
                        throw new Exception("The saved contact point could not be found.");

                }
                // By this point the row is either the stored row that was highlighted or its
                // reloaded saved copy.
                CheckAndSetContactPoint(enumContactPointType, contactPointLookUp, dataRow);

            }
            catch (Exception ex)
            {
                StatusStripText = ex.Message;
            }
        }

        /// <summary>
        /// Only Address, Phone, Email and Fax requests are checked against the row's type; any
        /// other requested type, such as Preferred, accepts a row of any type. A mismatch throws
        /// before the lookup is touched.
        /// </summary>
        private void CheckAndSetContactPoint(enumContactPointType contactPointType, ContactPointLookUp contactPointLookUp, DataRow row)
        {
            ContactPointDR contactPointDR = new ContactPointDR(row);
            if (contactPointType == enumContactPointType.Address)
            {
                if (contactPointDR.Type != enumContactPointType.Address)
                {
                    throw new Exception("Contact Point must be an address");
                }
            }

            if (contactPointType == enumContactPointType.Phone)
            {
                if (contactPointDR.Type != enumContactPointType.Phone)
                {
                    throw new Exception("Contact Point must be a phone");
                }
            }

            if (contactPointType == enumContactPointType.Email)
            {
                if (contactPointDR.Type != enumContactPointType.Email)
                {
                    throw new Exception("Contact Point must be an Email address");
                }
            }

            if (contactPointType == enumContactPointType.Fax)
            {
                if (contactPointDR.Type != enumContactPointType.Fax)
                {
                    throw new Exception("Contact Point must be a fax address");
                }
            }

            // The lookup gets the row's Oid, which is positive once the row has been stored.
            contactPointLookUp.Value =  contactPointDR.Oid;

        }

        private void button_Actual_Click(object sender, EventArgs e)
        {
            try
            {
                SetHighlighted(enumContactPointType.Address, contactPointLookUp_Actual);
            }
            catch (Exception ex)
            {
                BaseForm.DisplayException(ex);
            }

        }

        /// <summary>
        /// SetHighlighted catches its own exceptions and reports them on the status strip, so these
        /// handlers work without a try block.
        /// </summary>
        private void button_Postal_Click(object sender, EventArgs e)
        {
                 SetHighlighted(enumContactPointType.Address, contactPointLookUp_Postal);
        }

        private void button_Email_Click(object sender, EventArgs e)
        {
           
                SetHighlighted(enumContactPointType.Email, contactPointLookUp_Email);
        }

        private void button_Fax_Click(object sender, EventArgs e)
        {
            SetHighlighted(enumContactPointType.Fax, contactPointLookUp_Fax);
        }

        private void button_Mobile_Click(object sender, EventArgs e)
        {
            SetHighlighted(enumContactPointType.Phone, contactPointLookUp_Mobile);
        }

        private void button_Work_Click(object sender, EventArgs e)
        {
            SetHighlighted(enumContactPointType.Phone, contactPointLookUp_Work);
            
        }

        private void button_Home_Click(object sender, EventArgs e)
        {
            SetHighlighted(enumContactPointType.Phone, contactPointLookUp_Home);
        }

        private void button_Preferred_Click(object sender, EventArgs e)
        {
            // Preferred matches none of the type checks in CheckAndSetContactPoint, so any
            // highlighted contact point can be set here.
            SetHighlighted(enumContactPointType.Preferred, contactPointLookUp_Preferred);
        }

        /// <summary>
        /// The first row of the DataSet's first table is passed to ViewAuditDetails; any exception
        /// is shown in a dialog.
        /// </summary>
        private void button_Audit_Click(object sender, EventArgs e)
        {
            try
            {
                BaseForm.ViewAuditDetails(this.DataSet.Tables[0].Rows[0]);
            }
            catch (Exception ex)
            {
                BaseForm.DisplayException(ex);
            }
        }
        #endregion

        #region PayStandard
        private void HandleAddEventPayStandard(object sender, EventArgs e)
        {
            HandleAddPayStandard();
        }

        private void HandleEditEventPayStandard(object sender, EventArgs e)
        {
            HandleEditPayStandard();
        }

        private void HandleDeleteEventPayStandard(object sender, EventArgs e)
        {
            HandleDeletePayStandard();
        }

        /// <summary>
        /// Called by PayStandardEdit on accept. The row's pay item, branch or ledger account may
        /// have changed, so the display columns are refilled before the row is brought into view.
        /// </summary>
        private void AcceptCallbackPayStandard(object objRow)
        {
            if (this.IsDisposed) return;
            DataRow dataRow = objRow as DataRow;

            SetDetailsOnPayStandardRow(dataRow);


            dataGridViewBase_PayStandard.SetRowVisibleInDataGridView(dataRow);
        }

        /// <summary>
        /// Fills the display columns for one PayStandard row. Each Oid that is set costs one
        /// service call, so a row can cost up to three round trips.
        /// </summary>
        private void SetDetailsOnPayStandardRow(DataRow row)
        {
           
            try
            {
                // The following will bring through the description of the pay item
                // and is quite a lot of processing for every row of pay standard
                // It is expected that the number of rows is very small in any staff record
                // so this should not be an issue
                CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
                PayrollService payrollService = ClientApplicationManager.Instance.Factory.GetPayrollService();
                GeneralLedgerService generalLedgerService = ClientApplicationManager.Instance.Factory.GetGeneralLedgerService();

                // Each of the three lookups follows the same rule: an Oid of zero blanks its
                // display text, and any other Oid fetches the referenced record.
                PayStandardDR payStandardDR = new PayStandardDR(row);
                int payItemOid = payStandardDR.PayItem;
                if (payItemOid == 0)
                {
                    row["PayItemDescription"] = "";
                    row["PayItemUnitString"] = "";
                }
                else
                {
                    // The pay item's DataSet is handed to PayStandardDR.SetPayItem, which deals
                    // with this row's pay item columns.
                    DataSet payItemDataSet = payrollService.GetPayItemDataSet(payItemOid);
                    PayItemDR payItemDR = new PayItemDR(payItemDataSet);
                    payStandardDR.SetPayItem(payItemDR);
                }

                int branchOid = payStandardDR.Branch;
                if (branchOid == 0)
                {
                    row["BranchCode"] = "";
                }
                else
                {
                    // Only the branch Code is copied to the row, and it is shown in the Branch
                    // grid column.
                    DataSet branchDataSet = commonService.GetBranchDataSet(false,branchOid);
                    BranchDR branchDR = new BranchDR(branchDataSet);
                    row["BranchCode"] = branchDR.Code;
                }

                int generalLedgerAccountOid = payStandardDR.GeneralLedgerAccount;
                if (generalLedgerAccountOid == 0)
                {
                    row["GeneralLedgerAccountDescription"] = "";
                }
                else
                {
                    // The ledger account's Description is copied to the row, and it is shown in
                    // the General Ledger Account column.
                    DataSet generalLedgerAccountDataSet = generalLedgerService.GetGeneralLedgerAccountDataSet(false, generalLedgerAccountOid);
                    GeneralLedgerAccountDR generalLedgerAccountDR = new GeneralLedgerAccountDR(generalLedgerAccountDataSet);
                    row["GeneralLedgerAccountDescription"] = generalLedgerAccountDR.Description;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Removes the row HandleAddPayStandard inserted, mirroring CancelAddCallback for contact
        /// points.
        /// </summary>
        private void CancelAddCallbackPayStandard(object objRow)
        {
            if (this.IsDisposed) return;

            DataTable dataTable = DataSet.Tables["PayStandard"];
            dataTable.Rows.Remove(objRow as DataRow);
        }

        /// <summary>
        /// The new row is added to the PayStandard table and tied to this staff member before
        /// PayStandardEdit opens. Accept fills its display columns; cancel removes it.
        /// </summary>
        private void HandleAddPayStandard()
        {
            try
            {
                DataTable dataTable = DataSet.Tables["PayStandard"];
                DataRow dataRow = dataTable.NewRow();
                dataTable.Rows.Add(dataRow);
                PayStandardDR payStandardDR = new PayStandardDR(dataRow);
                StaffDR staffDR = new StaffDR(DataSet);
                // StaffDR is built from the whole DataSet here, not from a single row, and it
                // supplies the staff Oid for the new line.
                payStandardDR.Staff = staffDR.Oid;

                PayStandardEdit payStandardEdit = new PayStandardEdit();
                payStandardEdit.MdiParent = this.MdiParent;
                payStandardEdit.DataRowPassed = dataRow;
                payStandardEdit.CancelHandler = CancelAddCallbackPayStandard;
                payStandardEdit.AcceptHandler = AcceptCallbackPayStandard;
                payStandardEdit.StartPosition = FormStartPosition.CenterScreen;
                payStandardEdit.Show();

            }
            catch (Exception ex)
            {
                StatusStripText = ex.Message;
            }
        }

        /// <summary>
        /// Opens the highlighted row for editing; no cancel handler is set, so cancelling leaves
        /// the row as it was.
        /// </summary>
        private void HandleEditPayStandard()
        {
            try
            {
                DataRow dataRow = dataGridViewBase_PayStandard.GetHighlightedDataRowFromDataGridView();
                PayStandardEdit payStandardEdit = new PayStandardEdit();
                payStandardEdit.MdiParent = this.MdiParent;
                payStandardEdit.DataRowPassed = dataRow;
                payStandardEdit.AcceptHandler = AcceptCallbackPayStandard;
                payStandardEdit.StartPosition = FormStartPosition.CenterScreen;
                payStandardEdit.Show();
            }
            catch (Exception ex)
            {
                StatusStripText = ex.Message;
            }
        }

        /// <summary>
        /// Marks or removes the highlighted row through DataRow.Delete; the change reaches the
        /// service on the next save.
        /// </summary>
        private void HandleDeletePayStandard()
        {
            try
            {
                DataRow dataRow = dataGridViewBase_PayStandard.GetHighlightedDataRowFromDataGridView();
                dataRow.Delete();
            }
            catch (Exception ex)
            {
                StatusStripText = ex.Message;
            }
        }

        #endregion

        #region PayHoliday
        /// <summary>
        /// Saves and rebinds the staff record, checks both one off dates, and may reinstate a
        /// terminated staff member. It then asks the payroll service to create the pay and opens
        /// the result. Any exception is shown in a dialog.
        /// </summary>
        private void button_MakeOneOffPay_Click(object sender, EventArgs e)
        {
            try
            {
                // Save any changes the user has made on the staff record
                bindingSource_Staff.EndEdit();

                CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
                // The save and rebind happen before the dates are checked, so a missing date still
                // leaves this save done.
                DataSet updatedDataSet = commonService.SetStaffDataSet(DataSet);

                if (this.AcceptHandler != null)
                {
                    this.AcceptHandler(updatedDataSet);
                }

                // Update Screen
                this.DataSet = updatedDataSet;
                // Rebinding recomputes the read-only day totals and the grids from the returned
                // DataSet.
                SetBindingFromDataSet();
                SetGridsFromDataSet();


                // DateTime.MinValue is the value read back for an empty date, and it counts as not
                // entered.
                DateTime dateTime = dateEdit_OneOffPayPeriodEndDate.DateTimeValue;
                if (dateTime == DateTime.MinValue)
                {
                    dateEdit_OneOffPayPeriodEndDate.Focus();
                    throw new Exception("One off period end date must be entered");
                }

                DateTime dateTimePay = dateEdit_OneOffPayPayDate.DateTimeValue;
                if (dateTimePay == DateTime.MinValue)
                {
                    dateEdit_OneOffPayPayDate.Focus();
                    throw new Exception("One off pay date must be entered");
                }
                PayrollService payrollService = ClientApplicationManager.Instance.Factory.GetPayrollService();
                StaffDR staffDR = new StaffDR(DataSet);
                // A set termination date triggers the reinstatement prompt. No is the default
                // button, and No returns without creating a pay.
                if (staffDR.PayTerminationDate != DateTime.MinValue)
                {
                    if (MessageBox.Show("Staff has been terminated.  If you continue the staff member will be reinstated.  Do you wish to continue?",
                     "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) ==
                        DialogResult.Yes)
                    {
                        // Reinstating clears the termination and commencement dates, marks the
                        // staff active, and resets the holiday and sick counters below.
                        staffDR.PayTerminationDate = DateTime.MinValue;
                        staffDR.CommencementDate = DateTime.MinValue;
                        staffDR.Active = true;
                        // Ensure the skip forward of the anniversary dates does not crash due to min values
                        if (staffDR.PayHolidayAnniversaryDate == DateTime.MinValue)
                        {
                            // An empty holiday anniversary starts at the period end date. The loop
                            // below then always steps it forward at least once.
                            staffDR.PayHolidayAnniversaryDate = dateTime;
                        }
                        
                        // The anniversary is stepped forward a year at a time until it falls after
                        // the period end date. For example, with a period end of 30 Mar 2023, an
                        // anniversary of 15 Jun 2020 moves to 2021, 2022 and then 15 Jun 2023,
                        // where the loop stops.
                        while (dateTime >= staffDR.PayHolidayAnniversaryDate)
                        {
                            staffDR.PayHolidayAnniversaryDate = HelperDate.GetNextDate(staffDR.PayHolidayAnniversaryDate, enumFrequency.Yearly);
                        };
                        // Holiday balances, gross and units for both years are zeroed, so the
                        // reinstated staff member starts with no leave history.
                        staffDR.PayHolidayDaysTakenInAdvance = 0;
                        staffDR.PayHolidayDaysOutstanding = 0;
                        staffDR.PayHolidayGrossTaxableLastYear = 0;
                        staffDR.PayHolidayGrossTaxableThisYear = 0;
                        staffDR.PayHolidayUnitsWorkedLastYear = 0;
                        staffDR.PayHolidayUnitsWorkedThisYear = 0;
                        if (staffDR.PaySickAnniversaryDate == DateTime.MinValue)
                        {
                            staffDR.PaySickAnniversaryDate = dateTime;
                        }
                        // The sick anniversary is moved forward in the same way, and the sick
                        // counters are zeroed after it.
                        while (dateTime >= staffDR.PaySickAnniversaryDate)
                        {
                            staffDR.PaySickAnniversaryDate = HelperDate.GetNextDate(staffDR.PaySickAnniversaryDate, enumFrequency.Yearly);
                        }
                        staffDR.PaySickDaysOutstanding = 0;
                        staffDR.PaySickDaysTakenThisYear = 0;

                        // Save the reinstatement
                        updatedDataSet = commonService.SetStaffDataSet(DataSet);
                        // The reinstated record has just been saved, and the caller is told about
                        // it the same way as the first save.
                        if (this.AcceptHandler != null)
                        {
                            this.AcceptHandler(updatedDataSet);
                        }

                        // Update Screen
                        this.DataSet = updatedDataSet;
                        SetBindingFromDataSet();
                        SetGridsFromDataSet();
                    }
                    else
                    {
                        return;
                    }
                }

                // The period end and pay dates go to the service. An Oid of zero means no pay
                // detail was made, and the form then stays open without a message.
                int payDetailOid = payrollService.CreateOneOffPayDetails(staffDR.Oid, dateTime, dateTimePay);

                if (payDetailOid != 0)
                {
                    MessageBox.Show("Pay Details created.  Current window will close and pay details will be displayed");
                    PayDetailEdit payDetailEdit = new PayDetailEdit();
                    payDetailEdit.DataSet = payrollService.GetPayDetailDataSet(payDetailOid);
                    payDetailEdit.MdiParent = this.MdiParent;
                    payDetailEdit.Show();
                    // The close is marked as requested by the program before Close is called, and
                    // the new PayDetailEdit is left open in its place.
                    this.FormCloseRequestBy = BaseForm.enumFormCloseRequestedBy.ProgramMustClose;
                    this.Close();
                }

            }
            catch (Exception ex)
            {
                BaseForm.DisplayException(ex);
            }

        }

        /// <summary>
        /// Shows a payslip preview for the highlighted pay history row, built by the
        /// PayDetailPayslip report from that row's Oid.
        /// </summary>
        private void button1_PreviewPayDetails_Click(object sender, EventArgs e)
        {
            try
            {
                DataRow dataRow = dataGridViewBase_PayDetail.GetHighlightedDataRowFromDataGridView();
                PayDetailDR payDetailDR = new PayDetailDR(dataRow);
                Veldazo.Report.PayDetailPayslip payDetailPayslip = new Veldazo.Report.PayDetailPayslip();
                payDetailPayslip.PayDetailOid = payDetailDR.Oid;
                // Init runs after the Oid is set and before ShowPreview.
                payDetailPayslip.Init();

                payDetailPayslip.ShowPreview();
            }
            catch (Exception ex)
            {
                BaseForm.DisplayException(ex);
            }
        }
        #endregion

        #region Communications
        /// <summary>
        /// The communications list is queried again every time its tab becomes selected, so it
        /// reflects records added elsewhere. Switching to any other tab does nothing.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.tabControl1.SelectedTab == this.tabPage_Communications)
                {
                    StaffDR staffDR = new StaffDR(this.DataSet);
                    string strSql;
                    // The aliases Date and CommunicationTypeDescription, along with Description,
                    // match the DataPropertyName values of the grid's columns. The left join keeps
                    // communications that have no type.
                    strSql = "select\r\n" +
                            "Communication.Oid,\r\n" +
                            "Communication.EnteredDateTime as Date,\r\n" +
                            "CommunicationType.Description as CommunicationTypeDescription,\r\n" +
                            "Communication.Description\r\n" +
                            "from Communication \r\n" +
                            "left join CommunicationType on CommunicationType.oid = Communication.CommunicationType\r\n" +
                            "where Staff = " + staffDR.Oid;


                    // Newest communications are listed first.
                    strSql += " ORDER BY Communication.EnteredDateTime desc";

                    // Get the dataset and put it on the table
                    CommonService communicationService = ClientApplicationManager.Instance.Factory.GetCommonService();
                    // The returned table replaces the grid's data source on each selection.
                    DataTable dataTable = communicationService.GetDataTableFromSql(strSql);

                    dataGridViewBase_Communications.DataSource = dataTable;
                }
            }
            catch (Exception ex)
            {
                BaseForm.DisplayException(ex);
            }

        }
        #endregion

        #region Pay Pay History

        /// <summary>
        /// Opens the highlighted pay history row in PayDetailEdit. The editor works on a DataSet
        /// freshly fetched by Oid, not on the row in this form's grid.
        /// </summary>
        private void dataGridViewBase_PayDetail_DoubleClick(object sender, EventArgs e)
        {
            PayrollService payrollService = ClientApplicationManager.Instance.Factory.GetPayrollService();
            try
            {
                DataRow dataRow = this.dataGridViewBase_PayDetail.GetHighlightedDataRowFromDataGridView();
                PayDetailDR payDetailDR = new PayDetailDR(dataRow);
                int Oid = payDetailDR.Oid;
                // Edits made there reach this grid only after the staff DataSet is reloaded.
                DataSet dataSet = payrollService.GetPayDetailDataSet(Oid);
                PayDetailEdit payDetailEdit = new PayDetailEdit();
                payDetailEdit.MdiParent = this.MdiParent;
                payDetailEdit.DataSet = dataSet;
                payDetailEdit.MaximiseHeight = true;
                payDetailEdit.Show();
            }
            catch (Exception ex)
            {
                BaseForm.DisplayException(ex);
            }
        }
        #endregion

        #region Communications
        /// <summary>
        /// The grid row only carries the Oid and a few display columns. The full communication is
        /// fetched by that Oid and handed to CommunicationBrowse.CallEditBasedOnDataSet along with
        /// this form's MDI parent.
        /// </summary>
        private void dataGridViewBase_Communications_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                DataRow dataRow = this.dataGridViewBase_Communications.GetHighlightedDataRowFromDataGridView();
                CommunicationDR communicationDR = new CommunicationDR(dataRow);
                CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
                DataSet dataSet = commonService.GetCommunicationDataSet(false, communicationDR.Oid);

                CommunicationBrowse.CallEditBasedOnDataSet(dataSet, this.MdiParent);
            }
            catch (Exception ex)
            {
                BaseForm.DisplayException(ex);
            }

        }
        #endregion

        #endregion
    }
}
