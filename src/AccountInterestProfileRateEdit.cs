/*
 * Lets the user edit one interest-profile rate row, its initiation date and rate matrix, that the
 * caller passes in through DataRowPassed. On Load the form fetches the common service, binds the
 * date and matrix controls to a table built from the passed row, and adds either the row's
 * initiation date or "NEW" to the title. HandleAccept writes the bound values back into
 * DataRowPassed and fills its matrix code and description by querying the Matrix table. It then
 * hands the row to AcceptHandler. DataRowPassed must be set before the form loads, and
 * HandleAccept relies on the service obtained in Load.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

namespace Veldazo
{
	/// <summary>
	/// Description for AccountInterestProfileRateEdit
	/// </summary>
	public class AccountInterestProfileRateEdit : BaseEditForm
	{
		private System.ComponentModel.IContainer components;
        private BindingSource bindingSource1;
        private Label label1;
        private Label label2;
        private DateEdit dateEdit1;
        private MatrixLookUp matrixLookUp1;
        public System.Data.DataSet DataSet;
		public DataRow DataRowPassed;

        /// <summary>
        /// Stays null until Load runs, so HandleAccept must not run before Load when a matrix is
        /// chosen.
        /// </summary>
        private CommonService cService = null;
		#region Component Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AccountInterestProfileRateEdit));
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.dateEdit1 = new Veldazo.DateEdit();
            this.matrixLookUp1 = new Veldazo.MatrixLookUp();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(380, 112);
            // 
            // button_Accept
            // 
            this.button_Accept.Location = new System.Drawing.Point(274, 112);
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(Veldazo.AccountInterestProfileRateDR);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(110, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "Initiation Date";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(12, 49);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(468, 20);
            this.label2.TabIndex = 2;
            this.label2.Text = "Rate Matrix to use";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // dateEdit1
            // 
            this.dateEdit1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "InitiationDate", true));
            this.dateEdit1.Location = new System.Drawing.Point(12, 29);
            this.dateEdit1.Name = "dateEdit1";
            this.dateEdit1.Size = new System.Drawing.Size(110, 20);
            this.dateEdit1.TabIndex = 1;
            // 
            // matrixLookUp1
            // 
            this.matrixLookUp1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "RateMatrix", true));
            this.matrixLookUp1.IntValue = 0;
            this.matrixLookUp1.Location = new System.Drawing.Point(12, 69);
            this.matrixLookUp1.Name = "matrixLookUp1";
            this.matrixLookUp1.ReadOnly = false;
            this.matrixLookUp1.Size = new System.Drawing.Size(468, 20);
            this.matrixLookUp1.TabIndex = 3;
            this.matrixLookUp1.Value = 0;
            // 
            // AccountInterestProfileRateEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(492, 173);
            this.Controls.Add(this.matrixLookUp1);
            this.Controls.Add(this.dateEdit1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "AccountInterestProfileRateEdit";
            this.Text = "Account Interest Profile Rate";
            this.Load += new System.EventHandler(this.AccountInterestProfileRateEdit_Load);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.dateEdit1, 0);
            this.Controls.SetChildIndex(this.matrixLookUp1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
		#region Constructors
		public AccountInterestProfileRateEdit()
		{
			InitializeComponent();
		}
		#endregion
		private void AccountInterestProfileRateEdit_Load(object sender, EventArgs e)
		{
            cService = ClientApplicationManager.Instance.Factory.GetCommonService();
            // The controls edit the binding source; HandleAccept is the only place where those
            // values are written into DataRowPassed.
            this.bindingSource1.DataSource = VeldazoDR.CreateTableAndCloneRow(this.DataRowPassed);
            AccountInterestProfileRateDR aRateDR = new AccountInterestProfileRateDR(this.DataRowPassed);

            // edit 
            if (aRateDR.Oid > 0)
            {
                // An Oid above zero marks an existing row, shown with its date as two-digit day,
                // short month name and two-digit year; otherwise the title gets " - NEW".
                this.Text = this.Text + " - " + aRateDR.InitiationDate.ToString("dd-MMM-yy");
                SetStatusPanelOid(aRateDR.Oid.ToString());
            }
            else
                this.Text = this.Text + " - NEW";
		}
		#region Event Handlers
		public override bool HandleAccept()
        {
            // Commits the value still pending in a control, so the last edit is included in the
            // copy that follows.
            this.bindingSource1.EndEdit();

            VeldazoDR.CopyFromBindingSourceToRow(this.bindingSource1, this.DataRowPassed);
            // Wraps the row after the copy, so RateMatrix holds the newly chosen matrix.
            AccountInterestProfileRateDR dr = new AccountInterestProfileRateDR(this.DataRowPassed);

            // Clears both fields first, so a matrix of 0 or one not found in the table leaves them
            // blank instead of keeping an earlier matrix's text.
            this.DataRowPassed["MatrixCode"] = "";
            this.DataRowPassed["MatrixDescription"] = "";

            if (dr.RateMatrix != 0)
            {
                string sql = "SELECT * FROM Matrix WHERE Oid = " + dr.RateMatrix;
                System.Data.DataTable mdt = this.cService.GetDataTableFromSql(sql);
                if (mdt.Rows.Count > 0)
                {
                    MatrixDR mdr = new MatrixDR(mdt.Rows[0]);
                    this.DataRowPassed["MatrixCode"] = mdr.Code;
                    this.DataRowPassed["MatrixDescription"] = mdr.Description;
                }
            }

            // Only the handler call is guarded; a failing matrix lookup above is not caught here.
            try
            {
                if (AcceptHandler != null)
                    AcceptHandler(this.DataRowPassed); // for updating the calling data table
                return true;
            }
            catch (Exception ex)
            {
                StatusStripText = ex.Message;
            }
            return false;
        }

		public override bool HandleCancel()
		{
            // Discards uncommitted control edits; CancelHandler still receives DataRowPassed.
            this.bindingSource1.CancelEdit();
			try
			{
				if (CancelHandler != null)
					CancelHandler(this.DataRowPassed); // for updating the calling data table
				return true;
			}
			catch (Exception ex)
			{
				StatusStripText = ex.Message;
			}
			return false;
		}

		#endregion
	}
}
