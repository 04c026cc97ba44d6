/*
 * Builds a parameterised SELECT from the search controls and binds the result to a grid whose
 * Description column is re-pointed at the configured description column. A search runs when the
 * form loads, after Clear resets the filters, and on HandleSearch. Errors go to the status strip
 * instead of propagating. In a look-up, Accept turns the highlighted row into the caller's object
 * through MakeDR and passes it to AcceptHandler. Otherwise it opens the edit. Callers set
 * TableName, and optionally Factory, DescriptionColumn, Condition and MakeDR, before the form
 * loads.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Veldazo
{
	/// <summary>
	/// A browse of a table of codes and descriptions, searched by code prefix, by keywords that
	/// must all appear in the code or description and, where the table has one, by its active
	/// flag. In a look-up, Accept hands the highlighted row back as the table's DR.
	/// </summary>
	public class CodeTableBrowse : BaseBrowseForm
	{
		private System.ComponentModel.IContainer components = null;
		private DataGridViewBase dataGridView1;
		public UpperCaseEdit upperCaseEdit_Code;
		public UpperCaseEdit upperCaseEdit_Keywords;
		public SwitchEdit switchEdit_Active;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.DataGridViewTextBoxColumn Code;
		private System.Windows.Forms.DataGridViewTextBoxColumn Description;

		/// <summary>
		/// The database and table browsed, its description column, an extra condition (e.g. the
		/// category of the groups), and what a picked row is handed back as.
		/// </summary>
		public ServiceFactory Factory = ClientApplicationManager.Instance.Factory;
		public string TableName;
		public string DescriptionColumn = "Description";
		/// <summary>
		/// Appended directly after the Oid filter, so a non-empty value must begin with its own "
		/// AND ".
		/// </summary>
		public string Condition = "";
		/// <summary>
		/// Needed for Accept in a look-up; it receives the highlighted row, which can be null when
		/// nothing is highlighted.
		/// </summary>
		public Func<DataRow, object> MakeDR;

		/// <summary>
		/// Whether the table has the switch under the grid, and what it asks of a row.
		/// </summary>
		public bool HasActiveSwitch
		{
			get { return this.hasActiveSwitch; }
			// Also hides the switch, so the user never sees a filter that
			// LoadDataSetAndAssignToGrid would ignore.
			set { this.hasActiveSwitch = value; this.switchEdit_Active.Visible = value; }
		}

		private bool hasActiveSwitch = true;

		/// <summary>
		/// Appended only while the switch is shown and checked; a subclass overrides it for a table
		/// whose flag differs.
		/// </summary>
		protected virtual string ActiveCondition
		{
			get { return "Active = 1"; }
		}

		public CodeTableBrowse()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// A browse of one of the price file's tables.
		/// </summary>
		public static CodeTableBrowse ForGarleRix(string tableName, string descriptionColumn, Func<DataRow, object> makeDR)
		{
			CodeTableBrowse browse = new CodeTableBrowse();
			// Reads from the GarleRix database rather than the main one, with the switch hidden
			// and its filter dropped.
			browse.Factory = ClientApplicationManager.Instance.GarleRixFactory;
			browse.TableName = tableName;
			browse.DescriptionColumn = descriptionColumn;
			browse.MakeDR = makeDR;
			browse.HasActiveSwitch = false;
			return browse;
		}

		public void LoadDataSetAndAssignToGrid()
		{
			// Oid <> 0 leaves out the row whose Oid is zero, and the base WHERE lets every later
			// term start with AND.
			string sql = "SELECT * FROM [" + this.TableName + "] WHERE Oid <> 0" + this.Condition + (this.HasActiveSwitch && this.switchEdit_Active.Checked ? " AND " + this.ActiveCondition : "");
			System.Collections.Generic.List<object> values = new System.Collections.Generic.List<object>();
			if (!string.IsNullOrEmpty(this.upperCaseEdit_Code.Text))
			{
				// Each parameter is named from the list's count before the value is added, so @pN
				// always matches values[N].
				sql += " AND Code LIKE @p" + values.Count;
				values.Add(this.upperCaseEdit_Code.Text + "%");
			}
			// Empty entries are dropped, so repeated spaces add no term, and every word must
			// match. For example, code AB with keywords "red  box" gives @p0 = "AB%", @p1 =
			// "%red%" and @p2 = "%box%".
			foreach (string word in this.upperCaseEdit_Keywords.Text.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
			{
				// coalesce stops a null code or description from making the whole concatenation
				// null, which would fail every keyword.
				sql += " AND coalesce(Code,'') + ' ' + coalesce(" + this.DescriptionColumn + ",'') LIKE @p" + values.Count;
				values.Add("%" + word + "%");
			}
			this.Description.DataPropertyName = this.DescriptionColumn;
			CommonService service = this.Factory.GetCommonService();
			this.dataGridView1.DataSource = service.GetDataTableFromSql(sql + " ORDER BY Code", values.ToArray());
		}

		/// <summary>
		/// The highlighted row's Oid (0: none).
		/// </summary>
		protected int SelectedOid
		{
			get
			{
				DataRow row = this.dataGridView1.GetHighlightedDataRowFromDataGridView();
				return row == null ? 0 : HelperObject.ObjectToInt(row["Oid"]);
			}
		}

		public override bool HandleAccept()
		{
			if (!this.InLookup)
			{
				// Outside a look-up, Accept opens the highlighted row for editing and returns
				// false, since no row is handed back.
				this.HandleEdit();
				return false;
			}
			if (this.AcceptHandler != null)
			{
				try
				{
					// If MakeDR or the handler throws, the message goes to the status strip and
					// false is returned.
					this.AcceptHandler(this.MakeDR(this.dataGridView1.GetHighlightedDataRowFromDataGridView()));
					return true;
				}
				catch (Exception ex)
				{
					this.StatusStripText = ex.Message;
				}
			}
			return false;
		}

		public override void HandleClear()
		{
			this.upperCaseEdit_Code.Text = "";
			this.upperCaseEdit_Keywords.Text = "";
			// Resetting Checked to true matches the designer default, so a cleared search shows
			// only active rows when the switch is visible.
			this.switchEdit_Active.Checked = true;
			this.HandleSearch();
		}

		public override void HandleSearch()
		{
			try
			{
				this.LoadDataSetAndAssignToGrid();
				// The grid gets focus only when the load succeeded.
				this.dataGridView1.Focus();
			}
			catch (Exception ex)
			{
				this.StatusStripText = ex.Message;
			}
		}

		private void CodeTableBrowse_Load(object sender, EventArgs e)
		{
			this.SetDefaultControlDetails(this.dataGridView1);
			this.HandleSearch();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.dataGridView1 = new Veldazo.DataGridViewBase();
			this.Code = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Description = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.upperCaseEdit_Code = new Veldazo.UpperCaseEdit();
			this.upperCaseEdit_Keywords = new Veldazo.UpperCaseEdit();
			this.switchEdit_Active = new Veldazo.SwitchEdit();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
			this.SuspendLayout();
			this.dataGridView1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.dataGridView1.AutoGenerateColumns = false;
			this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.Code, this.Description });
			this.dataGridView1.Location = new System.Drawing.Point(0, 0);
			this.dataGridView1.Name = "dataGridView1";
			this.dataGridView1.Size = new System.Drawing.Size(592, 268);
			this.dataGridView1.TabIndex = 0;
			this.Code.DataPropertyName = "Code";
			this.Code.HeaderText = "Code";
			this.Code.Name = "Code";
			this.Description.DataPropertyName = "Description";
			this.Description.FillWeight = 300F;
			this.Description.HeaderText = "Description";
			this.Description.Name = "Description";
			this.label1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.label1.Location = new System.Drawing.Point(2, 278);
			this.label1.Size = new System.Drawing.Size(100, 20);
			this.label1.Text = "Code";
			this.upperCaseEdit_Code.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.upperCaseEdit_Code.Location = new System.Drawing.Point(2, 298);
			this.upperCaseEdit_Code.Name = "upperCaseEdit_Code";
			this.upperCaseEdit_Code.Size = new System.Drawing.Size(100, 20);
			this.upperCaseEdit_Code.TabIndex = 1;
			this.label2.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.label2.Location = new System.Drawing.Point(112, 278);
			this.label2.Size = new System.Drawing.Size(210, 20);
			this.label2.Text = "Keywords";
			this.upperCaseEdit_Keywords.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.upperCaseEdit_Keywords.Location = new System.Drawing.Point(112, 298);
			this.upperCaseEdit_Keywords.Name = "upperCaseEdit_Keywords";
			this.upperCaseEdit_Keywords.Size = new System.Drawing.Size(210, 20);
			this.upperCaseEdit_Keywords.TabIndex = 2;
			this.switchEdit_Active.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.switchEdit_Active.Checked = true;
			this.switchEdit_Active.Location = new System.Drawing.Point(332, 298);
			this.switchEdit_Active.Name = "switchEdit_Active";
			this.switchEdit_Active.Size = new System.Drawing.Size(80, 20);
			this.switchEdit_Active.TabIndex = 3;
			this.switchEdit_Active.Text = "Active";
			this.ClientSize = new System.Drawing.Size(592, 373);
			this.Controls.Add(this.switchEdit_Active);
			this.Controls.Add(this.upperCaseEdit_Keywords);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.upperCaseEdit_Code);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.dataGridView1);
			this.Name = "CodeTableBrowse";
			this.Load += new System.EventHandler(this.CodeTableBrowse_Load);
			((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
