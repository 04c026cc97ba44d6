/*
 * Edit form for one report-list recipient row that binds Staff, ContactPoint and Branch lookups to
 * whatever CreateTableAndCloneRow returns for the caller's DataRow. The caller sets the public
 * DataRow before the form loads, and edits stay in the binding source until HandleAccept copies
 * them back, validates them and passes the row to AcceptHandler. If validation throws, the row is
 * rolled back to a snapshot, the message goes to the status strip and HandleAccept returns false.
 */
using System;
using System.ComponentModel;
using System.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Controls;
using System.Drawing;
using System.Drawing.Printing;
using Microsoft.Win32;

namespace Veldazo
{
	public class ReportListRecipientEdit : BaseEditForm
	{
		private System.ComponentModel.IContainer components;
		private StaffLookup staffLookup1;
        protected System.Windows.Forms.Label labelType;
		protected System.Windows.Forms.Label label1;
        protected System.Windows.Forms.Label label2;
		private ContactPointLookUp contactPointLookUp1;
		private BranchLookUp branchLookUp1;
        private System.Windows.Forms.BindingSource bindingSource1;
        public DataRow DataRow;

		#region Component Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if(disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportListRecipientEdit));
            this.staffLookup1 = new Veldazo.StaffLookup();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.labelType = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.contactPointLookUp1 = new Veldazo.ContactPointLookUp();
            this.branchLookUp1 = new Veldazo.BranchLookUp();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Image = ((System.Drawing.Image)(resources.GetObject("button_Cancel.Image")));
            this.button_Cancel.Location = new System.Drawing.Point(390, 142);
            // 
            // button_Accept
            // 
            this.button_Accept.Image = ((System.Drawing.Image)(resources.GetObject("button_Accept.Image")));
            this.button_Accept.Location = new System.Drawing.Point(290, 142);
            this.button_Accept.Text = "Accept (F10)";
            // 
            // staffLookup1
            // 
            this.staffLookup1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "Staff", true));
            this.staffLookup1.IntValue = 0;
            this.staffLookup1.Location = new System.Drawing.Point(12, 29);
            this.staffLookup1.Name = "staffLookup1";
            this.staffLookup1.ReadOnly = false;
            this.staffLookup1.Size = new System.Drawing.Size(360, 20);
            this.staffLookup1.TabIndex = 1;
            this.staffLookup1.Value = 0;
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(Veldazo.ReportListRecipientDR);
            // 
            // labelType
            // 
            this.labelType.Location = new System.Drawing.Point(12, 9);
            this.labelType.Name = "labelType";
            this.labelType.Size = new System.Drawing.Size(360, 20);
            this.labelType.TabIndex = 0;
            this.labelType.Text = "Staff";
            this.labelType.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 49);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(360, 20);
            this.label1.TabIndex = 2;
            this.label1.Text = "Contact Point";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(12, 89);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(360, 20);
            this.label2.TabIndex = 4;
            this.label2.Text = "Override Branch";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // contactPointLookUp1
            // 
            this.contactPointLookUp1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "ContactPoint", true));
            this.contactPointLookUp1.IntValue = 0;
            this.contactPointLookUp1.Location = new System.Drawing.Point(12, 69);
            this.contactPointLookUp1.Name = "contactPointLookUp1";
            this.contactPointLookUp1.ReadOnly = false;
            this.contactPointLookUp1.Size = new System.Drawing.Size(360, 20);
            this.contactPointLookUp1.TabIndex = 3;
            this.contactPointLookUp1.Value = 0;
            // 
            // branchLookUp1
            // 
            this.branchLookUp1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "Branch", true));
            this.branchLookUp1.IntValue = 0;
            this.branchLookUp1.Location = new System.Drawing.Point(12, 109);
            this.branchLookUp1.Name = "branchLookUp1";
            this.branchLookUp1.ReadOnly = false;
            this.branchLookUp1.Size = new System.Drawing.Size(360, 20);
            this.branchLookUp1.TabIndex = 5;
            this.branchLookUp1.Value = 0;
            // 
            // ReportListRecipientEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(492, 189);
            this.Controls.Add(this.branchLookUp1);
            this.Controls.Add(this.contactPointLookUp1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.labelType);
            this.Controls.Add(this.staffLookup1);
            this.MinimumSize = new System.Drawing.Size(0, 0);
            this.Name = "ReportListRecipientEdit";
            this.Text = "Report List Recipient";
            this.Load += new System.EventHandler(this.ReportListRecipientEdit_Load);
            this.Controls.SetChildIndex(this.staffLookup1, 0);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.labelType, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.contactPointLookUp1, 0);
            this.Controls.SetChildIndex(this.branchLookUp1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

        public ReportListRecipientEdit()
		{
			InitializeComponent();
            // Links the contact point lookup to the staff lookup; this must follow
            // InitializeComponent, which creates both controls.
            this.contactPointLookUp1.AssociatedStaffLookUp = this.staffLookup1;
		}

        private void ReportListRecipientEdit_Load(object sender, System.EventArgs e)
        {
            
            this.bindingSource1.DataSource = VeldazoDR.CreateTableAndCloneRow(this.DataRow);
            ReportListRecipientDR myDR = new ReportListRecipientDR(this.DataRow);
        }


		public override bool HandleAccept()
		{
			object[] originalValues = null;
			try
			{
                // EndEdit commits a value still pending in a bound control. The snapshot is taken
                // before the copy so that a failed check can undo it.
                this.bindingSource1.EndEdit();
                originalValues = this.DataRow.ItemArray;
                VeldazoDR.CopyFromBindingSourceToRow(this.bindingSource1, this.DataRow);
                CommonService cService = ClientApplicationManager.Instance.Factory.GetCommonService();
                ReportListRecipientDR myDR = new ReportListRecipientDR(this.DataRow);
                // At least one recipient target is required. Example: Staff 12 with
                // EmailContactPoint 0 and ContactPoint 0 passes this check but fails the staff
                // check below; choosing any email contact point on the form lets it pass.
                if (myDR.Staff == 0 && myDR.ContactPoint == 0)
                    throw new Exception("Please fill in at least one of Staff, ContactPoint and ensure there is an Email Contact Point for the Recipient");
                if (myDR.Staff == 0)
                    myDR.SetStaff((StaffDR)null);
                else
                {
                    DataSet dsStaff = cService.GetStaffDataSet(false, myDR.Staff, false, true, true);
                    StaffDR staffDR = new StaffDR(dsStaff);
                    if (staffDR.EmailContactPoint == 0 && myDR.ContactPoint == 0)
                        throw new Exception("Staff " + staffDR.Description + " Must have an Email Contact Point");
                    myDR.SetStaff(new StaffDR(dsStaff));
                }
                if (myDR.Branch == 0)
                    myDR.SetBranch((BranchDR)null);
                else
                {
                    DataSet dsBranch = cService.GetBranchDataSet(false, myDR.Branch);
                    myDR.SetBranch(new BranchDR(dsBranch));
                }
                if (myDR.ContactPoint == 0)
                    myDR.SetContactPoint((ContactPointDR)null);
                else
                {
                    DataSet dsContactPoint = cService.GetContactPointDataSet(false, myDR.ContactPoint);
                    ContactPointDR contactPointDR = new ContactPointDR(dsContactPoint);
                    // A contact point is accepted only if its type is Email and its delivery
                    // address contains an @ sign. Anything else throws, and the catch restores the
                    // row.
                    if (contactPointDR.Type != enumContactPointType.Email || 
                        contactPointDR.DeliveryAddress.Contains("@") == false)
                        throw new Exception(contactPointDR.Description+" [" + contactPointDR.DeliveryAddress + "] must be a valid Email Contact Point");
                    myDR.SetContactPoint(new ContactPointDR(dsContactPoint));
                }
               
                if (AcceptHandler != null)
                    AcceptHandler(this.DataRow);
                return true;
            }
			catch(Exception ex)
			{
				if (originalValues != null)
					RestoreRowValues(originalValues);
				StatusStripText = ex.Message;
			}
			return false;
        }

        /// <summary>
        /// Writes the ItemArray snapshot back by column ordinal. It skips expression columns, which
        /// cannot be assigned, and columns whose value already matches.
        /// </summary>
        private void RestoreRowValues(object[] values)
        {
            foreach (DataColumn column in this.DataRow.Table.Columns)
                if (column.Expression.Length == 0 && !object.Equals(this.DataRow[column], values[column.Ordinal]))
                    this.DataRow[column] = values[column.Ordinal];
        }

   

		
		public override bool HandleCancel()
		{
            // Discards pending binding edits. The DataRow handed to CancelHandler has not been
            // written by this form, since copying happens only in HandleAccept.
            this.bindingSource1.CancelEdit();
			if(CancelHandler!=null)
                CancelHandler(DataRow);
            return true;
		}
	}
}
