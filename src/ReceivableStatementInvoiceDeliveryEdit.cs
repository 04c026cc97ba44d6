/*
 * A form for choosing or creating the email contact points that a receivable account's statements
 * and invoices are sent to. LoadDetails must be called with an account oid before any button is
 * used. It loads the account data set and the main entity's data set into two fields, binds the
 * entity's ContactPoint table to the grid, and shows the current statement and invoice points. The
 * Set buttons use the highlighted grid row, which must be an email; the Create buttons first save
 * a new email contact point. Either way, the oid is then written into the Account or
 * ReceivableAccount row and the whole receivable data set is saved, with the field replaced by
 * what the service returns. LoadDetails and every button handler catch errors and put the message
 * in the status strip.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Veldazo
{
    public class ReceivableStatementInvoiceDeliveryEdit : BaseForm
    {
		private System.ComponentModel.IContainer components;
        private UpperCaseEdit upperCaseEdit1;
        private System.Windows.Forms.Label label2;
        private EntityLookup entityLookup1;
        private System.Windows.Forms.Label label4;
        private DataGridViewBase dataGridViewBase_ContactPoints;
        /// <summary>
        /// Receivable account data set fetched by LoadDetails and replaced by the service's
        /// returned data set after each save, so later edits build on the saved copy. It stays null
        /// until LoadDetails runs, so buttons pressed earlier fail into the status strip.
        /// </summary>
        private DataSet ReceivableDS;
        /// <summary>
        /// Main entity data set; its ContactPoint table is the grid's data source and gains a row
        /// each time CreateContactPoint succeeds.
        /// </summary>
        private DataSet EntityDS;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Column8;
        private System.Windows.Forms.DataGridViewTextBoxColumn colType;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDescription;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAddress;
        private System.Windows.Forms.Label label1;
        private ContactPointLookUp contactPointLookUp_Statement;
        private ContactPointLookUp contactPointLookUp_Invoice;
        private System.Windows.Forms.Label label3;
        private Button button_SetStatement;
        private Button button_SetInvoice;
        private Button button_CreateStatement;
        private Button button_CreateInvoice;
        private GeneralTextEdit generalTextEdit_Statement;
        private GeneralTextEdit generalTextEdit_Invoice;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private Button button_EditAccount;
        private Button button_EditEntity;

	    protected override void Dispose(bool disposing) {

			if (disposing && (components != null)) {

				components.Dispose();

		    }

			base.Dispose(disposing);

		}
		
		/// <summary>
		/// Hides the Accept button and relabels Cancel. The grid's four columns bind by
		/// DataPropertyName to ContactPoint columns, and only Active is left editable.
		/// </summary>
		private void InitializeComponent() {
            this.upperCaseEdit1 = new Veldazo.UpperCaseEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.entityLookup1 = new Veldazo.EntityLookup();
            this.label4 = new System.Windows.Forms.Label();
            this.dataGridViewBase_ContactPoints = new Veldazo.DataGridViewBase();
            this.Column8 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label1 = new System.Windows.Forms.Label();
            this.contactPointLookUp_Statement = new Veldazo.ContactPointLookUp();
            this.contactPointLookUp_Invoice = new Veldazo.ContactPointLookUp();
            this.label3 = new System.Windows.Forms.Label();
            this.button_SetStatement = new Button();
            this.button_SetInvoice = new Button();
            this.button_CreateStatement = new Button();
            this.button_CreateInvoice = new Button();
            this.generalTextEdit_Statement = new Veldazo.GeneralTextEdit();
            this.generalTextEdit_Invoice = new Veldazo.GeneralTextEdit();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.button_EditAccount = new Button();
            this.button_EditEntity = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase_ContactPoints)).BeginInit();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(594, 535);
            this.button_Cancel.Text = "Close (ESC)";
            // 
            // button_Accept
            // 
            this.button_Accept.Location = new System.Drawing.Point(437, 535);
            this.button_Accept.Size = new System.Drawing.Size(151, 22);
            this.button_Accept.Text = "Accept (F10) Invisible";
            this.button_Accept.Visible = false;
            // 
            // upperCaseEdit1
            // 
            this.upperCaseEdit1.BackColor = System.Drawing.Color.DimGray;
            this.upperCaseEdit1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.upperCaseEdit1.ForeColor = System.Drawing.Color.Magenta;
            this.upperCaseEdit1.Location = new System.Drawing.Point(12, 24);
            this.upperCaseEdit1.Name = "upperCaseEdit1";
            this.upperCaseEdit1.ReadOnly = true;
            this.upperCaseEdit1.Size = new System.Drawing.Size(100, 20);
            this.upperCaseEdit1.TabIndex = 1;
            this.upperCaseEdit1.TabStop = false;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(12, 4);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(118, 20);
            this.label2.TabIndex = 0;
            this.label2.Text = "Code";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // entityLookup1
            // 
            this.entityLookup1.IntValue = 0;
            this.entityLookup1.Location = new System.Drawing.Point(118, 24);
            this.entityLookup1.Name = "entityLookup1";
            this.entityLookup1.ReadOnly = true;
            this.entityLookup1.Size = new System.Drawing.Size(561, 20);
            this.entityLookup1.TabIndex = 3;
            this.entityLookup1.TabStop = false;
            this.entityLookup1.Value = ((object)(0));
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(118, 4);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(561, 20);
            this.label4.TabIndex = 2;
            this.label4.Text = "Entity";
            this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // dataGridViewBase_ContactPoints
            // 
            this.dataGridViewBase_ContactPoints.AllowUserToAddRows = false;
            this.dataGridViewBase_ContactPoints.AllowUserToDeleteRows = false;
            this.dataGridViewBase_ContactPoints.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.dataGridViewBase_ContactPoints.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewBase_ContactPoints.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column8,
            this.colType,
            this.colDescription,
            this.colAddress});
            this.dataGridViewBase_ContactPoints.Location = new System.Drawing.Point(12, 85);
            this.dataGridViewBase_ContactPoints.Name = "dataGridViewBase_ContactPoints";
            this.dataGridViewBase_ContactPoints.Size = new System.Drawing.Size(667, 316);
            this.dataGridViewBase_ContactPoints.TabIndex = 4;
            // 
            // Column8
            // 
            this.Column8.DataPropertyName = "Active";
            this.Column8.FillWeight = 50F;
            this.Column8.HeaderText = "Active";
            this.Column8.Name = "Column8";
            // 
            // colType
            // 
            this.colType.DataPropertyName = "TypeDescription";
            this.colType.HeaderText = "Type";
            this.colType.Name = "colType";
            this.colType.ReadOnly = true;
            // 
            // colDescription
            // 
            this.colDescription.DataPropertyName = "Description";
            this.colDescription.FillWeight = 200F;
            this.colDescription.HeaderText = "Description";
            this.colDescription.Name = "colDescription";
            this.colDescription.ReadOnly = true;
            // 
            // colAddress
            // 
            this.colAddress.DataPropertyName = "SingleLineAddress";
            this.colAddress.FillWeight = 200F;
            this.colAddress.HeaderText = "Address";
            this.colAddress.Name = "colAddress";
            this.colAddress.ReadOnly = true;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.Location = new System.Drawing.Point(15, 410);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(231, 20);
            this.label1.TabIndex = 5;
            this.label1.Text = "Current Statement Contact Point";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // contactPointLookUp_Statement
            // 
            this.contactPointLookUp_Statement.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.contactPointLookUp_Statement.IntValue = 0;
            this.contactPointLookUp_Statement.Location = new System.Drawing.Point(15, 430);
            this.contactPointLookUp_Statement.Name = "contactPointLookUp_Statement";
            this.contactPointLookUp_Statement.ReadOnly = true;
            this.contactPointLookUp_Statement.Size = new System.Drawing.Size(231, 20);
            this.contactPointLookUp_Statement.TabIndex = 6;
            this.contactPointLookUp_Statement.Value = ((object)(0));
            // 
            // contactPointLookUp_Invoice
            // 
            this.contactPointLookUp_Invoice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.contactPointLookUp_Invoice.IntValue = 0;
            this.contactPointLookUp_Invoice.Location = new System.Drawing.Point(15, 499);
            this.contactPointLookUp_Invoice.Name = "contactPointLookUp_Invoice";
            this.contactPointLookUp_Invoice.ReadOnly = true;
            this.contactPointLookUp_Invoice.Size = new System.Drawing.Size(231, 20);
            this.contactPointLookUp_Invoice.TabIndex = 12;
            this.contactPointLookUp_Invoice.Value = ((object)(0));
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label3.Location = new System.Drawing.Point(15, 476);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(231, 20);
            this.label3.TabIndex = 11;
            this.label3.Text = "Invoice Contact Point";
            this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // button_SetStatement
            // 
            this.button_SetStatement.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_SetStatement.Location = new System.Drawing.Point(252, 427);
            this.button_SetStatement.Name = "button_SetStatement";
            this.button_SetStatement.Size = new System.Drawing.Size(113, 23);
            this.button_SetStatement.TabIndex = 7;
            this.button_SetStatement.Text = "Set to Highlighted";
            this.button_SetStatement.UseVisualStyleBackColor = true;
            this.button_SetStatement.Click += new System.EventHandler(this.button_SetStatement_Click);
            // 
            // button_SetInvoice
            // 
            this.button_SetInvoice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_SetInvoice.Location = new System.Drawing.Point(252, 496);
            this.button_SetInvoice.Name = "button_SetInvoice";
            this.button_SetInvoice.Size = new System.Drawing.Size(113, 23);
            this.button_SetInvoice.TabIndex = 13;
            this.button_SetInvoice.Text = "Set to Highlighted";
            this.button_SetInvoice.UseVisualStyleBackColor = true;
            this.button_SetInvoice.Click += new System.EventHandler(this.button_SetInvoice_Click);
            // 
            // button_CreateStatement
            // 
            this.button_CreateStatement.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_CreateStatement.Location = new System.Drawing.Point(604, 427);
            this.button_CreateStatement.Name = "button_CreateStatement";
            this.button_CreateStatement.Size = new System.Drawing.Size(75, 23);
            this.button_CreateStatement.TabIndex = 10;
            this.button_CreateStatement.Text = "Create";
            this.button_CreateStatement.UseVisualStyleBackColor = true;
            this.button_CreateStatement.Click += new System.EventHandler(this.button_CreateStatement_Click);
            // 
            // button_CreateInvoice
            // 
            this.button_CreateInvoice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_CreateInvoice.Location = new System.Drawing.Point(604, 496);
            this.button_CreateInvoice.Name = "button_CreateInvoice";
            this.button_CreateInvoice.Size = new System.Drawing.Size(75, 23);
            this.button_CreateInvoice.TabIndex = 16;
            this.button_CreateInvoice.Text = "Create";
            this.button_CreateInvoice.UseVisualStyleBackColor = true;
            this.button_CreateInvoice.Click += new System.EventHandler(this.button_CreateInvoice_Click);
            // 
            // generalTextEdit_Statement
            // 
            this.generalTextEdit_Statement.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.generalTextEdit_Statement.Location = new System.Drawing.Point(371, 430);
            this.generalTextEdit_Statement.Name = "generalTextEdit_Statement";
            this.generalTextEdit_Statement.Size = new System.Drawing.Size(227, 20);
            this.generalTextEdit_Statement.TabIndex = 9;
            // 
            // generalTextEdit_Invoice
            // 
            this.generalTextEdit_Invoice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.generalTextEdit_Invoice.Location = new System.Drawing.Point(371, 499);
            this.generalTextEdit_Invoice.Name = "generalTextEdit_Invoice";
            this.generalTextEdit_Invoice.Size = new System.Drawing.Size(227, 20);
            this.generalTextEdit_Invoice.TabIndex = 15;
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label5.Location = new System.Drawing.Point(371, 410);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(227, 20);
            this.label5.TabIndex = 8;
            this.label5.Text = "New Statement email (If not already present)";
            this.label5.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label6.Location = new System.Drawing.Point(371, 476);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(227, 20);
            this.label6.TabIndex = 14;
            this.label6.Text = "New Invoice email (If not already present)";
            this.label6.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // button_EditAccount
            // 
            this.button_EditAccount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_EditAccount.Location = new System.Drawing.Point(12, 53);
            this.button_EditAccount.Name = "button_EditAccount";
            this.button_EditAccount.Size = new System.Drawing.Size(100, 23);
            this.button_EditAccount.TabIndex = 103;
            this.button_EditAccount.Text = "Edit Account";
            this.button_EditAccount.UseVisualStyleBackColor = true;
            this.button_EditAccount.Click += new System.EventHandler(this.button_EditAccount_Click);
            // 
            // button_EditEntity
            // 
            this.button_EditEntity.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_EditEntity.Location = new System.Drawing.Point(118, 53);
            this.button_EditEntity.Name = "button_EditEntity";
            this.button_EditEntity.Size = new System.Drawing.Size(561, 23);
            this.button_EditEntity.TabIndex = 104;
            this.button_EditEntity.Text = "Edit Entity";
            this.button_EditEntity.UseVisualStyleBackColor = true;
            this.button_EditEntity.Click += new System.EventHandler(this.button_EditEntity_Click);
            // 
            // ReceivableStatementInvoiceDeliveryEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(694, 569);
            this.Controls.Add(this.button_EditEntity);
            this.Controls.Add(this.button_EditAccount);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.generalTextEdit_Invoice);
            this.Controls.Add(this.generalTextEdit_Statement);
            this.Controls.Add(this.button_CreateInvoice);
            this.Controls.Add(this.button_CreateStatement);
            this.Controls.Add(this.button_SetInvoice);
            this.Controls.Add(this.button_SetStatement);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.contactPointLookUp_Invoice);
            this.Controls.Add(this.contactPointLookUp_Statement);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dataGridViewBase_ContactPoints);
            this.Controls.Add(this.entityLookup1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.upperCaseEdit1);
            this.Controls.Add(this.label2);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "ReceivableStatementInvoiceDeliveryEdit";
            this.Text = "Statement and Invoice Delivery Edit";
            this.Load += new System.EventHandler(this.ReceivableStatementInvoiceDeliveryEdit_Load);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.upperCaseEdit1, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.entityLookup1, 0);
            this.Controls.SetChildIndex(this.dataGridViewBase_ContactPoints, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.contactPointLookUp_Statement, 0);
            this.Controls.SetChildIndex(this.contactPointLookUp_Invoice, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.button_SetStatement, 0);
            this.Controls.SetChildIndex(this.button_SetInvoice, 0);
            this.Controls.SetChildIndex(this.button_CreateStatement, 0);
            this.Controls.SetChildIndex(this.button_CreateInvoice, 0);
            this.Controls.SetChildIndex(this.generalTextEdit_Statement, 0);
            this.Controls.SetChildIndex(this.generalTextEdit_Invoice, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            this.Controls.SetChildIndex(this.label6, 0);
            this.Controls.SetChildIndex(this.button_EditAccount, 0);
            this.Controls.SetChildIndex(this.button_EditEntity, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase_ContactPoints)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		
    	public ReceivableStatementInvoiceDeliveryEdit()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}		
		/// <summary>
		/// Returns true with no check for pending changes; each button here saves through its
		/// service call at once.
		/// </summary>
		public override bool HandleCancel() 
		{
			return true;
        }
        /// <summary>
        /// Runs on form load whether or not LoadDetails has been called; it only arranges the base
        /// buttons and applies the grid defaults.
        /// </summary>
        void ReceivableStatementInvoiceDeliveryEdit_Load(object sender, EventArgs e)
        {
            this.MoveCancelAndAcceptButton();
            SetDefaultsForADataGridView(dataGridViewBase_ContactPoints);
        }
        /// <summary>
        /// Fills the form from the given account oid. The entity data set is fetched for the
        /// Account row's MainEntity, so the grid lists that entity's contact points.
        /// </summary>
        public void LoadDetails(int accountOid)
        {
            try
            {
                CommonService cs = ClientApplicationManager.Instance.Factory.GetCommonService();
                ReceivableService rcs = ClientApplicationManager.Instance.Factory.GetReceivableService();

                // The same call with different flag values is used by button_EditAccount_Click for
                // the editor's data set.
                ReceivableDS = rcs.GetReceivableAccountDataSet(false, accountOid, false, false);
                DataTable ReceivableAccountTable = ReceivableDS.Tables["ReceivableAccount"];
                ReceivableAccountDR ReceivableAccountRow = new ReceivableAccountDR(ReceivableAccountTable);

                DataTable AccountTable = ReceivableDS.Tables["Account"];
                AccountDR AccountRow = new AccountDR(AccountTable);


                EntityDS = cs.GetEntityDataSet(false, AccountRow.MainEntity, true, false, false, false, false, false, false, false);
                EntityDR EntityRow = new EntityDR(EntityDS);

                entityLookup1.IntValue = AccountRow.MainEntity;

                this.upperCaseEdit1.Text = AccountRow.Code;
                // Binding the table itself, not a copy, lets rows added by CreateContactPoint
                // appear in the grid without rebinding.
                this.dataGridViewBase_ContactPoints.DataSource = EntityDS.Tables["ContactPoint"];

                // The statement point lives on the Account row and the invoice point on the
                // ReceivableAccount row, two tables of the same data set.
                this.contactPointLookUp_Statement.IntValue = AccountRow.StatementContactPoint;
                this.contactPointLookUp_Invoice.IntValue = ReceivableAccountRow.InvoiceContactPoint;
                this.contactPointLookUp_Statement.AssociatedEntityLookUp = this.entityLookup1;
                this.contactPointLookUp_Invoice.AssociatedEntityLookUp = this.entityLookup1;

			}
            catch (Exception ex)
            {
                // A failure part way leaves the controls and fields as far as they got.
                this.StatusStripText = ex.Message;
            }
        }

        /// <summary>
        /// Points the account's statements at the highlighted email row and saves straight away.
        /// </summary>
        private void button_SetStatement_Click(object sender, EventArgs e)
        {
            try
            {
                // Throws when the highlighted row is not an email, so nothing is changed or saved.
                this.CheckCurrentlyHighlightedIsValidEmail();
                int currentContactPointOid = GetContactPointOidFromCurrentlyHighlightedIsValidEmail();

                ReceivableService rcs = ClientApplicationManager.Instance.Factory.GetReceivableService();
                AccountDR AccountRow = new AccountDR( ReceivableDS.Tables["Account"]);
                // set high level contact info for ease of use
                AccountRow.StatementContactPoint = currentContactPointOid;
                // If the save throws, the changed Account row stays in ReceivableDS in memory and
                // the lookup keeps its old value.
                ReceivableDS = rcs.SetReceivableAccountDataSet(false, ReceivableDS);
                // refresh statement contact point lookup
                this.contactPointLookUp_Statement.IntValue = currentContactPointOid;

            }
            catch (Exception ex)
            {
                this.StatusStripText = ex.Message;
            }

        }

        /// <summary>
        /// Reads the grid's highlighted row through the ContactPointDR wrapper and rejects any type
        /// other than Email.
        /// </summary>
        private void CheckCurrentlyHighlightedIsValidEmail()
        {
            DataRow CurrentRow = this.dataGridViewBase_ContactPoints.GetHighlightedDataRowFromDataGridView();
            ContactPointDR ContactPointRow = new ContactPointDR(CurrentRow);
            if (ContactPointRow.Type != enumContactPointType.Email)
            {
                throw new Exception("Check the highlighted contact point is an email");
            }
        }

        /// <summary>
        /// Does no checking of its own and returns the highlighted row's Oid; callers run
        /// CheckCurrentlyHighlightedIsValidEmail first.
        /// </summary>
        private int GetContactPointOidFromCurrentlyHighlightedIsValidEmail()
        {
            DataRow CurrentRow = this.dataGridViewBase_ContactPoints.GetHighlightedDataRowFromDataGridView();
            ContactPointDR ContactPointRow = new ContactPointDR(CurrentRow);
            return ContactPointRow.Oid;
        }

        /// <summary>
        /// Same flow as the statement button but writes InvoiceContactPoint on the
        /// ReceivableAccount row.
        /// </summary>
        private void button_SetInvoice_Click(object sender, EventArgs e)
        {
            try
            {
                this.CheckCurrentlyHighlightedIsValidEmail();
                int currentContactPointOid = GetContactPointOidFromCurrentlyHighlightedIsValidEmail();
                ReceivableService rcs = ClientApplicationManager.Instance.Factory.GetReceivableService();
                ReceivableAccountDR ReceivableAccountRow = new ReceivableAccountDR(ReceivableDS.Tables["ReceivableAccount"]);

                // set high level contact info for ease of use
                ReceivableAccountRow.InvoiceContactPoint = currentContactPointOid;
                ReceivableDS = rcs.SetReceivableAccountDataSet(false, ReceivableDS);
                // refresh invoice contact point lookup
                this.contactPointLookUp_Invoice.IntValue = currentContactPointOid;
            }
            catch (Exception ex)
            {
                this.StatusStripText = ex.Message;
            }
        }

        /// <summary>
        /// Saves a new email contact point for the entity, then makes it the statement point.
        /// </summary>
        private void button_CreateStatement_Click(object sender, EventArgs e)
        {
            try
            {
                // Refuses only null or empty text. No search is made for an existing point with
                // the same address, so entering one twice creates two contact points.
                this.CheckEmailValid(generalTextEdit_Statement.Text);

                // The contact point is saved before the account. If the account save then fails,
                // the new point stays saved and visible in the grid.
                int currentContactPointOid = CreateContactPoint(generalTextEdit_Statement.Text, "Statement Email");

                ReceivableService rcs = ClientApplicationManager.Instance.Factory.GetReceivableService();
                AccountDR AccountRow = new AccountDR(ReceivableDS.Tables["Account"]);
                // set high level contact info for ease of use
                AccountRow.StatementContactPoint = currentContactPointOid;
                ReceivableDS = rcs.SetReceivableAccountDataSet(false, ReceivableDS);
                // refresh statement contact point lookup
                this.contactPointLookUp_Statement.IntValue = currentContactPointOid;

            }
            catch (Exception ex)
            {
                this.StatusStripText = ex.Message;
            }

        }

        /// <summary>
        /// Saves a new active email contact point for the entity in EntityDS and returns the oid
        /// the service assigned. It also adds a matching display row to the grid's table.
        /// </summary>
        private int CreateContactPoint(string emailAddress, string description)
        {

            CommonService cs = ClientApplicationManager.Instance.Factory.GetCommonService();
            EntityDR EntityRow = new EntityDR(EntityDS);
            // A separate data set is built and saved through the common service, so EntityDS is
            // not sent anywhere.
            DataSet CreateDS= ContactPointDR.ConstructDataSet();
            ContactPointDR ContactPointRow = new ContactPointDR(CreateDS);

            ContactPointRow.Active = true;
            ContactPointRow.Type = enumContactPointType.Email;
            ContactPointRow.Description = description;
            ContactPointRow.DeliveryAddress = emailAddress;
            ContactPointRow.Entity = EntityRow.Oid;
            // The returned data set is wrapped again so the Oid read below is the one assigned on
            // save.
            CreateDS = cs.SetContactPointDataSet( CreateDS);
            // refetch contact point
            ContactPointRow = new ContactPointDR(CreateDS);
      

            DataTable ContactPointTable = EntityDS.Tables["ContactPoint"];
            // add new address into grid, but not into the saved datatable.  This save happens in the service call immediately.
            DataRow NewRow = ContactPointTable.NewRow();
            ContactPointDR ContactPointRowForGrid = new ContactPointDR(NewRow);

            // TypeDescription and SingleLineAddress are filled by hand because the grid's Type and
            // Address columns bind to them.
            NewRow["OID"] = ContactPointRow.Oid;
            NewRow["TypeDescription"]="Email";
            NewRow["SingleLineAddress"]= ContactPointRow.DeliveryAddress;

            ContactPointRowForGrid.Type =  ContactPointRow.Type;
            ContactPointRowForGrid.Description = ContactPointRow.Description;
            ContactPointRowForGrid.Entity = ContactPointRow.Entity;
            ContactPointRowForGrid.Active = ContactPointRow.Active;


            ContactPointTable.Rows.Add(NewRow);
            // Returns the oid from the saved data set rather than from the grid row.
            return ContactPointRow.Oid;

        }

        /// <summary>
        /// Throws when the text is null or empty; any other text is accepted.
        /// </summary>
        private void CheckEmailValid(string emailAddress)
        {
            if (String.IsNullOrEmpty(emailAddress))
            {
                throw new Exception("Email address not entered");
            }
        }

        /// <summary>
        /// Same flow as the statement create button but with the invoice text box, "Invoice Email"
        /// description and InvoiceContactPoint.
        /// </summary>
        private void button_CreateInvoice_Click(object sender, EventArgs e)
        {
            try
            {
                CheckEmailValid(this.generalTextEdit_Invoice.Text);

                int currentContactPointOid = CreateContactPoint(this.generalTextEdit_Invoice.Text, "Invoice Email");

                ReceivableService rcs = ClientApplicationManager.Instance.Factory.GetReceivableService();
                ReceivableAccountDR ReceivableAccountRow = new ReceivableAccountDR( ReceivableDS.Tables["ReceivableAccount"]);
                // set high level contact info for ease of use
                ReceivableAccountRow.InvoiceContactPoint = currentContactPointOid;
                ReceivableDS = rcs.SetReceivableAccountDataSet(false, ReceivableDS);
                // refresh invoice contact point lookup
                this.contactPointLookUp_Invoice.IntValue = currentContactPointOid;
            }
            catch (Exception ex)
            {
                this.StatusStripText = ex.Message;
            }
        }

        /// <summary>
        /// Fetches the account again by the ReceivableAccount row's Oid with its own flag values
        /// and opens the account editor on it.
        /// </summary>
        private void button_EditAccount_Click(object sender, EventArgs e)
        {
            try
            {
                ReceivableAccountDR ReceivableAccountRow = new ReceivableAccountDR(ReceivableDS.Tables["ReceivableAccount"]);
                int currentReceivableAccountOid = ReceivableAccountRow.Oid;

                ReceivableService rcs = ClientApplicationManager.Instance.Factory.GetReceivableService();

                DataSet ds = rcs.GetReceivableAccountDataSet(true, currentReceivableAccountOid, false, true);
                ReceivableAccountEdit frm = new ReceivableAccountEdit();
                // Shown non-modally under the same MDI parent. This form keeps its own data sets,
                // so edits made in the editor appear here only after LoadDetails runs again.
                frm.MdiParent = this.MdiParent;
                frm.DataSet = ds;
                frm.MaximiseHeight = true;

                frm.Show();
            }
            catch (Exception ex)
            {
                this.StatusStripText = ex.Message;
            }
        }

        /// <summary>
        /// Reads the entity oid from EntityDS and opens the entity editor on a data set fetched
        /// with every flag true.
        /// </summary>
        private void button_EditEntity_Click(object sender, EventArgs e)
        {
            try
            {
                EntityDR EntityRow = new EntityDR(this.EntityDS);
                int currentEntityOid = EntityRow.Oid;

                CommonService cs = ClientApplicationManager.Instance.Factory.GetCommonService();

                DataSet editDS = cs.GetEntityDataSet(true, currentEntityOid, true, true, true, true, true, true, true, true);
                EntityEdit frm = new EntityEdit();
                frm.MdiParent = this.MdiParent;
                frm.DataSet = editDS;
                frm.MaximiseHeight = true;

			    frm.Show();
            }
            catch (Exception ex) 
            {
			    this.StatusStripText = ex.Message;
		    }
        }
    }
}
