/*
 * Edits one matrix record and its lines, both held in a DataSet the caller assigns before the form
 * loads. The Load handler binds the code, description and active controls to the "Matrix" table
 * and the grid to "MatrixLine", using the first "Matrix" row for the window title. Lines are
 * added, edited or deleted through the grid's context menu or a double-click. Add and edit open a
 * separate MatrixLineEdit form on a shared DataRow and react through callbacks. Accept sends the
 * whole DataSet to the common service, and Cancel first offers to save any detected changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using VeldazoCustomControls;

namespace Veldazo
{
  public class  MatrixEdit : BaseEditForm
  {
    private IContainer components;
    private BindingSource bindingSource1;
    private SwitchEdit switchEdit_Active;
    private NameEdit nameEdit1;
    private UpperCaseEdit upperCaseEdit1;
    private Label label2;
    private Label label1;
    private DataGridViewBase dataGridViewBase1;
    private DataGridViewTextBoxColumn Column1;
    private DataGridViewTextBoxColumn Column2;
    private DataGridViewTextBoxColumn Column3;
    private DataGridViewTextBoxColumn Column4;
    private DataGridViewTextBoxColumn Column5;
    private DataGridViewTextBoxColumn Column6;
    /// <summary>
    /// Must hold "Matrix" (with at least one row) and "MatrixLine" tables before Load runs;
    /// "SecurityCrud" is optional.
    /// </summary>
    public DataSet DataSet;
    protected override void Dispose( bool disposing )
    {
      if( disposing && (components != null) )
      {
        components.Dispose();
      }
      base.Dispose( disposing );
    }

    private void InitializeComponent()
    {
      this.components = new Container();
      DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
      DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
      DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
      DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
      DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
      DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
      this.bindingSource1 = new BindingSource( this.components );
      this.switchEdit_Active = new SwitchEdit();
      this.nameEdit1 = new NameEdit();
      this.upperCaseEdit1 = new UpperCaseEdit();
      this.label2 = new Label();
      this.label1 = new Label();
      this.dataGridViewBase1 = new DataGridViewBase();
      this.Column1 = new DataGridViewTextBoxColumn();
      this.Column2 = new DataGridViewTextBoxColumn();
      this.Column3 = new DataGridViewTextBoxColumn();
      this.Column4 = new DataGridViewTextBoxColumn();
      this.Column5 = new DataGridViewTextBoxColumn();
      this.Column6 = new DataGridViewTextBoxColumn();
      ( ( ISupportInitialize )( this.bindingSource1 ) ).BeginInit();
      ( ( ISupportInitialize )( this.dataGridViewBase1 ) ).BeginInit();
      this.SuspendLayout();
      // 
      // button_Cancel
      // 
      this.button_Cancel.Location = new System.Drawing.Point( 474, 321 );
      // 
      // button_Accept
      // 
      this.button_Accept.Location = new System.Drawing.Point( 374, 321 );
      // 
      // bindingSource1
      // 
      this.bindingSource1.DataSource = typeof( MatrixDR );
      // 
      // switchEdit_Active
      // 
      this.switchEdit_Active.DataBindings.Add( new Binding( "Checked", this.bindingSource1, "Active", true ) );
      this.switchEdit_Active.Location = new System.Drawing.Point( 344, 28 );
      this.switchEdit_Active.Name = "switchEdit_Active";
      this.switchEdit_Active.Size = new System.Drawing.Size( 104, 20 );
      this.switchEdit_Active.TabIndex = 4;
      this.switchEdit_Active.Text = "Active";
      this.switchEdit_Active.UseVisualStyleBackColor = true;
      // 
      // nameEdit1
      // 
      this.nameEdit1.DataBindings.Add( new Binding( "Text", this.bindingSource1, "Description", true ) );
      this.nameEdit1.Location = new System.Drawing.Point( 12, 66 );
      this.nameEdit1.Name = "generalTextEdit1";
      this.nameEdit1.Size = new System.Drawing.Size( 436, 20 );
      this.nameEdit1.TabIndex = 3;
      // 
      // upperCaseEdit1
      // 
      this.upperCaseEdit1.CharacterCasing = CharacterCasing.Upper;
      this.upperCaseEdit1.DataBindings.Add( new Binding( "Text", this.bindingSource1, "Code", true ) );
      this.upperCaseEdit1.Location = new System.Drawing.Point( 12, 28 );
      this.upperCaseEdit1.Name = "upperCaseEdit1";
      this.upperCaseEdit1.Size = new System.Drawing.Size( 103, 20 );
      this.upperCaseEdit1.TabIndex = 1;
      // 
      // label2
      // 
      this.label2.Location = new System.Drawing.Point( 12, 48 );
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size( 436, 18 );
      this.label2.TabIndex = 2;
      this.label2.Text = "Description";
      this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
      // 
      // label1
      // 
      this.label1.Location = new System.Drawing.Point( 12, 9 );
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size( 103, 19 );
      this.label1.TabIndex = 0;
      this.label1.Text = "Code";
      this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
      // 
      // dataGridViewBase1
      // 
      this.dataGridViewBase1.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
                    | System.Windows.Forms.AnchorStyles.Left )
                    | System.Windows.Forms.AnchorStyles.Right ) ) );
      this.dataGridViewBase1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.dataGridViewBase1.Columns.AddRange( new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4,
            this.Column5,
            this.Column6} );
      this.dataGridViewBase1.Location = new System.Drawing.Point( 0, 92 );
      this.dataGridViewBase1.Name = "dataGridViewBase1";
      this.dataGridViewBase1.Size = new System.Drawing.Size( 592, 223 );
      this.dataGridViewBase1.TabIndex = 103;
      this.dataGridViewBase1.DoubleClick += new System.EventHandler( this.HandleEditEventMatrixLine );
      // 
      // Column1
      // 
      this.Column1.DataPropertyName = "BandMinimumAmount";
      dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
      dataGridViewCellStyle1.Format = "n2";
      this.Column1.DefaultCellStyle = dataGridViewCellStyle1;
      this.Column1.HeaderText = "Selection Band Minimum";
      this.Column1.Name = "Column1";
      // 
      // Column2
      // 
      this.Column2.DataPropertyName = "BandMaximumAmount";
      dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
      dataGridViewCellStyle2.Format = "n2";
      this.Column2.DefaultCellStyle = dataGridViewCellStyle2;
      this.Column2.HeaderText = "Selection Band Maximum";
      this.Column2.Name = "Column2";
      // 
      // Column3
      // 
      this.Column3.DataPropertyName = "BaseAmount";
      dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
      dataGridViewCellStyle3.Format = "n2";
      this.Column3.DefaultCellStyle = dataGridViewCellStyle3;
      this.Column3.HeaderText = "Base Amount";
      this.Column3.Name = "Column3";
      // 
      // Column4
      // 
      this.Column4.DataPropertyName = "Rate";
      dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
      dataGridViewCellStyle4.Format = "n2";
      this.Column4.DefaultCellStyle = dataGridViewCellStyle4;
      this.Column4.HeaderText = "Rate";
      this.Column4.Name = "Column4";
      // 
      // Column5
      // 
      this.Column5.DataPropertyName = "MinimumAmount";
      dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
      dataGridViewCellStyle5.Format = "n2";
      this.Column5.DefaultCellStyle = dataGridViewCellStyle5;
      this.Column5.HeaderText = "Result Minimum Amount";
      this.Column5.Name = "Column5";
      // 
      // Column6
      // 
      this.Column6.DataPropertyName = "MaximumAmount";
      dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
      dataGridViewCellStyle6.Format = "n2";
      this.Column6.DefaultCellStyle = dataGridViewCellStyle6;
      this.Column6.HeaderText = "Result Maximum Amount";
      this.Column6.Name = "Column6";
      // 
      // MatrixEdit
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size( 592, 373 );
      this.Controls.Add( this.dataGridViewBase1 );
      this.Controls.Add( this.switchEdit_Active );
      this.Controls.Add( this.nameEdit1 );
      this.Controls.Add( this.upperCaseEdit1 );
      this.Controls.Add( this.label2 );
      this.Controls.Add( this.label1 );
      this.MinimumSize = new System.Drawing.Size( 0, 0 );
      this.Name = "MatrixEdit";
      this.Text = "Matrix";
      this.Load += new System.EventHandler( this.MatrixEdit_Load );
      this.Controls.SetChildIndex( this.button_Cancel, 0 );
      this.Controls.SetChildIndex( this.button_Accept, 0 );
      this.Controls.SetChildIndex( this.label1, 0 );
      this.Controls.SetChildIndex( this.label2, 0 );
      this.Controls.SetChildIndex( this.upperCaseEdit1, 0 );
      this.Controls.SetChildIndex( this.nameEdit1, 0 );
      this.Controls.SetChildIndex( this.switchEdit_Active, 0 );
      this.Controls.SetChildIndex( this.dataGridViewBase1, 0 );
      ( ( ISupportInitialize )( this.bindingSource1 ) ).EndInit();
      ( ( ISupportInitialize )( this.dataGridViewBase1 ) ).EndInit();
      this.ResumeLayout( false );
      this.PerformLayout();

    }

    public MatrixEdit()
    {
      InitializeComponent();
    }

    /// <summary>
    /// Binding is done here rather than in InitializeComponent because DataSet is only assigned
    /// after construction.
    /// </summary>
    private void MatrixEdit_Load( object sender, EventArgs e )
    {
      dataGridViewBase1.SetDefaultsForADataGridView();

      ContextMenuStrip contextMenuStripMatrixLine = DataGridViewBase.GetContextMenuStripForADataGridView( dataGridViewBase1 );
      // The three menu items call the same handlers as the grid double-click, so menu and mouse
      // behave alike.
      contextMenuStripMatrixLine.Items.Add( new ToolStripMenuItem( "Add Matrix Line Details", Image.Add, new System.EventHandler( HandleAddEventMatrixLine ), Keys.F8 ) );
      contextMenuStripMatrixLine.Items.Add( new ToolStripMenuItem( "Edit Matrix Line Details", Image.Edit, new System.EventHandler( HandleEditEventMatrixLine ), Keys.F12 ) );
      contextMenuStripMatrixLine.Items.Add( new ToolStripMenuItem( "Delete Matrix Line Details", Image.Clear, new System.EventHandler( HandleDeleteEventMatrixLine ), Keys.F9 | Keys.Shift ) );
      bindingSource1.DataSource = DataSet.Tables["Matrix"];
      dataGridViewBase1.DataSource = DataSet.Tables["MatrixLine"];
      // Rows[0] throws if the "Matrix" table is empty, and the exception escapes Load uncaught.
      MatrixDR matrixDR = new MatrixDR( DataSet.Tables["Matrix"].Rows[0] );
      // An Oid of zero or less marks an unsaved record: Oid 0 gives the title "Matrix - NEW",
      // while Oid 17 with Description "Tax" gives "Matrix - Tax" and shows "17" in the status
      // panel.
      if( matrixDR.Oid <= 0 )
      {
        this.Text = this.Text + " - NEW";
      }
      else
      {
        this.Text = this.Text + " - " + matrixDR.Description;
        this.SetStatusPanelOid( matrixDR.Oid.ToString() );
      }
    }

    /// <summary>
    /// Permissions come from the first "SecurityCrud" row. No read right throws with its error text
    /// before the form is shown. No update right opens it read-only, with the reason in the status
    /// strip. Without that table, no restriction applies.
    /// </summary>
    public void Show()
    {
      // Determine whether this form will be read only
      DataTable dtSecurityCrud = null;
      if( DataSet.Tables.Contains( "SecurityCrud" ) )
      {
        dtSecurityCrud = DataSet.Tables["SecurityCrud"];

        SecurityCrudDR dataSecurityCrudDR = new SecurityCrudDR( dtSecurityCrud.Rows[0] );
        if( !dataSecurityCrudDR.Read )
        {
          throw new Exception( dataSecurityCrudDR.ReadErrorText );
        }

        if( !dataSecurityCrudDR.Update )
        {
          this.SetFormReadOnly();
          this.StatusStripText = dataSecurityCrudDR.UpdateErrorText;
        }
      }

      base.Show();
    }

    public override bool HandleAccept()
    {
      // Pushes any pending edit in the bound controls into the DataRow, so the value being typed
      // is included in what is saved.
      this.bindingSource1.EndEdit();

      try
      {
        // Set back into database
        CommonService service = ClientApplicationManager.Instance.Factory.GetCommonService();
        DataSet retDataSet = service.SetMatrixDataSet( this.DataSet );

        // The caller receives the DataSet returned by the service, not this form's own copy.
        if( this.AcceptHandler != null )
          this.AcceptHandler( retDataSet );

        return true;
      }
      catch( Exception exception )
      {
        // On failure the error stays on screen and false is returned.
        this.StatusStripText = exception.Message;
      }

      return false;
    }

    public override bool HandleCancel()
    {
      // Committing pending edits first lets GetMemberChangedDetails see the latest typed values.
      this.bindingSource1.EndEdit();

      string messageBoxText = HelperDataSet.GetMemberChangedDetails( this.DataSet );

      if( !String.IsNullOrEmpty( messageBoxText ) )
      {
        messageBoxText += "\r\n\r\nSave Changes?";
        DialogResult DialogResult = MessageBox.Show( messageBoxText, "WARNING : Changes not saved", MessageBoxButtons.YesNoCancel,
          MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1 );

        // Yes saves and lets the form close only if the save succeeded. Cancel keeps the form
        // open. No discards and notifies the caller.
        if( DialogResult == DialogResult.Yes )
        {
          if( this.HandleAccept() )
            return true;
          else
            return false;
        }
        else if( DialogResult == DialogResult.Cancel )
        {
          return false;
        }
        else if( DialogResult == DialogResult.No )
        {
          if( this.CancelHandler != null )
            this.CancelHandler( this.DataSet );

          return true;
        }
      }

      // With no detected changes, the form closes without calling CancelHandler.
      return true;
    }


    private void HandleAddEventMatrixLine( object sender, EventArgs e )
    {
      HandleAddMatrixLine();
    }

    private void HandleEditEventMatrixLine( object sender, EventArgs e )
    {
      this.HandleEditMatrixLine();
    }

    private void HandleDeleteEventMatrixLine( object sender, EventArgs e )
    {
      this.HandleDeleteMatrixLine();
    }

    private void AcceptCallbackMatrixLine( Object objRow )
    {
      if( this.IsDisposed )
      {
        // For some reason the form this Callback is expected to be used with was closed ( by means other than this Callback )
        // And hence this form has been disposed, so do not attempt to perform an action on this form in this method.
        return;
      }
      DataRow dataRow = objRow as DataRow;
      // The row has already been edited in place in the shared table, so the grid only needs to
      // bring it into view.
      dataGridViewBase1.SetRowVisibleInDataGridView( dataRow );
    }

    private void CancelAddCallbackMatrixLine( Object objRow )
    {
      if( this.IsDisposed )
      {
        // For some reason the form this Callback is expected to be used with was closed ( by means other than this Callback )
        // And hence this form has been disposed, so do not attempt to perform an action on this form in this method.
        return;
      }
      DataTable dataTable = this.DataSet.Tables["MatrixLine"];
      // Undoes the placeholder row that HandleAddMatrixLine added before opening the line editor.
      dataTable.Rows.Remove( objRow as DataRow );
    }

    private void HandleAddMatrixLine()
    {
      try
      {
        DataTable dataTable = this.DataSet.Tables["MatrixLine"];

        try
        {
          dataGridViewBase1.GetHighlightedDataRowFromDataGridView();
        }
        catch { }

        // The row is added to the table before the editor opens so the editor works on a live row.
        // If it is cancelled, CancelAddCallbackMatrixLine removes it again.
        DataRow dataRow = dataTable.NewRow(); // create a dummy row
        dataTable.Rows.Add( dataRow ); // then add it into the dataTable
        MatrixLineEdit matrixLineEdit = new MatrixLineEdit();
        matrixLineEdit.MdiParent = this.MdiParent;
        matrixLineEdit.DataRowPassed = dataRow;
        matrixLineEdit.CancelHandler = new Callback( this.CancelAddCallbackMatrixLine );
        matrixLineEdit.AcceptHandler = new Callback( this.AcceptCallbackMatrixLine );
        matrixLineEdit.StartPosition = FormStartPosition.CenterScreen;
        matrixLineEdit.Show();
      }
      catch( Exception exception )
      {
        this.StatusStripText = exception.Message;
      }
    }

    private void HandleEditMatrixLine()
    {
      try
      {
        DataRow dataRow = dataGridViewBase1.GetHighlightedDataRowFromDataGridView();

        MatrixLineEdit matrixLineEdit = new MatrixLineEdit();
        matrixLineEdit.MdiParent = this.MdiParent;
        matrixLineEdit.DataRowPassed = dataRow;
        // No CancelHandler is set, so a cancelled edit triggers no callback on this form.
        matrixLineEdit.AcceptHandler = new Callback( this.AcceptCallbackMatrixLine );
        matrixLineEdit.StartPosition = FormStartPosition.CenterScreen;
        matrixLineEdit.Show();
      }
      catch( Exception exception )
      {
        this.StatusStripText = exception.Message;
      }
    }

    private void HandleDeleteMatrixLine()
    {
      try
      {
        // With no highlighted row, the exception from this call appears in the status strip and
        // nothing is deleted.
        DataRow dataRow = dataGridViewBase1.GetHighlightedDataRowFromDataGridView();
        // Delete only marks an existing row as deleted, so the removal reaches the database
        // through HandleAccept. A row added since loading is removed outright.
        dataRow.Delete();
      }
      catch( Exception exception )
      {
        this.StatusStripText = exception.Message;
      }
    }
  }
}
