/*
 * Edits one pay record held in a caller-supplied DataSet. The header is row 0 of the "PayDetail"
 * table and its lines are in "PayDetailLine". The Load handler binds both tables and locks the
 * form when the pay is approved (for users without the level-two role) or already processed. Lines
 * can be added, edited or deleted through a child PayDetailLineEdit form that shares the same
 * DataSet and reports back through callbacks. They can also be added with the quick-add group, or
 * a holidays line is added automatically when a termination date is entered. Accept and "Save and
 * Recalculate" both send the DataSet to the payroll service, recalculate unprocessed pay, re-fetch
 * it and warn if sick pay is exceeded.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Veldazo
{
    public class PayDetailEdit : BaseEditForm
    {
        /// <summary>
        /// Must be assigned before Show and Load run. It needs a "PayDetail" table with at least
        /// one row, a "PayDetailLine" table, and optionally a "SecurityCrud" table. Save and
        /// Recalculate replaces it with the DataSet the service returns, so do not cache references
        /// to its tables across that call.
        /// </summary>
        public DataSet DataSet;

        /// <summary>
        /// Both services stay null until the Load handler runs, so any handler that calls them
        /// depends on Load having completed first.
        /// </summary>
        private PayrollService pService;
        private CommonService cService;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.BindingSource bindingSource1;
        private DataGridViewBase dataGridViewBase1;
        private System.Windows.Forms.Label label1;
        private StaffLookup staffLookup1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private DateEdit dateEdit1;
        private DateEdit dateEdit2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private MoneyEdit moneyEdit1;
        private MoneyEdit moneyEdit2;
        private MoneyEdit moneyEdit3;
        private MoneyEdit moneyEdit4;
        private MoneyEdit moneyEdit5;
        private MoneyEdit moneyEdit6;
        private MoneyEdit moneyEdit7;
        private MoneyEdit moneyEdit8;
        private MoneyEdit moneyEdit9;
        private SwitchEdit switchEdit_EmployeeChecked;
        private Button button_ApprovePayAndSave;
        private StaffLookup staffLookup_ApprovedStaff;
        private System.Windows.Forms.Label label11;
        private DateEdit dateEdit3;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private DateEdit dateEdit_TerminationDate;
        private MoneyEdit moneyEdit10;
        private MoneyEdit moneyEdit11;
        private MoneyEdit moneyEdit12;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.GroupBox groupBox1;
        private PayItemLookUp payItemLookUp1;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label20;
        private Button button_AddPayItem;
        private DecimalEdit decimalEdit1;
        private System.Windows.Forms.Label label21;
        private MoneyEdit moneyEdit13;
        private DecimalEdit decimalEdit_DaysAccrued;
        private DecimalEdit decimalEdit_PayHolidayDaysOutstanding;
        private DecimalEdit decimalEdit_PayHolidayDaysTakenInAdvance;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label25;
        private MoneyEdit moneyEdit14;
        private SwitchEdit switchEdit_CorrectionPay;
        private System.Windows.Forms.Label label26;
        private MemoEdit memoEdit1;
        private System.Windows.Forms.Label label27;
        private IntegerEdit integerEdit1;
        private Button button_SaveAndRecalculate;
        private System.Windows.Forms.Label label28;
        private DecimalEdit decimalEdit_FourWeekAnnual;
        private BaseCombo baseCombo_ExtraIndicator;
        private MoneyEdit moneyEdit15;
        private System.Windows.Forms.Label label29;
        private MoneyEdit moneyEdit16;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column11;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column7;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column8;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column9;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column10;
        private System.Windows.Forms.Label label31;
        private MoneyEdit moneyEdit17;

        /// <summary>
        /// The combo's items come from the enum, with None as the default, so its SelectedValue
        /// binding to ExtraIndicator has values to match once data is bound in Load.
        /// </summary>
        public PayDetailEdit()
        {
            InitializeComponent();
            baseCombo_ExtraIndicator.InitialiseComboUsingEnum(typeof(enumPayExtraIndicator), enumPayExtraIndicator.None);
        }

        /// <summary>
        /// The binding sources are set before row 0 is read, so the bound controls show the record
        /// while the read-only rules are applied. A new record (Oid zero or less) returns early: it
        /// skips the staff lookup, the read-only checks and the status Oid, and the correction
        /// switch stays enabled.
        /// </summary>
        private void PayDetailEdit_Load_1(object sender, EventArgs e)
        {
            this.MoveCancelAndAcceptButton();

            pService = ClientApplicationManager.Instance.Factory.GetPayrollService();
            cService = ClientApplicationManager.Instance.Factory.GetCommonService();

            dataGridViewBase1.SetDefaultsForADataGridView();
            ContextMenuStrip contextMenu = DataGridViewBase.GetContextMenuStripForADataGridView(dataGridViewBase1);
            contextMenu.Items.Add(new ToolStripMenuItem("Add Pay Detail Line Details", global::Veldazo.Image.Add, HandleAddEventPayDetailLine, Keys.F8));
            contextMenu.Items.Add(new ToolStripMenuItem("Edit Pay Detail Line Details", global::Veldazo.Image.Edit, HandleEditEventPayDetailLine, Keys.F12));
            contextMenu.Items.Add(new ToolStripMenuItem("Delete Pay Detail Line Details", global::Veldazo.Image.Clear, HandleDeleteEventPayDetailLine, Keys.Shift | Keys.F9));
            this.bindingSource1.DataSource = DataSet.Tables["PayDetail"];
            dataGridViewBase1.DataSource = DataSet.Tables["PayDetailLine"];

            PayDetailDR payDetailDR = new PayDetailDR(DataSet.Tables["PayDetail"].Rows[0]);

            if (payDetailDR.Oid <= 0)
            {
                this.Text += " - NEW";
                return;
            }

            // Only the staff description is used here, for the window title, e.g. " - 31-Mar-24 "
            // followed by the description.
            DataSet ds = cService.GetStaffDataSet(false, payDetailDR.Staff, false, true, true);
            StaffDR staffDr = new StaffDR(ds);

            this.Text += " - " + payDetailDR.PeriodEndDate.ToString("dd-MMM-yy") + " " + staffDr.Description;

            PayManagerDR payManagerDR = pService.GetPayManagerDR();

            // A non-zero ApprovedByStaff means the pay has been approved. Only users holding the
            // pay manager's level-two role may still amend it.
            if (payDetailDR.ApprovedByStaff != 0 && !(ClientApplicationManager.Instance.DoesUserContainSecurityRole(payManagerDR.PayDetailLevelTwoItemMaintenanceSecurityRole)))
            {
                SetFormReadOnly();
                this.StatusStripText = "Pay has already been approved.  Amendment not permitted unless you have level two access";
            }
            // This runs after the approval check, so its status text replaces the approval message
            // when both apply.
            if (payDetailDR.ProcessedDateTime != DateTime.MinValue)
            {
                SetFormReadOnly();

                // The grid is re-enabled so lines can still be scrolled and double-clicked. The
                // add, edit and delete handlers refuse changes on their own processed-date check.
                dataGridViewBase1.Enabled = true;
                this.StatusStripText = "Pay already processed.";
            }

            // This applies to new records too, because the early return above skips it for them.
            if (!(ClientApplicationManager.Instance.DoesUserContainSecurityRole(payManagerDR.PayDetailLevelTwoItemMaintenanceSecurityRole)))
            {
                switchEdit_CorrectionPay.Enabled = false;
            }

            this.SetStatusPanelOid(payDetailDR.Oid.ToString());
        }

        /// <summary>
        /// Declared with new rather than override, so the CRUD check only runs when Show is called
        /// through a PayDetailEdit reference. Without read rights it throws before anything is
        /// displayed. Without update rights the form opens read-only, with the denial text in the
        /// status strip. If there is no "SecurityCrud" table, no check is made.
        /// </summary>
        public new void Show()
        {
            DataTable dt = null;

            if (DataSet.Tables.Contains("SecurityCrud"))
            {
                dt = DataSet.Tables["SecurityCrud"];
                SecurityCrudDR securityCRUD = new SecurityCrudDR(dt.Rows[0]);
                if (!securityCRUD.Read)
                {
                    throw new Exception(securityCRUD.ReadErrorText);
                }
                else if (!securityCRUD.Update)
                {
                    this.SetFormReadOnly();
                    this.StatusStripText = securityCRUD.UpdateErrorText;
                }
            }

            base.Show();
        }

        /// <summary>
        /// A null or empty result means the sick-pay limit is not exceeded. Any other text is only
        /// shown as a warning; the save has already happened and is not undone.
        /// </summary>
        void CheckSickPayAllowed(int payDetailOid)
        {
            string sError = pService.CheckPayDetail_SickPayNotExceeded(payDetailOid);
            if (string.IsNullOrEmpty(sError) == false)
            {
                MessageBox.Show(sError, "WARNING", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// EndEdit commits any value still pending in a bound control into the PayDetail row;
        /// without it the last edit would not be sent. For unprocessed pay the service recalculates
        /// the saved Oid and the data is re-fetched, so AcceptHandler receives the calculated
        /// totals. Processed pay passes on the DataSet returned by the save unchanged. Any failure
        /// goes to the status strip and returns false, which keeps the form open. Unlike Save and
        /// Recalculate, this does not replace the form's own DataSet.
        /// </summary>
        public override bool HandleAccept()
        {
            this.bindingSource1.EndEdit();

            try
            {
                DataSet ds = pService.SetPayDetailDataSet(DataSet);
                PayDetailDR payDetailDR = new PayDetailDR(ds);

                if (payDetailDR.ProcessedDateTime == DateTime.MinValue)
                {
                    pService.CalculatePayDetail(payDetailDR.Oid);

                    ds = pService.GetPayDetailDataSet(payDetailDR.Oid);

                    CheckSickPayAllowed(payDetailDR.Oid);
                }

                if (AcceptHandler != null)
                    AcceptHandler(ds);

                return true;
            }
            catch (Exception ex)
            {
                this.StatusStripText = ex.Message;
            }

            return false;
        }

        /// <summary>
        /// EndEdit runs first so a pending control edit counts as a change. Yes delegates to
        /// HandleAccept and allows closing only if the save succeeded. Cancel keeps the form open.
        /// No passes the unsaved DataSet to CancelHandler and closes. When nothing changed the form
        /// closes without calling CancelHandler.
        /// </summary>
        public override bool HandleCancel()
        {
            this.bindingSource1.EndEdit();
            string sChanges = HelperDataSet.GetMemberChangedDetails(DataSet);

            if (string.IsNullOrEmpty(sChanges) == false)
            {
                string sMsg = sChanges + "\r\n\r\nSave Changes?";
                DialogResult dr = MessageBox.Show(sMsg, "WARNING : Changes not saved", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);

                if (dr == DialogResult.Yes)
                {
                    if (this.HandleAccept())
                        return true;

                    return false;
                }
                else if (dr == DialogResult.Cancel)
                {
                    return false;
                }
                else if (dr == DialogResult.No)
                {
                    if (CancelHandler != null)
                        CancelHandler(DataSet);
                    return true;
                }
            }
            return true;
        }

        /// <summary>
        /// The three handlers below adapt the context-menu items (F8, F12, Shift+F9) and the grid's
        /// double-click to the parameterless line handlers.
        /// </summary>
        void HandleAddEventPayDetailLine(object sender, EventArgs e)
        {
            this.HandleAddPayDetailLine();
        }

        void HandleEditEventPayDetailLine(object sender, EventArgs e)
        {
            this.HandleEditPayDetailLine();
        }

        void HandleDeleteEventPayDetailLine(object sender, EventArgs e)
        {
            this.HandleDeletePayDetailLine();
        }

        /// <summary>
        /// The child line form calls this on accept with the row it edited. The IsDisposed guard
        /// covers the child outliving this form. When a pay item is set, its details are re-read
        /// from the service and copied into the row before the grid scrolls to it.
        /// </summary>
        void AcceptCallbackPayDetailLine(object objRow)
        {
            if (this.IsDisposed)
                return;

            DataRow row = objRow as DataRow;
            PayDetailLineDR poDR = new PayDetailLineDR(row);

            if (poDR.PayItem != 0)
            {
                DataSet ds = pService.GetPayItemDataSet(poDR.PayItem);

                poDR.SetPayItem(new PayItemDR(ds));
            }

            dataGridViewBase1.SetRowVisibleInDataGridView(row);
        }

        /// <summary>
        /// Removes the blank placeholder row that the add handler inserted. The IndexOf check
        /// avoids an exception if the row is no longer in the table. Only adds register this
        /// callback, so a cancelled edit leaves the row as the child form left it.
        /// </summary>
        void CancelAddCallbackPayDetailLine(object objRow)
        {
            if (this.IsDisposed)
                return;

            DataTable dt = DataSet.Tables["PayDetailLine"];
            DataRow row = objRow as DataRow;
            if (dt.Rows.IndexOf(row) >= 0)
                dt.Rows.Remove(row);
        }

        /// <summary>
        /// The new row is added to the table before the child form opens, so the grid shows it
        /// straight away. The cancel callback removes it again if the user backs out.
        /// </summary>
        void HandleAddPayDetailLine()
        {
            try
            {
                PayDetailDR payDetailDR = new PayDetailDR(DataSet);

                // Processed pay is frozen; the message reaches the user through the catch below as
                // status text.
                if (payDetailDR.ProcessedDateTime != DateTime.MinValue)
                {
                    throw new Exception("Cannot Edit details as pay already processed");
                }

                DataTable dtDetail = DataSet.Tables["PayDetailLine"];
                try
                {
                    dataGridViewBase1.GetHighlightedDataRowFromDataGridView();
                }
                catch { }

                DataRow row = dtDetail.NewRow();
                dtDetail.Rows.Add(row);
                PayDetailLineDR dr = new PayDetailLineDR(row);

                PayDetailLineEdit poForm = new PayDetailLineEdit();
                poForm.MdiParent = this.MdiParent;
                // The child gets the whole DataSet and the live row, so its edits land directly in
                // this form's tables.
                poForm.PayDetailDS = DataSet;
                poForm.DataRowPassed = row;
                poForm.CancelHandler = CancelAddCallbackPayDetailLine;
                poForm.AcceptHandler = AcceptCallbackPayDetailLine;
                poForm.StartPosition = FormStartPosition.CenterScreen;
                poForm.Show();
            }
            catch (Exception ex)
            {
                this.StatusStripText = ex.Message;
            }
        }

        /// <summary>
        /// If no row is highlighted, the exception from the grid helper ends up in the status
        /// strip. No cancel handler is set because the row already existed.
        /// </summary>
        void HandleEditPayDetailLine()
        {
            try
            {
                PayDetailDR payDetailDR = new PayDetailDR(DataSet);

                if (payDetailDR.ProcessedDateTime != DateTime.MinValue)
                {
                    throw new Exception("Cannot Edit details as pay already processed");
                }

                DataRow row = dataGridViewBase1.GetHighlightedDataRowFromDataGridView();

                PayDetailLineEdit poForm = new PayDetailLineEdit();
                poForm.MdiParent = this.MdiParent;
                poForm.PayDetailDS = DataSet;
                poForm.DataRowPassed = row;
                poForm.AcceptHandler = AcceptCallbackPayDetailLine;
                poForm.StartPosition = FormStartPosition.CenterScreen;
                poForm.Show();
            }
            catch (Exception ex)
            {
                this.StatusStripText = ex.Message;
            }
        }

        /// <summary>
        /// Delete marks an existing row as Deleted so the next save can remove it on the server.
        /// Rows added since the last load are removed from the table outright. Deleted rows are
        /// skipped when looking for a holidays line.
        /// </summary>
        void HandleDeletePayDetailLine()
        {
            try
            {
                PayDetailDR payDetailDR = new PayDetailDR(DataSet);

                if (payDetailDR.ProcessedDateTime != DateTime.MinValue)
                {
                    throw new Exception("Cannot Edit details as pay already processed");
                }

                DataRow row = dataGridViewBase1.GetHighlightedDataRowFromDataGridView();
                row.Delete();
            }
            catch (Exception ex)
            {
                this.StatusStripText = ex.Message;
            }
        }

        /// <summary>
        /// If the user is the pay's own staff member, the pay is marked as checked by the employee
        /// whether or not they may approve. Approval needs the full-maintenance role or being the
        /// staff record's PayApprovalStaff. For example, user 42 with no role, on a pay whose staff
        /// has approver 17, only gets the employee-checked flag if it is their own pay, and the
        /// save still proceeds unapproved.
        /// </summary>
        private void button_ApprovePayAndSave_Click(object sender, EventArgs e)
        {
            try
            {
                int staffOid = ClientApplicationManager.Instance.StaffOid;

                // Approve the Pay
                PayDetailDR payDetailDR = new PayDetailDR(DataSet);
                if (staffOid == payDetailDR.Staff)
                {
                    this.switchEdit_EmployeeChecked.Checked = true;
                    payDetailDR.CheckedByEmployee = true;
                }

                bool bApprove = false;

                // Full maintenance can approve any pay
                PayManagerDR payManagerDR = pService.GetPayManagerDR();
                if (ClientApplicationManager.Instance.DoesUserContainSecurityRole(payManagerDR.PayDetailFullMaintenanceSecurityRole))
                {
                    bApprove = true;
                }

                if (!bApprove)
                {
                    DataSet ds = cService.GetStaffDataSet(false, payDetailDR.Staff, false, true, true);
                    StaffDR staffDr = new StaffDR(ds);

                    // Is the current user staff member the approval staff
                    if (staffDr.PayApprovalStaff == staffOid )
                    {
                        bApprove = true;
                    }
                }

                if (bApprove)
                {
                    // Both the lookup control and the row are set, so the bound control and the
                    // data agree before HandleAccept calls EndEdit.
                    this.staffLookup_ApprovedStaff.IntValue = staffOid;
                    payDetailDR.ApprovedByStaff = staffOid;
                }


                // The close is flagged as program-requested only after a successful save. A failed
                // save leaves the form open with the error in the status strip.
                if (this.HandleAccept())
                {
                    this.FormCloseRequestBy = enumFormCloseRequestedBy.ProgramMustClose;
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                this.StatusStripText = ex.Message;
            }
        }

        /// <summary>
        /// Both the item and a non-zero quantity are required; the offending control gets focus
        /// before the error is raised. The new line gets the item's details and the entered
        /// quantity but is not saved or recalculated until the user saves. Focus returns to the
        /// lookup for the next entry, and neither input is cleared.
        /// </summary>
        private void button_AddPayItem_Click(object sender, EventArgs e)
        {
            try
            {
                int payItem = this.payItemLookUp1.IntValue;

                decimal quantity = this.decimalEdit1.DecimalValue;

                if (payItem == 0)
                {
                    this.payItemLookUp1.Focus();
                    throw new Exception("Pay Item Must be entered");
                }

                if (quantity == 0)
                {
                    this.decimalEdit1.Focus();
                    throw new Exception("Quantity Must be entered");
                }

                DataTable dtDetail = DataSet.Tables["PayDetailLine"];
                DataRow row = dtDetail.NewRow();
                dtDetail.Rows.Add(row);
                PayDetailLineDR poDR = new PayDetailLineDR(row);

                DataSet ds = pService.GetPayItemDataSet(payItem);

                PayItemDR payItemDR = new PayItemDR(ds);

                poDR.SetPayItem(payItemDR);
                poDR.EnteredQuantity = quantity;
                this.payItemLookUp1.Focus();
            }
            catch (Exception ex)
            {
                this.StatusStripText = ex.Message;
            }
        }

        /// <summary>
        /// This saves and recalculates the same way HandleAccept does, but keeps the form open. The
        /// returned DataSet replaces DataSet, and both binding sources are repointed at its tables,
        /// so calculated totals and server-assigned Oids appear. AcceptHandler is not called.
        /// </summary>
        private void button_SaveAndRecalculate_Click(object sender, EventArgs e)
        {
            this.bindingSource1.EndEdit();

            try
            {
                DataSet ds = pService.SetPayDetailDataSet(DataSet);
                PayDetailDR payDetailDR = new PayDetailDR(ds);

                if (payDetailDR.ProcessedDateTime == DateTime.MinValue)
                {
                    pService.CalculatePayDetail(payDetailDR.Oid);

                    ds = pService.GetPayDetailDataSet(payDetailDR.Oid);

                    CheckSickPayAllowed(payDetailDR.Oid);
                }

                DataSet = ds;
                this.bindingSource1.DataSource = DataSet.Tables["PayDetail"];
                dataGridViewBase1.DataSource = DataSet.Tables["PayDetailLine"];
            }
            catch (Exception ex)
            {
                this.StatusStripText = ex.Message;
            }
        }

        /// <summary>
        /// DateTime.MinValue stands for an empty date, so clearing the field never adds a holidays
        /// line.
        /// </summary>
        private void dateEdit_TerminationDate_Leave(object sender, EventArgs e)
        {
            try
            {
                DateTime dtTermDate = this.dateEdit_TerminationDate.DateTimeValue;
                if (dtTermDate != DateTime.MinValue)
                {
                    CheckAndAddHolidayRecord();
                }
            }
            catch (Exception ex)
            {
                this.StatusStripText = ex.Message;
            }
        }

        /// <summary>
        /// If any non-deleted line already uses the Holidays calculation method, this returns
        /// without saving. Otherwise it takes the first active pay item with that method, adds a
        /// line for it, and always runs Save and Recalculate.
        /// </summary>
        void CheckAndAddHolidayRecord()
        {
            DataTable dtDetail = DataSet.Tables["PayDetailLine"];

            // Find out if we have a holiday record in there the user manually added
            enumPayItemCalcMethod payItemCalcMehtod;

            foreach (DataRow rowDetail in dtDetail.Rows)
            {
                // Reading a column of a Deleted row throws, so deleted lines must be skipped
                // before the calculation method is read.
                if (rowDetail.RowState == DataRowState.Deleted)
                    continue;

                payItemCalcMehtod = (enumPayItemCalcMethod)HelperObject.ObjectToInt(rowDetail["PayItemCalcMethod"]);
                if (payItemCalcMehtod == enumPayItemCalcMethod.Holidays)
                    return;
            }

            // This starts from the quick-add lookup's value. If the query returns no active
            // holidays item, a line is added for whatever item the lookup holds, and none when it
            // is zero.
            int payItem = this.payItemLookUp1.IntValue;

            string sSql = "SELECT * FROM PAYITEM where Active=1 and CalcMethod = " + (int)enumPayItemCalcMethod.Holidays;
            DataTable dtPayItem = cService.GetDataTableFromSql(sSql);

            PayItemDR poPayItemDRNoBase = null;

            foreach (DataRow rowPayItem in dtPayItem.Rows)
            {
                poPayItemDRNoBase = new PayItemDR(rowPayItem);
                if (poPayItemDRNoBase.CalcMethod == enumPayItemCalcMethod.Holidays)
                {
                    payItem = poPayItemDRNoBase.Oid;
                    break;
                }
            }

            if (payItem != 0)
            {
                DataRow row = dtDetail.NewRow();
                dtDetail.Rows.Add(row);
                PayDetailLineDR poDR = new PayDetailLineDR(row);

                DataSet ds = pService.GetPayItemDataSet(payItem);

                PayItemDR payItemDR = new PayItemDR(ds);

                poDR.SetPayItem(payItemDR);
            }

            // Called directly, so any failure is shown in the status strip by that handler, not by
            // the caller.
            button_SaveAndRecalculate_Click(null, null);
        }

        /// <summary>
        /// components owns bindingSource1, so disposing it releases the binding source along with
        /// the form.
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
        /// Builds the layout and the data bindings. bindingSource1 is typed to PayDetailDR here so
        /// the designer bindings resolve, and it is repointed at the "PayDetail" table in Load. The
        /// dim-grey read-only fields show values produced by CalculatePayDetail. The grid columns
        /// bind to "PayDetailLine" columns by name, so renaming a column in that table breaks the
        /// matching grid column silently.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.dataGridViewBase1 = new DataGridViewBase();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label1 = new System.Windows.Forms.Label();
            this.staffLookup1 = new StaffLookup();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.dateEdit1 = new DateEdit();
            this.dateEdit2 = new DateEdit();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.moneyEdit1 = new MoneyEdit();
            this.moneyEdit2 = new MoneyEdit();
            this.moneyEdit3 = new MoneyEdit();
            this.moneyEdit4 = new MoneyEdit();
            this.moneyEdit5 = new MoneyEdit();
            this.moneyEdit6 = new MoneyEdit();
            this.moneyEdit7 = new MoneyEdit();
            this.moneyEdit8 = new MoneyEdit();
            this.moneyEdit9 = new MoneyEdit();
            this.switchEdit_EmployeeChecked = new SwitchEdit();
            this.button_ApprovePayAndSave = new Button();
            this.staffLookup_ApprovedStaff = new StaffLookup();
            this.label11 = new System.Windows.Forms.Label();
            this.dateEdit3 = new DateEdit();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.dateEdit_TerminationDate = new DateEdit();
            this.moneyEdit10 = new MoneyEdit();
            this.moneyEdit11 = new MoneyEdit();
            this.moneyEdit12 = new MoneyEdit();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.button_AddPayItem = new Button();
            this.decimalEdit1 = new DecimalEdit();
            this.label20 = new System.Windows.Forms.Label();
            this.payItemLookUp1 = new PayItemLookUp();
            this.label19 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.moneyEdit13 = new MoneyEdit();
            this.decimalEdit_DaysAccrued = new DecimalEdit();
            this.decimalEdit_PayHolidayDaysOutstanding = new DecimalEdit();
            this.decimalEdit_PayHolidayDaysTakenInAdvance = new DecimalEdit();
            this.label22 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.moneyEdit14 = new MoneyEdit();
            this.switchEdit_CorrectionPay = new SwitchEdit();
            this.label26 = new System.Windows.Forms.Label();
            this.memoEdit1 = new MemoEdit();
            this.label27 = new System.Windows.Forms.Label();
            this.integerEdit1 = new IntegerEdit();
            this.button_SaveAndRecalculate = new Button();
            this.label28 = new System.Windows.Forms.Label();
            this.decimalEdit_FourWeekAnnual = new DecimalEdit();
            this.baseCombo_ExtraIndicator = new BaseCombo();
            this.moneyEdit15 = new MoneyEdit();
            this.label29 = new System.Windows.Forms.Label();
            this.moneyEdit16 = new MoneyEdit();
            this.label30 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.moneyEdit17 = new MoneyEdit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase1)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(718, 539);
            // 
            // button_Accept
            // 
            this.button_Accept.Location = new System.Drawing.Point(618, 539);
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(PayDetailDR);
            // 
            // dataGridViewBase1
            // 
            this.dataGridViewBase1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewBase1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewBase1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column4,
            this.Column11,
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column6,
            this.Column5,
            this.Column7,
            this.Column8,
            this.Column9,
            this.Column10});
            this.dataGridViewBase1.Location = new System.Drawing.Point(0, 300);
            this.dataGridViewBase1.Name = "dataGridViewBase1";
            this.dataGridViewBase1.Size = new System.Drawing.Size(830, 247);
            this.dataGridViewBase1.TabIndex = 41;
            this.dataGridViewBase1.DoubleClick += new System.EventHandler(this.HandleEditEventPayDetailLine);
            // 
            // Column4
            // 
            this.Column4.DataPropertyName = "PayItemDescription";
            this.Column4.FillWeight = 200F;
            this.Column4.HeaderText = "Pay Item";
            this.Column4.Name = "Column4";
            // 
            // Column11
            // 
            this.Column11.DataPropertyName = "BranchCode";
            this.Column11.FillWeight = 50F;
            this.Column11.HeaderText = "Brn";
            this.Column11.Name = "Column11";
            // 
            // Column1
            // 
            this.Column1.DataPropertyName = "Reference";
            this.Column1.HeaderText = "Reference";
            this.Column1.Name = "Column1";
            // 
            // Column2
            // 
            this.Column2.DataPropertyName = "InternalNotes";
            this.Column2.HeaderText = "Internal Notes";
            this.Column2.Name = "Column2";
            // 
            // Column3
            // 
            this.Column3.DataPropertyName = "EnteredQuantity";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle1.Format = "n2";
            this.Column3.DefaultCellStyle = dataGridViewCellStyle1;
            this.Column3.HeaderText = "Entered Quantity";
            this.Column3.Name = "Column3";
            // 
            // Column6
            // 
            this.Column6.DataPropertyName = "PayItemUnitString";
            this.Column6.HeaderText = "Unit";
            this.Column6.Name = "Column6";
            // 
            // Column5
            // 
            this.Column5.DataPropertyName = "EnteredRate";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.Format = "n2";
            this.Column5.DefaultCellStyle = dataGridViewCellStyle2;
            this.Column5.HeaderText = "Entered Rate";
            this.Column5.Name = "Column5";
            // 
            // Column7
            // 
            this.Column7.DataPropertyName = "Quantity";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.Format = "n2";
            this.Column7.DefaultCellStyle = dataGridViewCellStyle3;
            this.Column7.HeaderText = "Quantity";
            this.Column7.Name = "Column7";
            // 
            // Column8
            // 
            this.Column8.DataPropertyName = "Rate";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.Format = "n2";
            this.Column8.DefaultCellStyle = dataGridViewCellStyle4;
            this.Column8.HeaderText = "Rate";
            this.Column8.Name = "Column8";
            // 
            // Column9
            // 
            this.Column9.DataPropertyName = "Amount";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle5.Format = "n2";
            this.Column9.DefaultCellStyle = dataGridViewCellStyle5;
            this.Column9.HeaderText = "Amount";
            this.Column9.Name = "Column9";
            // 
            // Column10
            // 
            this.Column10.DataPropertyName = "SecondaryAmount";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle6.Format = "n2";
            this.Column10.DefaultCellStyle = dataGridViewCellStyle6;
            this.Column10.HeaderText = "Secondary Amount";
            this.Column10.Name = "Column10";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 1);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(317, 19);
            this.label1.TabIndex = 0;
            this.label1.Text = "Staff";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // staffLookup1
            // 
            this.staffLookup1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "Staff", true));
            this.staffLookup1.IntValue = 0;
            this.staffLookup1.Location = new System.Drawing.Point(12, 20);
            this.staffLookup1.Name = "staffLookup1";
            this.staffLookup1.ReadOnly = true;
            this.staffLookup1.Size = new System.Drawing.Size(317, 20);
            this.staffLookup1.TabIndex = 1;
            this.staffLookup1.Value = 0;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(12, 40);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(94, 19);
            this.label2.TabIndex = 2;
            this.label2.Text = "Period End Date";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(12, 82);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(94, 19);
            this.label3.TabIndex = 4;
            this.label3.Text = "Pay Date";
            this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // dateEdit1
            // 
            this.dateEdit1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "PeriodEndDate", true));
            this.dateEdit1.Location = new System.Drawing.Point(12, 59);
            this.dateEdit1.Name = "dateEdit1";
            this.dateEdit1.Size = new System.Drawing.Size(94, 20);
            this.dateEdit1.TabIndex = 3;
            // 
            // dateEdit2
            // 
            this.dateEdit2.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "PayDate", true));
            this.dateEdit2.Location = new System.Drawing.Point(12, 101);
            this.dateEdit2.Name = "dateEdit2";
            this.dateEdit2.Size = new System.Drawing.Size(94, 20);
            this.dateEdit2.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(701, 1);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(114, 19);
            this.label4.TabIndex = 34;
            this.label4.Text = "Standard Units In Pay";
            this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(584, 40);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(114, 19);
            this.label5.TabIndex = 26;
            this.label5.Text = "Child Support";
            this.label5.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(584, 1);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(114, 19);
            this.label6.TabIndex = 24;
            this.label6.Text = "Student Loan";
            this.label6.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(464, 118);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(114, 19);
            this.label7.TabIndex = 20;
            this.label7.Text = "Paye Non EL";
            this.label7.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(464, 79);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(114, 19);
            this.label8.TabIndex = 18;
            this.label8.Text = "Paye";
            this.label8.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(464, 40);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(114, 19);
            this.label9.TabIndex = 16;
            this.label9.Text = "Gross Taxable Non EL";
            this.label9.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(464, 1);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(114, 19);
            this.label10.TabIndex = 14;
            this.label10.Text = "Gross Taxable";
            this.label10.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(584, 196);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(114, 19);
            this.label12.TabIndex = 32;
            this.label12.Text = "Kiwi ESCT";
            this.label12.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(584, 118);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(114, 19);
            this.label13.TabIndex = 28;
            this.label13.Text = "Employee Kiwi Saver";
            this.label13.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(584, 157);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(114, 19);
            this.label14.TabIndex = 30;
            this.label14.Text = "Employer Kiwi Saver";
            this.label14.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // moneyEdit1
            // 
            this.moneyEdit1.BackColor = System.Drawing.Color.DimGray;
            this.moneyEdit1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "GrossTaxable", true));
            this.moneyEdit1.ForeColor = System.Drawing.Color.Magenta;
            this.moneyEdit1.Location = new System.Drawing.Point(464, 20);
            this.moneyEdit1.Name = "moneyEdit1";
            this.moneyEdit1.ReadOnly = true;
            this.moneyEdit1.Size = new System.Drawing.Size(114, 20);
            this.moneyEdit1.TabIndex = 15;
            this.moneyEdit1.TabStop = false;
            // 
            // moneyEdit2
            // 
            this.moneyEdit2.BackColor = System.Drawing.Color.DimGray;
            this.moneyEdit2.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "EmployeeKiwiSaver", true));
            this.moneyEdit2.ForeColor = System.Drawing.Color.Magenta;
            this.moneyEdit2.Location = new System.Drawing.Point(584, 137);
            this.moneyEdit2.Name = "moneyEdit2";
            this.moneyEdit2.ReadOnly = true;
            this.moneyEdit2.Size = new System.Drawing.Size(114, 20);
            this.moneyEdit2.TabIndex = 29;
            this.moneyEdit2.TabStop = false;
            // 
            // moneyEdit3
            // 
            this.moneyEdit3.BackColor = System.Drawing.Color.DimGray;
            this.moneyEdit3.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "EmployerKiwiSaver", true));
            this.moneyEdit3.ForeColor = System.Drawing.Color.Magenta;
            this.moneyEdit3.Location = new System.Drawing.Point(584, 176);
            this.moneyEdit3.Name = "moneyEdit3";
            this.moneyEdit3.ReadOnly = true;
            this.moneyEdit3.Size = new System.Drawing.Size(114, 20);
            this.moneyEdit3.TabIndex = 31;
            this.moneyEdit3.TabStop = false;
            // 
            // moneyEdit4
            // 
            this.moneyEdit4.BackColor = System.Drawing.Color.DimGray;
            this.moneyEdit4.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "ChildSupport", true));
            this.moneyEdit4.ForeColor = System.Drawing.Color.Magenta;
            this.moneyEdit4.Location = new System.Drawing.Point(584, 59);
            this.moneyEdit4.Name = "moneyEdit4";
            this.moneyEdit4.ReadOnly = true;
            this.moneyEdit4.Size = new System.Drawing.Size(114, 20);
            this.moneyEdit4.TabIndex = 27;
            this.moneyEdit4.TabStop = false;
            // 
            // moneyEdit5
            // 
            this.moneyEdit5.BackColor = System.Drawing.Color.DimGray;
            this.moneyEdit5.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "PayeNonEL", true));
            this.moneyEdit5.ForeColor = System.Drawing.Color.Magenta;
            this.moneyEdit5.Location = new System.Drawing.Point(464, 137);
            this.moneyEdit5.Name = "moneyEdit5";
            this.moneyEdit5.ReadOnly = true;
            this.moneyEdit5.Size = new System.Drawing.Size(114, 20);
            this.moneyEdit5.TabIndex = 21;
            this.moneyEdit5.TabStop = false;
            // 
            // moneyEdit6
            // 
            this.moneyEdit6.BackColor = System.Drawing.Color.DimGray;
            this.moneyEdit6.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "Paye", true));
            this.moneyEdit6.ForeColor = System.Drawing.Color.Magenta;
            this.moneyEdit6.Location = new System.Drawing.Point(464, 98);
            this.moneyEdit6.Name = "moneyEdit6";
            this.moneyEdit6.ReadOnly = true;
            this.moneyEdit6.Size = new System.Drawing.Size(114, 20);
            this.moneyEdit6.TabIndex = 19;
            this.moneyEdit6.TabStop = false;
            // 
            // moneyEdit7
            // 
            this.moneyEdit7.BackColor = System.Drawing.Color.DimGray;
            this.moneyEdit7.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "GrossTaxableNonEL", true));
            this.moneyEdit7.ForeColor = System.Drawing.Color.Magenta;
            this.moneyEdit7.Location = new System.Drawing.Point(464, 59);
            this.moneyEdit7.Name = "moneyEdit7";
            this.moneyEdit7.ReadOnly = true;
            this.moneyEdit7.Size = new System.Drawing.Size(114, 20);
            this.moneyEdit7.TabIndex = 17;
            this.moneyEdit7.TabStop = false;
            // 
            // moneyEdit8
            // 
            this.moneyEdit8.BackColor = System.Drawing.Color.DimGray;
            this.moneyEdit8.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "StudentLoan", true));
            this.moneyEdit8.ForeColor = System.Drawing.Color.Magenta;
            this.moneyEdit8.Location = new System.Drawing.Point(584, 20);
            this.moneyEdit8.Name = "moneyEdit8";
            this.moneyEdit8.ReadOnly = true;
            this.moneyEdit8.Size = new System.Drawing.Size(114, 20);
            this.moneyEdit8.TabIndex = 25;
            this.moneyEdit8.TabStop = false;
            // 
            // moneyEdit9
            // 
            this.moneyEdit9.BackColor = System.Drawing.Color.DimGray;
            this.moneyEdit9.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "KiwiESCT", true));
            this.moneyEdit9.ForeColor = System.Drawing.Color.Magenta;
            this.moneyEdit9.Location = new System.Drawing.Point(584, 215);
            this.moneyEdit9.Name = "moneyEdit9";
            this.moneyEdit9.ReadOnly = true;
            this.moneyEdit9.Size = new System.Drawing.Size(114, 20);
            this.moneyEdit9.TabIndex = 33;
            this.moneyEdit9.TabStop = false;
            // 
            // switchEdit_EmployeeChecked
            // 
            this.switchEdit_EmployeeChecked.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource1, "CheckedByEmployee", true));
            this.switchEdit_EmployeeChecked.Enabled = false;
            this.switchEdit_EmployeeChecked.Location = new System.Drawing.Point(214, 40);
            this.switchEdit_EmployeeChecked.Name = "switchEdit_EmployeeChecked";
            this.switchEdit_EmployeeChecked.Size = new System.Drawing.Size(115, 20);
            this.switchEdit_EmployeeChecked.TabIndex = 10;
            this.switchEdit_EmployeeChecked.Text = "Checked by Empl.";
            this.switchEdit_EmployeeChecked.UseVisualStyleBackColor = true;
            // 
            // button_ApprovePayAndSave
            // 
            this.button_ApprovePayAndSave.Location = new System.Drawing.Point(188, 145);
            this.button_ApprovePayAndSave.Name = "button_ApprovePayAndSave";
            this.button_ApprovePayAndSave.Size = new System.Drawing.Size(141, 23);
            this.button_ApprovePayAndSave.TabIndex = 14;
            this.button_ApprovePayAndSave.TabStop = false;
            this.button_ApprovePayAndSave.Text = "&Approve and Save";
            this.button_ApprovePayAndSave.UseVisualStyleBackColor = true;
            this.button_ApprovePayAndSave.Click += new System.EventHandler(this.button_ApprovePayAndSave_Click);
            // 
            // staffLookup_ApprovedStaff
            // 
            this.staffLookup_ApprovedStaff.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "ApprovedByStaff", true));
            this.staffLookup_ApprovedStaff.IntValue = 0;
            this.staffLookup_ApprovedStaff.Location = new System.Drawing.Point(464, 215);
            this.staffLookup_ApprovedStaff.Name = "staffLookup_ApprovedStaff";
            this.staffLookup_ApprovedStaff.ReadOnly = true;
            this.staffLookup_ApprovedStaff.Size = new System.Drawing.Size(114, 20);
            this.staffLookup_ApprovedStaff.TabIndex = 23;
            this.staffLookup_ApprovedStaff.Value = 0;
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(464, 196);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(114, 19);
            this.label11.TabIndex = 22;
            this.label11.Text = "Approved by Staff";
            this.label11.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // dateEdit3
            // 
            this.dateEdit3.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "CommencementDate", true));
            this.dateEdit3.Location = new System.Drawing.Point(114, 59);
            this.dateEdit3.Name = "dateEdit3";
            this.dateEdit3.Size = new System.Drawing.Size(94, 20);
            this.dateEdit3.TabIndex = 7;
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(114, 40);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(94, 19);
            this.label15.TabIndex = 6;
            this.label15.Text = "Commence Date";
            this.label15.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(114, 82);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(94, 19);
            this.label16.TabIndex = 8;
            this.label16.Text = "Termination Date";
            this.label16.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // dateEdit_TerminationDate
            // 
            this.dateEdit_TerminationDate.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "TerminationDate", true));
            this.dateEdit_TerminationDate.Location = new System.Drawing.Point(114, 101);
            this.dateEdit_TerminationDate.Name = "dateEdit_TerminationDate";
            this.dateEdit_TerminationDate.Size = new System.Drawing.Size(94, 20);
            this.dateEdit_TerminationDate.TabIndex = 9;
            this.dateEdit_TerminationDate.Leave += new System.EventHandler(this.dateEdit_TerminationDate_Leave);
            // 
            // moneyEdit10
            // 
            this.moneyEdit10.BackColor = System.Drawing.Color.DimGray;
            this.moneyEdit10.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "StandardUnitsInPay", true));
            this.moneyEdit10.ForeColor = System.Drawing.Color.Magenta;
            this.moneyEdit10.Location = new System.Drawing.Point(701, 20);
            this.moneyEdit10.Name = "moneyEdit10";
            this.moneyEdit10.ReadOnly = true;
            this.moneyEdit10.Size = new System.Drawing.Size(114, 20);
            this.moneyEdit10.TabIndex = 13;
            this.moneyEdit10.TabStop = false;
            // 
            // moneyEdit11
            // 
            this.moneyEdit11.BackColor = System.Drawing.Color.DimGray;
            this.moneyEdit11.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "EmployerOtherSaver", true));
            this.moneyEdit11.ForeColor = System.Drawing.Color.Magenta;
            this.moneyEdit11.Location = new System.Drawing.Point(701, 176);
            this.moneyEdit11.Name = "moneyEdit11";
            this.moneyEdit11.ReadOnly = true;
            this.moneyEdit11.Size = new System.Drawing.Size(114, 20);
            this.moneyEdit11.TabIndex = 36;
            this.moneyEdit11.TabStop = false;
            // 
            // moneyEdit12
            // 
            this.moneyEdit12.BackColor = System.Drawing.Color.DimGray;
            this.moneyEdit12.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "EmployeeOtherSaver", true));
            this.moneyEdit12.ForeColor = System.Drawing.Color.Magenta;
            this.moneyEdit12.Location = new System.Drawing.Point(701, 137);
            this.moneyEdit12.Name = "moneyEdit12";
            this.moneyEdit12.ReadOnly = true;
            this.moneyEdit12.Size = new System.Drawing.Size(114, 20);
            this.moneyEdit12.TabIndex = 35;
            this.moneyEdit12.TabStop = false;
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(701, 157);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(114, 19);
            this.label17.TabIndex = 38;
            this.label17.Text = "Employer Other Saver";
            this.label17.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(701, 118);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(114, 19);
            this.label18.TabIndex = 37;
            this.label18.Text = "Employee Other Saver";
            this.label18.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.button_AddPayItem);
            this.groupBox1.Controls.Add(this.decimalEdit1);
            this.groupBox1.Controls.Add(this.label20);
            this.groupBox1.Controls.Add(this.payItemLookUp1);
            this.groupBox1.Controls.Add(this.label19);
            this.groupBox1.Location = new System.Drawing.Point(12, 187);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(317, 107);
            this.groupBox1.TabIndex = 13;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Quick Item Add";
            // 
            // button_AddPayItem
            // 
            this.button_AddPayItem.Location = new System.Drawing.Point(119, 68);
            this.button_AddPayItem.Name = "button_AddPayItem";
            this.button_AddPayItem.Size = new System.Drawing.Size(181, 23);
            this.button_AddPayItem.TabIndex = 4;
            this.button_AddPayItem.Text = "Add Pay Item";
            this.button_AddPayItem.UseVisualStyleBackColor = true;
            this.button_AddPayItem.Click += new System.EventHandler(this.button_AddPayItem_Click);
            // 
            // decimalEdit1
            // 
            this.decimalEdit1.Location = new System.Drawing.Point(15, 73);
            this.decimalEdit1.Name = "decimalEdit1";
            this.decimalEdit1.Size = new System.Drawing.Size(83, 20);
            this.decimalEdit1.TabIndex = 3;
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(15, 54);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(83, 19);
            this.label20.TabIndex = 2;
            this.label20.Text = "Quantity";
            this.label20.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // payItemLookUp1
            // 
            this.payItemLookUp1.IntValue = 0;
            this.payItemLookUp1.Location = new System.Drawing.Point(15, 34);
            this.payItemLookUp1.Name = "payItemLookUp1";
            this.payItemLookUp1.ReadOnly = false;
            this.payItemLookUp1.Size = new System.Drawing.Size(285, 20);
            this.payItemLookUp1.TabIndex = 1;
            this.payItemLookUp1.Value = 0;
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(15, 15);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(285, 19);
            this.label19.TabIndex = 0;
            this.label19.Text = "Pay Item";
            this.label19.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label21
            // 
            this.label21.Location = new System.Drawing.Point(701, 196);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(114, 19);
            this.label21.TabIndex = 39;
            this.label21.Text = "Other ESCT";
            this.label21.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // moneyEdit13
            // 
            this.moneyEdit13.BackColor = System.Drawing.Color.DimGray;
            this.moneyEdit13.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "OtherESCT", true));
            this.moneyEdit13.ForeColor = System.Drawing.Color.Magenta;
            this.moneyEdit13.Location = new System.Drawing.Point(701, 215);
            this.moneyEdit13.Name = "moneyEdit13";
            this.moneyEdit13.ReadOnly = true;
            this.moneyEdit13.Size = new System.Drawing.Size(114, 20);
            this.moneyEdit13.TabIndex = 40;
            this.moneyEdit13.TabStop = false;
            // 
            // decimalEdit_DaysAccrued
            // 
            this.decimalEdit_DaysAccrued.BackColor = System.Drawing.Color.DimGray;
            this.decimalEdit_DaysAccrued.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "HolidayDaysAccrued", true));
            this.decimalEdit_DaysAccrued.ForeColor = System.Drawing.Color.Magenta;
            this.decimalEdit_DaysAccrued.Location = new System.Drawing.Point(344, 59);
            this.decimalEdit_DaysAccrued.Name = "decimalEdit_DaysAccrued";
            this.decimalEdit_DaysAccrued.ReadOnly = true;
            this.decimalEdit_DaysAccrued.Size = new System.Drawing.Size(114, 20);
            this.decimalEdit_DaysAccrued.TabIndex = 107;
            this.decimalEdit_DaysAccrued.TabStop = false;
            // 
            // decimalEdit_PayHolidayDaysOutstanding
            // 
            this.decimalEdit_PayHolidayDaysOutstanding.BackColor = System.Drawing.Color.DimGray;
            this.decimalEdit_PayHolidayDaysOutstanding.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "HolidayDaysOutstanding", true));
            this.decimalEdit_PayHolidayDaysOutstanding.ForeColor = System.Drawing.Color.Magenta;
            this.decimalEdit_PayHolidayDaysOutstanding.Location = new System.Drawing.Point(344, 20);
            this.decimalEdit_PayHolidayDaysOutstanding.Name = "decimalEdit_PayHolidayDaysOutstanding";
            this.decimalEdit_PayHolidayDaysOutstanding.ReadOnly = true;
            this.decimalEdit_PayHolidayDaysOutstanding.Size = new System.Drawing.Size(114, 20);
            this.decimalEdit_PayHolidayDaysOutstanding.TabIndex = 105;
            this.decimalEdit_PayHolidayDaysOutstanding.TabStop = false;
            // 
            // decimalEdit_PayHolidayDaysTakenInAdvance
            // 
            this.decimalEdit_PayHolidayDaysTakenInAdvance.BackColor = System.Drawing.Color.DimGray;
            this.decimalEdit_PayHolidayDaysTakenInAdvance.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "HolidayDaysTakenInAdvance", true));
            this.decimalEdit_PayHolidayDaysTakenInAdvance.ForeColor = System.Drawing.Color.Magenta;
            this.decimalEdit_PayHolidayDaysTakenInAdvance.Location = new System.Drawing.Point(344, 98);
            this.decimalEdit_PayHolidayDaysTakenInAdvance.Name = "decimalEdit_PayHolidayDaysTakenInAdvance";
            this.decimalEdit_PayHolidayDaysTakenInAdvance.ReadOnly = true;
            this.decimalEdit_PayHolidayDaysTakenInAdvance.Size = new System.Drawing.Size(114, 20);
            this.decimalEdit_PayHolidayDaysTakenInAdvance.TabIndex = 108;
            this.decimalEdit_PayHolidayDaysTakenInAdvance.TabStop = false;
            // 
            // label22
            // 
            this.label22.Location = new System.Drawing.Point(344, 1);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(114, 19);
            this.label22.TabIndex = 110;
            this.label22.Text = "Holiday Outstanding";
            this.label22.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label23
            // 
            this.label23.Location = new System.Drawing.Point(344, 40);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(114, 19);
            this.label23.TabIndex = 111;
            this.label23.Text = "Holiday Accrued";
            this.label23.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label24
            // 
            this.label24.Location = new System.Drawing.Point(344, 79);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(114, 19);
            this.label24.TabIndex = 112;
            this.label24.Text = "Holiday Advance";
            this.label24.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label25
            // 
            this.label25.Location = new System.Drawing.Point(701, 40);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(114, 19);
            this.label25.TabIndex = 34;
            this.label25.Text = "Holiday Gross";
            this.label25.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // moneyEdit14
            // 
            this.moneyEdit14.BackColor = System.Drawing.Color.DimGray;
            this.moneyEdit14.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "HolidayGross", true));
            this.moneyEdit14.ForeColor = System.Drawing.Color.Magenta;
            this.moneyEdit14.Location = new System.Drawing.Point(701, 59);
            this.moneyEdit14.Name = "moneyEdit14";
            this.moneyEdit14.ReadOnly = true;
            this.moneyEdit14.Size = new System.Drawing.Size(114, 20);
            this.moneyEdit14.TabIndex = 36;
            this.moneyEdit14.TabStop = false;
            // 
            // switchEdit_CorrectionPay
            // 
            this.switchEdit_CorrectionPay.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource1, "CorrectionPay", true));
            this.switchEdit_CorrectionPay.Location = new System.Drawing.Point(214, 60);
            this.switchEdit_CorrectionPay.Name = "switchEdit_CorrectionPay";
            this.switchEdit_CorrectionPay.Size = new System.Drawing.Size(115, 20);
            this.switchEdit_CorrectionPay.TabIndex = 11;
            this.switchEdit_CorrectionPay.Text = "Correction Pay";
            this.switchEdit_CorrectionPay.UseVisualStyleBackColor = true;
            // 
            // label26
            // 
            this.label26.Location = new System.Drawing.Point(344, 235);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(471, 19);
            this.label26.TabIndex = 41;
            this.label26.Text = "Internal Notes";
            this.label26.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // memoEdit1
            // 
            this.memoEdit1.AcceptsReturn = true;
            this.memoEdit1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "InternalNotes", true));
            this.memoEdit1.Location = new System.Drawing.Point(344, 254);
            this.memoEdit1.Multiline = true;
            this.memoEdit1.Name = "memoEdit1";
            this.memoEdit1.Size = new System.Drawing.Size(471, 40);
            this.memoEdit1.TabIndex = 42;
            // 
            // label27
            // 
            this.label27.Location = new System.Drawing.Point(218, 82);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(111, 19);
            this.label27.TabIndex = 113;
            this.label27.Text = "Num Periods In Pay";
            this.label27.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // integerEdit1
            // 
            this.integerEdit1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "NumberOfPayPeriodsInPay", true));
            this.integerEdit1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.integerEdit1.Location = new System.Drawing.Point(270, 101);
            this.integerEdit1.Name = "integerEdit1";
            this.integerEdit1.Size = new System.Drawing.Size(59, 20);
            this.integerEdit1.TabIndex = 12;
            // 
            // button_SaveAndRecalculate
            // 
            this.button_SaveAndRecalculate.Location = new System.Drawing.Point(12, 145);
            this.button_SaveAndRecalculate.Name = "button_SaveAndRecalculate";
            this.button_SaveAndRecalculate.Size = new System.Drawing.Size(141, 23);
            this.button_SaveAndRecalculate.TabIndex = 114;
            this.button_SaveAndRecalculate.TabStop = false;
            this.button_SaveAndRecalculate.Text = "Save and &Recalculate";
            this.button_SaveAndRecalculate.UseVisualStyleBackColor = true;
            this.button_SaveAndRecalculate.Click += new System.EventHandler(this.button_SaveAndRecalculate_Click);
            // 
            // label28
            // 
            this.label28.Location = new System.Drawing.Point(344, 196);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(114, 19);
            this.label28.TabIndex = 115;
            this.label28.Text = "Four Week Annual";
            this.label28.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // decimalEdit_FourWeekAnnual
            // 
            this.decimalEdit_FourWeekAnnual.BackColor = System.Drawing.Color.DimGray;
            this.decimalEdit_FourWeekAnnual.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "EstimatedAnnualIncomeFromLastFourWeeks", true));
            this.decimalEdit_FourWeekAnnual.ForeColor = System.Drawing.Color.Magenta;
            this.decimalEdit_FourWeekAnnual.Location = new System.Drawing.Point(344, 215);
            this.decimalEdit_FourWeekAnnual.Name = "decimalEdit_FourWeekAnnual";
            this.decimalEdit_FourWeekAnnual.ReadOnly = true;
            this.decimalEdit_FourWeekAnnual.Size = new System.Drawing.Size(114, 20);
            this.decimalEdit_FourWeekAnnual.TabIndex = 116;
            this.decimalEdit_FourWeekAnnual.TabStop = false;
            // 
            // baseCombo_ExtraIndicator
            // 
            this.baseCombo_ExtraIndicator.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.bindingSource1, "ExtraIndicator", true));
            this.baseCombo_ExtraIndicator.DataSource = null;
            this.baseCombo_ExtraIndicator.DisplayMember = "";
            this.baseCombo_ExtraIndicator.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.baseCombo_ExtraIndicator.Location = new System.Drawing.Point(114, 121);
            this.baseCombo_ExtraIndicator.Name = "baseCombo_ExtraIndicator";
            this.baseCombo_ExtraIndicator.ReadOnly = false;
            this.baseCombo_ExtraIndicator.Size = new System.Drawing.Size(215, 21);
            this.baseCombo_ExtraIndicator.TabIndex = 13;
            this.baseCombo_ExtraIndicator.ValueMember = "";
            // 
            // moneyEdit15
            // 
            this.moneyEdit15.BackColor = System.Drawing.Color.DimGray;
            this.moneyEdit15.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "StudentLoanBorrower", true));
            this.moneyEdit15.ForeColor = System.Drawing.Color.Magenta;
            this.moneyEdit15.Location = new System.Drawing.Point(698, 98);
            this.moneyEdit15.Name = "moneyEdit15";
            this.moneyEdit15.ReadOnly = true;
            this.moneyEdit15.Size = new System.Drawing.Size(114, 20);
            this.moneyEdit15.TabIndex = 119;
            this.moneyEdit15.TabStop = false;
            // 
            // label29
            // 
            this.label29.Location = new System.Drawing.Point(698, 79);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(114, 19);
            this.label29.TabIndex = 120;
            this.label29.Text = "SL Borrower";
            this.label29.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // moneyEdit16
            // 
            this.moneyEdit16.BackColor = System.Drawing.Color.DimGray;
            this.moneyEdit16.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "StudentLoanCommissioner", true));
            this.moneyEdit16.ForeColor = System.Drawing.Color.Magenta;
            this.moneyEdit16.Location = new System.Drawing.Point(581, 98);
            this.moneyEdit16.Name = "moneyEdit16";
            this.moneyEdit16.ReadOnly = true;
            this.moneyEdit16.Size = new System.Drawing.Size(114, 20);
            this.moneyEdit16.TabIndex = 118;
            this.moneyEdit16.TabStop = false;
            // 
            // label30
            // 
            this.label30.Location = new System.Drawing.Point(581, 79);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(114, 19);
            this.label30.TabIndex = 117;
            this.label30.Text = "SL Commissioner";
            this.label30.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label31
            // 
            this.label31.Location = new System.Drawing.Point(464, 157);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(114, 19);
            this.label31.TabIndex = 121;
            this.label31.Text = "Arrears Commissioner";
            this.label31.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // moneyEdit17
            // 
            this.moneyEdit17.BackColor = System.Drawing.Color.DimGray;
            this.moneyEdit17.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "ArrearsCommissioner", true));
            this.moneyEdit17.ForeColor = System.Drawing.Color.Magenta;
            this.moneyEdit17.Location = new System.Drawing.Point(464, 176);
            this.moneyEdit17.Name = "moneyEdit17";
            this.moneyEdit17.ReadOnly = true;
            this.moneyEdit17.Size = new System.Drawing.Size(114, 20);
            this.moneyEdit17.TabIndex = 122;
            this.moneyEdit17.TabStop = false;
            // 
            // PayDetailEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(830, 573);
            this.Controls.Add(this.moneyEdit17);
            this.Controls.Add(this.label31);
            this.Controls.Add(this.moneyEdit15);
            this.Controls.Add(this.label29);
            this.Controls.Add(this.moneyEdit16);
            this.Controls.Add(this.label30);
            this.Controls.Add(this.baseCombo_ExtraIndicator);
            this.Controls.Add(this.decimalEdit_FourWeekAnnual);
            this.Controls.Add(this.label28);
            this.Controls.Add(this.button_SaveAndRecalculate);
            this.Controls.Add(this.integerEdit1);
            this.Controls.Add(this.label27);
            this.Controls.Add(this.memoEdit1);
            this.Controls.Add(this.label26);
            this.Controls.Add(this.switchEdit_CorrectionPay);
            this.Controls.Add(this.moneyEdit14);
            this.Controls.Add(this.label25);
            this.Controls.Add(this.label24);
            this.Controls.Add(this.label23);
            this.Controls.Add(this.label22);
            this.Controls.Add(this.decimalEdit_DaysAccrued);
            this.Controls.Add(this.decimalEdit_PayHolidayDaysOutstanding);
            this.Controls.Add(this.decimalEdit_PayHolidayDaysTakenInAdvance);
            this.Controls.Add(this.moneyEdit13);
            this.Controls.Add(this.label21);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.moneyEdit11);
            this.Controls.Add(this.moneyEdit12);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.moneyEdit10);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.dateEdit_TerminationDate);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.dateEdit3);
            this.Controls.Add(this.staffLookup_ApprovedStaff);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.button_ApprovePayAndSave);
            this.Controls.Add(this.switchEdit_EmployeeChecked);
            this.Controls.Add(this.moneyEdit9);
            this.Controls.Add(this.moneyEdit8);
            this.Controls.Add(this.moneyEdit7);
            this.Controls.Add(this.moneyEdit6);
            this.Controls.Add(this.moneyEdit5);
            this.Controls.Add(this.moneyEdit4);
            this.Controls.Add(this.moneyEdit3);
            this.Controls.Add(this.moneyEdit2);
            this.Controls.Add(this.moneyEdit1);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.dateEdit2);
            this.Controls.Add(this.dateEdit1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.staffLookup1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dataGridViewBase1);
            this.MinimumSize = new System.Drawing.Size(0, 0);
            this.Name = "PayDetailEdit";
            this.Text = "Pay Detail";
            this.Load += new System.EventHandler(this.PayDetailEdit_Load_1);
            this.Controls.SetChildIndex(this.dataGridViewBase1, 0);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.staffLookup1, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.dateEdit1, 0);
            this.Controls.SetChildIndex(this.dateEdit2, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            this.Controls.SetChildIndex(this.label6, 0);
            this.Controls.SetChildIndex(this.label7, 0);
            this.Controls.SetChildIndex(this.label8, 0);
            this.Controls.SetChildIndex(this.label9, 0);
            this.Controls.SetChildIndex(this.label10, 0);
            this.Controls.SetChildIndex(this.label12, 0);
            this.Controls.SetChildIndex(this.label13, 0);
            this.Controls.SetChildIndex(this.label14, 0);
            this.Controls.SetChildIndex(this.moneyEdit1, 0);
            this.Controls.SetChildIndex(this.moneyEdit2, 0);
            this.Controls.SetChildIndex(this.moneyEdit3, 0);
            this.Controls.SetChildIndex(this.moneyEdit4, 0);
            this.Controls.SetChildIndex(this.moneyEdit5, 0);
            this.Controls.SetChildIndex(this.moneyEdit6, 0);
            this.Controls.SetChildIndex(this.moneyEdit7, 0);
            this.Controls.SetChildIndex(this.moneyEdit8, 0);
            this.Controls.SetChildIndex(this.moneyEdit9, 0);
            this.Controls.SetChildIndex(this.switchEdit_EmployeeChecked, 0);
            this.Controls.SetChildIndex(this.button_ApprovePayAndSave, 0);
            this.Controls.SetChildIndex(this.label11, 0);
            this.Controls.SetChildIndex(this.staffLookup_ApprovedStaff, 0);
            this.Controls.SetChildIndex(this.dateEdit3, 0);
            this.Controls.SetChildIndex(this.label15, 0);
            this.Controls.SetChildIndex(this.dateEdit_TerminationDate, 0);
            this.Controls.SetChildIndex(this.label16, 0);
            this.Controls.SetChildIndex(this.moneyEdit10, 0);
            this.Controls.SetChildIndex(this.label18, 0);
            this.Controls.SetChildIndex(this.label17, 0);
            this.Controls.SetChildIndex(this.moneyEdit12, 0);
            this.Controls.SetChildIndex(this.moneyEdit11, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.Controls.SetChildIndex(this.label21, 0);
            this.Controls.SetChildIndex(this.moneyEdit13, 0);
            this.Controls.SetChildIndex(this.decimalEdit_PayHolidayDaysTakenInAdvance, 0);
            this.Controls.SetChildIndex(this.decimalEdit_PayHolidayDaysOutstanding, 0);
            this.Controls.SetChildIndex(this.decimalEdit_DaysAccrued, 0);
            this.Controls.SetChildIndex(this.label22, 0);
            this.Controls.SetChildIndex(this.label23, 0);
            this.Controls.SetChildIndex(this.label24, 0);
            this.Controls.SetChildIndex(this.label25, 0);
            this.Controls.SetChildIndex(this.moneyEdit14, 0);
            this.Controls.SetChildIndex(this.switchEdit_CorrectionPay, 0);
            this.Controls.SetChildIndex(this.label26, 0);
            this.Controls.SetChildIndex(this.memoEdit1, 0);
            this.Controls.SetChildIndex(this.label27, 0);
            this.Controls.SetChildIndex(this.integerEdit1, 0);
            this.Controls.SetChildIndex(this.button_SaveAndRecalculate, 0);
            this.Controls.SetChildIndex(this.label28, 0);
            this.Controls.SetChildIndex(this.decimalEdit_FourWeekAnnual, 0);
            this.Controls.SetChildIndex(this.baseCombo_ExtraIndicator, 0);
            this.Controls.SetChildIndex(this.label30, 0);
            this.Controls.SetChildIndex(this.moneyEdit16, 0);
            this.Controls.SetChildIndex(this.label29, 0);
            this.Controls.SetChildIndex(this.moneyEdit15, 0);
            this.Controls.SetChildIndex(this.label31, 0);
            this.Controls.SetChildIndex(this.moneyEdit17, 0);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
