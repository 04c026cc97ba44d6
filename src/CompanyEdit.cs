/*
 * Edits one company record together with its contact points, all held in the DataSet that must be
 * assigned before the form is shown. That DataSet has a "Company" table whose first row is bound
 * to the fields, a "ContactPoint" table shown in the grid, and optionally a "SecurityCrud" row
 * that gates access. Show checks read and update rights before display, and the Load handler binds
 * the controls and titles the window from the company row. Contact points are added, edited and
 * deleted through ContactPointEdit child forms reached from the grid's context menu. Two buttons
 * point the company's actual or postal address at the highlighted contact point by its Oid. Accept
 * ends pending binding edits, sends the whole DataSet to SetCompanyDataSet and passes the returned
 * DataSet to AcceptHandler.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace Veldazo
{
	public class CompanyEdit : BaseEditForm
	{
        private IContainer components;
        private SwitchEdit switchEdit_Active;
        private NameEdit nameEdit1;
        private UpperCaseEdit upperCaseEdit1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private UpperCaseEdit upperCaseEdit2;
        private GeneralTextEdit generalTextEdit_ActualAddress;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private GeneralTextEdit generalTextEdit_PostalAddress;
        private GeneralTextEdit generalTextEdit4;
        private DataGridViewBase dataGridViewBase1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Description;
        private System.Windows.Forms.DataGridViewTextBoxColumn Address;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Active;
        private Button button_SetPostal;
        private Button button_SetActual;
        private System.Windows.Forms.BindingSource bindingSource1;

        /// <summary>
        /// This must be assigned before Show, because Show and the Load handler read its tables; a
        /// null value makes Show throw.
        /// </summary>
        public DataSet DataSet;

		public CompanyEdit()
		{
			InitializeComponent();
		}

        public override bool HandleAccept()
        {
            // Commits any value still being edited in a bound control to the Company row, so that
            // it is included in the DataSet sent to the service.
            bindingSource1.EndEdit();
            try
            {
                CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
                // The service returns a DataSet, and that returned DataSet, not the DataSet field,
                // is what AcceptHandler receives.
                DataSet dataSet = commonService.SetCompanyDataSet(DataSet);
                if (AcceptHandler != null)
                {
                    AcceptHandler(dataSet);
                }
                return true;
            }
            catch (Exception exception)
            {
                StatusStripText = exception.Message;
            }
            // Reached only after an exception, whose message is already in the status strip; false
            // reports the failed accept to the caller.
            return false;
        }

        public override bool HandleCancel()
        {
            if (CancelHandler != null)
            {
                // The DataSet is handed back unsaved; nothing is sent to the service on cancel.
                CancelHandler(DataSet);
            }
            return true;
        }

        private void button_Audit_Click(object sender, EventArgs e)
        {
            try
            {
                CompanyDR companyDR = new CompanyDR(DataSet.Tables[0].Rows[0]);
                // An Audit value of 0 is treated as having no audit details. The thrown exception
                // is caught below and shown through DisplayException.
                if (companyDR.Audit == 0)
                {
                    throw new Exception("No audit details to display");
                }
                CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
                DataSet auditDataSet = commonService.GetAuditDataSet(companyDR.Audit);
                AuditEdit auditEdit = new AuditEdit();
                auditEdit.MdiParent = MdiParent;
                auditEdit.DataSet = auditDataSet;
                auditEdit.Show();
            }
            catch (Exception exception)
            {
                BaseForm.DisplayException(exception);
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

        private void AcceptCallback(object objRow)
        {
            // A child edit form can call back after this form has closed, so a disposed form
            // ignores the result.
            if (this.IsDisposed) { return; }
            DataRow dataRow = objRow as DataRow;
            ContactPointDR contactPointDR = new ContactPointDR(dataRow);
            // The Address column is reassigned from the ContactPointDR property before the
            // refresh, so the grid's Details column shows what that property returns.
            dataRow["Address"] = contactPointDR.Address;
            dataGridViewBase1.Refresh();
            // Scrolls the grid so the added or edited row is visible.
            dataGridViewBase1.SetRowVisibleInDataGridView(dataRow);
        }

        private void CancelAddCallback(object objRow)
        {
            if (this.IsDisposed) { return; }
            DataTable dataTable = DataSet.Tables["ContactPoint"];
            // HandleAdd put the row into the table before opening the edit form. Cancelling an add
            // must remove it, or a blank contact point would stay in the grid and in the DataSet.
            dataTable.Rows.Remove(objRow as DataRow);
        }

        private void HandleAdd()
        {
            try
            {
                DataTable dataTable = DataSet.Tables["ContactPoint"];
                DataRow dataRow = dataTable.NewRow();
                // The row joins the table first, so the edit form works on a row the grid already
                // shows; CancelAddCallback undoes this step.
                dataTable.Rows.Add(dataRow);
                ContactPointDR contactPointDR = new ContactPointDR(dataRow);
                // New contact points start active.
                contactPointDR.Active = true;
                ContactPointEdit contactPointEdit = new ContactPointEdit();
                contactPointEdit.DataRow = dataRow;
                contactPointEdit.MdiParent = MdiParent;
                contactPointEdit.CancelHandler = new Callback(CancelAddCallback);
                contactPointEdit.AcceptHandler = new Callback(AcceptCallback);
                contactPointEdit.Show();
            }
            catch (Exception exception)
            {
                StatusStripText = exception.Message;
            }
        }

        private void HandleEdit()
        {
            try
            {
                // The highlighted row itself is passed to the edit form, not a copy of it.
                DataRow dataRow = dataGridViewBase1.GetHighlightedDataRowFromDataGridView();
                ContactPointEdit contactPointEdit = new ContactPointEdit();
                contactPointEdit.DataRow = dataRow;
                contactPointEdit.MdiParent = MdiParent;
                contactPointEdit.AcceptHandler = new Callback(AcceptCallback);
                contactPointEdit.Show();
            }
            catch (Exception exception)
            {
                StatusStripText = exception.Message;
            }
        }

        private void HandleDelete()
        {
            try
            {
                DataRow dataRow = dataGridViewBase1.GetHighlightedDataRowFromDataGridView();
                // Delete removes a row that was never saved outright and only marks a loaded row
                // as deleted. The change travels with the DataSet when Accept calls the service.
                dataRow.Delete();
            }
            catch (Exception exception)
            {
                StatusStripText = exception.Message;
            }
        }

        private void CompanyEdit_Load(object sender, EventArgs e)
        {
            // The designer binds to the CompanyDR type only. Setting the source to the Company
            // table here binds the controls to its first row.
            bindingSource1.DataSource = DataSet.Tables["Company"];
            DataGridViewBase.SetDefaultsForADataGridView(dataGridViewBase1);
            ContextMenuStrip contextMenuStrip = DataGridViewBase.GetContextMenuStripForADataGridView(dataGridViewBase1);
            // Extra context-menu items reach the contact point handlers: F8 adds, F12 edits and
            // Shift+F9 deletes.
            contextMenuStrip.Items.Add(new ToolStripMenuItem("Add Contact Point", Image.Add, new EventHandler(HandleAddEvent), Keys.F8));
            contextMenuStrip.Items.Add(new ToolStripMenuItem("Edit Contact Point", Image.Edit, new EventHandler(HandleEditEvent), Keys.F12));
            contextMenuStrip.Items.Add(new ToolStripMenuItem("Delete Contact Point", Image.Clear, new EventHandler(HandleDeleteEvent), Keys.F9 | Keys.Shift));
            dataGridViewBase1.DataSource = DataSet.Tables["ContactPoint"];
            CompanyDR companyDR = new CompanyDR(DataSet.Tables["Company"].Rows[0]);
            // An Oid of zero or less is treated as a company not yet saved. The title then becomes
            // "Company - NEW"; otherwise it becomes "Company - " followed by the Description.
            if (companyDR.Oid <= 0)
            {
                this.Text = this.Text + " - NEW";
                return;
            }
            this.Text = this.Text + " - " + companyDR.Description;
        }

        /// <summary>
        /// This hides the base Show with new, so the rights check runs only when Show is called
        /// through a CompanyEdit reference.
        /// </summary>
        public new void Show()
        {
            DataTable dataTable = null;
            // Without a SecurityCrud table no rights check is made, and the form opens editable.
            if (DataSet.Tables.Contains("SecurityCrud"))
            {
                dataTable = DataSet.Tables["SecurityCrud"];
                SecurityCrudDR securityCrudDR = new SecurityCrudDR(dataTable.Rows[0]);
                if (!securityCrudDR.Read)
                {
                    // Missing read rights stop the form from being shown at all, and the exception
                    // goes to the caller.
                    throw new Exception(securityCrudDR.ReadErrorText);
                }
                if (!securityCrudDR.Update)
                {
                    // Missing update rights still show the form, but read-only, with the reason in
                    // the status strip.
                    SetFormReadOnly();
                    StatusStripText = securityCrudDR.UpdateErrorText;
                }
            }
            base.Show();
        }

        private void button_SetActual_Click_1(object sender, EventArgs e)
        {
            try
            {
                DataRow dataRow = dataGridViewBase1.GetHighlightedDataRowFromDataGridView();
                // With no highlighted row, nothing changes.
                if (dataRow != null)
                {
                    ContactPointDR contactPointDR = new ContactPointDR(dataRow);
                    CompanyDR companyDR = new CompanyDR(DataSet.Tables["Company"].Rows[0]);
                    // The company row keeps only the contact point's Oid. The read-only box is
                    // filled by hand with that contact point's address so the user sees the choice
                    // at once.
                    companyDR.ActualAddressContactPoint = contactPointDR.Oid;
                    generalTextEdit_ActualAddress.Text = contactPointDR.Address;
                }
            }
            catch (Exception exception)
            {
                StatusStripText = exception.Message;
            }
        }

        private void button_SetPostal_Click_1(object sender, EventArgs e)
        {
            try
            {
                DataRow dataRow = dataGridViewBase1.GetHighlightedDataRowFromDataGridView();
                if (dataRow != null)
                {
                    ContactPointDR contactPointDR = new ContactPointDR(dataRow);
                    CompanyDR companyDR = new CompanyDR(DataSet.Tables["Company"].Rows[0]);
                    // Works like the actual-address button, but writes PostalAddressContactPoint
                    // and the postal display box.
                    companyDR.PostalAddressContactPoint = contactPointDR.Oid;
                    generalTextEdit_PostalAddress.Text = contactPointDR.Address;
                }
            }
            catch (Exception exception)
            {
                StatusStripText = exception.Message;
            }
        }

		#region Windows Form Designer generated code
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

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CompanyEdit));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.switchEdit_Active = new SwitchEdit();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.nameEdit1 = new NameEdit();
            this.upperCaseEdit1 = new UpperCaseEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.upperCaseEdit2 = new UpperCaseEdit();
            this.generalTextEdit_ActualAddress = new GeneralTextEdit();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.generalTextEdit_PostalAddress = new GeneralTextEdit();
            this.generalTextEdit4 = new GeneralTextEdit();
            this.dataGridViewBase1 = new DataGridViewBase();
            this.Description = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Address = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Active = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.button_SetPostal = new Button();
            this.button_SetActual = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase1)).BeginInit();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Image = ((System.Drawing.Image)(resources.GetObject("button_Cancel.Image")));
            this.button_Cancel.Location = new System.Drawing.Point(612, 419);
            // 
            // button_Accept
            // 
            this.button_Accept.Image = ((System.Drawing.Image)(resources.GetObject("button_Accept.Image")));
            this.button_Accept.Location = new System.Drawing.Point(512, 419);
            // 
            // switchEdit_Active
            // 
            this.switchEdit_Active.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource1, "Active", true));
            this.switchEdit_Active.Location = new System.Drawing.Point(333, 30);
            this.switchEdit_Active.Name = "switchEdit_Active";
            this.switchEdit_Active.Size = new System.Drawing.Size(119, 20);
            this.switchEdit_Active.TabIndex = 107;
            this.switchEdit_Active.Text = "Active";
            this.switchEdit_Active.UseVisualStyleBackColor = true;
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(CompanyDR);
            // 
            // nameEdit1
            // 
            this.nameEdit1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "Description", true));
            this.nameEdit1.Location = new System.Drawing.Point(12, 68);
            this.nameEdit1.Name = "generalTextEdit1";
            this.nameEdit1.Size = new System.Drawing.Size(303, 20);
            this.nameEdit1.TabIndex = 106;
            // 
            // upperCaseEdit1
            // 
            this.upperCaseEdit1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.upperCaseEdit1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "Code", true));
            this.upperCaseEdit1.Location = new System.Drawing.Point(12, 30);
            this.upperCaseEdit1.Name = "upperCaseEdit1";
            this.upperCaseEdit1.Size = new System.Drawing.Size(119, 20);
            this.upperCaseEdit1.TabIndex = 104;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(12, 50);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(303, 18);
            this.label2.TabIndex = 105;
            this.label2.Text = "Description";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(119, 19);
            this.label1.TabIndex = 103;
            this.label1.Text = "Code";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(333, 50);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(119, 18);
            this.label3.TabIndex = 108;
            this.label3.Text = "Tax No (N Z Gst No)";
            this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // upperCaseEdit2
            // 
            this.upperCaseEdit2.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.upperCaseEdit2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "TaxDepartmentNo", true));
            this.upperCaseEdit2.Location = new System.Drawing.Point(333, 68);
            this.upperCaseEdit2.Name = "upperCaseEdit2";
            this.upperCaseEdit2.Size = new System.Drawing.Size(119, 20);
            this.upperCaseEdit2.TabIndex = 109;
            // 
            // generalTextEdit_ActualAddress
            // 
            this.generalTextEdit_ActualAddress.BackColor = System.Drawing.Color.DimGray;
            this.generalTextEdit_ActualAddress.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "ActualAddress", true));
            this.generalTextEdit_ActualAddress.ForeColor = System.Drawing.Color.Magenta;
            this.generalTextEdit_ActualAddress.Location = new System.Drawing.Point(12, 118);
            this.generalTextEdit_ActualAddress.Multiline = true;
            this.generalTextEdit_ActualAddress.Name = "generalTextEdit_ActualAddress";
            this.generalTextEdit_ActualAddress.ReadOnly = true;
            this.generalTextEdit_ActualAddress.Size = new System.Drawing.Size(300, 59);
            this.generalTextEdit_ActualAddress.TabIndex = 110;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(12, 88);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(303, 30);
            this.label4.TabIndex = 111;
            this.label4.Text = "Actual Address";
            this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(12, 200);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(303, 30);
            this.label5.TabIndex = 112;
            this.label5.Text = "Postal Address";
            this.label5.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(12, 312);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(303, 30);
            this.label6.TabIndex = 113;
            this.label6.Text = "Contact Details";
            this.label6.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // generalTextEdit_PostalAddress
            // 
            this.generalTextEdit_PostalAddress.BackColor = System.Drawing.Color.DimGray;
            this.generalTextEdit_PostalAddress.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "PostalAddress", true));
            this.generalTextEdit_PostalAddress.ForeColor = System.Drawing.Color.Magenta;
            this.generalTextEdit_PostalAddress.Location = new System.Drawing.Point(12, 230);
            this.generalTextEdit_PostalAddress.Multiline = true;
            this.generalTextEdit_PostalAddress.Name = "generalTextEdit_PostalAddress";
            this.generalTextEdit_PostalAddress.ReadOnly = true;
            this.generalTextEdit_PostalAddress.Size = new System.Drawing.Size(300, 59);
            this.generalTextEdit_PostalAddress.TabIndex = 114;
            // 
            // generalTextEdit4
            // 
            this.generalTextEdit4.BackColor = System.Drawing.Color.DimGray;
            this.generalTextEdit4.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "ContactDetails", true));
            this.generalTextEdit4.ForeColor = System.Drawing.Color.Magenta;
            this.generalTextEdit4.Location = new System.Drawing.Point(12, 342);
            this.generalTextEdit4.Multiline = true;
            this.generalTextEdit4.Name = "generalTextEdit4";
            this.generalTextEdit4.ReadOnly = true;
            this.generalTextEdit4.Size = new System.Drawing.Size(300, 59);
            this.generalTextEdit4.TabIndex = 115;
            // 
            // dataGridViewBase1
            // 
            this.dataGridViewBase1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewBase1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewBase1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Description,
            this.Address,
            this.Active});
            this.dataGridViewBase1.Location = new System.Drawing.Point(333, 106);
            this.dataGridViewBase1.Name = "dataGridViewBase1";
            this.dataGridViewBase1.Size = new System.Drawing.Size(369, 295);
            this.dataGridViewBase1.TabIndex = 116;
            // 
            // Description
            // 
            this.Description.DataPropertyName = "Description";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.Description.DefaultCellStyle = dataGridViewCellStyle1;
            this.Description.FillWeight = 300F;
            this.Description.HeaderText = "Description";
            this.Description.Name = "Description";
            // 
            // Address
            // 
            this.Address.DataPropertyName = "Address";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.Address.DefaultCellStyle = dataGridViewCellStyle2;
            this.Address.FillWeight = 300F;
            this.Address.HeaderText = "Details";
            this.Address.Name = "Address";
            // 
            // Active
            // 
            this.Active.DataPropertyName = "Active";
            this.Active.HeaderText = "Active";
            this.Active.Name = "Active";
            this.Active.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Active.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // button_SetPostal
            // 
            this.button_SetPostal.Location = new System.Drawing.Point(12, 289);
            this.button_SetPostal.Name = "button_SetPostal";
            this.button_SetPostal.Size = new System.Drawing.Size(300, 23);
            this.button_SetPostal.TabIndex = 118;
            this.button_SetPostal.TabStop = false;
            this.button_SetPostal.Text = "Set Postal Address to Highlighted Contact Point";
            this.button_SetPostal.UseVisualStyleBackColor = true;
            this.button_SetPostal.Click += new System.EventHandler(this.button_SetPostal_Click_1);
            // 
            // button_SetActual
            // 
            this.button_SetActual.Location = new System.Drawing.Point(12, 177);
            this.button_SetActual.Name = "button_SetActual";
            this.button_SetActual.Size = new System.Drawing.Size(300, 23);
            this.button_SetActual.TabIndex = 117;
            this.button_SetActual.TabStop = false;
            this.button_SetActual.Text = "Set Actual Address to Highlighted Contact Point";
            this.button_SetActual.UseVisualStyleBackColor = true;
            this.button_SetActual.Click += new System.EventHandler(this.button_SetActual_Click_1);
            // 
            // CompanyEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(714, 466);
            this.Controls.Add(this.button_SetPostal);
            this.Controls.Add(this.button_SetActual);
            this.Controls.Add(this.dataGridViewBase1);
            this.Controls.Add(this.generalTextEdit4);
            this.Controls.Add(this.generalTextEdit_PostalAddress);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.generalTextEdit_ActualAddress);
            this.Controls.Add(this.upperCaseEdit2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.switchEdit_Active);
            this.Controls.Add(this.nameEdit1);
            this.Controls.Add(this.upperCaseEdit1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Name = "CompanyEdit";
            this.Text = "Company";
            this.Load += new System.EventHandler(this.CompanyEdit_Load);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.upperCaseEdit1, 0);
            this.Controls.SetChildIndex(this.nameEdit1, 0);
            this.Controls.SetChildIndex(this.switchEdit_Active, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.upperCaseEdit2, 0);
            this.Controls.SetChildIndex(this.generalTextEdit_ActualAddress, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            this.Controls.SetChildIndex(this.label6, 0);
            this.Controls.SetChildIndex(this.generalTextEdit_PostalAddress, 0);
            this.Controls.SetChildIndex(this.generalTextEdit4, 0);
            this.Controls.SetChildIndex(this.dataGridViewBase1, 0);
            this.Controls.SetChildIndex(this.button_SetActual, 0);
            this.Controls.SetChildIndex(this.button_SetPostal, 0);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
		#endregion
	}
}
