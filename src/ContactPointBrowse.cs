/*
 * Lists contact points in a grid, filtered by active flag, keywords, type, staff, entity and a row
 * limit, and in lookup mode hands the highlighted row back to a caller. The Load event and
 * HandleSearch both run loadDataSetAndAssignToGrid. That method builds one SQL string from the
 * filter controls, fetches a table through the common service, adds the computed Address and
 * TypeString columns and binds the result. HandleClear resets the filters and then searches again.
 * Add, edit and delete only put a message in the status strip.
 */
using System.Data;
using System.Windows.Forms;

namespace Veldazo
{
	public class ContactPointBrowse : BaseBrowseForm
	{
		/// <summary>
		/// Holds the table from the last search, which is also the grid's data source; each search
		/// replaces it.
		/// </summary>
		private System.Data.DataTable DataTable;
		private System.ComponentModel.IContainer components;
		private Label label2;
		private Label label1;
		private Label label3;
		private Label label4;
		private Label label5;
		public SwitchEdit switchEdit_Active;
		private IntegerEdit integerEdit1;
		private DataGridViewBase dataGridViewBase1;
		public EntityLookup entityLookup1;
		public StaffLookup staffLookup1;
		public UpperCaseEdit upperCaseEdit_Keywords;
		public BaseCombo baseCombo1;
		private DataGridViewTextBoxColumn Column1;
		private DataGridViewTextBoxColumn Description;
		private DataGridViewTextBoxColumn Address;
		private DataGridViewCheckBoxColumn Active;

		public ContactPointBrowse()
		{
			InitializeComponent();
			// loadDataSetAndAssignToGrid casts SelectedValue back to
			// enumContactPointTypeSelection, so the combo has to hold values of that enum, with
			// All preselected here.
			baseCombo1.InitialiseComboUsingEnum(typeof(enumContactPointTypeSelection), enumContactPointTypeSelection.All);
		}

		/// <summary>
		/// A topNumber of zero or less adds no TOP clause, so every matching row comes back; 50
		/// gives "SELECT  TOP 50  ContactPoint.*  FROM ContactPoint ".
		/// </summary>
		private string GetBaseSelectSql(int topNumber)
		{
			string SQL = "SELECT ";
			if (topNumber > 0)
			{
				SQL += " TOP " + topNumber;
			}
			SQL += " ContactPoint.* ";
			SQL += " FROM ContactPoint ";
			return SQL;
		}

