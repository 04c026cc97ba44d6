/*
 * Edits a letter master and its documents, all held in one DataSet that the caller sets before
 * Show. Show first reads the optional SecurityCrud table and either refuses to open or makes the
 * form read-only. Load binds the LetterMaster fields and the LetterMasterDoc grid, and adds add,
 * edit and delete menu items to the grid. Each document row is edited in its own
 * LetterMasterDocEdit window, which reports back through the callbacks below, so changes land
 * directly in the shared DataSet. Accept sends the whole set to the common service. Cancel warns
 * about unsaved changes before closing.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.IO;

namespace Veldazo
{
	///<summary>
	///Code for the "LetterMasterEdit" form.
	///</summary>
	public class LetterMasterEdit : BaseEditForm
	{
		///<summary>Standard constructor.</summary>
		public LetterMasterEdit()
		{
			InitializeComponent();

		}

		#region Windows Form Designer generated code
		///<summary>ARG_DESC</summary>
		public DataSet DataSet;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private UpperCaseEdit upperCaseEdit1;
		private NameEdit nameEdit1;
		private SwitchEdit switchEdit_Active;
		private System.Windows.Forms.BindingSource bindingSource1;
		private Button button_Audit;
		private CommunicationTypeLookup communicationTypeLookup1;
		private System.Windows.Forms.Label label3;
		private DataGridViewBase dataGridViewBase_LetterMasterDoc;
		private System.Windows.Forms.DataGridViewTextBoxColumn Company;
		private System.Windows.Forms.DataGridViewTextBoxColumn PathAndFileName;
		private System.Windows.Forms.Label label4;
		#endregion

		///<summary>Standard SD.</summary>
		private void LetterMasterEdit_Load(object sender, System.EventArgs e)
		{
			// The fields follow the table's current row, which is the first row. That is the same
			// row used below for the title.
			bindingSource1.DataSource = DataSet.Tables["LetterMaster"];

			// Prepare and attach the DataGridView of LetterMasterDoc.
			DataGridViewBase.SetDefaultsForADataGridView(dataGridViewBase_LetterMasterDoc);
			dataGridViewBase_LetterMasterDoc.DataSource = DataSet.Tables["LetterMasterDoc"];

			SetDefaultsForADataGridView(dataGridViewBase_LetterMasterDoc);
			// The shortcut keys F8, F12 and Shift+F9 on these items reach the handlers below while
			// the grid has focus.
			ContextMenuStrip contextMenuStrip_LetterMasterDoc = DataGridViewBase.GetContextMenuStripForADataGridView(dataGridViewBase_LetterMasterDoc);
			contextMenuStrip_LetterMasterDoc.Items.Add(new ToolStripMenuItem("Add Letter Master Doc", Image.Add, new System.EventHandler(HandleAddEventLetterMasterDoc), Keys.F8));
			contextMenuStrip_LetterMasterDoc.Items.Add(new ToolStripMenuItem("Edit Letter Master Doc", Image.Edit, new System.EventHandler(HandleEditEventLetterMasterDoc), Keys.F12));
			contextMenuStrip_LetterMasterDoc.Items.Add(new ToolStripMenuItem("Delete Letter Master Doc", Image.Clear, new System.EventHandler(HandleDeleteEventLetterMasterDoc), Keys.F9|Keys.Shift));
			
			LetterMasterDR letterMasterDR = new LetterMasterDR(DataSet.Tables["LetterMaster"].Rows[0]);
			// An Oid of zero or less means the master has not been saved yet.
			if(letterMasterDR.Oid<=0)
			{
				Text = Text + " - NEW LetterMaster";
			}
			else
			{
				Text = Text + " - " + letterMasterDR.Description;
				SetStatusPanelOid(letterMasterDR.Oid.ToString());
			}
		}

		///<summary>Standard Show SD.</summary>
		public new void Show()
		{
			DataTable dataTable = null;

			// Without a SecurityCrud table no check is made, and the form opens editable.
			if(DataSet.Tables.Contains("SecurityCrud"))
			{
				dataTable = DataSet.Tables["SecurityCrud"];

				SecurityCrudDR securityCrudDR = new SecurityCrudDR(dataTable.Rows[0]);
				// Throwing here stops before base.Show, so the form never appears and the caller
				// receives ReadErrorText.
				if(!securityCrudDR.Read)
				{
					throw new Exception(securityCrudDR.ReadErrorText);
				}

				// When reading is allowed but updating is not, the form still opens but read-only,
				// with the reason in the status strip.
				if(!securityCrudDR.Update)
				{
					SetFormReadOnly();
					StatusStripText = securityCrudDR.UpdateErrorText;
				}
			}
			
			base.Show();
		}

		///<summary>Standard CRUD Contect Menu code.</summary>
		private void HandleAddEventLetterMasterDoc(object sender, System.EventArgs e)
		{
			HandleAddLetterMasterDoc();
		}
		///<summary>Standard CRUD Contect Menu code.</summary>
		private void HandleEditEventLetterMasterDoc(object sender, System.EventArgs e)
		{
			HandleEditLetterMasterDoc();
		} 
		///<summary>Standard CRUD Contect Menu code.</summary>
		private void HandleDeleteEventLetterMasterDoc(object sender, System.EventArgs e)
		{
			HandleDeleteLetterMasterDoc();
		}
		///<summary>Standard CRUD Contect Menu code.</summary>
		private void AcceptCallbackLetterMasterDoc(object objRow) 
		{
			//If called after an edit window has been closed then we have to check whether form has been disposed.
			if(IsDisposed)
			{
				return;
			}

			//Force a refresh.
			DataRow row = objRow as DataRow;
			LetterMasterDocDR letterMasterDocDR = new LetterMasterDocDR(row); 

			CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
			// The grid's Company column shows CompanyCode, so after each edit the code is looked
			// up from the row's Company oid. The first column of the first returned row is used.
			DataSet queryDataSet = commonService.GetDataSetFromSql("Select Code from Company where Oid=" + letterMasterDocDR.Company);
			row["CompanyCode"] = HelperObject.ObjectToString(queryDataSet.Tables[0].Rows[0][0]);
			dataGridViewBase_LetterMasterDoc.Refresh();
			// Finds the grid row bound to the edited DataRow by reference. It scrolls that row
			// into view if it is hidden and selects it, so the user sees the result.
			foreach (DataGridViewRow dataGridViewRow in dataGridViewBase_LetterMasterDoc.Rows)
			{
				DataRowView dataRowView = (System.Data.DataRowView)dataGridViewRow.DataBoundItem;
				DataView dataView = dataRowView.DataView;
				DataRow dataRow = dataRowView.Row;
				if(dataRow==row)
				{
					if(!dataGridViewRow.Displayed)
					{
						dataGridViewBase_LetterMasterDoc.FirstDisplayedScrollingRowIndex = dataGridViewRow.Index;
					}
					dataGridViewRow.Selected=true;
					dataGridViewRow.Cells[0].Selected=true;
					break;
				}
			}
			//END forced refresh
		}

		///<summary>Standard CRUD Contect Menu code.</summary>
		private void CancelAddCallbackLetterMasterDoc(object objRow) 
		{
			//we have been cancelled come in
			if(IsDisposed)
			{
				return;
			}

			// The row was added to the table before the child window opened, so cancelling an add
			// has to remove it again. Edits open with no cancel handler, so only adds are undone
			// here.
			DataTable table = DataSet.Tables["LetterMasterDoc"];
			table.Rows.Remove(objRow as DataRow);
		}

		///<summary>Standard CRUD Contect Menu code.</summary>
		private void HandleAddLetterMasterDoc()
		{
			try
			{
				DataTable table = DataSet.Tables["LetterMasterDoc"];
				// Adding the row before editing makes it appear in the grid and gives the child a
				// row with the table's columns.
				DataRow row = table.NewRow();
				table.Rows.Add(row);
				LetterMasterDocDR letterMasterDocDR = new LetterMasterDocDR(row);
				LetterMasterDocEdit letterMasterDocEdit = new LetterMasterDocEdit();
				letterMasterDocEdit.DataRow=row;
				letterMasterDocEdit.MdiParent = this.MdiParent;
				letterMasterDocEdit.CancelHandler = new Callback(CancelAddCallbackLetterMasterDoc);
				letterMasterDocEdit.AcceptHandler = new Callback(AcceptCallbackLetterMasterDoc);
				letterMasterDocEdit.Show();
			}	
			catch (System.Exception exception)
			{ 
				StatusStripText = exception.Message;
			}
		}
		///<summary>Standard CRUD Contect Menu code.</summary>
		private void HandleEditLetterMasterDoc()
		{
			try
			{ 
				DataRow dataRow = dataGridViewBase_LetterMasterDoc.GetHighlightedDataRowFromDataGridView();
				LetterMasterDocEdit letterMasterDocEdit = new LetterMasterDocEdit();
				letterMasterDocEdit.DataRow=dataRow;
				letterMasterDocEdit.MdiParent = this.MdiParent;
				// This uses the same child form as adding, but without a cancel handler, so
				// cancelling leaves the existing row in place.
				letterMasterDocEdit.AcceptHandler = new Callback(AcceptCallbackLetterMasterDoc);
				letterMasterDocEdit.Show();
			}	
			catch (System.Exception exception)
			{ 
				StatusStripText = exception.Message;
			}
		}
		///<summary>Standard CRUD Contect Menu code.</summary>
		private void HandleDeleteLetterMasterDoc()
		{
			try
			{ 
				DataRow dataRow = dataGridViewBase_LetterMasterDoc.GetHighlightedDataRowFromDataGridView();
				// An existing row is only marked deleted, so the deletion travels with the DataSet
				// on Accept. A row added since load is removed outright.
				dataRow.Delete();
			}	
			catch (System.Exception exception)
			{ 
				StatusStripText = exception.Message;
			}
		}
		///<summary>Standard CRUD Contect Menu code.</summary>
		private void CancelAddCallbackLetterReplacement(object objRow) 
		{
			//we have been cancelled come in
			if(IsDisposed)
			{
				return;
			}

			DataTable table = DataSet.Tables["LetterMasterExtraReplacement"];
			table.Rows.Remove(objRow as DataRow);
		}


		///<summary>Accept.</summary>
		public override bool HandleAccept()
		{
			// Commits any field still being edited into the row before the set is sent.
			bindingSource1.EndEdit();

			try
			{ 
				CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
				// The master and its documents are saved in one call. The handler receives the set
				// the service returns, not this form's set.
				DataSet dataSet = commonService.SetLetterMasterDataSet(DataSet);

				if(AcceptHandler!=null)
				{
					AcceptHandler(dataSet);
				}
				return true;
			}	
			catch (System.Exception exception)
			{ 
				// On failure the form stays open and the method returns false, so the caller does
				// not close it.
				StatusStripText = exception.Message;
			}
			return false;
		}

		///<summary>Checks for changes. Not Standard.</summary>
		public override bool HandleCancel()
		{
			// EndEdit comes first so a value still in a field counts as a change.
			bindingSource1.EndEdit();
			
			String msg = HelperDataSet.GetMemberChangedDetails(DataSet);
			// An empty message means nothing changed. The method then falls through to return true
			// without calling CancelHandler.
			if(!string.IsNullOrEmpty(msg))
			{
				String str = msg + "\r\n\r\nSave Changes?";
				// Yes saves and closes only if the save succeeded. Cancel keeps the form open. No
				// discards the changes and notifies CancelHandler.
				DialogResult result = MessageBox.Show(str, "WARNING : Changes not saved", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
				
				if(result == DialogResult.Yes)
				{
					if(HandleAccept())
					{
						return true;
					}
					else
					{
						return false;
					}
				}
			
				else if(result == DialogResult.Cancel)
				{
					return false;
				}

				else if(result == DialogResult.No)
				{
				    if(CancelHandler!=null)
				    {
				        CancelHandler(DataSet);
				    }
					return true;
				}
			}
			return true;
		}

		///<summary>SDAuditC</summary>
		private void button_Audit_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Tables[0] is taken to be LetterMaster. An Audit value of zero means there is no
				// audit record to show.
				LetterMasterDR letterMasterDR = new LetterMasterDR(DataSet.Tables[0].Rows[0]);
				if(letterMasterDR.Audit==0)
				{
					throw new Exception("No audit details to display");
				}
				CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
				DataSet dataSet = commonService.GetAuditDataSet(letterMasterDR.Audit);		
				AuditEdit auditEdit = new AuditEdit();
				auditEdit.MdiParent = MdiParent;
				auditEdit.DataSet = dataSet;
				auditEdit.Show();
			}
			catch(System.Exception exception)
			{ 
				BaseForm.DisplayException(exception);
			}
		}
		///<summary>Auto-generated dispose method.</summary>
		protected override void Dispose( bool disposing ) 
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		///<summary>Standard method needed for the designer.</summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.upperCaseEdit1 = new UpperCaseEdit();
			this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
			this.nameEdit1 = new NameEdit();
			this.switchEdit_Active = new SwitchEdit();
			this.button_Audit = new Veldazo.Button();
			this.communicationTypeLookup1 = new Veldazo.CommunicationTypeLookup();
			this.label3 = new System.Windows.Forms.Label();
			this.dataGridViewBase_LetterMasterDoc = new Veldazo.DataGridViewBase();
			this.Company = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.PathAndFileName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.label4 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase_LetterMasterDoc)).BeginInit();
			this.SuspendLayout();
			// 
			// button_Cancel
			// 
			this.button_Cancel.Image = null;
			this.button_Cancel.Location = new System.Drawing.Point(503, 280);
			// 
			// button_Accept
			// 
			this.button_Accept.Image = null;
			this.button_Accept.Location = new System.Drawing.Point(395, 280);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(21, 62);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(349, 18);
			this.label2.TabIndex = 2;
			this.label2.Text = "Description";
			this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(21, 17);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(103, 19);
			this.label1.TabIndex = 0;
			this.label1.Text = "Code";
			this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// upperCaseEdit1
			// 
			this.upperCaseEdit1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.upperCaseEdit1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "Code", true));
			this.upperCaseEdit1.Location = new System.Drawing.Point(21, 39);
			this.upperCaseEdit1.Name = "upperCaseEdit1";
			this.upperCaseEdit1.Size = new System.Drawing.Size(103, 20);
			this.upperCaseEdit1.TabIndex = 1;
			// 
			// bindingSource1
			// 
			this.bindingSource1.DataSource = typeof(Veldazo.LetterMasterDR);
			// 
			// nameEdit1
			// 
			this.nameEdit1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "Description", true));
			this.nameEdit1.Location = new System.Drawing.Point(21, 83);
			this.nameEdit1.Name = "nameEdit1";
			this.nameEdit1.Size = new System.Drawing.Size(349, 20);
			this.nameEdit1.TabIndex = 3;
			// 
			// switchEdit_Active
			// 
			this.switchEdit_Active.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource1, "Active", true));
			this.switchEdit_Active.Location = new System.Drawing.Point(499, 36);
			this.switchEdit_Active.Name = "switchEdit_Active";
			this.switchEdit_Active.Size = new System.Drawing.Size(104, 20);
			this.switchEdit_Active.TabIndex = 10;
			this.switchEdit_Active.Text = "Active";
			this.switchEdit_Active.UseVisualStyleBackColor = true;
			// 
			// button_Audit
			// 
			this.button_Audit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right))); 
			this.button_Audit.Location = new System.Drawing.Point(286, 280);
			this.button_Audit.Name = "button_Audit";
			this.button_Audit.Size = new System.Drawing.Size(100, 22);
			this.button_Audit.TabIndex = 103;
			this.button_Audit.TabStop = false;
			this.button_Audit.Text = "Audit";
			this.button_Audit.UseVisualStyleBackColor = true;
			this.button_Audit.Click += new System.EventHandler(this.button_Audit_Click);
			// 
			//communicationTypeLookup1
			//
			this.communicationTypeLookup1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "CommunicationType", true));
			this.communicationTypeLookup1.IntValue = 0;
			this.communicationTypeLookup1.Location = new System.Drawing.Point(21, 127);
			this.communicationTypeLookup1.Name = "communicationTypeLookup1";
			this.communicationTypeLookup1.ReadOnly = false;
			this.communicationTypeLookup1.Size = new System.Drawing.Size(349, 20);
			this.communicationTypeLookup1.TabIndex = 5;
			this.communicationTypeLookup1.Value = 0;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(21, 106);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(219, 18);
			this.label3.TabIndex = 4;
			this.label3.Text = "Communication Type";
			this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(21, 150);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(582, 18);
			this.label4.TabIndex = 6;
			this.label4.Text = "Letter Master Documents";
			this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// dataGridViewBase_LetterMasterDoc
			// 
			this.dataGridViewBase_LetterMasterDoc.AllowUserToAddRows = false;
			this.dataGridViewBase_LetterMasterDoc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right))); 
			this.dataGridViewBase_LetterMasterDoc.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.dataGridViewBase_LetterMasterDoc.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridViewBase_LetterMasterDoc.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Company,
            this.PathAndFileName});
			this.dataGridViewBase_LetterMasterDoc.Location = new System.Drawing.Point(21, 171);
			this.dataGridViewBase_LetterMasterDoc.Name = "dataGridViewBase_LetterMasterDoc";
			this.dataGridViewBase_LetterMasterDoc.Size = new System.Drawing.Size(582, 78);
			this.dataGridViewBase_LetterMasterDoc.TabIndex = 7;
			this.dataGridViewBase_LetterMasterDoc.DoubleClick += new System.EventHandler(this.HandleEditEventLetterMasterDoc);
			// 
			// Company
			// 
			this.Company.DataPropertyName = "CompanyCode";
			this.Company.HeaderText = "Company";
			this.Company.Name = "Company";
			// 
			// PathAndFileName
			// 
			this.PathAndFileName.DataPropertyName = "PathAndFilename";
			this.PathAndFileName.FillWeight = 400F;
			this.PathAndFileName.HeaderText = "Path And File Name";
			this.PathAndFileName.MinimumWidth = 100;
			this.PathAndFileName.Name = "PathAndFileName";
			// 
			// LetterMasterEdit
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(638, 327);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.dataGridViewBase_LetterMasterDoc);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.communicationTypeLookup1);
			this.Controls.Add(this.button_Audit);
			this.Controls.Add(this.switchEdit_Active);
			this.Controls.Add(this.nameEdit1);
			this.Controls.Add(this.upperCaseEdit1);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Name = "LetterMasterEdit";
			this.Text = "Letter Master Edit";
			this.Load += new System.EventHandler(this.LetterMasterEdit_Load);
			this.Controls.SetChildIndex(this.button_Accept, 0);
			this.Controls.SetChildIndex(this.button_Cancel, 0);
			this.Controls.SetChildIndex(this.label1, 0);
			this.Controls.SetChildIndex(this.label2, 0);
			this.Controls.SetChildIndex(this.upperCaseEdit1, 0);
			this.Controls.SetChildIndex(this.nameEdit1, 0);
			this.Controls.SetChildIndex(this.switchEdit_Active, 0);
			this.Controls.SetChildIndex(this.button_Audit, 0);
			this.Controls.SetChildIndex(this.communicationTypeLookup1, 0);
			this.Controls.SetChildIndex(this.label3, 0);
			this.Controls.SetChildIndex(this.dataGridViewBase_LetterMasterDoc, 0);
			this.Controls.SetChildIndex(this.label4, 0);
			((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase_LetterMasterDoc)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
