/*
 * Edits one person and that person's contact points, all held in a DataSet the caller assigns to
 * the DataSet field before the form loads. Load binds the Person table to the single-record
 * controls and the ContactPoint table to the grid, then adds Add, Edit and Delete contact point
 * items to the grid's context menu. Contact point changes are made in memory, and child
 * ContactPointEdit windows report back through callbacks. Nothing is saved until HandleAccept
 * sends the whole DataSet to the common service. HandleCancel first offers to save any changes it
 * finds.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Veldazo
{
	/// <summary>
	/// Edits a person: names, birth date, gender, marital and address status, and the person's own
	/// contact points.
	/// </summary>
	public class PersonEdit : BaseEditForm
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label label0;
		private NameEdit nameEdit_Title;
		private System.Windows.Forms.Label label1;
		private NameEdit nameEdit_GivenName;
		private System.Windows.Forms.Label label2;
		private NameEdit nameEdit_MiddleNames;
		private System.Windows.Forms.Label label3;
		private NameEdit nameEdit_FamilyName;
		private System.Windows.Forms.Label label4;
		private NameEdit nameEdit_Salutation;
		private System.Windows.Forms.Label label5;
		private NameEdit nameEdit_Position;
		private System.Windows.Forms.Label label6;
		private DateEdit dateEdit_BirthDate;
		private System.Windows.Forms.Label label7;
		private BaseCombo baseCombo_Gender;
		private System.Windows.Forms.Label label8;
		private BaseCombo baseCombo_MaritalStatus;
		private System.Windows.Forms.Label label9;
		private BaseCombo baseCombo_AddressStatus;
		private SwitchEdit switchEdit_Active;
		private DataGridViewBase dataGridViewBase_ContactPoint;
		private System.Windows.Forms.DataGridViewTextBoxColumn colType;
		private System.Windows.Forms.DataGridViewTextBoxColumn colDescription;
		private System.Windows.Forms.DataGridViewTextBoxColumn colAddress;
		private System.Windows.Forms.DataGridViewCheckBoxColumn colActive;
		private System.Windows.Forms.BindingSource bindingSource_Person;

		/// <summary>
		/// Must hold "Person" and "ContactPoint" tables before Load runs, because Load reads both
		/// by name.
		/// </summary>
		public DataSet DataSet;

		public PersonEdit()
		{
			this.InitializeComponent();
			// Each combo is filled from its enum with NOT_SPECIFIED preselected. This runs after
			// InitializeComponent so the combos already exist, and their SelectedValue bindings
			// then map enum values to the row's columns.
			this.baseCombo_Gender.InitialiseComboUsingEnum(typeof(enumGender), enumGender.NOT_SPECIFIED);
			this.baseCombo_MaritalStatus.InitialiseComboUsingEnum(typeof(enumMaritalStatus), enumMaritalStatus.NOT_SPECIFIED);
			this.baseCombo_AddressStatus.InitialiseComboUsingEnum(typeof(enumAddressStatus), enumAddressStatus.NOT_SPECIFIED);
		}

		private void PersonEdit_Load(object sender, EventArgs e)
		{
			// InitializeComponent pointed this binding source at the PersonDR type only for
			// design. Here the real table replaces it, so the bound edits show and change its
			// current row.
			this.bindingSource_Person.DataSource = this.DataSet.Tables["Person"];
			this.dataGridViewBase_ContactPoint.SetDefaultsForADataGridView();
			this.dataGridViewBase_ContactPoint.DataSource = this.DataSet.Tables["ContactPoint"];
			ContextMenuStrip menu = DataGridViewBase.GetContextMenuStripForADataGridView(this.dataGridViewBase_ContactPoint);
			// The shortcut keys are F8 for add, F12 for edit and Shift+F9 for delete. Edit is also
			// reached by double-clicking the grid.
			menu.Items.Add(new ToolStripMenuItem("Add Contact Point", Image.Add, new EventHandler(this.HandleAddEventContactPoint), Keys.F8));
			menu.Items.Add(new ToolStripMenuItem("Edit Contact Point", Image.Edit, new EventHandler(this.HandleEditEventContactPoint), Keys.F12));
			menu.Items.Add(new ToolStripMenuItem("Delete Contact Point", Image.Clear, new EventHandler(this.HandleDeleteEventContactPoint), Keys.F9 | Keys.Shift));
			PersonDR personDR = new PersonDR(this.DataSet);
			// An Oid of zero or less marks a person not yet saved, so there is no Oid to show in
			// the status panel.
			if (personDR.Oid <= 0)
			{
				this.Text += " - NEW";
			}
			else
			{
				this.Text += " - " + personDR.GivenName + " " + personDR.FamilyName;
				this.SetStatusPanelOid(personDR.Oid.ToString());
			}
		}

		private void HandleAddEventContactPoint(object sender, EventArgs e)
		{
			try
			{
				DataTable table = this.DataSet.Tables["ContactPoint"];
				DataRow row = table.NewRow();
				// The row is added to the table before the child form opens, so it appears in the
				// grid at once. If the child form is cancelled, CancelAddCallbackContactPoint
				// takes it out again.
				table.Rows.Add(row);
				ContactPointDR contactPointDR = new ContactPointDR(row);
				contactPointDR.Active = true;
				contactPointDR.Type = enumContactPointType.Phone;
				contactPointDR.EnteredDate = DateTime.Now;
				ContactPointEdit childForm = new ContactPointEdit();
				childForm.DataRow = row;
				// The child form is shown modeless in the same MDI parent, so this form can be
				// closed before the child calls back. That is why both callbacks check IsDisposed.
				childForm.MdiParent = this.MdiParent;
				childForm.CancelHandler = new Callback(this.CancelAddCallbackContactPoint);
				childForm.AcceptHandler = new Callback(this.AcceptCallbackContactPoint);
				childForm.Show();
			}
			catch (Exception ex)
			{
				this.StatusStripText = ex.Message;
			}
		}

		private void HandleEditEventContactPoint(object sender, EventArgs e)
		{
			try
			{
				ContactPointEdit childForm = new ContactPointEdit();
				childForm.DataRow = this.dataGridViewBase_ContactPoint.GetHighlightedDataRowFromDataGridView();
				childForm.MdiParent = this.MdiParent;
				// No CancelHandler is set here, so nothing in this form reacts when an edit is
				// cancelled.
				childForm.AcceptHandler = new Callback(this.AcceptCallbackContactPoint);
				childForm.Show();
			}
			catch (Exception ex)
			{
				this.StatusStripText = ex.Message;
			}
		}

		private void HandleDeleteEventContactPoint(object sender, EventArgs e)
		{
			try
			{
				// DataRow.Delete drops a row that was added since the last load. Any other row is
				// only marked Deleted, so the save can send its deletion.
				this.dataGridViewBase_ContactPoint.GetHighlightedDataRowFromDataGridView().Delete();
			}
			catch (Exception ex)
			{
				this.StatusStripText = ex.Message;
			}
		}

		private void AcceptCallbackContactPoint(object objRow)
		{
			if (!this.IsDisposed)
			{
				this.dataGridViewBase_ContactPoint.SetRowVisibleInDataGridView(objRow as DataRow);
			}
		}

		private void CancelAddCallbackContactPoint(object objRow)
		{
			if (!this.IsDisposed)
			{
				// Remove discards the new row outright rather than marking it Deleted, so no trace
				// of it is sent on save.
				this.DataSet.Tables["ContactPoint"].Rows.Remove(objRow as DataRow);
			}
		}

		public override bool HandleAccept()
		{
			// EndEdit pushes any value still being typed in a bound control into the row before it
			// is saved.
			this.bindingSource_Person.EndEdit();
			try
			{
				CommonService cs = ClientApplicationManager.Instance.Factory.GetCommonService();
				DataSet ds = cs.SetPersonDataSet(this.DataSet);
				if (this.AcceptHandler != null)
				{
					// The AcceptHandler receives the first Person row of the DataSet the service
					// returned. The form's own DataSet field is left unchanged.
					this.AcceptHandler(ds.Tables["Person"].Rows[0]);
				}
				return true;
			}
			catch (Exception e)
			{
				this.StatusStripText = e.Message;
			}
			return false;
		}

		public override bool HandleCancel()
		{
			this.bindingSource_Person.EndEdit();
			// The helper returns a description of the changed members. A null or empty result
			// means nothing changed, so no question is asked.
			string changed = HelperDataSet.GetMemberChangedDetails(this.DataSet);
			if (!string.IsNullOrEmpty(changed))
			{
				DialogResult answer = MessageBox.Show(changed + "\r\n\r\nSave Changes?", "WARNING : Changes not saved", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
				if (answer == DialogResult.Yes)
				{
					// The answer Yes returns whatever HandleAccept returns, so a failed save
					// reports false.
					return this.HandleAccept();
				}
				else if (answer == DialogResult.Cancel)
				{
					return false;
				}
			}
			// This is reached when there are no changes or the answer is No. Either way the
			// caller's CancelHandler gets the unsaved DataSet, and true is returned.
			if (this.CancelHandler != null)
			{
				this.CancelHandler(this.DataSet);
			}
			return true;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The grid does not generate its columns. Its four columns bind to TypeDescription,
		/// Description, SingleLineAddress and Active in the ContactPoint table.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.label0 = new System.Windows.Forms.Label();
			this.nameEdit_Title = new Veldazo.NameEdit();
			this.label1 = new System.Windows.Forms.Label();
			this.nameEdit_GivenName = new Veldazo.NameEdit();
			this.label2 = new System.Windows.Forms.Label();
			this.nameEdit_MiddleNames = new Veldazo.NameEdit();
			this.label3 = new System.Windows.Forms.Label();
			this.nameEdit_FamilyName = new Veldazo.NameEdit();
			this.label4 = new System.Windows.Forms.Label();
			this.nameEdit_Salutation = new Veldazo.NameEdit();
			this.label5 = new System.Windows.Forms.Label();
			this.nameEdit_Position = new Veldazo.NameEdit();
			this.label6 = new System.Windows.Forms.Label();
			this.dateEdit_BirthDate = new Veldazo.DateEdit();
			this.label7 = new System.Windows.Forms.Label();
			this.baseCombo_Gender = new Veldazo.BaseCombo();
			this.label8 = new System.Windows.Forms.Label();
			this.baseCombo_MaritalStatus = new Veldazo.BaseCombo();
			this.label9 = new System.Windows.Forms.Label();
			this.baseCombo_AddressStatus = new Veldazo.BaseCombo();
			this.switchEdit_Active = new Veldazo.SwitchEdit();
			this.dataGridViewBase_ContactPoint = new Veldazo.DataGridViewBase();
			this.colType = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colActive = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.bindingSource_Person = new System.Windows.Forms.BindingSource(this.components);
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase_ContactPoint)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bindingSource_Person)).BeginInit();
			this.SuspendLayout();
			this.button_Cancel.Location = new System.Drawing.Point(401, 421);
			this.button_Accept.Location = new System.Drawing.Point(285, 421);
			this.label0.Location = new System.Drawing.Point(21, 12);
			this.label0.Name = "label0";
			this.label0.Size = new System.Drawing.Size(220, 18);
			this.label0.Text = "Title";
			this.label0.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.nameEdit_Title.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource_Person, "Title", true));
			this.nameEdit_Title.Location = new System.Drawing.Point(21, 30);
			this.nameEdit_Title.Name = "nameEdit_Title";
			this.nameEdit_Title.Size = new System.Drawing.Size(220, 20);
			this.nameEdit_Title.TabIndex = 1;
			this.label1.Location = new System.Drawing.Point(261, 12);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(220, 18);
			this.label1.Text = "Given Name";
			this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.nameEdit_GivenName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource_Person, "GivenName", true));
			this.nameEdit_GivenName.Location = new System.Drawing.Point(261, 30);
			this.nameEdit_GivenName.Name = "nameEdit_GivenName";
			this.nameEdit_GivenName.Size = new System.Drawing.Size(220, 20);
			this.nameEdit_GivenName.TabIndex = 2;
			this.label2.Location = new System.Drawing.Point(21, 52);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(220, 18);
			this.label2.Text = "Middle Names";
			this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.nameEdit_MiddleNames.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource_Person, "MiddleNames", true));
			this.nameEdit_MiddleNames.Location = new System.Drawing.Point(21, 70);
			this.nameEdit_MiddleNames.Name = "nameEdit_MiddleNames";
			this.nameEdit_MiddleNames.Size = new System.Drawing.Size(220, 20);
			this.nameEdit_MiddleNames.TabIndex = 3;
			this.label3.Location = new System.Drawing.Point(261, 52);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(220, 18);
			this.label3.Text = "Family Name";
			this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.nameEdit_FamilyName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource_Person, "FamilyName", true));
			this.nameEdit_FamilyName.Location = new System.Drawing.Point(261, 70);
			this.nameEdit_FamilyName.Name = "nameEdit_FamilyName";
			this.nameEdit_FamilyName.Size = new System.Drawing.Size(220, 20);
			this.nameEdit_FamilyName.TabIndex = 4;
			this.label4.Location = new System.Drawing.Point(21, 92);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(220, 18);
			this.label4.Text = "Salutation";
			this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.nameEdit_Salutation.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource_Person, "Salutation", true));
			this.nameEdit_Salutation.Location = new System.Drawing.Point(21, 110);
			this.nameEdit_Salutation.Name = "nameEdit_Salutation";
			this.nameEdit_Salutation.Size = new System.Drawing.Size(220, 20);
			this.nameEdit_Salutation.TabIndex = 5;
			this.label5.Location = new System.Drawing.Point(261, 92);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(220, 18);
			this.label5.Text = "Position";
			this.label5.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.nameEdit_Position.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource_Person, "Position", true));
			this.nameEdit_Position.Location = new System.Drawing.Point(261, 110);
			this.nameEdit_Position.Name = "nameEdit_Position";
			this.nameEdit_Position.Size = new System.Drawing.Size(220, 20);
			this.nameEdit_Position.TabIndex = 6;
			this.label6.Location = new System.Drawing.Point(21, 132);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(220, 18);
			this.label6.Text = "Birth Date";
			this.label6.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.dateEdit_BirthDate.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_Person, "BirthDate", true));
			this.dateEdit_BirthDate.Location = new System.Drawing.Point(21, 150);
			this.dateEdit_BirthDate.Name = "dateEdit_BirthDate";
			this.dateEdit_BirthDate.Size = new System.Drawing.Size(220, 20);
			this.dateEdit_BirthDate.TabIndex = 7;
			this.label7.Location = new System.Drawing.Point(261, 132);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(220, 18);
			this.label7.Text = "Gender";
			this.label7.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.baseCombo_Gender.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.bindingSource_Person, "Gender", true));
			this.baseCombo_Gender.Location = new System.Drawing.Point(261, 150);
			this.baseCombo_Gender.Name = "baseCombo_Gender";
			this.baseCombo_Gender.Size = new System.Drawing.Size(220, 20);
			this.baseCombo_Gender.TabIndex = 8;
			this.baseCombo_Gender.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.label8.Location = new System.Drawing.Point(21, 172);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(220, 18);
			this.label8.Text = "Marital Status";
			this.label8.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.baseCombo_MaritalStatus.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.bindingSource_Person, "MaritalStatus", true));
			this.baseCombo_MaritalStatus.Location = new System.Drawing.Point(21, 190);
			this.baseCombo_MaritalStatus.Name = "baseCombo_MaritalStatus";
			this.baseCombo_MaritalStatus.Size = new System.Drawing.Size(220, 20);
			this.baseCombo_MaritalStatus.TabIndex = 9;
			this.baseCombo_MaritalStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.label9.Location = new System.Drawing.Point(261, 172);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(220, 18);
			this.label9.Text = "Address Status";
			this.label9.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.baseCombo_AddressStatus.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.bindingSource_Person, "AddressStatus", true));
			this.baseCombo_AddressStatus.Location = new System.Drawing.Point(261, 190);
			this.baseCombo_AddressStatus.Name = "baseCombo_AddressStatus";
			this.baseCombo_AddressStatus.Size = new System.Drawing.Size(220, 20);
			this.baseCombo_AddressStatus.TabIndex = 10;
			this.baseCombo_AddressStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.switchEdit_Active.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource_Person, "Active", true));
			this.switchEdit_Active.Location = new System.Drawing.Point(21, 215);
			this.switchEdit_Active.Name = "switchEdit_Active";
			this.switchEdit_Active.Size = new System.Drawing.Size(104, 20);
			this.switchEdit_Active.TabIndex = 11;
			this.switchEdit_Active.Text = "Active";
			this.switchEdit_Active.UseVisualStyleBackColor = true;
			this.dataGridViewBase_ContactPoint.AutoGenerateColumns = false;
			this.dataGridViewBase_ContactPoint.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.colType, this.colDescription, this.colAddress, this.colActive });
			this.dataGridViewBase_ContactPoint.Location = new System.Drawing.Point(21, 245);
			this.dataGridViewBase_ContactPoint.Name = "dataGridViewBase_ContactPoint";
			this.dataGridViewBase_ContactPoint.Size = new System.Drawing.Size(480, 165);
			this.dataGridViewBase_ContactPoint.TabIndex = 12;
			this.dataGridViewBase_ContactPoint.DoubleClick += new System.EventHandler(this.HandleEditEventContactPoint);
			this.colType.DataPropertyName = "TypeDescription";
			this.colType.HeaderText = "Type";
			this.colType.Name = "colType";
			this.colDescription.DataPropertyName = "Description";
			this.colDescription.HeaderText = "Description";
			this.colDescription.Name = "colDescription";
			this.colAddress.DataPropertyName = "SingleLineAddress";
			this.colAddress.HeaderText = "Address";
			this.colAddress.Name = "colAddress";
			this.colActive.DataPropertyName = "Active";
			this.colActive.HeaderText = "Active";
			this.colActive.Name = "colActive";
			this.bindingSource_Person.DataSource = typeof(Veldazo.PersonDR);
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(522, 471);
			this.Controls.Add(this.label0);
			this.Controls.Add(this.nameEdit_Title);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.nameEdit_GivenName);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.nameEdit_MiddleNames);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.nameEdit_FamilyName);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.nameEdit_Salutation);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.nameEdit_Position);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.dateEdit_BirthDate);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.baseCombo_Gender);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.baseCombo_MaritalStatus);
			this.Controls.Add(this.label9);
			this.Controls.Add(this.baseCombo_AddressStatus);
			this.Controls.Add(this.switchEdit_Active);
			this.Controls.Add(this.dataGridViewBase_ContactPoint);
			this.Name = "PersonEdit";
			this.Text = "Person";
			this.Load += new System.EventHandler(this.PersonEdit_Load);
			this.Controls.SetChildIndex(this.button_Accept, 0);
			this.Controls.SetChildIndex(this.button_Cancel, 0);
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase_ContactPoint)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bindingSource_Person)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