		private void loadDataSetAndAssignToGrid()
		{
			string FilterSQL = "";
			// The always-true OID condition lets every later filter be appended with a leading
			// AND.
			string WhereSQL = " WHERE ContactPoint.OID is not null ";
			if (switchEdit_Active.Checked)
			{
				WhereSQL += " AND ContactPoint.Active = 1";
			}
			if (!string.IsNullOrEmpty(upperCaseEdit_Keywords.Text))
			{
				var strKeywords = upperCaseEdit_Keywords.Text;
				// Each space-separated keyword adds its own LIKE clause, so a row must contain
				// every keyword somewhere in the joined description and address fields. For
				// example, "MAIN CITY" adds one clause for MAIN and one for CITY. Coalesce keeps a
				// null field from turning the whole joined text null.
				for (int i = 0; i < HelperString.FieldCount(strKeywords, ' '); i++)
				{
					var strSafeKeyword = HelperString.SqlSafe(HelperString.Field(strKeywords, i, ' '));
					WhereSQL += " AND coalesce(ContactPoint.Description,'') +' '+ coalesce(ContactPoint.DeliveryAddress,'') +' '+ coalesce(ContactPoint.Street,'') +' '+ coalesce(ContactPoint.Suburb,'') +' '+ coalesce(ContactPoint.City,'') like '%" + strSafeKeyword + "%' ";
				}
			}

			// Branch also matches DeliveryAddress rows, and EntityPersonalStaff matches three
			// stored types. Any other choice is compared by its integer value directly against
			// ContactPoint.Type.
			var type = (enumContactPointTypeSelection) baseCombo1.SelectedValue;
			if (type != enumContactPointTypeSelection.All)
			{
				if (type == enumContactPointTypeSelection.Branch)
				{
					WhereSQL += " AND ContactPoint.Type IN (" + (int) enumContactPointType.DeliveryAddress + "," +
					            (int) enumContactPointType.Branch + ")";
				}
				else if (type == enumContactPointTypeSelection.EntityPersonalStaff)
				{
					WhereSQL += " AND ContactPoint.Type IN (" + (int) enumContactPointType.AddressesOnly + "," +
					            (int) enumContactPointType.DeliveryAddress + "," +
					            (int) enumContactPointType.Branch + ")";
				}
				else
				{
					WhereSQL +=" AND ContactPoint.Type = " + (int) type;
				}
			}
			// A lookup value of zero means no staff filter; the entity filter below follows the
			// same rule.
			if (staffLookup1.IntValue != 0)
			{
				WhereSQL += " AND ContactPoint.Staff = " + staffLookup1.IntValue;
			}
			if (entityLookup1.IntValue != 0)
			{
				// Matches points owned by the entity directly, plus points of any person linked to
				// that entity through EntityXPerson.
				WhereSQL +=
					"\r\nAND ( ContactPoint.Entity = " + entityLookup1.IntValue +
					"\r\n\tOR ContactPoint.OID in (" +
					"\r\n\t\tSelect " +
					"\r\n\t\t\tContactPoint.OID" +
					"\r\n\t\tfrom EntityXPerson" +
					"\r\n\t\tinner join ContactPoint on ContactPoint.Person = EntityXPerson.Person" +
					"\r\n\t\twhere EntityXPerson.Entity = "+entityLookup1.IntValue+
					"\r\n\t\t)"+
					"\r\n\t)\r\n";
			}

			// Assembled in the order select, where, then order by description.
			string SQL = GetBaseSelectSql(integerEdit1.IntValue);
			SQL += FilterSQL;
			SQL += WhereSQL;
			SQL += " ORDER BY ContactPoint.Description\t ";
			CommonService cs = ClientApplicationManager.Instance.Factory.GetCommonService();
			DataTable = cs.GetDataTableFromSql(SQL);
			// Address and TypeString are not fetched from the database. They are added after the
			// fetch and filled row by row from ContactPointDR, so the grid columns bound to them
			// have values.
			DataTable.Columns.Add("Address", typeof(string));
			DataTable.Columns.Add("TypeString", typeof(string));
			foreach (DataRow row in DataTable.Rows)
			{
				ContactPointDR cpDR = new ContactPointDR(row);
				row["TypeString"] = HelperString.ExplodePascalCaseString(cpDR.Type.ToString());
				row["Address"] = cpDR.Address;
			}
			dataGridViewBase1.DataSource = DataTable;
			// Shows how many rows the search returned, which is capped by the Top Number value
			// when that is above zero.
			StatusStripText = "Count " + DataTable.Rows.Count;
		}


		/// <summary>
		/// In lookup mode this returns true after passing the highlighted row, wrapped as a
		/// ContactPointDR, to AcceptHandler; it also returns true when no handler is set. It
		/// returns false with the message shown if that throws. Outside lookup mode it shows the
		/// edit message and returns false.
		/// </summary>
		public override bool HandleAccept()
		{
			if (InLookup)
			{
				try
				{
					if (AcceptHandler != null)
					{
						DataRow rowToAccept = DataGridViewBase.GetHighlightedDataRowFromDataGridView(dataGridViewBase1);
						ContactPointDR dr= new ContactPointDR(rowToAccept); 
						AcceptHandler(dr);
					}
				}
				catch (System.Exception ex)
				{
					StatusStripText = ex.Message;
					return false;
				}
				return true;
			}
			else
			{
				HandleEdit();
				return false;
			}
		}

		public override void HandleClear()
		{
			switchEdit_Active.Checked = true;
			upperCaseEdit_Keywords.Text = "";
			// Read-only lookups keep their value, so a staff or entity filter fixed by whoever
			// opened the form survives a clear.
			if (!staffLookup1.ReadOnly)
			{
				staffLookup1.IntValue = 0;
			}
			if (!entityLookup1.ReadOnly)
			{
				entityLookup1.IntValue = 0;
			}
			baseCombo1.SelectedValue = enumContactPointTypeSelection.All;
			HandleSearch();
		}

		public override void HandleSearch()
		{
			loadDataSetAndAssignToGrid();
			dataGridViewBase1.Focus();
		}

		private void UpdateRowFromSelectQuery(int oid, DataRow browseRow)
		{
			var SQL = GetBaseSelectSql(0);
			SQL += " WHERE ContactPoint.Oid=" + oid + " ";
			CommonService cs = ClientApplicationManager.Instance.Factory.GetCommonService();
			DataSet ds = cs.GetDataSetFromSql(SQL);
			if ((ds != null) && (ds.Tables[0].Rows.Count == 1))
			{
				DataRow newRow = ds.Tables[0].Rows[0];
				ContactPointDR browseDR = new ContactPointDR(browseRow);
				ContactPointDR newDR = new ContactPointDR(newRow);
				browseDR.Active = newDR.Active;
				browseDR.Description = newDR.Description;
			    browseRow["Address"] = newDR.Address;
			}
			DataGridViewBase.SetRowVisibleInDataGridView(dataGridViewBase1, browseRow);
		}

