using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Reflection;
using System.Windows.Forms;

namespace Veldazo
{
	/// <summary>
	/// The program's grid of a table's rows. Each member works on this grid and, as a static, on
	/// any grid; the rows are read as the DataRows behind the grid's rows.
	/// </summary>
	public class DataGridViewBase : DataGridView
	{
		/// <summary>
		/// What Enter does in the grid: Tab by default, so Enter ends the edit and moves on to the
		/// next cell as Tab does (the grid takes it as Tab itself: Mono sends keys from SendKeys to
		/// the active window's control, not to the cell); empty leaves Enter to the grid, which
		/// moves down a row.
		/// </summary>
		public string KeysToSendWhenEnterPressed = "{TAB}";

		/// <summary>
		/// Whether the code lets the user add rows; the grid offers its row for a new record only
		/// while it is not read only, as on .NET (Mono's read-only grid shows it, and the current
		/// cell moved into it adds a blank record).
		/// </summary>
		private bool userMayAddRows = true;
		private bool offeringNewRow;

		public new bool AllowUserToAddRows
		{
			get
			{
				return base.AllowUserToAddRows;
			}
			set
			{
				this.userMayAddRows = value;
				this.OfferNewRow();
			}
		}

		private void OfferNewRow()
		{
			this.offeringNewRow = true;
			base.AllowUserToAddRows = this.userMayAddRows && !this.ReadOnly;
			this.offeringNewRow = false;
		}

		protected override void OnAllowUserToAddRowsChanged(EventArgs e)
		{
			if (!this.offeringNewRow)
			{
				this.userMayAddRows = base.AllowUserToAddRows;
				this.OfferNewRow();
			}
			base.OnAllowUserToAddRowsChanged(e);
		}

		protected override void OnReadOnlyChanged(EventArgs e)
		{
			this.OfferNewRow();
			base.OnReadOnlyChanged(e);
		}

		private static readonly MethodInfo findDataColumnIndex = typeof(DataGridView).GetMethod("FindDataColumnIndex", BindingFlags.Instance | BindingFlags.NonPublic);
		private static readonly PropertyInfo dataColumnIndex = typeof(DataGridViewColumn).GetProperty("DataColumnIndex", BindingFlags.Instance | BindingFlags.NonPublic);

		/// <summary>
		/// Mono maps a column to its field of the data only while it binds; a column named after
		/// the binding is mapped here and shows (and takes) its field's values, as on .NET.
		/// </summary>
		protected override void OnColumnDataPropertyNameChanged(DataGridViewColumnEventArgs e)
		{
			if (findDataColumnIndex != null && dataColumnIndex != null)
			{
				dataColumnIndex.SetValue(e.Column, findDataColumnIndex.Invoke(this, new object[] { e.Column }), null);
				this.InvalidateColumn(e.Column.Index);
			}
			base.OnColumnDataPropertyNameChanged(e);
		}

		private static readonly PropertyInfo editingRow = typeof(DataGridView).GetProperty("EditingRow", BindingFlags.Instance | BindingFlags.NonPublic);

		/// <summary>
		/// Mono moves to a record added in code before it adds the record's row, so it lands in the
		/// row for a new record, starts a blank one there and shows the lines one behind; the grid
		/// waits for the record's row instead, as on .NET. A record started in the row for a new
		/// record with nothing typed into it stands for that row: the grid does not move on below it
		/// (to start another), and drops it as it moves up, as on .NET (Mono keeps it blank).
		/// As the rows go (the list is reset), Mono keeps a current cell whose edit can't be ended,
		/// one of the rows removed; the grid gives up that edit and lets the current cell go.
		/// </summary>
		protected override bool SetCurrentCellAddressCore(int columnIndex, int rowIndex, bool setAnchorCellAddress, bool validateCurrentCell, bool throughMouseClick)
		{
			this.LeaveEmptyEdit();
			if (this.newRecordUntouched && !this.IsCurrentCellInEditMode && rowIndex >= 0 && rowIndex != this.CurrentCellAddress.Y)
			{
				if (rowIndex > this.CurrentCellAddress.Y)
				{
					return false;
				}
				this.newRecordUntouched = false;
				this.CurrentCell = null;
				this.BindingContext[this.DataSource, this.DataMember].CancelCurrentEdit();
			}
			if (editingRow != null && rowIndex >= 0 && this.Rows.SharedRow(rowIndex) == editingRow.GetValue(this, null) && this.DataSource != null && this.BindingContext != null && this.BindingContext[this.DataSource, this.DataMember].Count > rowIndex)
			{
				return false;
			}
			if (base.SetCurrentCellAddressCore(columnIndex, rowIndex, setAnchorCellAddress, validateCurrentCell, throughMouseClick))
			{
				return true;
			}
			if (columnIndex != -1 || rowIndex != -1 || !this.IsCurrentCellInEditMode)
			{
				return false;
			}
			this.CancelEdit();
			return base.SetCurrentCellAddressCore(columnIndex, rowIndex, setAnchorCellAddress, validateCurrentCell, throughMouseClick);
		}

