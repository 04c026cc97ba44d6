/*
 * Edits one receivable-stock row that the caller supplies in DataRowPassed before the form loads.
 * The binding source works on a cloned copy of that row, so edits reach DataRowPassed only when
 * Accept copies them back. Accept also rebuilds the account display text and passes the same row
 * to AcceptHandler. Cancel drops pending binding edits and hands the untouched row to
 * CancelHandler.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Veldazo;

namespace Veldazo
{
    public partial class ReceivableStockEdit : BaseEditForm
    {
        public System.Data.DataRow DataRowPassed;
        public ReceivableStockEdit()
        {
            InitializeComponent();
        }

        private void ReceivableStockEdit_Load(object sender, EventArgs e)
        {
            // Binding to a clone means a cancelled edit never changes DataRowPassed.
            this.bindingSource1.DataSource = VeldazoDR.CreateTableAndCloneRow(DataRowPassed);
            ReceivableStockDR dr = new ReceivableStockDR(DataRowPassed);
            // An Oid of zero or below marks an unsaved row, so the title shows " - NEW" and no Oid
            // goes to the status panel.
            if (dr.Oid <= 0)
            {
                this.Text += " - NEW";
            }
            else
            {
                this.Text += " - " + DataRowPassed["ReceivableAccountString"];
                this.SetStatusPanelOid(dr.Oid.ToString());
            }
        }

        public override bool HandleAccept()
        {
            try
            {
                bindingSource1.EndEdit();
                VeldazoDR.CopyFromBindingSourceToRow(bindingSource1, DataRowPassed);
                ReceivableStockDR dr = new ReceivableStockDR(DataRowPassed);
                int acctid = dr.ReceivableAccount;
                CommonService srv = ClientApplicationManager.Instance.Factory.GetCommonService();
                // The display text is rebuilt from the newly copied account id. With
                // CONCAT_NULL_YIELDS_NULL off, an account with no matching Entity still yields its
                // own description rather than null.
                string sql = "SET CONCAT_NULL_YIELDS_NULL OFF ; " +
                    " SELECT Entity.Description + ' ' + Account.Description " +
                    " from Account " +
                    " LEFT JOIN Entity on Entity.oid = Account.MainEntity " +
                    " WHERE account.Oid = " + acctid;
                DataRowPassed["ReceivableAccountString"] = srv.GetStringFromSql(sql);

                if (this.AcceptHandler != null)
                {
                    this.AcceptHandler(DataRowPassed);
                }
                return true;
            }
            catch (Exception ex)
            {
                // Any failure, including the query, puts the message in the status strip and
                // returns false.
                this.StatusStripText = ex.Message;
            }
            return false;
        }

        public override bool HandleCancel()
        {
            bindingSource1.CancelEdit();
            if (this.CancelHandler != null)
            {
                this.CancelHandler(DataRowPassed);
            }
            return true;
        }
    }
}
