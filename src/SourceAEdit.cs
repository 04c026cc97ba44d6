/*
 * Edits the single SourceA row inside a DataSet that the caller assigns before Show. Show first
 * checks an optional SecurityCrud table: a missing read right throws, and a missing update right
 * makes the form read-only with the reason in the status strip. Accept commits binding edits and
 * sends the whole DataSet to the common service, passing the returned set to AcceptHandler. Cancel
 * lists any unsaved changes and asks whether to save, discard or go back.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Veldazo;

namespace Veldazo
{
    public partial class SourceAEdit : BaseEditForm
    {
        public System.Data.DataSet DataSet;
        public SourceAEdit()
        {
            InitializeComponent();
        }

        private void SourceAEdit_Load(object sender, EventArgs e)
        {
            bindingSource1.DataSource = DataSet.Tables["SourceA"];
            // Only the first row is read; an Oid of zero or below counts as new.
            SourceADR dr = new SourceADR(DataSet.Tables["SourceA"].Rows[0]);
            if (dr.Oid <= 0)
            {
                this.Text += " - NEW";
            }
            else
            {
                this.Text += " - " + dr.Description;
            }
        }
        /// <summary>
        /// This is declared without override, so these checks run only when Show is called through
        /// a SourceAEdit reference.
        /// </summary>
        public void Show()
        {
            System.Data.DataTable dt =null;
            if (DataSet.Tables.Contains("SecurityCrud"))
            {
                dt= DataSet.Tables["SecurityCrud"];
                SecurityCrudDR dr = new SecurityCrudDR(dt.Rows[0]);
                if (!dr.Read)
                {
                    // The exception leaves Show before base.Show runs, so the form is not
                    // displayed.
                    throw new Exception(dr.ReadErrorText);
                }
                if (!dr.Update)
                {
                    SetFormReadOnly();
                    this.StatusStripText = dr.UpdateErrorText;
                }
            }
            base.Show();
        }

        public override bool HandleAccept()
        {
            // EndEdit runs before saving so a value still in the focused control reaches the
            // table.
            bindingSource1.EndEdit();
            try
            {
                CommonService srv = ClientApplicationManager.Instance.Factory.GetCommonService();
                System.Data.DataSet ds = srv.SetSourceADataSet(DataSet);
                if (this.AcceptHandler != null)
                {
                    // The handler receives the data set the service returned, not this form's
                    // DataSet.
                    this.AcceptHandler(ds);
                }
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
            // EndEdit comes first so edits still held in a control count as changes.
            bindingSource1.EndEdit();
            string changes = HelperDataSet.GetMemberChangedDetails(this.DataSet);
            if (!string.IsNullOrEmpty(changes))
            {
                string info = changes + "\r\n\r\nSave Changes?";
                System.Windows.Forms.DialogResult dr = System.Windows.Forms.MessageBox.Show(info, "WARNING : Changes not saved", System.Windows.Forms.MessageBoxButtons.YesNoCancel, System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button1);

                if (dr == System.Windows.Forms.DialogResult.Yes)
                {
                    // Yes saves; if the save fails, false is returned and the error is already in
                    // the status strip.
                    if (this.HandleAccept())
                    {
                        return true;
                    }
                    return false;
                }
                else if (dr == System.Windows.Forms.DialogResult.Cancel)
                {
                    // Choosing Cancel in the dialog returns false, so the cancel does not go
                    // ahead.
                    return false;
                }
                else if (dr == System.Windows.Forms.DialogResult.No)
                {
                    if (this.CancelHandler != null)
                    {
                        // On No, the handler receives the DataSet with the unsaved edits still in
                        // it.
                        this.CancelHandler(DataSet);
                    }
                    return true;
                }
            }
            // With no pending changes, true is returned without calling CancelHandler.
            return true;
        }
    }
}