		/// <summary>
		/// Mono starts the record for the row for a new record by taking that row away while it is
		/// current (which cancels the record and starts a second) and then counts the record's row
		/// as the row for a new record, so that each cell's edit ends the row and starts another
		/// record; the grid starts the one record with the row for a new record kept below it and
		/// moves into the record's row, as on .NET. The record counts as untouched until a value is
		/// typed into it.
		/// </summary>
		private bool newRecordUntouched;

		protected override void OnUserAddedRow(DataGridViewRowEventArgs e)
		{
			if (this.DataSource == null || this.BindingContext == null)
			{
				base.OnUserAddedRow(e);
				return;
			}
			BindingManagerBase binding = this.BindingContext[this.DataSource, this.DataMember];
			binding.AddNew();
			this.CurrentCell = this[this.CurrentCellAddress.X, binding.Position];
			this.newRecordUntouched = true;
		}

		/// <summary>
		/// A grid that edits as a cell is entered: binding, Mono makes a record's cell current before
		/// it adds the row for a new record, takes the last record's row for that row and begins an
		/// edit showing nothing, which it stores in the record as it adds the row (a date becomes
		/// 01-Jan-0001, and is saved empty); the grid does not begin that edit.
		/// </summary>
		protected override void OnCellBeginEdit(DataGridViewCellCancelEventArgs e)
		{
			if (editingRow != null && e.RowIndex >= 0 && e.RowIndex == this.NewRowIndex && editingRow.GetValue(this, null) == null && this.DataSource != null)
			{
				e.Cancel = true;
			}
			base.OnCellBeginEdit(e);
		}

		protected override void OnCellValueChanged(DataGridViewCellEventArgs e)
		{
			this.newRecordUntouched = false;
			base.OnCellValueChanged(e);
		}

		/// <summary>
		/// Mono stores an empty cell's edit as the type's empty value (a date of 01-Jan-0001) or
		/// refuses it (a number) and then keeps the row's record; in the untouched record the edit is
		/// left instead as the grid moves, is clicked, is left or ends its edit, and nothing is stored,
		/// as on .NET.
		/// </summary>
		private void LeaveEmptyEdit()
		{
			if (this.newRecordUntouched && this.IsCurrentCellInEditMode && Convert.ToString(this.CurrentCell.EditedFormattedValue) == string.Empty)
			{
				this.CancelEdit();
			}
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			this.LeaveEmptyEdit();
			base.OnMouseDown(e);
		}

		/// <summary>
		/// Mono raises Enter on the grid again as its own editing control takes the focus (an edit
		/// begins); the grid raises Enter only as the focus comes into it, as .NET does, so that a
		/// screen's Enter handler does not move the current cell from under the edit.
		/// </summary>
		protected override void OnEnter(EventArgs e)
		{
			if (!this.ContainsFocus)
			{
				base.OnEnter(e);
			}
		}

		protected override void OnLeave(EventArgs e)
		{
			this.LeaveEmptyEdit();
			base.OnLeave(e);
		}

		/// <summary>
		/// A record started with AddNew is announced as added when it is started and again when it
		/// is kept, and Mono's grid adds a row each time; the grid drops the row that the second
		/// announcement adds, one more than there are records, as on .NET.
		/// </summary>
		protected override void OnDataBindingComplete(DataGridViewBindingCompleteEventArgs e)
		{
			CurrencyManager binding = (CurrencyManager)this.BindingContext[this.DataSource, this.DataMember];
			binding.ListChanged -= this.OnBindingListChanged;
			binding.ListChanged += this.OnBindingListChanged;
			this.newRecordUntouched = false;
			base.OnDataBindingComplete(e);
		}

		private void OnBindingListChanged(object sender, ListChangedEventArgs e)
		{
			BindingManagerBase binding = this.DataSource == null || this.BindingContext == null ? null : this.BindingContext[this.DataSource, this.DataMember];
			if (e.ListChangedType == ListChangedType.ItemAdded && binding == sender && this.Rows.Count - (this.NewRowIndex < 0 ? 0 : 1) > binding.Count)
			{
				this.Rows.RemoveAt(binding.Count);
			}
		}

