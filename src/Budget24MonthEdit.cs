/*
 * Shows a dialog for editing one budget row of 24 monthly amounts held in a DataTable. The caller
 * sets DataTable before the form loads. The Load handler builds a read-only header from row 0 and
 * binds twelve month-name labels and twenty-four amount editors to that row's columns. The amounts
 * are laid out as two columns of twelve, under "Last Year" and "This Year". On accept, the pending
 * row edit is ended and the whole table is passed to the common service.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Veldazo;

namespace Veldazo {
	/// <summary>
	/// Accept and cancel buttons come from BaseEditForm; this form only repositions them and
	/// overrides their HandleAccept and HandleCancel hooks.
	/// </summary>
	public class Budget24MonthEdit : BaseEditForm
    {
        /// <summary>
        /// Dispose disposes this container only when it is non-null.
        /// </summary>
        private IContainer components = null;
        private Label label1;
        private GeneralTextEdit generalTextEdit_BudgetDetails;

        /// <summary>
        /// Each month label sits on a grid row 20 pixels below the previous one, starting at y=83.
        /// For example, label_Month3Name is at 83 + 2*20 = 123. It lines up with decimalEdit3 on
        /// the left and decimalEdit15 on the right.
        /// </summary>
        private Label label_Month1Name;
        private Label label2;
        private Label label3;
        private Label label_Month3Name;
        private Label label_Month4Name;
        private Label label_Month5Name;
        private Label label_Month6Name;
        private Label label_Month9Name;
        private Label label_Month11Name;
        private Label label_Month7Name;
        private Label label_Month8Name;
        private Label label_Month10Name;
        private Label label_Month12Name;
        private Label label_Month2Name;
        /// <summary>
        /// decimalEdit1 to decimalEdit12 form the left "Last Year" column at x=155 and bind to
        /// Month1Amount to Month12Amount. decimalEdit13 to decimalEdit24 form the right "This Year"
        /// column at x=290 and bind to Month13Amount to Month24Amount. Grid row k pairs
        /// decimalEditk with decimalEdit(k+12).
        /// </summary>
        private DecimalEdit decimalEdit1;
        private DecimalEdit decimalEdit2;
        private DecimalEdit decimalEdit3;
        private DecimalEdit decimalEdit4;
        private DecimalEdit decimalEdit5;
        private DecimalEdit decimalEdit6;
        private DecimalEdit decimalEdit7;
        private DecimalEdit decimalEdit8;
        private DecimalEdit decimalEdit9;
        private DecimalEdit decimalEdit10;
        private DecimalEdit decimalEdit11;
        private DecimalEdit decimalEdit12;
        private DecimalEdit decimalEdit13;
        private DecimalEdit decimalEdit14;
        private DecimalEdit decimalEdit15;
        private DecimalEdit decimalEdit16;
        private DecimalEdit decimalEdit17;
        private DecimalEdit decimalEdit18;
        private DecimalEdit decimalEdit19;
        private DecimalEdit decimalEdit20;
        private DecimalEdit decimalEdit21;
        private DecimalEdit decimalEdit22;
        private DecimalEdit decimalEdit23;
        private DecimalEdit decimalEdit24;
        /// <summary>
        /// Must be assigned before the form is shown, because Load dereferences it. It must hold at
        /// least one row with the columns named in Load; only Rows[0] is displayed, bound or
        /// committed.
        /// </summary>
        public DataTable DataTable;

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        #region ComponentDesigner generated code
        /// <summary>
        /// Tab indices run 0–1 for the header, 3–14 for the month labels, 15 for "Last Year", 16–27
        /// for the left editors, 28 for "This Year" and 29–40 for the right editors. Tabbing
        /// therefore goes down the left column, then down the right. Each SetChildIndex(…, 0) moves
        /// a control to the front, so the last one called ends up frontmost.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Budget24MonthEdit));
            this.label1 = new System.Windows.Forms.Label();
            this.generalTextEdit_BudgetDetails = new Veldazo.GeneralTextEdit();
            this.label_Month1Name = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label_Month3Name = new System.Windows.Forms.Label();
            this.label_Month4Name = new System.Windows.Forms.Label();
            this.label_Month5Name = new System.Windows.Forms.Label();
            this.label_Month6Name = new System.Windows.Forms.Label();
            this.label_Month9Name = new System.Windows.Forms.Label();
            this.label_Month11Name = new System.Windows.Forms.Label();
            this.label_Month7Name = new System.Windows.Forms.Label();
            this.label_Month8Name = new System.Windows.Forms.Label();
            this.label_Month10Name = new System.Windows.Forms.Label();
            this.label_Month12Name = new System.Windows.Forms.Label();
            this.label_Month2Name = new System.Windows.Forms.Label();
            this.decimalEdit1 = new Veldazo.DecimalEdit();
            this.decimalEdit2 = new Veldazo.DecimalEdit();
            this.decimalEdit3 = new Veldazo.DecimalEdit();
            this.decimalEdit4 = new Veldazo.DecimalEdit();
            this.decimalEdit5 = new Veldazo.DecimalEdit();
            this.decimalEdit6 = new Veldazo.DecimalEdit();
            this.decimalEdit7 = new Veldazo.DecimalEdit();
            this.decimalEdit8 = new Veldazo.DecimalEdit();
            this.decimalEdit9 = new Veldazo.DecimalEdit();
            this.decimalEdit10 = new Veldazo.DecimalEdit();
            this.decimalEdit11 = new Veldazo.DecimalEdit();
            this.decimalEdit12 = new Veldazo.DecimalEdit();
            this.decimalEdit13 = new Veldazo.DecimalEdit();
            this.decimalEdit14 = new Veldazo.DecimalEdit();
            this.decimalEdit15 = new Veldazo.DecimalEdit();
            this.decimalEdit16 = new Veldazo.DecimalEdit();
            this.decimalEdit17 = new Veldazo.DecimalEdit();
            this.decimalEdit18 = new Veldazo.DecimalEdit();
            this.decimalEdit19 = new Veldazo.DecimalEdit();
            this.decimalEdit20 = new Veldazo.DecimalEdit();
            this.decimalEdit21 = new Veldazo.DecimalEdit();
            this.decimalEdit22 = new Veldazo.DecimalEdit();
            this.decimalEdit23 = new Veldazo.DecimalEdit();
            this.decimalEdit24 = new Veldazo.DecimalEdit();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Image = ((System.Drawing.Image)(resources.GetObject("button_Cancel.Image")));
            this.button_Cancel.Location = new System.Drawing.Point(390, 377);
            // 
            // button_Accept
            // 
            this.button_Accept.Image = ((System.Drawing.Image)(resources.GetObject("button_Accept.Image")));
            this.button_Accept.Location = new System.Drawing.Point(290, 377);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(407, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "Budget";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // generalTextEdit_BudgetDetails
            // 
            this.generalTextEdit_BudgetDetails.BackColor = System.Drawing.Color.DimGray;
            this.generalTextEdit_BudgetDetails.ForeColor = System.Drawing.Color.Magenta;
            this.generalTextEdit_BudgetDetails.Location = new System.Drawing.Point(12, 32);
            this.generalTextEdit_BudgetDetails.Name = "generalTextEdit_BudgetDetails";
            this.generalTextEdit_BudgetDetails.ReadOnly = true;
            this.generalTextEdit_BudgetDetails.Size = new System.Drawing.Size(407, 20);
            this.generalTextEdit_BudgetDetails.TabIndex = 1;
            // 
            // label_Month1Name
            // 
            this.label_Month1Name.Location = new System.Drawing.Point(14, 83);
            this.label_Month1Name.Name = "label_Month1Name";
            this.label_Month1Name.Size = new System.Drawing.Size(114, 20);
            this.label_Month1Name.TabIndex = 3;
            this.label_Month1Name.Text = "Month Name";
            this.label_Month1Name.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(155, 63);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(100, 20);
            this.label2.TabIndex = 15;
            this.label2.Text = "Last Year";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(290, 63);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(100, 20);
            this.label3.TabIndex = 28;
            this.label3.Text = "This Year";
            this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label_Month3Name
            // 
            this.label_Month3Name.Location = new System.Drawing.Point(14, 123);
            this.label_Month3Name.Name = "label_Month3Name";
            this.label_Month3Name.Size = new System.Drawing.Size(114, 20);
            this.label_Month3Name.TabIndex = 5;
            this.label_Month3Name.Text = "Month Name";
            this.label_Month3Name.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_Month4Name
            // 
            this.label_Month4Name.Location = new System.Drawing.Point(14, 143);
            this.label_Month4Name.Name = "label_Month4Name";
            this.label_Month4Name.Size = new System.Drawing.Size(114, 20);
            this.label_Month4Name.TabIndex = 6;
            this.label_Month4Name.Text = "Month Name";
            this.label_Month4Name.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_Month5Name
            // 
            this.label_Month5Name.Location = new System.Drawing.Point(14, 163);
            this.label_Month5Name.Name = "label_Month5Name";
            this.label_Month5Name.Size = new System.Drawing.Size(114, 20);
            this.label_Month5Name.TabIndex = 7;
            this.label_Month5Name.Text = "Month Name";
            this.label_Month5Name.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_Month6Name
            // 
            this.label_Month6Name.Location = new System.Drawing.Point(14, 183);
            this.label_Month6Name.Name = "label_Month6Name";
            this.label_Month6Name.Size = new System.Drawing.Size(114, 20);
            this.label_Month6Name.TabIndex = 8;
            this.label_Month6Name.Text = "Month Name";
            this.label_Month6Name.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_Month9Name
            // 
            this.label_Month9Name.Location = new System.Drawing.Point(14, 243);
            this.label_Month9Name.Name = "label_Month9Name";
            this.label_Month9Name.Size = new System.Drawing.Size(114, 20);
            this.label_Month9Name.TabIndex = 11;
            this.label_Month9Name.Text = "Month Name";
            this.label_Month9Name.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_Month11Name
            // 
            this.label_Month11Name.Location = new System.Drawing.Point(14, 283);
            this.label_Month11Name.Name = "label_Month11Name";
            this.label_Month11Name.Size = new System.Drawing.Size(114, 20);
            this.label_Month11Name.TabIndex = 13;
            this.label_Month11Name.Text = "Month Name";
            this.label_Month11Name.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_Month7Name
            // 
            this.label_Month7Name.Location = new System.Drawing.Point(14, 203);
            this.label_Month7Name.Name = "label_Month7Name";
            this.label_Month7Name.Size = new System.Drawing.Size(114, 20);
            this.label_Month7Name.TabIndex = 9;
            this.label_Month7Name.Text = "Month Name";
            this.label_Month7Name.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_Month8Name
            // 
            this.label_Month8Name.Location = new System.Drawing.Point(14, 223);
            this.label_Month8Name.Name = "label_Month8Name";
            this.label_Month8Name.Size = new System.Drawing.Size(114, 20);
            this.label_Month8Name.TabIndex = 10;
            this.label_Month8Name.Text = "Month Name";
            this.label_Month8Name.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_Month10Name
            // 
            this.label_Month10Name.Location = new System.Drawing.Point(14, 263);
            this.label_Month10Name.Name = "label_Month10Name";
            this.label_Month10Name.Size = new System.Drawing.Size(114, 20);
            this.label_Month10Name.TabIndex = 12;
            this.label_Month10Name.Text = "Month Name";
            this.label_Month10Name.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_Month12Name
            // 
            this.label_Month12Name.Location = new System.Drawing.Point(14, 303);
            this.label_Month12Name.Name = "label_Month12Name";
            this.label_Month12Name.Size = new System.Drawing.Size(114, 20);
            this.label_Month12Name.TabIndex = 14;
            this.label_Month12Name.Text = "Month Name";
            this.label_Month12Name.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_Month2Name
            // 
            this.label_Month2Name.Location = new System.Drawing.Point(14, 103);
            this.label_Month2Name.Name = "label_Month2Name";
            this.label_Month2Name.Size = new System.Drawing.Size(114, 20);
            this.label_Month2Name.TabIndex = 4;
            this.label_Month2Name.Text = "Month Name";
            this.label_Month2Name.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // decimalEdit1
            // 
            this.decimalEdit1.Location = new System.Drawing.Point(155, 83);
            this.decimalEdit1.Name = "decimalEdit1";
            this.decimalEdit1.Size = new System.Drawing.Size(100, 20);
            this.decimalEdit1.TabIndex = 16;
            // 
            // decimalEdit2
            // 
            this.decimalEdit2.Location = new System.Drawing.Point(155, 103);
            this.decimalEdit2.Name = "decimalEdit2";
            this.decimalEdit2.Size = new System.Drawing.Size(100, 20);
            this.decimalEdit2.TabIndex = 17;
            // 
            // decimalEdit3
            // 
            this.decimalEdit3.Location = new System.Drawing.Point(155, 123);
            this.decimalEdit3.Name = "decimalEdit3";
            this.decimalEdit3.Size = new System.Drawing.Size(100, 20);
            this.decimalEdit3.TabIndex = 18;
            // 
            // decimalEdit4
            // 
            this.decimalEdit4.Location = new System.Drawing.Point(155, 143);
            this.decimalEdit4.Name = "decimalEdit4";
            this.decimalEdit4.Size = new System.Drawing.Size(100, 20);
            this.decimalEdit4.TabIndex = 19;
            // 
            // decimalEdit5
            // 
            this.decimalEdit5.Location = new System.Drawing.Point(155, 163);
            this.decimalEdit5.Name = "decimalEdit5";
            this.decimalEdit5.Size = new System.Drawing.Size(100, 20);
            this.decimalEdit5.TabIndex = 20;
            // 
            // decimalEdit6
            // 
            this.decimalEdit6.Location = new System.Drawing.Point(155, 183);
            this.decimalEdit6.Name = "decimalEdit6";
            this.decimalEdit6.Size = new System.Drawing.Size(100, 20);
            this.decimalEdit6.TabIndex = 21;
            // 
            // decimalEdit7
            // 
            this.decimalEdit7.Location = new System.Drawing.Point(155, 203);
            this.decimalEdit7.Name = "decimalEdit7";
            this.decimalEdit7.Size = new System.Drawing.Size(100, 20);
            this.decimalEdit7.TabIndex = 22;
            // 
            // decimalEdit8
            // 
            this.decimalEdit8.Location = new System.Drawing.Point(155, 223);
            this.decimalEdit8.Name = "decimalEdit8";
            this.decimalEdit8.Size = new System.Drawing.Size(100, 20);
            this.decimalEdit8.TabIndex = 23;
            // 
            // decimalEdit9
            // 
            this.decimalEdit9.Location = new System.Drawing.Point(155, 243);
            this.decimalEdit9.Name = "decimalEdit9";
            this.decimalEdit9.Size = new System.Drawing.Size(100, 20);
            this.decimalEdit9.TabIndex = 24;
            // 
            // decimalEdit10
            // 
            this.decimalEdit10.Location = new System.Drawing.Point(155, 263);
            this.decimalEdit10.Name = "decimalEdit10";
            this.decimalEdit10.Size = new System.Drawing.Size(100, 20);
            this.decimalEdit10.TabIndex = 25;
            // 
            // decimalEdit11
            // 
            this.decimalEdit11.Location = new System.Drawing.Point(155, 283);
            this.decimalEdit11.Name = "decimalEdit11";
            this.decimalEdit11.Size = new System.Drawing.Size(100, 20);
            this.decimalEdit11.TabIndex = 26;
            // 
            // decimalEdit12
            // 
            this.decimalEdit12.Location = new System.Drawing.Point(155, 303);
            this.decimalEdit12.Name = "decimalEdit12";
            this.decimalEdit12.Size = new System.Drawing.Size(100, 20);
            this.decimalEdit12.TabIndex = 27;
            // 
            // decimalEdit13
            // 
            this.decimalEdit13.Location = new System.Drawing.Point(290, 83);
            this.decimalEdit13.Name = "decimalEdit13";
            this.decimalEdit13.Size = new System.Drawing.Size(100, 20);
            this.decimalEdit13.TabIndex = 29;
            // 
            // decimalEdit14
            // 
            this.decimalEdit14.Location = new System.Drawing.Point(290, 103);
            this.decimalEdit14.Name = "decimalEdit14";
            this.decimalEdit14.Size = new System.Drawing.Size(100, 20);
            this.decimalEdit14.TabIndex = 30;
            // 
            // decimalEdit15
            // 
            this.decimalEdit15.Location = new System.Drawing.Point(290, 123);
            this.decimalEdit15.Name = "decimalEdit15";
            this.decimalEdit15.Size = new System.Drawing.Size(100, 20);
            this.decimalEdit15.TabIndex = 31;
            // 
            // decimalEdit16
            // 
            this.decimalEdit16.Location = new System.Drawing.Point(290, 143);
            this.decimalEdit16.Name = "decimalEdit16";
            this.decimalEdit16.Size = new System.Drawing.Size(100, 20);
            this.decimalEdit16.TabIndex = 32;
            // 
            // decimalEdit17
            // 
            this.decimalEdit17.Location = new System.Drawing.Point(290, 163);
            this.decimalEdit17.Name = "decimalEdit17";
            this.decimalEdit17.Size = new System.Drawing.Size(100, 20);
            this.decimalEdit17.TabIndex = 33;
            // 
            // decimalEdit18
            // 
            this.decimalEdit18.Location = new System.Drawing.Point(290, 183);
            this.decimalEdit18.Name = "decimalEdit18";
            this.decimalEdit18.Size = new System.Drawing.Size(100, 20);
            this.decimalEdit18.TabIndex = 34;
            // 
            // decimalEdit19
            // 
            this.decimalEdit19.Location = new System.Drawing.Point(290, 203);
            this.decimalEdit19.Name = "decimalEdit19";
            this.decimalEdit19.Size = new System.Drawing.Size(100, 20);
            this.decimalEdit19.TabIndex = 35;
            // 
            // decimalEdit20
            // 
            this.decimalEdit20.Location = new System.Drawing.Point(290, 223);
            this.decimalEdit20.Name = "decimalEdit20";
            this.decimalEdit20.Size = new System.Drawing.Size(100, 20);
            this.decimalEdit20.TabIndex = 36;
            // 
            // decimalEdit21
            // 
            this.decimalEdit21.Location = new System.Drawing.Point(290, 243);
            this.decimalEdit21.Name = "decimalEdit21";
            this.decimalEdit21.Size = new System.Drawing.Size(100, 20);
            this.decimalEdit21.TabIndex = 37;
            // 
            // decimalEdit22
            // 
            this.decimalEdit22.Location = new System.Drawing.Point(290, 263);
            this.decimalEdit22.Name = "decimalEdit22";
            this.decimalEdit22.Size = new System.Drawing.Size(100, 20);
            this.decimalEdit22.TabIndex = 38;
            // 
            // decimalEdit23
            // 
            this.decimalEdit23.Location = new System.Drawing.Point(290, 283);
            this.decimalEdit23.Name = "decimalEdit23";
            this.decimalEdit23.Size = new System.Drawing.Size(100, 20);
            this.decimalEdit23.TabIndex = 39;
            // 
            // decimalEdit24
            // 
            this.decimalEdit24.Location = new System.Drawing.Point(290, 303);
            this.decimalEdit24.Name = "decimalEdit24";
            this.decimalEdit24.Size = new System.Drawing.Size(100, 20);
            this.decimalEdit24.TabIndex = 40;
            // 
            // Budget24MonthEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(492, 424);
            this.Controls.Add(this.decimalEdit13);
            this.Controls.Add(this.decimalEdit14);
            this.Controls.Add(this.decimalEdit15);
            this.Controls.Add(this.decimalEdit16);
            this.Controls.Add(this.decimalEdit17);
            this.Controls.Add(this.decimalEdit18);
            this.Controls.Add(this.decimalEdit19);
            this.Controls.Add(this.decimalEdit20);
            this.Controls.Add(this.decimalEdit21);
            this.Controls.Add(this.decimalEdit22);
            this.Controls.Add(this.decimalEdit23);
            this.Controls.Add(this.decimalEdit24);
            this.Controls.Add(this.decimalEdit12);
            this.Controls.Add(this.decimalEdit11);
            this.Controls.Add(this.decimalEdit10);
            this.Controls.Add(this.decimalEdit9);
            this.Controls.Add(this.decimalEdit8);
            this.Controls.Add(this.decimalEdit7);
            this.Controls.Add(this.decimalEdit6);
            this.Controls.Add(this.decimalEdit5);
            this.Controls.Add(this.decimalEdit4);
            this.Controls.Add(this.decimalEdit3);
            this.Controls.Add(this.decimalEdit2);
            this.Controls.Add(this.decimalEdit1);
            this.Controls.Add(this.label_Month2Name);
            this.Controls.Add(this.label_Month12Name);
            this.Controls.Add(this.label_Month10Name);
            this.Controls.Add(this.label_Month8Name);
            this.Controls.Add(this.label_Month7Name);
            this.Controls.Add(this.label_Month11Name);
            this.Controls.Add(this.label_Month9Name);
            this.Controls.Add(this.label_Month6Name);
            this.Controls.Add(this.label_Month5Name);
            this.Controls.Add(this.label_Month4Name);
            this.Controls.Add(this.label_Month3Name);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label_Month1Name);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.generalTextEdit_BudgetDetails);
            this.Name = "Budget24MonthEdit";
            this.Text = "Budget24MonthEdit";
            this.Load += new System.EventHandler(this.Budget24MonthEdit_Load);
            this.Controls.SetChildIndex(this.generalTextEdit_BudgetDetails, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.label_Month1Name, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.label_Month3Name, 0);
            this.Controls.SetChildIndex(this.label_Month4Name, 0);
            this.Controls.SetChildIndex(this.label_Month5Name, 0);
            this.Controls.SetChildIndex(this.label_Month6Name, 0);
            this.Controls.SetChildIndex(this.label_Month9Name, 0);
            this.Controls.SetChildIndex(this.label_Month11Name, 0);
            this.Controls.SetChildIndex(this.label_Month7Name, 0);
            this.Controls.SetChildIndex(this.label_Month8Name, 0);
            this.Controls.SetChildIndex(this.label_Month10Name, 0);
            this.Controls.SetChildIndex(this.label_Month12Name, 0);
            this.Controls.SetChildIndex(this.label_Month2Name, 0);
            this.Controls.SetChildIndex(this.decimalEdit1, 0);
            this.Controls.SetChildIndex(this.decimalEdit2, 0);
            this.Controls.SetChildIndex(this.decimalEdit3, 0);
            this.Controls.SetChildIndex(this.decimalEdit4, 0);
            this.Controls.SetChildIndex(this.decimalEdit5, 0);
            this.Controls.SetChildIndex(this.decimalEdit6, 0);
            this.Controls.SetChildIndex(this.decimalEdit7, 0);
            this.Controls.SetChildIndex(this.decimalEdit8, 0);
            this.Controls.SetChildIndex(this.decimalEdit9, 0);
            this.Controls.SetChildIndex(this.decimalEdit10, 0);
            this.Controls.SetChildIndex(this.decimalEdit11, 0);
            this.Controls.SetChildIndex(this.decimalEdit12, 0);
            this.Controls.SetChildIndex(this.decimalEdit24, 0);
            this.Controls.SetChildIndex(this.decimalEdit23, 0);
            this.Controls.SetChildIndex(this.decimalEdit22, 0);
            this.Controls.SetChildIndex(this.decimalEdit21, 0);
            this.Controls.SetChildIndex(this.decimalEdit20, 0);
            this.Controls.SetChildIndex(this.decimalEdit19, 0);
            this.Controls.SetChildIndex(this.decimalEdit18, 0);
            this.Controls.SetChildIndex(this.decimalEdit17, 0);
            this.Controls.SetChildIndex(this.decimalEdit16, 0);
            this.Controls.SetChildIndex(this.decimalEdit15, 0);
            this.Controls.SetChildIndex(this.decimalEdit14, 0);
            this.Controls.SetChildIndex(this.decimalEdit13, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// The designer layout must be built here before Load runs, since Load binds to the
        /// controls it creates.
        /// </summary>
        public Budget24MonthEdit() : base() {
            InitializeComponent();
        }
        #region Methods
        /// <summary>
        /// Returns false after showing any exception raised while committing or saving, and true
        /// when the service call completes.
        /// </summary>
        public override bool HandleAccept()
        {
            // This lookup sits outside the try, so an empty table throws to the caller instead of
            // reaching DisplayException.
            DataRow DataRow = DataTable.Rows[0];
            try {
                // Ends the row's current edit so values pushed in by the bindings are committed
                // before the table is handed on.
                DataRow.EndEdit();
                CommonService BusinessDomainObject = 
                    ClientApplicationManager.Instance.Factory.GetCommonService();
                // The whole table is passed, not just the edited row.
                BusinessDomainObject.SetBranchSalesBudget_Given24MonthSummaryDataTable(DataTable);
            } catch(Exception exception) {
                DisplayException(exception);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Leaves the table untouched. Values the bindings already wrote into the row on validation
        /// are not reverted here.
        /// </summary>
        public override bool HandleCancel() {
            return true;
        }
        #endregion Methods

        /// <summary>
        /// The header must be built from row 0 before binding. The label bindings only read, while
        /// the editor bindings write back into that same row.
        /// </summary>
        private void Budget24MonthEdit_Load(object sender, EventArgs e) {
            DataRow dataRow = DataTable.Rows[0];
            String headerText = "";
            String branchDescription = HelperObject.ObjectToString(dataRow["BranchDescription"]);
            String staffDescription = HelperObject.ObjectToString(dataRow["StaffDescription"]);
            DateTime monthDate24 = HelperObject.ObjectToDateTime(dataRow["Month24Date"]);

            // Each non-empty description is followed by a comma and space, then the Month24Date in
            // dd-MMM-yy form. With an empty staff description and a branch of "North", the text is
            // "North, " followed by the date. With both descriptions empty, it is the date alone.
            if (!String.IsNullOrEmpty(staffDescription)) headerText += staffDescription + ", ";
            if (!String.IsNullOrEmpty(branchDescription)) headerText += branchDescription + ", ";
            headerText += monthDate24.ToString("dd-MMM-yy");

            // Now bind everything
            generalTextEdit_BudgetDetails.Text = headerText;

            // Formatting is enabled with "MMMM", so each label shows the full month name of its
            // date column. DataSourceUpdateMode.Never keeps the labels from writing back. Only
            // Month1Date to Month12Date are bound, and these twelve names serve both amount
            // columns.
            label_Month1Name.DataBindings.Add("Text", DataTable, "Month1Date", true,
                DataSourceUpdateMode.Never, null, "MMMM");
            label_Month2Name.DataBindings.Add("Text", DataTable, "Month2Date", true,
                DataSourceUpdateMode.Never, null, "MMMM");
            label_Month3Name.DataBindings.Add("Text", DataTable, "Month3Date", true,
                DataSourceUpdateMode.Never, null, "MMMM");
            label_Month4Name.DataBindings.Add("Text", DataTable, "Month4Date", true,
                DataSourceUpdateMode.Never, null, "MMMM");
            label_Month5Name.DataBindings.Add("Text", DataTable, "Month5Date", true,
                DataSourceUpdateMode.Never, null, "MMMM");
            label_Month6Name.DataBindings.Add("Text", DataTable, "Month6Date", true,
                DataSourceUpdateMode.Never, null, "MMMM");
            label_Month7Name.DataBindings.Add("Text", DataTable, "Month7Date", true,
                DataSourceUpdateMode.Never, null, "MMMM");
            label_Month8Name.DataBindings.Add("Text", DataTable, "Month8Date", true,
                DataSourceUpdateMode.Never, null, "MMMM");
            label_Month9Name.DataBindings.Add("Text", DataTable, "Month9Date", true,
                DataSourceUpdateMode.Never, null, "MMMM");
            label_Month10Name.DataBindings.Add("Text", DataTable, "Month10Date", true,
                DataSourceUpdateMode.Never, null, "MMMM");
            label_Month11Name.DataBindings.Add("Text", DataTable, "Month11Date", true,
                DataSourceUpdateMode.Never, null, "MMMM");
            label_Month12Name.DataBindings.Add("Text", DataTable, "Month12Date", true,
                DataSourceUpdateMode.Never, null, "MMMM");

            // OnValidation writes an editor's Value into the row when that control validates,
            // typically as focus leaves it. Formatting is disabled, so the value passes through
            // without a format string.
            decimalEdit1.DataBindings.Add("Value", DataTable, "Month1Amount", false,
                DataSourceUpdateMode.OnValidation, null);
            decimalEdit2.DataBindings.Add("Value", DataTable, "Month2Amount", false,
                DataSourceUpdateMode.OnValidation, null);
            decimalEdit3.DataBindings.Add("Value", DataTable, "Month3Amount", false,
                DataSourceUpdateMode.OnValidation, null);
            decimalEdit4.DataBindings.Add("Value", DataTable, "Month4Amount", false,
                DataSourceUpdateMode.OnValidation, null);
            decimalEdit5.DataBindings.Add("Value", DataTable, "Month5Amount", false,
                DataSourceUpdateMode.OnValidation, null);
            decimalEdit6.DataBindings.Add("Value", DataTable, "Month6Amount", false,
                DataSourceUpdateMode.OnValidation, null);
            decimalEdit7.DataBindings.Add("Value", DataTable, "Month7Amount", false,
                DataSourceUpdateMode.OnValidation, null);
            decimalEdit8.DataBindings.Add("Value", DataTable, "Month8Amount", false,
                DataSourceUpdateMode.OnValidation, null);
            decimalEdit9.DataBindings.Add("Value", DataTable, "Month9Amount", false,
                DataSourceUpdateMode.OnValidation, null);
            decimalEdit10.DataBindings.Add("Value", DataTable, "Month10Amount", false,
                DataSourceUpdateMode.OnValidation, null);
            decimalEdit11.DataBindings.Add("Value", DataTable, "Month11Amount", false,
                DataSourceUpdateMode.OnValidation, null);
            decimalEdit12.DataBindings.Add("Value", DataTable, "Month12Amount", false,
                DataSourceUpdateMode.OnValidation, null);
            decimalEdit13.DataBindings.Add("Value", DataTable, "Month13Amount", false,
                DataSourceUpdateMode.OnValidation, null);
            decimalEdit14.DataBindings.Add("Value", DataTable, "Month14Amount", false,
                DataSourceUpdateMode.OnValidation, null);
            decimalEdit15.DataBindings.Add("Value", DataTable, "Month15Amount", false,
                DataSourceUpdateMode.OnValidation, null);
            decimalEdit16.DataBindings.Add("Value", DataTable, "Month16Amount", false,
                DataSourceUpdateMode.OnValidation, null);
            decimalEdit17.DataBindings.Add("Value", DataTable, "Month17Amount", false,
                DataSourceUpdateMode.OnValidation, null);
            decimalEdit18.DataBindings.Add("Value", DataTable, "Month18Amount", false,
                DataSourceUpdateMode.OnValidation, null);
            decimalEdit19.DataBindings.Add("Value", DataTable, "Month19Amount", false,
                DataSourceUpdateMode.OnValidation, null);
            decimalEdit20.DataBindings.Add("Value", DataTable, "Month20Amount", false,
                DataSourceUpdateMode.OnValidation, null);
            decimalEdit21.DataBindings.Add("Value", DataTable, "Month21Amount", false,
                DataSourceUpdateMode.OnValidation, null);
            decimalEdit22.DataBindings.Add("Value", DataTable, "Month22Amount", false,
                DataSourceUpdateMode.OnValidation, null);
            decimalEdit23.DataBindings.Add("Value", DataTable, "Month23Amount", false,
                DataSourceUpdateMode.OnValidation, null);
            decimalEdit24.DataBindings.Add("Value", DataTable, "Month24Amount", false,
                DataSourceUpdateMode.OnValidation, null);
        }
    }
}
