/*
 * Edit form for one sales promotion held in a DataSet that the caller assigns before Show. Its
 * "SalesPromotion" table is bound to the code, description and active controls. Show applies the
 * optional "SecurityCrud" row: without read rights it throws, and without update rights the form
 * becomes read-only. Accept sends the whole DataSet to the receivable service and passes the
 * returned set to AcceptHandler. Cancel offers to save when changes are found.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace Veldazo
{
    /// <summary>
    /// Summary description for SalesPromotionEdit.
    /// </summary>
    public partial class SalesPromotionEdit : BaseEditForm
    {
        public DataSet DataSet = null;

        public SalesPromotionEdit()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

        }

        private void SalesPromotionEdit_Load_1(object sender, EventArgs e)
        {
            // The first row is the record being edited; an Oid of 0 or less marks a new record.
            bindingSource1.DataSource = DataSet.Tables["SalesPromotion"];

            SalesPromotionDR salesPromotionDR = new SalesPromotionDR(DataSet.Tables["SalesPromotion"].Rows[0]);

            if (salesPromotionDR.Oid <= 0)
            {
                this.Text = this.Text + " - NEW";
            }
            else
            {
                this.Text = this.Text + " - " + salesPromotionDR.Description;
                SetStatusPanelOid(salesPromotionDR.Oid.ToString());
            }
        }

        /// <summary>
        /// This hides the base Show rather than overriding it, so the security check runs only when
        /// Show is called through a SalesPromotionEdit reference.
        /// </summary>
        public new void Show()
        {
            DataTable table = null;
            if (DataSet.Tables.Contains("SecurityCrud"))
            {
                table = DataSet.Tables["SecurityCrud"];

                SecurityCrudDR securityCrudDR = new SecurityCrudDR(table.Rows[0]);
                if (!securityCrudDR.Read)
                {
                    // Throwing before base.Show means the form is never displayed without read
                    // rights.
                    throw new Exception(securityCrudDR.ReadErrorText);
                }
                else
                {
                    if (!securityCrudDR.Update)
                    {
                        SetFormReadOnly();
                        StatusStripText = securityCrudDR.UpdateErrorText;
                    }
                }
            }

            base.Show();
        }

        public override bool HandleAccept()
        {
            // Move the focus to end all edits.
            bindingSource1.EndEdit();

            try
            {
                ReceivableService receivableService = ClientApplicationManager.Instance.Factory.GetReceivableService();

                // The service returns the saved data set, and that set, not the edited one, goes
                // to AcceptHandler; on any failure the message goes to the status strip and false
                // is returned.
                DataSet resultDataSet = receivableService.SetSalesPromotionDataSet(DataSet);

                if (AcceptHandler != null)
                {
                    AcceptHandler(resultDataSet);
                }

                return true;
            }
            catch (Exception e)
            {
                StatusStripText = e.Message;
            }

            return false;
        }

        public override bool HandleCancel()
        {
            // Move the focus to end all edits.
            bindingSource1.EndEdit();

            // An empty change message means nothing was edited, so cancel returns true without
            // asking.
            string changeMessage = HelperDataSet.GetMemberChangedDetails(DataSet);
            if (!string.IsNullOrEmpty(changeMessage))
            {
                string message = changeMessage;
                message += "\r\n\r\n";
                message += "Save Changes?";

                DialogResult result = MessageBox.Show(message, "WARNING : Changes not saved", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                // Yes saves through HandleAccept and closes only if the save succeeded. Cancel
                // keeps the form open. No passes the unsaved DataSet to CancelHandler and closes.
                if (result == DialogResult.Yes)
                {
                    if (HandleAccept())
                    {
                        return true;
                    }
                    return false;
                }
                else if (result == DialogResult.Cancel)
                {
                    return false;
                }
                else if (result == DialogResult.No)
                {
                    if (CancelHandler != null)
                    {
                        CancelHandler(DataSet);
                    }
                    return true;
                }
            }

            return true;
        }
    }
}
