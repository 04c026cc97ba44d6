using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VeldazoClient;

namespace Veldazo {
	/// <summary>
	/// Base search-and-browse window. Derived forms override the virtual Handle methods; the
	/// defaults only report on the status strip.
	/// </summary>
	public class BaseBrowseForm : BaseForm {
		private System.ComponentModel.IContainer components;
		public Button button_Search;
		public Button button_Clear;
		private bool inLookup;

		#region Base startup
		protected override void Dispose( bool disposing ) {
			if( disposing && components != null ) {
				components.Dispose();
			}
			base.Dispose( disposing );
		}
		private void InitializeComponent() {
			ComponentResourceManager resources = new ComponentResourceManager( typeof( BaseBrowseForm ) );
			this.button_Search = new Button();
			this.button_Clear = new Button();
			this.SuspendLayout();
			//
			// button_Cancel
			//
			this.button_Cancel.BackColor = System.Drawing.Color.White;
			this.button_Cancel.ForeColor = System.Drawing.Color.Black;
			this.button_Cancel.Image = ( ( System.Drawing.Image )( resources.GetObject( "button_Cancel.Image" ) ) );
			this.button_Cancel.Location = new System.Drawing.Point( 489, 325 );
			this.button_Cancel.UseVisualStyleBackColor = false;
			//
			// button_Accept
			//
			this.button_Accept.BackColor = System.Drawing.Color.White;
			this.button_Accept.ForeColor = System.Drawing.Color.Black;
			this.button_Accept.Image = ( ( System.Drawing.Image )( resources.GetObject( "button_Accept.Image" ) ) );
			this.button_Accept.Location = new System.Drawing.Point( 379, 325 );
			this.button_Accept.UseVisualStyleBackColor = false;
			//
			// button_Search
			//
			this.button_Search.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.button_Search.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.button_Search.Location = new System.Drawing.Point( 159, 325 );
			this.button_Search.Name = "button_Search";
			this.button_Search.Size = new System.Drawing.Size( 100, 23 );
			this.button_Search.TabIndex = 90;
			this.button_Search.Text = "Search (F2/F5)";
			this.button_Search.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.button_Search.UseVisualStyleBackColor = true;
			this.button_Search.Click += new System.EventHandler( this.button_Search_Click );
			//
			// button_Clear
			//
			this.button_Clear.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.button_Clear.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.button_Clear.Location = new System.Drawing.Point( 269, 325 );
			this.button_Clear.Name = "button_Clear";
			this.button_Clear.Size = new System.Drawing.Size( 100, 23 );
			this.button_Clear.TabIndex = 91;
			this.button_Clear.Text = "Clear (F6)";
			this.button_Clear.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.button_Clear.UseVisualStyleBackColor = true;
			this.button_Clear.Click += new System.EventHandler( this.button_Clear_Click );
			//
			// BaseBrowseForm
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size( 592, 373 );
			this.Controls.Add( this.button_Clear );
			this.Controls.Add( this.button_Search );
			this.Icon = ( ( System.Drawing.Icon )( resources.GetObject( "$this.Icon" ) ) );
			this.Location = new System.Drawing.Point( 0, 0 );
			this.MinimizeBox = false;
			this.Name = "BaseBrowseForm";
			this.Text = "BaseBrowseForm";
			this.Load += new System.EventHandler( this.BaseBrowseForm_Load );
			this.Controls.SetChildIndex( this.button_Accept, 0 );
			this.Controls.SetChildIndex( this.button_Cancel, 0 );
			this.Controls.SetChildIndex( this.button_Search, 0 );
			this.Controls.SetChildIndex( this.button_Clear, 0 );
			this.ResumeLayout( false );
			this.PerformLayout();
		}
		#endregion Base startup
		#region Constructors

		public BaseBrowseForm() {
			InitializeComponent();
			InLookup = false;
		}
		#endregion Constructors
		#region Member access functions