		private void AddCompleteCallback(object callBackObject)
		{
			try
			{
				if (IsDisposed)
				{
					return;
				}
				DataSet ds = callBackObject as DataSet;
				if (ds == null)
				{
					return;
				}
				DataTable dataTableOfBrowse = dataGridViewBase1.DataSource as DataTable;
				if (dataTableOfBrowse == null)
				{
					dataTableOfBrowse = new DataTable();
					VeldazoDR.AddColumnsToTable(dataTableOfBrowse, ContactPointDR.DBColumnDefinitions);
					ContactPointDR.AddNonDBColumnsToTable(dataTableOfBrowse);
					dataGridViewBase1.DataSource = dataTableOfBrowse;
				}
				DataRow newRowInBrowse = dataTableOfBrowse.NewRow();
				dataTableOfBrowse.Rows.Add(newRowInBrowse);
				ContactPointDR newDR = new ContactPointDR(ds.Tables[0].Rows[0]);
				newRowInBrowse["Oid"] = newDR.Oid;
				UpdateRowFromSelectQuery(newDR.Oid, newRowInBrowse);
			}
			catch (System.Exception ex)
			{
				StatusStripText = ex.Message;
			}
		}

		public override void HandleAdd()
		{
			try
			{
				// The throw exists only to route the message through the catch into the status
				// strip; no row is added.
				throw new System.Exception("Addition of Contact Points here is not permitted.  Add contact details within the entity, person, staff or branch setup");
			}
			catch (System.Exception ex)
			{
				StatusStripText = ex.Message;
			}
		}

		private ContactPointDR GetFromCurrentRow()
		{
			DataRow dataRowSelected = DataGridViewBase.GetHighlightedDataRowFromDataGridView(dataGridViewBase1);
			return new ContactPointDR(dataRowSelected);
		}

		private void EditCompleteCallback(object callbackObject)
		{
			if (IsDisposed)
			{
				return;
			}
			try
			{
				DataSet ds = callbackObject as DataSet;
				if ((ds != null) && (ds.Tables[0].Rows.Count > 0))
				{
					int oid = (int) ds.Tables[0].Rows[0]["Oid"];
					foreach (DataRow row in DataTable.Rows)
					{
						ContactPointDR dr = new ContactPointDR(row);
						if (dr.Oid == oid)
						{
							UpdateRowFromSelectQuery(oid, row);
							break;
						}
					}
				}
			}
			catch (System.Exception ex)
			{
				StatusStripText = ex.Message;
			}
		}

		public override void HandleEdit()
		{
			try
			{
				// As with add, this only shows the message; the grid and data are left unchanged.
				throw new System.Exception("Edit of Contact Points here is not permitted.  Add contact details within the entity, person, staff or branch setup");
			}
			catch (System.Exception ex)
			{
				StatusStripText = ex.Message;
			}
		}

		public override void HandleDelete()
		{
			try
			{
				// Only shows the message; no row is removed.
				throw new System.Exception("Deletion of Contact Points here is not permitted.  Add contact details within the entity, person, staff or branch setup");
			}
			catch (System.Exception ex)
			{
				StatusStripText = ex.Message;
			}
		}

		private void ContactPointBrowse_Load(object sender, System.EventArgs e)
		{
			// Default grid settings are applied before the first load so the bound columns use
			// them.
			SetDefaultControlDetails(dataGridViewBase1);
			loadDataSetAndAssignToGrid();
			dataGridViewBase1.Focus();
		}

