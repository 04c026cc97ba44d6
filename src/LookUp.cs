/*
 * A base user control that pairs a text box with browse, clear and edit buttons and holds an
 * integer Oid. Setting Value or IntValue stores the Oid and fills the box with a description
 * queried through SelectStatementFormat. lastSetTextDetails keeps that text, so GetLastTypedText
 * can tell when the user has typed something else. When focus leaves with changed text, the Oid is
 * zeroed and HandleLeaveWhenTextChanged runs, which by default opens the browse. InHandleBrowse
 * stops a second browse from opening, and the context menu shortcuts route to the same handlers as
 * the buttons.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace Veldazo
{
    public class LookUp : UserControl
    {
        /// <summary>
        /// Derived classes set this. SetTextDetailsGivenOid needs it for any non-zero Oid; without
        /// it the lookup fails and the box shows "OID=n".
        /// </summary>
        protected ServiceFactory Factory;

        /// <summary>
        /// True while a browse opened by this control is open. It is cleared by
        /// BrowseCancelCallback, by a failure in HandleBrowseWrapper and by derived accept
        /// callbacks.
        /// </summary>
        public bool InHandleBrowse = false;
        /// <summary>
        /// When still open, this window is focused instead of opening another.
        /// </summary>
        public BaseBrowseForm ActiveBrowseForm = null;

        public bool AutoCallHandleSearch;

        /// <summary>
        /// Zero means no record is selected.
        /// </summary>
        private int Oid;

        /// <summary>
        /// A String.Format pattern with {0} for the Oid. The query must return a column named
        /// Description.
        /// </summary>
        public string SelectStatementFormat;

        /// <summary>
        /// The text last written from the database, which GetLastTypedText compares against.
        /// </summary>
        private string lastSetTextDetails;

        private System.ComponentModel.IContainer components;
        protected GeneralTextEdit textEditCode;
        public Button buttonBrowse;
        public Button buttonEdit;
        public Button buttonClear;

        public LookUp()
        {

            InitializeComponent();
            MenuItem menuItem1 = new MenuItem("Search", new EventHandler(this.HandleSearchEvent), Shortcut.F2);
            MenuItem menuItem2 = new MenuItem("Edit Record", new System.EventHandler(this.HandleEditEvent), Shortcut.F12);
            MenuItem menuItem3 = new MenuItem("View Summary", new System.EventHandler(this.HandleViewSummaryEvent), Shortcut.F3);
            MenuItem menuItem4 = new MenuItem("Clear", new System.EventHandler(this.HandleClearEvent), Shortcut.F6);
            ContextMenu contextMenu1 = new ContextMenu();
            contextMenu1.MenuItems.Add(menuItem1);
            contextMenu1.MenuItems.Add(menuItem2);
            contextMenu1.MenuItems.Add(menuItem3);
            contextMenu1.MenuItems.Add(menuItem4);
            this.ContextMenu = contextMenu1;

            if (ClientApplicationManager.Instance.OnlyShowBrowseInAllLookups)
            {
                buttonBrowse.Visible = true;
                buttonClear.Visible = false;
                buttonEdit.Visible = false;
                // Only the browse button stays, so the default 190-wide control gives the text box
                // 170.
                textEditCode.Width = this.Width - buttonBrowse.Width;
            }
        }

        private void HandleEditEvent(object sender, System.EventArgs e)
        {
            // A menu shortcut fires even when the button is hidden or disabled, so the same state
            // is checked here.
            if ((this.ReadOnly) || (buttonEdit.Enabled == false))
            {
                this.StatusStripText = "Control is read only or edit button is disabled";
                return;
            }

            HandleEdit();
        }

        private void HandleViewSummaryEvent(object sender, System.EventArgs e)
        {
            HandleViewSummary();
        }

        private void HandleSearchEvent(object sender, EventArgs e)
        {
            if ((this.ReadOnly) || (buttonBrowse.Enabled == false))
            {
                this.StatusStripText = "Control is read only or browse button is disabled";
                return;
            }

            HandleBrowseWrapper();
        }

        private void HandleClearEvent(object sender, System.EventArgs e)
        {
            if ((this.ReadOnly) || (buttonClear.Enabled == false))
            {
                this.StatusStripText = "Control is read only or clear button is disabled";
                return;
            }
            HandleClear();
        }
        
        private void LookUp_Load(object sender, EventArgs e)
        {
            Form myParentForm = this.FindForm();

            buttonBrowse.Image = Image.Look;
            buttonEdit.Image = Image.Edit;
            buttonClear.Image = Image.Clear;

        }

        /// <summary>
        /// Returns the box text only when it differs from the text last loaded. If the box shows
        /// "AB12 Smith" as loaded, the result is ""; after the user types "AB", the result is "AB".
        /// </summary>
        public string GetLastTypedText
        {
            get
            {
                string str = textEditCode.Text;

                if (String.IsNullOrEmpty(str))
                {
                    str = "";
                    // As a side effect, an empty box clears the stored Oid.
                    Value = null;
                }
                
                if (String.IsNullOrEmpty(lastSetTextDetails))
                {
                    lastSetTextDetails = "";
                }

                if (str != lastSetTextDetails)
                {
                    return str;
                }

                return "";
            }
        }

        public string Text
        {
            get
            {
                if (textEditCode == null)
                {
                    return "";
                }

                return textEditCode.Text;
            }
        }


        /// <summary>
        /// use SetTextDetailsGivenOid to set the text of the control
        /// this does not save the oid to the control
        /// </summary>
        public void RefreshTextDetails()
        {

            // The returned text is not stored in lastSetTextDetails.
            SetTextDetailsGivenOid(Oid);
            
        }

        /// <summary>
        /// Sets the value again once its record has been edited, so the edited description shows: the
        /// setter skips an unchanged value, so it goes through 0.
        /// </summary>
        public void ReloadValue()
        {
            int oid = IntValue;
            IntValue = 0;
            // If oid is already 0, both assignments just clear the box.
            IntValue = oid;
        }

    private string SetTextDetailsGivenOid(int oid)
        {
            try
            {
                // An Oid of 0 clears the box without querying.
                if (oid == 0)
                {
                    textEditCode.Text = "";
                }
                else
                {
                    CommonService myCommonService = Factory.GetCommonService();

                    // An Oid of 42 with "... WHERE oid = {0}" gives "... WHERE oid = 42".
                    string SQLString = String.Format(SelectStatementFormat, oid);

                    System.Data.DataSet ds = myCommonService.GetDataSetFromSql(SQLString);

                    if (ds == null)
                    {
                        throw new Exception("LookUp.SetTextDetailsGivenOid :: Load from the database failed");
                    }

                    System.Data.DataTable dt = ds.Tables[0];

                    // Zero or several rows show "Oid=42" in place of a description.
                    if (dt.Rows.Count == 1)
                    {
                        string description = HelperObject.ObjectToString(dt.Rows[0]["Description"]).Trim();

                        textEditCode.Text = description;
                    } else {
                        textEditCode.Text = "Oid=" + oid;
                    }

                }

            }
            catch (Exception ex)
            {

                // On a failure the message goes to a parent BaseForm's status strip if there is
                // one, and the box shows "OID=42".
                BaseForm myParentForm = FindForm() as BaseForm;

                if (myParentForm != null)
                    myParentForm.StatusStripText = ex.Message;

                textEditCode.Text = "OID=" + oid;
            
            }

            // Returns the text actually shown, so the Value setter can record it as
            // lastSetTextDetails.
            return textEditCode.Text;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
        [Bindable(false), Browsable(false)]
        public new object Tag
        {
            get
            {
                return base.Tag;
            }
            set
            {
                base.Tag = value;
            }
        }

        [Localizable(false), System.ComponentModel.Bindable(true)]
        public object Value
        {
            get
            {
                return Oid;
            }
            set
            {
                int prevOid = Oid;

                // The value is converted with ObjectToInt, so Value and IntValue always hold the
                // same integer.
                Oid = HelperObject.ObjectToInt(value);

                if (Oid == 0)
                {
                    // lastSetTextDetails is left as it was; an empty box then yields "" from
                    // GetLastTypedText anyway.
                    textEditCode.Text = "";

                } else {
                    
                    // In the designer no query is run.
                    if (!this.DesignMode) {
                      
                        // The database is only queried when the Oid changes. The second check
                        // reloads when the same Oid is reassigned after the user emptied the box.
                        if ( prevOid != Oid ) {

                            lastSetTextDetails = SetTextDetailsGivenOid(Oid);

                        }

                        if (String.IsNullOrEmpty(textEditCode.Text))
                        {
                            lastSetTextDetails = SetTextDetailsGivenOid(Oid);

                        }
                        
                    }

                }

            }

        }

        [Localizable(false)]
        [Bindable(false)]
        public string Code
        {
            // Returns the text up to the first space: "AB12 Smith" gives "AB12", and text with no
            // space is returned whole.
            get
            {
                if (!String.IsNullOrEmpty(Text))
                {
                    int spaceIndex = Text.IndexOf(' ');
                    if (spaceIndex < 0)
                    {
                        return Text;
                    }
                    return Text.Substring(0, spaceIndex);
                }
                return "";
            }
        }

        [Localizable(false)]
        [Bindable(false)]
        public int IntValue
        {
            get
            {
                return Oid;
            }
            set
            {
                // Goes through Value, so the same loading rules apply.
                Value = value;

            }

        }

        public Boolean ReadOnly
        {
            get
            {
                return textEditCode.ReadOnly;
            }
            set
            {
                // The three buttons are hidden, and the box grows by three button widths: 130 plus
                // 60 gives 190.
                if (value == true)
                {
                    textEditCode.ReadOnly = true;
                    buttonBrowse.Visible = false;
                    buttonClear.Visible = false;
                    buttonEdit.Visible = false;
                    int buttonWidth = buttonBrowse.Size.Width;
                    System.Drawing.Size size = textEditCode.Size;
                    size.Width = size.Width + buttonWidth * 3;
                    textEditCode.Size = size;
                }
                else
                {
                    textEditCode.ReadOnly = false;
                    if (!ClientApplicationManager.Instance.OnlyShowBrowseInAllLookups)
                    {
                        buttonBrowse.Visible = true;
                        buttonClear.Visible = true;
                        buttonEdit.Visible = true;
                        // The width is computed from the control's own width here: 190 minus 60
                        // gives 130.
                        textEditCode.Width = this.Width - buttonBrowse.Width * 3;
                    }
                    else
                    {
                        buttonBrowse.Visible = true;
                        buttonClear.Visible = false;
                        buttonEdit.Visible = false;
                        textEditCode.Width = this.Width - buttonBrowse.Width;
                    }
                }

            }
        }

        public string StatusStripText
        {
            set
            {

                // Unlike the virtual handlers below, setting this throws when the control is not
                // on a BaseForm.
                BaseForm myParentForm = FindForm() as BaseForm;

                if (myParentForm != null)
                {
                    myParentForm.StatusStripText = value;
                }
                else
                {
                    throw new Exception("Lookup.StatusStripText() :: BaseForm not found");
                }
            }

        }

        public void ChechAndCallHandleSearchThisControlInABrowseWindow()
        {
            BaseBrowseForm myParentForm = FindForm() as BaseBrowseForm;

            // The search is rerun only inside a BaseBrowseForm and only when AutoCallHandleSearch
            // is set.
            if (myParentForm != null && AutoCallHandleSearch)
            {
                myParentForm.HandleSearch();
            }
        }

        public virtual void HandleViewSummary()
        {
            string msg = "Summary for this item is not available";
            BaseForm myParentForm = FindForm() as BaseForm;
            if (myParentForm != null)
            {
                myParentForm.StatusStripText = msg;

            }
            else
            {
                throw new Exception(msg);
            }

        }

        public virtual void HandleEdit()
        {
            string msg = "LookUpM2.HandleEdit :: Not Implemented in derived form";
            BaseForm myParentForm = FindForm() as BaseForm;
            if (myParentForm != null)
            {
                myParentForm.StatusStripText = msg;
            }
            else
            {
                throw new Exception(msg);
            }
        }

        public virtual void HandleClear()
        {
            // Setting 0 through IntValue clears both the Oid and the box.
            IntValue = 0;
            textEditCode.Focus();
        }

        public virtual void HandleLeaveWhenTextChanged()
        {
            HandleBrowseWrapper();
        }

        private void DisplayBrowseAlreadyActiveErrorMessage()
        {
            // If the browse is still open, the typed text is replaced by the current Oid's
            // description and the browse is focused. Otherwise the user is told to select the
            // search window.
            if ((ActiveBrowseForm != null) && (!ActiveBrowseForm.IsDisposed))
            {
                this.RefreshTextDetails();
                ActiveBrowseForm.Focus();
            }
            else
            {
                BaseForm myParentForm = ParentForm as BaseForm;

                if (myParentForm != null)
                myParentForm.StatusStripText = "Select search window ....";
            }
        }

        private void HandleBrowseWrapper()
        {
            try 
            {
                // InHandleBrowse keeps a second browse from opening while one is active.
                if (!InHandleBrowse)
                {
                    HandleBrowse();    
                } else {

                    DisplayBrowseAlreadyActiveErrorMessage();
                }
               
            }
            catch (Exception exc)
            {
                // The flag is reset so that a failed browse does not block later ones.
                InHandleBrowse = false;
                BaseForm myParentForm = this.ParentForm as BaseForm;
                if (myParentForm != null)
                {
                    myParentForm.StatusStripText = exc.Message;
                } else {
                    // With no BaseForm parent the exception goes to BaseForm.DisplayException.
                    BaseForm.DisplayException(exc);
                
                }
            }

        }

        public virtual void HandleBrowse()
        {
            string msg = "LookUpM2.HandleBrowse :: Not Implemented in derived form";
            BaseForm myParentForm = FindForm() as BaseForm;
            if (myParentForm != null)
            {
                myParentForm.StatusStripText = msg;
            }
            else
            {
                throw new Exception(msg);
            }
        }

        public virtual void BrowseCancelCallback(object callbackObject)
        {
            if (this.IsDisposed)
            {
                return;
            }

            InHandleBrowse = false; 
            this.Focus();
        }

        private void buttonEdit_Click(object sender, System.EventArgs e)
        {
            HandleEdit();

        }

        private void buttonClear_Click(object sender, System.EventArgs e)
        {

            HandleClear();

        }

        private void buttonBrowse_Click(object sender, EventArgs e)
        {
            HandleBrowseWrapper();
        }

        private void LookUpM2_Leave(object sender, EventArgs e)
        {
            // Under Mono the main window, as it activates a window (when another closes, say), raises Leave on
            // the look-up that keeps the focus there. While the windows still have the look-up as their active
            // control (so they have too as the focus moves into another look-up), a Leave counts once the
            // focus has gone.
            Control active = TopLevelControl;
            // Walks down the ActiveControl chain from the top-level form until it reaches this
            // control or a non-container, finding what the form treats as active.
            while (active is ContainerControl && active != this)
            {
                active = ((ContainerControl)active).ActiveControl;
            }
            if (active != this)
            {
                // The value is read before LeftWithTextChanged runs, because a found match reloads
                // the text and makes GetLastTypedText return "".
                bool typed = GetLastTypedText != "";
                LeftWithTextChanged();
                if (typed && InHandleBrowse && active != null)
                {
                    // Under Mono a button pressed with the mouse takes the mouse once the browse is open and clicks on its
                    // release; as on .NET, where the browse taking the focus ends the press, the press lets the mouse go.
                    MouseEventHandler letGo = delegate { active.Capture = false; };
                    active.MouseDown += letGo;
                    // The removal is posted with BeginInvoke, so the handler covers only presses
                    // handled before it runs.
                    BeginInvoke(new MethodInvoker(delegate { active.MouseDown -= letGo; }));
                }
            }
            else
            {
                // The form still lists this look-up as active. The check waits until queued focus
                // changes are processed and goes on only if focus really left.
                BeginInvoke(new MethodInvoker(delegate { if (!ContainsFocus) LeftWithTextChanged(); }));
            }
        }

        private void LeftWithTextChanged()
        {
            if (GetLastTypedText != "")
            {
                if (!InHandleBrowse)
                {
                    BaseForm myParentForm = this.ParentForm as BaseForm;
                    if (myParentForm != null)
                    {
                        // Nothing runs while the form has a close request, so closing does not
                        // trigger a search or browse.
                        if ((myParentForm.FormCloseRequestBy == BaseForm.enumFormCloseRequestedBy.None))
                        {
                            // The Oid is zeroed directly, not through Value, so the typed text
                            // stays for HandleLeaveWhenTextChanged to read. Any Oid set afterwards
                            // then differs from 0 and reloads its description.
                            Oid = 0;
                            HandleLeaveWhenTextChanged();
                        }
                    }
                }
                else
                {
                   
                    this.DisplayBrowseAlreadyActiveErrorMessage();
                }
            }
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
        /// The buttons at x 130, 150 and 170, each 20 wide, sit right of the 130-wide text box in a
        /// 190-wide control. The width sums in the constructor and ReadOnly rely on this layout.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonBrowse = new Button();
            this.buttonClear = new Button();
            this.buttonEdit = new Button();
            this.textEditCode = new GeneralTextEdit();
            this.SuspendLayout();
            // 
            // buttonBrowse
            // 
            this.buttonBrowse.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonBrowse.FlatStyle = FlatStyle.Popup;
            this.buttonBrowse.Location = new System.Drawing.Point(170, 0);
            this.buttonBrowse.Margin = new Padding(1);
            this.buttonBrowse.Name = "buttonBrowse";
            this.buttonBrowse.Size = new System.Drawing.Size(20, 20);
            this.buttonBrowse.TabIndex = 7;
            this.buttonBrowse.TabStop = false;
            this.buttonBrowse.Click += new System.EventHandler(this.buttonBrowse_Click);
            // 
            // buttonClear
            // 
            this.buttonClear.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonClear.FlatStyle = FlatStyle.Popup;
            this.buttonClear.Location = new System.Drawing.Point(150, 0);
            this.buttonClear.Margin = new Padding(1);
            this.buttonClear.Name = "buttonClear";
            this.buttonClear.Size = new System.Drawing.Size(20, 20);
            this.buttonClear.TabIndex = 6;
            this.buttonClear.TabStop = false;
            this.buttonClear.Click += new System.EventHandler(this.buttonClear_Click);
            // 
            // buttonEdit
            // 
            this.buttonEdit.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonEdit.FlatStyle = FlatStyle.Popup;
            this.buttonEdit.Location = new System.Drawing.Point(130, 0);
            this.buttonEdit.Margin = new Padding(1);
            this.buttonEdit.Name = "buttonEdit";
            this.buttonEdit.Size = new System.Drawing.Size(20, 20);
            this.buttonEdit.TabIndex = 5;
            this.buttonEdit.TabStop = false;
            this.buttonEdit.Click += new System.EventHandler(this.buttonEdit_Click);
            // 
            // textEditCode
            // 
            this.textEditCode.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.textEditCode.CausesValidation = false;
            this.textEditCode.Location = new System.Drawing.Point(0, 0);
            this.textEditCode.Name = "textEditCode";
            this.textEditCode.Size = new System.Drawing.Size(130, 20);
            this.textEditCode.TabIndex = 4;
            // 
            // LookUp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.buttonBrowse);
            this.Controls.Add(this.buttonClear);
            this.Controls.Add(this.buttonEdit);
            this.Controls.Add(this.textEditCode);
            this.Name = "LookUp";
            this.Size = new System.Drawing.Size(190, 20);
            this.Load += new System.EventHandler(this.LookUp_Load);
            this.Leave += new System.EventHandler(this.LookUpM2_Leave);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }

}