		public bool InLookup {
			get {
				return inLookup;
			}
			// This also relabels the accept button. Set it before SetDefaultControlDetails,
			// because the menu reads InLookup only when it is built.
			set {
				inLookup = value;
				if( inLookup ) {
					button_Accept.Text = "Select (F10)";
					button_Accept.Image = Image.Accept;
				} else {
					button_Accept.Text = "Edit(F12/F10)";
					button_Accept.Image = Image.Edit;
				}
			}
		}
		#endregion Member access functions
		#region User Interface Code

		private void HandleAddEvent( object sender, EventArgs e ) {
			HandleAdd();
		}
		private void HandleEditEvent( object sender, EventArgs e ) {
			HandleEdit();
		}
		private void HandleViewSummaryEvent( object sender, EventArgs e ) {
			HandleViewSummary();
		}
		private void HandleDeleteEvent( object sender, EventArgs e ) {
			HandleDelete();
		}
		/// <summary>
		/// This closes the form with Accept as the reason, which is how a record is selected in
		/// lookup mode.
		/// </summary>
		private void HandleAcceptEvent( object sender, EventArgs e ) {
			// The default handle for Accept is Edit. We want to use this event
			// for Edit button and menu selections.
			FormCloseRequestBy = enumFormCloseRequestedBy.Accept;
			this.Close();
		}
		private void HandleSearchEvent( object sender, EventArgs e ) {
			HandleSearch();
		}
		private void HandleClearEvent( object sender, EventArgs e ) {
			HandleClear();
		}
		/// <summary>
		/// Items are appended to any existing context menu. Search and Clear shortcuts are added
		/// only if their buttons are visible at this moment, so set visibility first. F10 means
		/// Select in a lookup and Edit otherwise. A null grid gets no double-click handler but is
		/// still passed on for grid defaults.
		/// </summary>
		protected void SetDefaultControlDetails( DataGridViewBase dataGridView ) {
			ContextMenuStrip myRecordMenu = ContextMenuStrip;
			if( myRecordMenu == null ) {
				myRecordMenu = new ContextMenuStrip();
				this.ContextMenuStrip = myRecordMenu;
			}
			AddMenuItem( myRecordMenu, "Add New Record", Image.Add, HandleAddEvent, Keys.F8 ).Name = "AddMenu";
			AddMenuItem( myRecordMenu, "Edit Record", Image.Edit, HandleEditEvent, Keys.F12 );
			AddMenuItem( myRecordMenu, "Delete Record", Image.Clear, HandleDeleteEvent, Keys.F9 | Keys.Shift );
			if( InLookup ) {
				//If we are in a lookup (selecting a record), 
				//then we do not want edit F12 as an option, we 
				//are not yet in record edit mode.
				AddMenuItem( myRecordMenu, "Select", Image.Accept, HandleAcceptEvent, Keys.F10 );
			} else {
				AddMenuItem( myRecordMenu, "Edit Record (alternate shortcut)", Image.Edit, HandleEditEvent, Keys.F10 );
			}

			if( this.button_Search.Visible ) {
				AddMenuItem( myRecordMenu, "Search", Image.Look, HandleSearchEvent, Keys.F5 );
				AddMenuItem( myRecordMenu, "Search (alternate shortcut)", Image.Look, HandleSearchEvent, Keys.F2 );
			}
			AddMenuItem( myRecordMenu, "View Summary", Image.Look, HandleViewSummaryEvent, Keys.F3 );
			if( this.button_Clear.Visible ) {
				AddMenuItem( myRecordMenu, "Clear", Image.Clear, HandleClearEvent, Keys.F6 );
			}
			if( dataGridView != null ) {
				dataGridView.DoubleClick += new EventHandler( this.grid_DoubleClick );
			}
			BaseForm.SetDefaultsForADataGridView( dataGridView );
		}
		/// <summary>
		/// The key is set once the item is in the menu: Mono's constructor that takes a key drops it, and Mono runs
		/// an item that enters a menu with its key from any window of the main window (F10 in an edit window would
		/// edit in the browse behind it). ProcessCmdKey runs the items of this window's menu by their keys.
		/// </summary>
		protected ToolStripMenuItem AddMenuItem( ContextMenuStrip menu, string text, System.Drawing.Image image, EventHandler onClick, Keys keys ) {
			ToolStripMenuItem item = new ToolStripMenuItem( text, image, onClick );
			menu.Items.Add( item );
			item.ShortcutKeys = keys;
			return item;
		}
		protected override bool ProcessCmdKey( ref Message msg, Keys keyData ) {
			if( ContextMenuStrip != null ) {
				foreach( ToolStripItem item in ContextMenuStrip.Items ) {
					ToolStripMenuItem menuItem = item as ToolStripMenuItem;
					if( menuItem != null && menuItem.Enabled && menuItem.ShortcutKeys == keyData ) {
						menuItem.PerformClick();
						return true;
					}
				}
			}
			return base.ProcessCmdKey( ref msg, keyData );
		}
		/// <summary>
		/// Double-click selects and closes in a lookup, and edits the record otherwise.
		/// </summary>
		private void grid_DoubleClick( object sender, EventArgs e ) {
			if( InLookup ) {
				FormCloseRequestBy = enumFormCloseRequestedBy.Accept;
				this.Close();
			} else {
				HandleEdit();
			}
		}
		/// <summary>
		/// Cancel always closes the form; the delegate, when set, runs with a null argument once the
		/// form has closed (under Mono a look-up that it focuses while the browse still closes gets a
		/// Leave as the browse goes, and opens its browse again).
		/// </summary>
		public override bool HandleCancel() {
			// Default handling for Browse forms is to call a delegate.
			if( CancelHandler != null ) {
				FormClosed += delegate { CancelHandler( null ); };
			}
			return true; // Tell form yes, it should close.
		}
		/// <summary>
		/// These defaults only report that the action is not available; derived forms override the
		/// ones they support.
		/// </summary>
		public virtual void HandleSearch() {
			StatusStripText = "BaseBrowseFormM2.HandleSearch :: Not Implemented in derived form";
		}
		public virtual void HandleClear() {
			StatusStripText = "BaseBrowseFormM2.HandleClear :: Not Implemented in derived form";
		}
		public virtual void HandleAdd() {
			StatusStripText = "Add NOT permitted within this application.";
		}
		public virtual void HandleEdit() {
			StatusStripText = "Edit NOT permitted within this application.";
		}
		public virtual void HandleViewSummary() {
			StatusStripText = "Summary View not avaliable for this record.";
		}

		public virtual void HandleDelete() {
			StatusStripText = "Delete NOT permitted within this application.";
		}
		#region Form and Control Event handle routines
		private void button_Search_Click( object sender, EventArgs e ) {
			HandleSearch();
		}
		private void button_Clear_Click( object sender, EventArgs e ) {
			HandleClear();
		}
		private void testToolStripMenuItem_Click( object sender, EventArgs e ) {
			MessageBox.Show( "F11" );
		}
		/// <summary>
		/// The button images are set at load rather than in InitializeComponent.
		/// </summary>
		private void BaseBrowseForm_Load( object sender, EventArgs e ) {
			button_Clear.Image = Image.Clear;
			button_Search.Image = Image.Look;
			// Under Mono a look-up's Leave shows its browse before the Tab or click that raised it focuses its target,
			// in the window behind; the browse, still in front, takes the focus back once that is done.
			BeginInvoke( new MethodInvoker( delegate {
				if( MdiParent != null && MdiParent.ActiveMdiChild == this && !ContainsFocus ) {
					Focus();
				}
			} ) );
		}
		#endregion
		#endregion Code
	}
}