		protected override void Dispose(bool disposing)
		{
			// Releases designer components only when disposing explicitly, then lets the base form
			// release its own.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout. Grid columns bind through DataPropertyName to TypeString, Description,
		/// Address and Active, which must match the table columns built by the search. The keywords
		/// box forces upper case.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ContactPointBrowse));
			this.label2 = new Label();
			this.label1 = new Label();
			this.label3 = new Label();
			this.label4 = new Label();
			this.label5 = new Label();
			this.switchEdit_Active = new SwitchEdit();
			this.integerEdit1 = new IntegerEdit();
			this.baseCombo1 = new BaseCombo();
			this.entityLookup1 = new EntityLookup();
			this.staffLookup1 = new StaffLookup();
			this.dataGridViewBase1 = new DataGridViewBase();
			this.upperCaseEdit_Keywords = new UpperCaseEdit();
			this.Column1 = new DataGridViewTextBoxColumn();
			this.Description = new DataGridViewTextBoxColumn();
			this.Address = new DataGridViewTextBoxColumn();
			this.Active = new DataGridViewCheckBoxColumn();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase1)).BeginInit();
			this.SuspendLayout();
			// 
			// button_Search
			// 
			this.button_Search.BackColor = System.Drawing.Color.White;
			this.button_Search.ForeColor = System.Drawing.Color.Black;
			this.button_Search.Image = ((System.Drawing.Image)(resources.GetObject("button_Search.Image")));
			this.button_Search.Location = new System.Drawing.Point(155, 298);
			this.button_Search.UseVisualStyleBackColor = false;
			// 
			// button_Clear
			// 
			this.button_Clear.BackColor = System.Drawing.Color.White;
			this.button_Clear.ForeColor = System.Drawing.Color.Black;
			this.button_Clear.Image = ((System.Drawing.Image)(resources.GetObject("button_Clear.Image")));
			this.button_Clear.Location = new System.Drawing.Point(265, 298);
			this.button_Clear.UseVisualStyleBackColor = false;
			// 
			// button_Cancel
			// 
			this.button_Cancel.Image = ((System.Drawing.Image)(resources.GetObject("button_Cancel.Image")));
			this.button_Cancel.Location = new System.Drawing.Point(485, 298);
			// 
			// button_Accept
			// 
			this.button_Accept.Image = ((System.Drawing.Image)(resources.GetObject("button_Accept.Image")));
			this.button_Accept.Location = new System.Drawing.Point(375, 298);
			// 
			// label2
			// 
			this.label2.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
			this.label2.Location = new System.Drawing.Point(12, 205);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(155, 20);
			this.label2.TabIndex = 1;
			this.label2.Text = "Keywords";
			this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label1
			// 
			this.label1.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
			this.label1.Location = new System.Drawing.Point(12, 245);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(155, 20);
			this.label1.TabIndex = 3;
			this.label1.Text = "Type";
			this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label3
			// 
			this.label3.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
			this.label3.Location = new System.Drawing.Point(175, 245);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(190, 20);
			this.label3.TabIndex = 7;
			this.label3.Text = "Staff";
			this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label4
			// 
			this.label4.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
			this.label4.Location = new System.Drawing.Point(175, 205);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(190, 20);
			this.label4.TabIndex = 5;
			this.label4.Text = "Entity";
			this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label5
			// 
			this.label5.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
			this.label5.Location = new System.Drawing.Point(374, 205);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(101, 20);
			this.label5.TabIndex = 9;
			this.label5.Text = "Top Number";
			this.label5.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// switchEdit_Active
			// 
			this.switchEdit_Active.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
			this.switchEdit_Active.Location = new System.Drawing.Point(374, 266);
			this.switchEdit_Active.Name = "switchEdit_Active";
			this.switchEdit_Active.Size = new System.Drawing.Size(101, 20);
			this.switchEdit_Active.TabIndex = 11;
			this.switchEdit_Active.Text = "Active";
			this.switchEdit_Active.UseVisualStyleBackColor = true;
			// 
			// integerEdit1
			// 
			this.integerEdit1.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
			this.integerEdit1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.integerEdit1.Location = new System.Drawing.Point(374, 225);
			this.integerEdit1.Name = "integerEdit1";
			this.integerEdit1.Size = new System.Drawing.Size(101, 20);
			this.integerEdit1.TabIndex = 10;
			// 
			// baseCombo1
			// 
			this.baseCombo1.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
			this.baseCombo1.DataSource = null;
			this.baseCombo1.DisplayMember = "";
			this.baseCombo1.DropDownStyle = ComboBoxStyle.DropDownList;
			this.baseCombo1.Location = new System.Drawing.Point(12, 265);
			this.baseCombo1.Name = "baseCombo1";
			this.baseCombo1.ReadOnly = false;
			this.baseCombo1.Size = new System.Drawing.Size(155, 21);
			this.baseCombo1.TabIndex = 4;
			this.baseCombo1.ValueMember = "";
			// 
			// entityLookup1
			// 
			this.entityLookup1.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
			this.entityLookup1.IntValue = 0;
			this.entityLookup1.Location = new System.Drawing.Point(175, 225);
			this.entityLookup1.Name = "entityLookup1";
			this.entityLookup1.ReadOnly = false;
			this.entityLookup1.Size = new System.Drawing.Size(190, 20);
			this.entityLookup1.TabIndex = 6;
			this.entityLookup1.Value = 0;
			// 
			// staffLookup1
			// 
			this.staffLookup1.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
			this.staffLookup1.IntValue = 0;
			this.staffLookup1.Location = new System.Drawing.Point(175, 265);
			this.staffLookup1.Name = "staffLookup1";
			this.staffLookup1.ReadOnly = false;
			this.staffLookup1.Size = new System.Drawing.Size(190, 20);
			this.staffLookup1.TabIndex = 8;
			this.staffLookup1.Value = 0;
			// 
			// dataGridViewBase1
			// 
			this.dataGridViewBase1.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
			this.dataGridViewBase1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridViewBase1.Columns.AddRange(new DataGridViewColumn[] {
				this.Column1,
				this.Description,
				this.Address,
				this.Active});
			this.dataGridViewBase1.Location = new System.Drawing.Point(0, 0);
			this.dataGridViewBase1.Name = "dataGridViewBase1";
			this.dataGridViewBase1.Size = new System.Drawing.Size(588, 202);
			this.dataGridViewBase1.TabIndex = 0;
			// 
			// upperCaseEdit_Keywords
			// 
			this.upperCaseEdit_Keywords.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
			this.upperCaseEdit_Keywords.CharacterCasing = CharacterCasing.Upper;
			this.upperCaseEdit_Keywords.Location = new System.Drawing.Point(12, 225);
			this.upperCaseEdit_Keywords.Name = "upperCaseEdit_Keywords";
			this.upperCaseEdit_Keywords.Size = new System.Drawing.Size(155, 20);
			this.upperCaseEdit_Keywords.TabIndex = 103;
			// 
			// Column1
			// 
			this.Column1.DataPropertyName = "TypeString";
			this.Column1.HeaderText = "Type";
			this.Column1.Name = "Column1";
			// 
			// Description
			// 
			this.Description.DataPropertyName = "Description";
			this.Description.FillWeight = 300F;
			this.Description.HeaderText = "Description";
			this.Description.Name = "Description";
			// 
			// Address
			// 
			this.Address.DataPropertyName = "Address";
			this.Address.FillWeight = 300F;
			this.Address.HeaderText = "Address";
			this.Address.Name = "Address";
			// 
			// Active
			// 
			this.Active.DataPropertyName = "Active";
			this.Active.HeaderText = "Active";
			this.Active.Name = "Active";
			this.Active.Resizable = DataGridViewTriState.True;
			this.Active.SortMode = DataGridViewColumnSortMode.Automatic;
			// 
			// ContactPointBrowse
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(588, 346);
			this.Controls.Add(this.upperCaseEdit_Keywords);
			this.Controls.Add(this.dataGridViewBase1);
			this.Controls.Add(this.staffLookup1);
			this.Controls.Add(this.entityLookup1);
			this.Controls.Add(this.baseCombo1);
			this.Controls.Add(this.integerEdit1);
			this.Controls.Add(this.switchEdit_Active);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.label2);
			this.Name = "ContactPointBrowse";
			this.Text = "Contact Point Browse";
			this.Load += new System.EventHandler(this.ContactPointBrowse_Load);
			this.Controls.SetChildIndex(this.button_Accept, 0);
			this.Controls.SetChildIndex(this.button_Cancel, 0);
			this.Controls.SetChildIndex(this.button_Search, 0);
			this.Controls.SetChildIndex(this.button_Clear, 0);
			this.Controls.SetChildIndex(this.label2, 0);
			this.Controls.SetChildIndex(this.label1, 0);
			this.Controls.SetChildIndex(this.label3, 0);
			this.Controls.SetChildIndex(this.label4, 0);
			this.Controls.SetChildIndex(this.label5, 0);
			this.Controls.SetChildIndex(this.switchEdit_Active, 0);
			this.Controls.SetChildIndex(this.integerEdit1, 0);
			this.Controls.SetChildIndex(this.baseCombo1, 0);
			this.Controls.SetChildIndex(this.entityLookup1, 0);
			this.Controls.SetChildIndex(this.staffLookup1, 0);
			this.Controls.SetChildIndex(this.dataGridViewBase1, 0);
			this.Controls.SetChildIndex(this.upperCaseEdit_Keywords, 0);
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