		private static readonly FieldInfo validatingFormattedValue = typeof(DataGridViewCellValidatingEventArgs).GetField("formattedValue", BindingFlags.Instance | BindingFlags.NonPublic);

		/// <summary>
		/// Mono hands a cell's validating handlers the value parsed from what was typed (a decimal,
		/// say); the grid hands them what was typed, as on .NET, which is what the screens read.
		/// </summary>
		protected override void OnCellValidating(DataGridViewCellValidatingEventArgs e)
		{
			if (validatingFormattedValue != null && e.RowIndex >= 0 && e.ColumnIndex >= 0)
			{
				validatingFormattedValue.SetValue(e, this[e.ColumnIndex, e.RowIndex].EditedFormattedValue);
			}
			base.OnCellValidating(e);
		}

		private static readonly ConstructorInfo newValidatingArgs = typeof(DataGridViewCellValidatingEventArgs).GetConstructor(BindingFlags.Instance | BindingFlags.NonPublic, null, new Type[] { typeof(int), typeof(int), typeof(object) }, null);
		private static readonly FieldInfo dataErrorEvent = typeof(DataGridView).GetField("DataErrorEvent", BindingFlags.Static | BindingFlags.NonPublic);

		/// <summary>
		/// Mono parses what was typed before the cell's validating handlers run and, when it can't,
		/// raises DataError and says nothing; the grid hands the handlers what was typed first (a
		/// screen's own check and message) and, where they let it by and no DataError handler
		/// replaces it, says the value is not valid, as .NET does. The edit stays open either way.
		/// </summary>
		protected override void OnDataError(bool displayErrorDialogIfNoHandler, DataGridViewDataErrorEventArgs e)
		{
			DataGridViewCell cell = this.CurrentCell;
			if (e.Context == DataGridViewDataErrorContexts.Commit && cell != null && cell.IsInEditMode && newValidatingArgs != null && dataErrorEvent != null)
			{
				try
				{
					cell.ParseFormattedValue(cell.EditedFormattedValue, cell.InheritedStyle, null, null);
				}
				catch (Exception)
				{
					DataGridViewCellValidatingEventArgs validating = (DataGridViewCellValidatingEventArgs)newValidatingArgs.Invoke(new object[] { e.ColumnIndex, e.RowIndex, cell.EditedFormattedValue });
					this.OnCellValidating(validating);
					if (validating.Cancel)
					{
						return;
					}
					if (this.Events[dataErrorEvent.GetValue(null)] == null)
					{
						MessageBox.Show(e.Exception.Message, "Invalid Value");
						return;
					}
				}
			}
			base.OnDataError(displayErrorDialogIfNoHandler, e);
		}

		private static DataRow GetDataRow(DataGridViewRow gridRow)
		{
			DataRowView dataRowView = gridRow == null ? null : gridRow.DataBoundItem as DataRowView;
			return dataRowView == null ? null : dataRowView.Row;
		}

		/// <summary>
		/// The DataRow of the grid's current row, or null when there is none.
		/// </summary>
		public static DataRow GetHighlightedDataRowFromDataGridView(DataGridView dataGridView)
		{
			return dataGridView == null ? null : GetDataRow(dataGridView.CurrentRow);
		}

		public DataRow GetHighlightedDataRowFromDataGridView()
		{
			return GetHighlightedDataRowFromDataGridView(this);
		}

		/// <summary>
		/// The index of the current row in the grid (and in the view it shows), or -1.
		/// </summary>
		public int GetHighlightedDataViewIndexFromDataGridView()
		{
			return this.CurrentRow == null ? -1 : this.CurrentRow.Index;
		}

		/// <summary>
		/// The DataRows of the selected rows, or of the rows holding selected cells, top first.
		/// </summary>
		public ArrayList GetSelectedDataRows()
		{
			SortedDictionary<int, DataRow> rows = new SortedDictionary<int, DataRow>();
			foreach (DataGridViewCell cell in this.SelectedCells)
			{
				DataRow row = GetDataRow(cell.OwningRow);
				if (row != null)
				{
					rows[cell.RowIndex] = row;
				}
			}
			foreach (DataGridViewRow gridRow in this.SelectedRows)
			{
				DataRow row = GetDataRow(gridRow);
				if (row != null)
				{
					rows[gridRow.Index] = row;
				}
			}
			return new ArrayList(rows.Values);
		}

