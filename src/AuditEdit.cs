/*
 * Shows one audit record read-only: the first row of the Audit table supplies the entered and
 * last-amended times through the binding source, and the AuditLog table fills a grid whose
 * multi-line descriptions are wrapped. The caller must set DataSet with both tables before the
 * form loads. Accept and cancel both pass the unchanged DataSet to the caller's handlers.
 */
namespace Veldazo
{
    using System;
    using System.Data;
    using System.Windows.Forms;

    /// <summary>
    /// Summary description for AuditEdit.
    /// </summary>
    public partial class AuditEdit : Veldazo.BaseEditForm
	{
        public AuditEdit(  )
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
        private void AuditEdit_Load(object sender, EventArgs e)
        {
			//
			// load the data
			//
            this.bindingSource1.DataSource = this.DataSet.Tables["Audit"];
            // An Oid of zero or less adds NEW Audit to the title; otherwise the Oid is added, so
            // Oid 42 gives Audit - 42.
            AuditDR dr = new AuditDR(this.DataSet.Tables["Audit"].Rows[0]);
            if (dr.Oid <= 0) 
            {
                this.Text = this.Text + " - NEW Audit";
			} // if
			else
			{
				this.Text = this.Text + " - " + dr.Oid;
			} // else
			//
			// set controls as boundries of control objcets
		    //
            SetFormReadOnly();
			//
			// additional initialisations for this form
			//
		    //
            // Add data grid view settings
		    //
		    BaseForm.SetDefaultsForADataGridView(this.dataGridViewBase1);
		    // Set after SetFormReadOnly, so this grid ends up enabled whatever that call did to
		    // it.
		    this.dataGridViewBase1.Enabled = true;
            DataTable dt = this.DataSet.Tables["AuditLog"];
            AuditLogDR sdr;
            foreach (DataRow row in dt.Rows)
            {
                sdr = new AuditLogDR(row);
                // Turns stored <br> markers into line breaks in place in the data set, so the
                // wrapping Description column shows several lines; a null Description throws here.
                sdr.Description = sdr.Description.Replace("<br>", "\r\n");
            } // foreach
			this.dataGridViewBase1.DataSource = dt;
            // Each row is resized to its content just before it paints, so wrapped descriptions
            // get their full height.
            this.dataGridViewBase1.RowPrePaint += new DataGridViewRowPrePaintEventHandler(dataGridView1_RowPrePaint);
		} // load
        private void dataGridView1_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            this.dataGridViewBase1.AutoResizeRow(e.RowIndex);
        }
        #region Handle Accept Method

        public override bool HandleAccept()
        {
            if (AcceptHandler != null)
            {
                AcceptHandler.Invoke(this.DataSet);
            } // if
            return true;
        } // HandleAccept
        public override bool HandleCancel()
        {
            if (CancelHandler != null)
            {
                CancelHandler.Invoke(this.DataSet);
            } // if
            return true;
        }
        #endregion // Handle Accept Method
    } // AuditEdit
}
