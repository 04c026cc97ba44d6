/*
 * Edits one bill of material held in the DataSet the caller assigns before showing the form. Its
 * StockBillOfMaterial header row is bound to the top controls, and its StockBillOfMaterialLine
 * table fills the grid. Lines are added, edited and deleted from the grid's context menu. Each add
 * or edit opens StockBillOfMaterialLineEdit on one row and calls back here so SortOrder is
 * renumbered in steps of ten. Accept saves the whole DataSet through the stock service, while the
 * pick-list and transfer buttons save first and then print or post by the header's Oid before
 * closing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Data;


namespace Veldazo
{
    public partial class StockBillOfMaterialEdit : BaseEditForm
    {
        /// <summary>
        /// Must be assigned before Show or Load, since both read its tables straight away.
        /// </summary>
        public DataSet DataSet;
        private StockService sService;

        public StockBillOfMaterialEdit()
        {
            InitializeComponent();
            // The designer also builds the form, so the service call and role check run only at
            // run time.
            if (!this.DesignMode)
            {
                StockService service = ClientApplicationManager.Instance.Factory.GetStockService();
                StockManagerDR drProductManager = service.GetStockManagerDR();
                ClientApplicationManager.Instance.CheckUserContainsSecurityRole(
                    drProductManager.MaintenanceSecurityRole);
            }
        }

        private void StockBillOfMaterialEdit_Load(object sender, EventArgs e)
        {
            dataGridViewBase1.SetDefaultsForADataGridView();
            this.Column3.DefaultCellStyle = QuantityEdit.GetDataGridViewCellStyle;

            ContextMenuStrip cMenu = DataGridViewBase.GetContextMenuStripForADataGridView(dataGridViewBase1);
            cMenu.Items.Add(new ToolStripMenuItem("Add Line", Veldazo.Image.Add, HandleAddEventStockBillOfMaterialLine, Keys.F8));
            cMenu.Items.Add(new ToolStripMenuItem("Edit Line", Veldazo.Image.Edit, HandleEditEventStockBillOfMaterialLine, Keys.F12));
            cMenu.Items.Add(new ToolStripMenuItem("Delete Line", Veldazo.Image.Clear, HandleDeleteEventStockBillOfMaterialLine, Keys.F9 | Keys.Shift));
            sService = ClientApplicationManager.Instance.Factory.GetStockService();

            // Expects the header table to hold at least one row, because Rows[0] is read below.
            bindingSource1.DataSource = DataSet.Tables["StockBillOfMaterial"];
            dataGridViewBase1.DataSource = DataSet.Tables["StockBillOfMaterialLine"];
            StockBillOfMaterialDR stockBillOfMaterialDR = new StockBillOfMaterialDR(DataSet.Tables["StockBillOfMaterial"].Rows[0]);
            // An Oid of zero or less marks an unsaved header: the title gets " - NEW" and no Oid
            // goes to the status panel.
            if (stockBillOfMaterialDR.Oid <= 0)
            {
                this.Text += " - NEW";
                return;
            }
            this.Text += " - " + stockBillOfMaterialDR.Description;
            SetStatusPanelOid(stockBillOfMaterialDR.Oid.ToString());
        }

        /// <summary>
        /// Hides the base Show with new, so these checks run only when Show is called through this
        /// type. The SecurityCrud table is optional: without read rights it throws with the read
        /// error text, and without update rights the form opens read-only with the update error
        /// text shown.
        /// </summary>
        public new void Show()
        {
            DataTable dataTableSecurityCrud = null;
            if (DataSet.Tables.Contains("SecurityCrud"))
            {
                dataTableSecurityCrud = DataSet.Tables["SecurityCrud"];
                SecurityCrudDR drSecurityCrud = new SecurityCrudDR(dataTableSecurityCrud.Rows[0]);
                if (!drSecurityCrud.Read)
                    throw new Exception(drSecurityCrud.ReadErrorText);

                if (!drSecurityCrud.Update)
                {
                    this.SetFormReadOnly();
                    this.StatusStripText = drSecurityCrud.UpdateErrorText;
                }
            }
            base.Show();
        }

        public override bool HandleAccept()
        {
            // Commits any edit still pending in the bound controls to the header row, so the save
            // includes it.
            bindingSource1.EndEdit();
            try
            {
                // The data set returned by the service goes to AcceptHandler. On an exception the
                // text is shown in the status strip and false is returned.
                DataSet dataSetReturn = sService.SetStockBillOfMaterialDataSet(this.DataSet);
                if (this.AcceptHandler != null)
                    this.AcceptHandler(dataSetReturn);
                return true;
            }
            catch (Exception ex)
            {
                this.StatusStripText = ex.Message;
            }
            return false;
        }

        public override bool HandleCancel()
        {
            // Ends pending edits first, so changes still sitting in a control count as unsaved
            // changes.
            bindingSource1.EndEdit();
            string message = HelperDataSet.GetMemberChangedDetails(this.DataSet);
            // With no changed details it returns true and shows no prompt.
            if (!String.IsNullOrEmpty(message))
            {
                message += "\r\n\r\n" + "Save Changes?";
                DialogResult Result;

                Result = System.Windows.Forms.MessageBox.Show(message,
                "WARNING : Changes not saved", MessageBoxButtons.YesNoCancel,
                MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);

                // Yes returns whatever HandleAccept returns, Cancel returns false, and No passes
                // the DataSet to CancelHandler and returns true.
                if (Result == DialogResult.Yes)
                {
                    if (HandleAccept())
                    {
                        return true;
                    }
                    return false;
                }
                if (Result == DialogResult.Cancel)
                {
                    return false;
                }
                if (Result == DialogResult.No)
                {
                    if (this.CancelHandler != null)
                        this.CancelHandler(this.DataSet);
                    return true;
                }
            }
            return true;
        }

        private void HandleAddEventStockBillOfMaterialLine(object sender, EventArgs e)
        {
            HandleAddStockBillOfMaterialLine();
        }

        private void HandleEditEventStockBillOfMaterialLine(object sender, EventArgs e)
        {
            HandleEditStockBillOfMaterialLine();
        }

        private void HandleDeleteEventStockBillOfMaterialLine(object sender, EventArgs e)
        {
            HandleDeleteStockBillOfMaterialLine();
        }

        /// <summary>
        /// Renumbers every line to 10, 20, 30 and so on, in the table's current view order.
        /// </summary>
        private void SetSortOrderOnExistingOrder()
        {
            // Rows are copied out first, because writing SortOrder while walking a view sorted on
            // that column would reorder the view mid-loop.
            List<DataRow> listRow = new List<DataRow>();
            foreach (DataRowView drView in DataSet.Tables["StockBillOfMaterialLine"].DefaultView)
            {
                listRow.Add(drView.Row);
            }
            int sortOrder = 1;
            foreach (DataRow dr in listRow)
            {
                dr["SortOrder"] = sortOrder * 10;
                sortOrder++;
            }
        }

        private void AcceptCallbackStockBillOfMaterialLine(object objRow)
        {
            // The callback can arrive after this form has been disposed, and then it does nothing.
            if (this.IsDisposed)
                return;
            DataRow dataRow = objRow as DataRow;
            // Sorting the grid on ColSort puts the view in SortOrder order before renumbering. For
            // example, 10, 20, 21, 30 becomes 10, 20, 30, 40.
            this.dataGridViewBase1.Sort(this.ColSort, ListSortDirection.Ascending);
            this.SetSortOrderOnExistingOrder();
            dataGridViewBase1.SetRowVisibleInDataGridView(dataRow);
        }

        private void CancelAddCallbackStockBillOfMaterialLine(object objRow)
        {
            if (this.IsDisposed)
                return;
            DataTable dataTable = this.DataSet.Tables["StockBillOfMaterialLine"];
            // Remove, not Delete, drops the row added for the new line completely, so a cancelled
            // add leaves no trace to save.
            dataTable.Rows.Remove(objRow as DataRow);
        }

        private void HandleAddStockBillOfMaterialLine()
        {
            try
            {
                DataTable dataTable = this.DataSet.Tables["StockBillOfMaterialLine"];

                DataRow drHighlighted = null;
                try
                {
                    drHighlighted = this.dataGridViewBase1.GetHighlightedDataRowFromDataGridView();
                }
                catch {}
                // With no highlighted row, or a grid that has no sorted column, sort stays 0 and
                // the new line gets SortOrder 1.
                int sort = 0;
                if (drHighlighted != null && this.dataGridViewBase1.SortedColumn != null)
                {
                    // Reads the highlighted row's value in whichever column the grid is sorted by.
                    sort = HelperObject.ObjectToInt(drHighlighted[this.dataGridViewBase1.SortedColumn.DataPropertyName]);
                    int gridPosition = this.dataGridViewBase1.CurrentRow.Index;
                }
                DataRow dataRow = dataTable.NewRow();
                // The new line takes that value plus one. With the highlighted row at 20, the new
                // line gets 21, which sorts right after it until the accept callback renumbers.
                dataRow["SortOrder"] = ++sort;

                // The row joins the table before the dialog opens, so the line editor works on a
                // live row. A cancel removes it again through
                // CancelAddCallbackStockBillOfMaterialLine.
                dataTable.Rows.Add(dataRow);
                StockBillOfMaterialLineDR drStockBillOfMaterialLine = new StockBillOfMaterialLineDR(dataRow);

                StockBillOfMaterialLineEdit f = new StockBillOfMaterialLineEdit();
                f.DataRowPassed = dataRow;
                f.CancelHandler = new Callback(CancelAddCallbackStockBillOfMaterialLine);
                f.AcceptHandler = new Callback(AcceptCallbackStockBillOfMaterialLine);
                
                f.StartPosition = FormStartPosition.CenterScreen;
                f.ShowDialog();
            }
            catch (Exception ex)
            {
                StatusStripText = ex.Message;
            }
        }

        private void HandleEditStockBillOfMaterialLine()
        {
            try
            {
                DataRow dataRow = this.dataGridViewBase1.GetHighlightedDataRowFromDataGridView();
                StockBillOfMaterialLineEdit f = new StockBillOfMaterialLineEdit();
                f.DataRowPassed = dataRow;
                // No cancel callback is set here, because the row already exists and must not be
                // removed when editing is abandoned.
                f.AcceptHandler = new Callback(AcceptCallbackStockBillOfMaterialLine);
                f.StartPosition = FormStartPosition.CenterScreen;
                f.ShowDialog();
            }
            catch (Exception ex)
            {
                StatusStripText = ex.Message;
            }
        }

        private void HandleDeleteStockBillOfMaterialLine()
        {
            try
            {
                DataRow dataRow =
                    DataGridViewBase.GetHighlightedDataRowFromDataGridView(this.dataGridViewBase1);
                DataTable dataTable = this.DataSet.Tables["StockBillOfMaterialLine"];
                // Delete removes a row added in this session outright. A stored row stays in the
                // table marked Deleted, so the save can remove it.
                dataRow.Delete();
            }
            catch (Exception ex)
            {
                StatusStripText = ex.Message;
            }
        }

        private void button_PrintPickList_Click(object sender, EventArgs e)
        {
            try
            {
                // Saves first so the report and posting use the stored Oid. A failed save stops
                // here, leaving the form open with the error in the status strip.
                if (!HandleAccept())
                    return;
                Veldazo.Report.StockBillOfMaterialPickListReport rep = new Veldazo.Report.StockBillOfMaterialPickListReport();
                StockBillOfMaterialDR dr = new StockBillOfMaterialDR(this.DataSet); 
                rep.Init(dr.Oid);
                rep.ShowPreview();
                FormCloseRequestBy = enumFormCloseRequestedBy.ProgramMustClose;
                this.Close();
            }
            catch (Exception ex)
            {
                StatusStripText = ex.Message;
            }
        }

        private void button_TransferMadeItems_Click(object sender, EventArgs e)
        {
            try
            {
                if (!HandleAccept())
                    return;
                // Rebuilds the header from the DataSet to get the Oid, then the service posts the
                // made items.
                StockBillOfMaterialDR dr = new StockBillOfMaterialDR(this.DataSet); 
                this.sService.PostBillOfMaterialMade(dr.Oid);
                System.Windows.Forms.MessageBox.Show("Bill Of Material Recorded into System.  Stock totals Adjusted");
                FormCloseRequestBy = enumFormCloseRequestedBy.ProgramMustClose;
                this.Close();
            }
            catch (Exception ex)
            {
                StatusStripText = ex.Message;
            }
        }

    }
}
