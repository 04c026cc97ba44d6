/*
 * Edits one report list record and its recipients, held in a DataSet with a "ReportList" table,
 * whose row 0 is bound to the fields, and a "ReportListRecipient" table shown in the grid. The
 * caller assigns DataSet, then calls Show, which applies the optional "SecurityCrud" permissions
 * before the Load handler binds the data and adds the recipient menu. Adding or editing a
 * recipient opens a separate ReportListRecipientEdit form, which reports back through callbacks.
 * Accept sends the whole DataSet to the common service and passes the returned DataSet to
 * AcceptHandler.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Veldazo
{
	#region Using

	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Data;
	using System.Windows.Forms;
	using Veldazo;

	#endregion

	public class
	ReportListEdit : BaseEditForm
	{
		/// <summary>
		/// Must be assigned before Show; Load reads row 0 of "ReportList" and the
		/// "ReportListRecipient" table, and Show reads "SecurityCrud" when it is present.
		/// </summary>
		public DataSet DataSet;

		#region Fields

		private System.ComponentModel.IContainer components;
		private NameEdit nameEdit1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private BaseCombo baseCombo_ReportName;
		private BaseCombo baseCombo_Frequency;
		private BranchLookUp branchLookUp1;
		private DateEdit dateEdit1;
		private DataGridViewBase dataGridViewBase1;
		private System.Windows.Forms.DataGridViewTextBoxColumn StaffDescription;
		private System.Windows.Forms.DataGridViewTextBoxColumn ContactPointAddress;
		private System.Windows.Forms.DataGridViewTextBoxColumn BranchCode;
		private System.Windows.Forms.BindingSource bindingSource1;

		#endregion

		#region Constructors \ Destructors \ Finalisers

		public
		ReportListEdit()
		{
			#region Code

			InitializeComponent();
			// The combos are filled in the constructor, so their items exist before Load points
			// bindingSource1 at the ReportList row and the SelectedValue bindings take effect.
			baseCombo_Frequency.InitialiseComboUsingEnum(typeof(enumFrequency), enumFrequency.Null);
			baseCombo_ReportName.InitialiseComboUsingEnum(typeof(enumReportName), enumReportName.Null);

			#endregion
		}

		protected override
		void
		Dispose( bool disposing )
		{
			#region Code

			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );

			#endregion
		}

		#endregion

		#region Methods

		#region Client

		public override
		bool
		HandleAccept()
		{
			#region Code

			// EndEdit pushes any value still pending in a bound control into the row, so the last
			// edit is included in what the service receives.
			bindingSource1.EndEdit(); // Commit changes
			DataSet dataSetReturn = null;

			try
			{
				CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
				// The service gets every table, including recipient rows added, edited or deleted
				// here; AcceptHandler receives the returned DataSet, not this form's. On any
				// exception the message goes to the status strip and the method returns false.
				dataSetReturn = commonService.SetReportListDataSet( DataSet );
				if( AcceptHandler != null )
				{
					AcceptHandler( dataSetReturn );
				}
				return true;
			}
			catch( Exception ex ) { StatusStripText = ex.Message; }

			return false;

			#endregion
		}

		public override
		bool
		HandleCancel()
		{
			#region Code

			if( CancelHandler != null )
			{
				// Cancel makes no service call and hands back the form's own DataSet as it stands.
				CancelHandler( DataSet );
			}

			return true;

			#endregion
		}

		#endregion

		private void button_Audit_Click(object sender, EventArgs e)
		{
			#region Code

			try
			{
				// Audit details come from the first row of the first table, so this depends on the
				// order of tables in the DataSet.
				ViewAuditDetails( DataSet.Tables[0].Rows[0] );
			}
			catch( Exception ex ) { DisplayException( ex ); }

			#endregion
		}

		// ReportListRecipient

		private
		void
		HandleAddEvent( Object sender, EventArgs e )
		{
			#region Code

			HandleAdd();

			#endregion
		}

		private
		void
		HandleEditEvent( Object sender, EventArgs e )
		{
			#region Code

			HandleEdit();

			#endregion
		}

		private
		void
		HandleDeleteEvent( Object sender, EventArgs e )
		{
			#region Code

			HandleDelete();

			#endregion
		}

		DataRow
		GetHighlightedReportListRecipientRow()
		{
			#region Code

			return DataGridViewBase.GetHighlightedDataRowFromDataGridView( dataGridViewBase1 );

			#endregion
		}

		/// <summary>
		/// Finds the position of the highlighted row by comparing references with each row of the
		/// table; returns -1 when nothing is highlighted or the row is not in the table.
		/// </summary>
		int
		GetHighlightedReportListRecipientRowIndex()
		{
			#region Code

			DataRow dataRowHighlighted = GetHighlightedReportListRecipientRow();
			if( dataRowHighlighted == null )
			{
				return -1;
			}

			DataTable table = DataSet.Tables[ "ReportListRecipient" ];
			for( int i = 0; i < table.Rows.Count; i++ )
			{
				if( table.Rows[i] == dataRowHighlighted )
				{
					return i;
				}
			}

			return -1;

			#endregion
		}

		private
		void
		AcceptCallback( Object objRow )
		{
			#region Code

			try
			{
				// The child edit form can call back after this form has been closed, so the
				// callback does nothing once the form is disposed.
				if( IsDisposed ) { return; }

				DataRow row = objRow as DataRow;

				// Refresh results
				dataGridViewBase1.Refresh();

				// Select the Row
				dataGridViewBase1.SetRowVisibleInDataGridView( row );
			}
			catch( Exception ex ) { StatusStripText = ex.Message; }

			#endregion
		}

		private
		void
		CancelAddCallback( Object objRow )
		{
			#region Code

			if( IsDisposed ) { return; }

			// Removes the row that HandleAdd inserted before opening the editor, so a cancelled
			// add leaves no blank recipient behind.
			DataTable table = DataSet.Tables[ "ReportListRecipient" ];
			table.Rows.Remove( objRow as DataRow );

			#endregion
		}

		private
		void
		HandleAdd()
		{
			#region Code

			try
			{
				DataTable table = DataSet.Tables[ "ReportListRecipient" ];
				DataRow dr = table.NewRow();
				// The row is attached to the table before editing, so the grid shows it while the
				// editor is open; CancelAddCallback removes it again if the add is cancelled.
				table.Rows.Add( dr );
				ReportListRecipientDR recipientDR = new ReportListRecipientDR( dr );

				ReportListRecipientEdit edit = new ReportListRecipientEdit();
				edit.DataRow = dr;
				edit.MdiParent = MdiParent;
				edit.CancelHandler = new Callback( CancelAddCallback );
				edit.AcceptHandler = new Callback( AcceptCallback );
				edit.Show();
			}
			catch( Exception ex ) { StatusStripText = ex.Message; }

			#endregion
		}

		private
		void
		HandleEdit()
		{
			#region Code

			try
			{
				DataRow row = DataGridViewBase.GetHighlightedDataRowFromDataGridView( dataGridViewBase1 );

				ReportListRecipientEdit edit = new ReportListRecipientEdit();
				edit.DataRow = row;
				edit.MdiParent = MdiParent;
				// Only an accept callback is wired here, unlike HandleAdd, so cancelling an edit
				// does not remove the existing row.
				edit.AcceptHandler = new Callback( AcceptCallback );
				edit.Show();
			}
			catch( Exception ex ) { StatusStripText = ex.Message; }

			#endregion
		}

		private
		void
		HandleDelete()
		{
			#region Code

			try
			{
				DataRow row = DataGridViewBase.GetHighlightedDataRowFromDataGridView( dataGridViewBase1 );
				// If no row is highlighted, row is null and the exception is shown in the status
				// strip. A row added since the last load is removed outright, and other rows are
				// marked Deleted until the DataSet is sent on Accept.
				row.Delete();
			}
			catch( Exception ex ) { StatusStripText = ex.Message; }

			#endregion
		}

		private
		void
		ReportListEdit_Load( Object sender, EventArgs e )
		{
			#region Code

			// Replaces the design-time type with the real table; its current item, row 0, is the
			// record the bound controls edit.
			bindingSource1.DataSource = DataSet.Tables[ "ReportList" ];

			// Now we need to setup the the data grid view
			DataGridViewBase.SetDefaultsForADataGridView( dataGridViewBase1 );
			ContextMenuStrip contextMenu = DataGridViewBase.GetContextMenuStripForADataGridView( dataGridViewBase1 );
			// Shortcuts are F8 for add, F12 for edit and Shift+F9 for delete.
			contextMenu.Items.Add( new ToolStripMenuItem( "Add Recipient", Veldazo.Image.Add, new EventHandler( HandleAddEvent ), Keys.F8 ) );
			contextMenu.Items.Add( new ToolStripMenuItem( "Edit Recipient", Veldazo.Image.Edit, new EventHandler( HandleEditEvent ), Keys.F12 ) );
			contextMenu.Items.Add( new ToolStripMenuItem( "Delete Recipient", Veldazo.Image.Clear, new EventHandler( HandleDeleteEvent ), Keys.F9 | Keys.Shift ) );

			// The DataGridView Bindings
			dataGridViewBase1.DataSource = DataSet.Tables[ "ReportListRecipient" ];

			ReportListDR dr = new ReportListDR( DataSet.Tables[ "ReportList" ].Rows[0] );
			// An Oid of zero or less marks a record not yet saved, so the title gets " - NEW"
			// instead of the description.
			if( dr.Oid <= 0 )
			{
				Text = Text + " - NEW";
			}
			else
			{
				Text = Text + " - " + dr.Description;
			}

			#endregion
		}

		/// <summary>
		/// Without a "SecurityCrud" table no check is made. If read access is missing, the
		/// exception is thrown before the form appears. If update access is missing, the form opens
		/// read-only and shows the reason.
		/// </summary>
		public
		void
		Show()
		{
			#region Code

			DataTable table = null;

			// Get the SecurityCrud
			if( DataSet.Tables.Contains( "SecurityCrud" ) )
			{
				table = DataSet.Tables[ "SecurityCrud" ];
				SecurityCrudDR securityCrudDR = new SecurityCrudDR( table.Rows[0] );

				if( !securityCrudDR.Read )
				{
					throw new Exception( securityCrudDR.ReadErrorText );
				}

				if( !securityCrudDR.Update )
				{
					SetFormReadOnly();
					StatusStripText = securityCrudDR.UpdateErrorText;
				}
			}

			base.Show();

			#endregion
		}

		#region Designer

		/// <summary>
		/// Binds the description, report name, frequency, branch and next date controls to
		/// bindingSource1 columns, and wires a grid double-click to editing the highlighted
		/// recipient.
		/// </summary>
		private
		void
		InitializeComponent()
		{
			#region Code

			components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( ReportListEdit ) );
			nameEdit1 = new NameEdit();
			bindingSource1 = new System.Windows.Forms.BindingSource( components );
			label2 = new System.Windows.Forms.Label();
			label1 = new System.Windows.Forms.Label();
			label3 = new System.Windows.Forms.Label();
			label4 = new System.Windows.Forms.Label();
			label5 = new System.Windows.Forms.Label();
			baseCombo_ReportName = new BaseCombo();
			baseCombo_Frequency = new BaseCombo();
			branchLookUp1 = new BranchLookUp();
			dateEdit1 = new DateEdit();
			dataGridViewBase1 = new DataGridViewBase();
			StaffDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
			ContactPointAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
			BranchCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
			( (System.ComponentModel.ISupportInitialize)bindingSource1 ).BeginInit();
			( (System.ComponentModel.ISupportInitialize)dataGridViewBase1 ).BeginInit();
			SuspendLayout();

			// button_Cancel
			button_Cancel.Image = (System.Drawing.Image)resources.GetObject( "button_Cancel.Image" );
			button_Cancel.Location = new System.Drawing.Point( 392, 541 );

			// button_Accept
			button_Accept.Image = (System.Drawing.Image)resources.GetObject( "button_Accept.Image" );
			button_Accept.Location = new System.Drawing.Point( 286, 541 );

			// nameEdit1
			nameEdit1.DataBindings.Add( new System.Windows.Forms.Binding( "Text", bindingSource1, "Description", true ) );
			nameEdit1.Location = new System.Drawing.Point( 12, 29 );
			nameEdit1.Name = "generalTextEdit1";
			nameEdit1.Size = new System.Drawing.Size( 468, 20 );
			nameEdit1.TabIndex = 1;

			// bindingSource1
			bindingSource1.DataSource = typeof( ReportListDR );

			// label2
			label2.Location = new System.Drawing.Point( 12, 9 );
			label2.Name = "label2";
			label2.Size = new System.Drawing.Size( 468, 20 );
			label2.TabIndex = 0;
			label2.Text = "Description";
			label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;

			// label1
			label1.Location = new System.Drawing.Point( 257, 88 );
			label1.Name = "label1";
			label1.Size = new System.Drawing.Size( 100, 20 );
			label1.TabIndex = 6;
			label1.Text = "Next Date";
			label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;

			// label3
			label3.Location = new System.Drawing.Point( 12, 49 );
			label3.Name = "label3";
			label3.Size = new System.Drawing.Size( 468, 18 );
			label3.TabIndex = 2;
			label3.Text = "Report";
			label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;

			// label4
			label4.Location = new System.Drawing.Point( 12, 88 );
			label4.Name = "label4";
			label4.Size = new System.Drawing.Size( 223, 20 );
			label4.TabIndex = 4;
			label4.Text = "Frequency";
			label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;

			// label5
			label5.Location = new System.Drawing.Point( 12, 129 );
			label5.Name = "label5";
			label5.Size = new System.Drawing.Size( 345, 20 );
			label5.TabIndex = 8;
			label5.Text = "Branch";
			label5.TextAlign = System.Drawing.ContentAlignment.BottomLeft;

			// baseCombo_ReportName
			baseCombo_ReportName.DataBindings.Add( new System.Windows.Forms.Binding( "SelectedValue", bindingSource1, "ReportName", true ) );
			baseCombo_ReportName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			baseCombo_ReportName.Location = new System.Drawing.Point( 12, 67 );
			baseCombo_ReportName.Name = "baseCombo_ReportName";
			baseCombo_ReportName.Size = new System.Drawing.Size( 468, 21 );
			baseCombo_ReportName.TabIndex = 3;

			// baseCombo_Frequency
			baseCombo_Frequency.DataBindings.Add( new System.Windows.Forms.Binding( "SelectedValue", bindingSource1, "Frequency", true ) );
			baseCombo_Frequency.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			baseCombo_Frequency.Location = new System.Drawing.Point( 12, 108 );
			baseCombo_Frequency.Name = "baseCombo_Frequency";
			baseCombo_Frequency.Size = new System.Drawing.Size( 223, 21 );
			baseCombo_Frequency.TabIndex = 5;

			// branchLookUp1
			branchLookUp1.DataBindings.Add( new System.Windows.Forms.Binding( "Value", bindingSource1, "Branch", true ) );
			branchLookUp1.IntValue = 0;
			branchLookUp1.Location = new System.Drawing.Point( 12, 149 );
			branchLookUp1.Name = "branchLookUp1";
			branchLookUp1.ReadOnly = false;
			branchLookUp1.Size = new System.Drawing.Size( 345, 20 );
			branchLookUp1.TabIndex = 9;
			branchLookUp1.Value = 0;

			// dateEdit1
			dateEdit1.DataBindings.Add( new System.Windows.Forms.Binding( "Value", bindingSource1, "NextDate", true ) );
			dateEdit1.Location = new System.Drawing.Point( 257, 108 );
			dateEdit1.Name = "dateEdit1";
			dateEdit1.Size = new System.Drawing.Size( 100, 20 );
			dateEdit1.TabIndex = 7;

			// dataGridViewBase1
			dataGridViewBase1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			dataGridViewBase1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			dataGridViewBase1.Columns.AddRange( new System.Windows.Forms.DataGridViewColumn[] { StaffDescription, ContactPointAddress, BranchCode } );
			dataGridViewBase1.Location = new System.Drawing.Point( 12, 184 );
			dataGridViewBase1.Name = "dataGridViewBase1";
			dataGridViewBase1.Size = new System.Drawing.Size( 468, 348 );
			dataGridViewBase1.TabIndex = 10;
			dataGridViewBase1.DoubleClick += new EventHandler( HandleEditEvent );

			// StaffDescription
			StaffDescription.DataPropertyName = "StaffDescription";
			StaffDescription.FillWeight = 300f;
			StaffDescription.HeaderText = "Staff";
			StaffDescription.Name = "StaffDescription";

			// ContactPointAddress
			ContactPointAddress.DataPropertyName = "ContactPointAddress";
			ContactPointAddress.FillWeight = 300f;
			ContactPointAddress.HeaderText = "Contact Point Address";
			ContactPointAddress.Name = "ContactPointAddress";

			// BranchCode
			BranchCode.DataPropertyName = "BranchCode";
			BranchCode.HeaderText = "Branch";
			BranchCode.Name = "BranchCode";

			// ReportListEdit
			AutoScaleDimensions = new System.Drawing.SizeF( 6f, 13f );
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size( 492, 588 );
			Controls.Add( dataGridViewBase1 );
			Controls.Add( dateEdit1 );
			Controls.Add( branchLookUp1 );
			Controls.Add( baseCombo_Frequency );
			Controls.Add( baseCombo_ReportName );
			Controls.Add( label5 );
			Controls.Add( label4 );
			Controls.Add( label3 );
			Controls.Add( label1 );
			Controls.Add( nameEdit1 );
			Controls.Add( label2 );
			Name = "ReportListEdit";
			Text = "Report List";
			Load += new EventHandler( ReportListEdit_Load );
			Controls.SetChildIndex( button_Accept, 0 );
			Controls.SetChildIndex( button_Cancel, 0 );
			Controls.SetChildIndex( label2, 0 );
			Controls.SetChildIndex( nameEdit1, 0 );
			Controls.SetChildIndex( label1, 0 );
			Controls.SetChildIndex( label3, 0 );
			Controls.SetChildIndex( label4, 0 );
			Controls.SetChildIndex( label5, 0 );
			Controls.SetChildIndex( baseCombo_ReportName, 0 );
			Controls.SetChildIndex( baseCombo_Frequency, 0 );
			Controls.SetChildIndex( branchLookUp1, 0 );
			Controls.SetChildIndex( dateEdit1, 0 );
			Controls.SetChildIndex( dataGridViewBase1, 0 );
			( (System.ComponentModel.ISupportInitialize)bindingSource1 ).EndInit();
			( (System.ComponentModel.ISupportInitialize)dataGridViewBase1 ).EndInit();
			ResumeLayout( false );
			PerformLayout();

			#endregion
		}

		#endregion Designer

		#endregion 

	}
}