		/// <summary>
		/// Makes the grid row of the DataRow the current, selected row, scrolled into sight.
		/// </summary>
		public static void SetRowVisibleInDataGridView(DataGridView dataGridView, DataRow dataRow)
		{
			foreach (DataGridViewRow gridRow in dataGridView.Rows)
			{
				if (GetDataRow(gridRow) == dataRow)
				{
					SetCurrentRow(dataGridView, gridRow);
					return;
				}
			}
		}

		public void SetRowVisibleInDataGridView(DataRow dataRow)
		{
			SetRowVisibleInDataGridView(this, dataRow);
		}

		private static void SetCurrentRow(DataGridView dataGridView, DataGridViewRow gridRow)
		{
			if (!gridRow.Displayed)
			{
				dataGridView.FirstDisplayedScrollingRowIndex = gridRow.Index;
			}
			foreach (DataGridViewCell cell in gridRow.Cells)
			{
				if (cell.Visible)
				{
					dataGridView.CurrentCell = cell;
					break;
				}
			}
			gridRow.Selected = true;
		}

		/// <summary>
		/// Moves the current row one down, when there is a row below.
		/// </summary>
		public void MoveNextRow()
		{
			if (this.CurrentRow != null && this.CurrentRow.Index + 1 < this.Rows.Count)
			{
				this.ClearSelection();
				SetCurrentRow(this, this.Rows[this.CurrentRow.Index + 1]);
			}
		}

		/// <summary>
		/// How the program's grids start: read only (no row for a new record), a whole row selected
		/// at a time.
		/// </summary>
		public static void SetDefaultsForADataGridView(DataGridView dataGridView)
		{
			if (dataGridView == null)
			{
				return;
			}
			DataGridViewBase grid = dataGridView as DataGridViewBase;
			if (grid != null)
			{
				grid.AllowUserToAddRows = false;
			}
			else
			{
				dataGridView.AllowUserToAddRows = false;
			}
			dataGridView.ReadOnly = true;
			dataGridView.MultiSelect = false;
			dataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
		}

		public void SetDefaultsForADataGridView()
		{
			SetDefaultsForADataGridView(this);
		}

		/// <summary>
		/// The grid's context menu, made for it when it has none, for the caller to add to.
		/// </summary>
		public static ContextMenuStrip GetContextMenuStripForADataGridView(DataGridView dataGridView)
		{
			if (dataGridView.ContextMenuStrip == null)
			{
				dataGridView.ContextMenuStrip = new ContextMenuStrip();
			}
			return dataGridView.ContextMenuStrip;
		}

		public ContextMenuStrip GetContextMenuStripForADataGridView()
		{
			return GetContextMenuStripForADataGridView(this);
		}

		/// <summary>
		/// Ends the edit of the current cell and of its row on the binding, so that what was typed
		/// reaches the record (.NET ends the row's edit as the grid is left; Mono's grid leaves it
		/// open, and the record keeps its old values); a record started in the row for a new record
		/// with nothing typed into it is not kept.
		/// </summary>
		public new bool EndEdit()
		{
			this.LeaveEmptyEdit();
			bool ended = base.EndEdit();
			if (ended && this.DataSource != null && this.BindingContext != null && !this.newRecordUntouched)
			{
				this.BindingContext[this.DataSource, this.DataMember].EndCurrentEdit();
			}
			return ended;
		}

		/// <summary>
		/// The double-click is raised once the grid has handled the mouse, so that a handler may
		/// close the window (a look-up's pick): Mono's grid goes on reading the mouse after the
		/// event and would touch the disposed grid.
		/// </summary>
		protected override void OnDoubleClick(EventArgs e)
		{
			this.BeginInvoke(new MethodInvoker(delegate
			{
				try
				{
					base.OnDoubleClick(e);
				}
				catch (ObjectDisposedException) when (this.IsDisposed)
				{
				}
			}));
		}

		protected override bool ProcessDialogKey(Keys keyData)
		{
			if (keyData == Keys.Enter && !string.IsNullOrEmpty(this.KeysToSendWhenEnterPressed))
			{
				return this.ProcessDialogKey(Keys.Tab);
			}
			return base.ProcessDialogKey(keyData);
		}

		protected override bool ProcessDataGridViewKey(KeyEventArgs e)
		{
			if (e.KeyData == Keys.Enter && !string.IsNullOrEmpty(this.KeysToSendWhenEnterPressed))
			{
				return this.ProcessDataGridViewKey(new KeyEventArgs(Keys.Tab));
			}
			return base.ProcessDataGridViewKey(e);
		}
	}
}
