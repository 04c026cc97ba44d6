/*
 * A WinForms control that lists one account's rows from the accountMonth table in a grid, newest
 * month first, optionally bounded by a start and end month end, and shows the row count and summed
 * amounts below the grid. Initialise supplies the account id, the four analysis captions and a
 * linked transaction control, and it must run before the control first becomes visible, because
 * that is when the first query runs. Search re-runs the query, and View Report opens a preview for
 * the same account and date range. Double-clicking a month row copies that month's date range into
 * the linked transaction control, runs its search and brings its tab to the front. Errors from
 * these actions are shown in the host BaseForm's status strip.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Collections;

using VeldazoClient;

namespace Veldazo
{
    public class AccountMonthUserControl : System.Windows.Forms.UserControl
    {
        #region Components
        private System.ComponentModel.IContainer components;
        private DataGridViewBase dataGridViewBase1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label5ChangeTaxAmount;
        private MoneyEdit moneyEdit_ChangeAnalysis1;
        private MoneyEdit moneyEdit_ChangeAnalysis2;
        private MoneyEdit moneyEdit_ChangeAnalysis3;
        private MoneyEdit moneyEdit_ChangeAnalysis4;
        private MoneyEdit moneyEdit_ChangeTaxAmount;
        private System.Windows.Forms.Label label2;
        private MoneyEdit moneyEdit_Total;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private Button button_Search;
        private Button button_ViewReport;
        public System.Windows.Forms.Label Label_ChangeAnalysis1;
        public System.Windows.Forms.Label Label_ChangeAnalysis2;
        public System.Windows.Forms.Label Label_ChangeAnalysis3;
        public System.Windows.Forms.Label Label_ChangeAnalysis4;
        public DateMonthEndEdit DateMonthEndEdit_StartMonthEnd;
        public DateMonthEndEdit DateMonthEndEdit_EndMonthEnd;
        private IntegerEdit integerEdit_Months;
        private System.Windows.Forms.DataGridViewTextBoxColumn GLMonthEndDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn ChangeAnalysis1;
        private System.Windows.Forms.DataGridViewTextBoxColumn ChangeAnalysis2;
        private System.Windows.Forms.DataGridViewTextBoxColumn ChangeAnalysis3;
        private System.Windows.Forms.DataGridViewTextBoxColumn ChangeAnalysis4;
        private System.Windows.Forms.DataGridViewTextBoxColumn ChangeTaxAmount;
        /// <summary>
        /// Overdue1 to Overdue6 bind to result columns Month1 to Month6, so the query result must
        /// supply those names for these cells to fill.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn Overdue1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Overdue2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Overdue3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Overdue4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Overdue5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Overdue6;
        #endregion


        public AccountMonthUserControl()
        {
            InitializeComponent();
        }

        protected override void Dispose( bool disposing )
        {
            if( disposing && components != null )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }


        /// <summary>
        /// Builds the layout and wires the Search, View Report, grid double-click and
        /// VisibleChanged handlers. Each grid column binds by DataPropertyName to a column of the
        /// table that the query loads.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            this.label1 = new System.Windows.Forms.Label();
            this.Label_ChangeAnalysis1 = new System.Windows.Forms.Label();
            this.Label_ChangeAnalysis2 = new System.Windows.Forms.Label();
            this.Label_ChangeAnalysis3 = new System.Windows.Forms.Label();
            this.Label_ChangeAnalysis4 = new System.Windows.Forms.Label();
            this.label5ChangeTaxAmount = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.integerEdit_Months = new Veldazo.IntegerEdit();
            this.button_ViewReport = new Veldazo.Button();
            this.button_Search = new Veldazo.Button();
            this.DateMonthEndEdit_EndMonthEnd = new Veldazo.DateMonthEndEdit();
            this.DateMonthEndEdit_StartMonthEnd = new Veldazo.DateMonthEndEdit();
            this.moneyEdit_Total = new Veldazo.MoneyEdit();
            this.moneyEdit_ChangeTaxAmount = new Veldazo.MoneyEdit();
            this.moneyEdit_ChangeAnalysis4 = new Veldazo.MoneyEdit();
            this.moneyEdit_ChangeAnalysis3 = new Veldazo.MoneyEdit();
            this.moneyEdit_ChangeAnalysis2 = new Veldazo.MoneyEdit();
            this.moneyEdit_ChangeAnalysis1 = new Veldazo.MoneyEdit();
            this.dataGridViewBase1 = new Veldazo.DataGridViewBase();
            this.GLMonthEndDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ChangeAnalysis1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ChangeAnalysis2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ChangeAnalysis3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ChangeAnalysis4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ChangeTaxAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Overdue1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Overdue2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Overdue3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Overdue4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Overdue5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Overdue6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase1)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.Location = new System.Drawing.Point(463, 346);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(127, 20);
            this.label1.TabIndex = 7;
            this.label1.Text = "Months";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // Label_ChangeAnalysis1
            // 
            this.Label_ChangeAnalysis1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Label_ChangeAnalysis1.Location = new System.Drawing.Point(463, 366);
            this.Label_ChangeAnalysis1.Name = "Label_ChangeAnalysis1";
            this.Label_ChangeAnalysis1.Size = new System.Drawing.Size(127, 20);
            this.Label_ChangeAnalysis1.TabIndex = 8;
            this.Label_ChangeAnalysis1.Text = "ChangeAnalysis1";
            this.Label_ChangeAnalysis1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // Label_ChangeAnalysis2
            // 
            this.Label_ChangeAnalysis2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Label_ChangeAnalysis2.Location = new System.Drawing.Point(463, 386);
            this.Label_ChangeAnalysis2.Name = "Label_ChangeAnalysis2";
            this.Label_ChangeAnalysis2.Size = new System.Drawing.Size(127, 20);
            this.Label_ChangeAnalysis2.TabIndex = 9;
            this.Label_ChangeAnalysis2.Text = "ChangeAnalysis2";
            this.Label_ChangeAnalysis2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // Label_ChangeAnalysis3
            // 
            this.Label_ChangeAnalysis3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Label_ChangeAnalysis3.Location = new System.Drawing.Point(463, 406);
            this.Label_ChangeAnalysis3.Name = "Label_ChangeAnalysis3";
            this.Label_ChangeAnalysis3.Size = new System.Drawing.Size(127, 20);
            this.Label_ChangeAnalysis3.TabIndex = 10;
            this.Label_ChangeAnalysis3.Text = "ChangeAnalysis3";
            this.Label_ChangeAnalysis3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // Label_ChangeAnalysis4
            // 
            this.Label_ChangeAnalysis4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Label_ChangeAnalysis4.Location = new System.Drawing.Point(463, 426);
            this.Label_ChangeAnalysis4.Name = "Label_ChangeAnalysis4";
            this.Label_ChangeAnalysis4.Size = new System.Drawing.Size(127, 20);
            this.Label_ChangeAnalysis4.TabIndex = 11;
            this.Label_ChangeAnalysis4.Text = "ChangeAnalysis4";
            this.Label_ChangeAnalysis4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label5ChangeTaxAmount
            // 
            this.label5ChangeTaxAmount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label5ChangeTaxAmount.Location = new System.Drawing.Point(463, 446);
            this.label5ChangeTaxAmount.Name = "label5ChangeTaxAmount";
            this.label5ChangeTaxAmount.Size = new System.Drawing.Size(127, 20);
            this.label5ChangeTaxAmount.TabIndex = 12;
            this.label5ChangeTaxAmount.Text = "Tax Amount";
            this.label5ChangeTaxAmount.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.Location = new System.Drawing.Point(463, 466);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(127, 20);
            this.label2.TabIndex = 13;
            this.label2.Text = "Total";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.Location = new System.Drawing.Point(329, 346);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(100, 20);
            this.label3.TabIndex = 1;
            this.label3.Text = "Start Month End";
            this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.Location = new System.Drawing.Point(329, 386);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(100, 20);
            this.label4.TabIndex = 3;
            this.label4.Text = "End Month End";
            this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // integerEdit_Months
            // 
            this.integerEdit_Months.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.integerEdit_Months.BackColor = System.Drawing.Color.DimGray;
            this.integerEdit_Months.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.integerEdit_Months.ForeColor = System.Drawing.Color.Magenta;
            this.integerEdit_Months.Location = new System.Drawing.Point(589, 346);
            this.integerEdit_Months.Name = "integerEdit_Months";
            this.integerEdit_Months.ReadOnly = true;
            this.integerEdit_Months.Size = new System.Drawing.Size(41, 20);
            this.integerEdit_Months.TabIndex = 21;
            this.integerEdit_Months.TabStop = false;
            // 
            // button_ViewReport
            // 
            this.button_ViewReport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_ViewReport.Location = new System.Drawing.Point(332, 456);
            this.button_ViewReport.Name = "button_ViewReport";
            this.button_ViewReport.Size = new System.Drawing.Size(97, 23);
            this.button_ViewReport.TabIndex = 6;
            this.button_ViewReport.Text = "View Report";
            this.button_ViewReport.UseVisualStyleBackColor = true;
            this.button_ViewReport.Click += new System.EventHandler(this.button_View_Click);
            // 
            // button_Search
            // 
            this.button_Search.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Search.Location = new System.Drawing.Point(332, 432);
            this.button_Search.Name = "button_Search";
            this.button_Search.Size = new System.Drawing.Size(97, 23);
            this.button_Search.TabIndex = 5;
            this.button_Search.Text = "Search";
            this.button_Search.UseVisualStyleBackColor = true;
            this.button_Search.Click += new System.EventHandler(this.button_Search_Click);
            // 
            // DateMonthEndEdit_EndMonthEnd
            // 
            this.DateMonthEndEdit_EndMonthEnd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.DateMonthEndEdit_EndMonthEnd.Location = new System.Drawing.Point(329, 406);
            this.DateMonthEndEdit_EndMonthEnd.Name = "DateMonthEndEdit_EndMonthEnd";
            this.DateMonthEndEdit_EndMonthEnd.Size = new System.Drawing.Size(100, 20);
            this.DateMonthEndEdit_EndMonthEnd.TabIndex = 4;
            // 
            // DateMonthEndEdit_StartMonthEnd
            // 
            this.DateMonthEndEdit_StartMonthEnd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.DateMonthEndEdit_StartMonthEnd.Location = new System.Drawing.Point(329, 366);
            this.DateMonthEndEdit_StartMonthEnd.Name = "DateMonthEndEdit_StartMonthEnd";
            this.DateMonthEndEdit_StartMonthEnd.Size = new System.Drawing.Size(100, 20);
            this.DateMonthEndEdit_StartMonthEnd.TabIndex = 2;
            // 
            // moneyEdit_Total
            // 
            this.moneyEdit_Total.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.moneyEdit_Total.Location = new System.Drawing.Point(589, 466);
            this.moneyEdit_Total.Name = "moneyEdit_Total";
            this.moneyEdit_Total.ReadOnly = true;
            this.moneyEdit_Total.Size = new System.Drawing.Size(100, 20);
            this.moneyEdit_Total.TabIndex = 20;
            // 
            // moneyEdit_ChangeTaxAmount
            // 
            this.moneyEdit_ChangeTaxAmount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.moneyEdit_ChangeTaxAmount.Location = new System.Drawing.Point(589, 446);
            this.moneyEdit_ChangeTaxAmount.Name = "moneyEdit_ChangeTaxAmount";
            this.moneyEdit_ChangeTaxAmount.ReadOnly = true;
            this.moneyEdit_ChangeTaxAmount.Size = new System.Drawing.Size(100, 20);
            this.moneyEdit_ChangeTaxAmount.TabIndex = 19;
            // 
            // moneyEdit_ChangeAnalysis4
            // 
            this.moneyEdit_ChangeAnalysis4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.moneyEdit_ChangeAnalysis4.Location = new System.Drawing.Point(589, 426);
            this.moneyEdit_ChangeAnalysis4.Name = "moneyEdit_ChangeAnalysis4";
            this.moneyEdit_ChangeAnalysis4.ReadOnly = true;
            this.moneyEdit_ChangeAnalysis4.Size = new System.Drawing.Size(100, 20);
            this.moneyEdit_ChangeAnalysis4.TabIndex = 18;
            // 
            // moneyEdit_ChangeAnalysis3
            // 
            this.moneyEdit_ChangeAnalysis3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.moneyEdit_ChangeAnalysis3.Location = new System.Drawing.Point(589, 406);
            this.moneyEdit_ChangeAnalysis3.Name = "moneyEdit_ChangeAnalysis3";
            this.moneyEdit_ChangeAnalysis3.ReadOnly = true;
            this.moneyEdit_ChangeAnalysis3.Size = new System.Drawing.Size(100, 20);
            this.moneyEdit_ChangeAnalysis3.TabIndex = 17;
            // 
            // moneyEdit_ChangeAnalysis2
            // 
            this.moneyEdit_ChangeAnalysis2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.moneyEdit_ChangeAnalysis2.Location = new System.Drawing.Point(589, 386);
            this.moneyEdit_ChangeAnalysis2.Name = "moneyEdit_ChangeAnalysis2";
            this.moneyEdit_ChangeAnalysis2.ReadOnly = true;
            this.moneyEdit_ChangeAnalysis2.Size = new System.Drawing.Size(100, 20);
            this.moneyEdit_ChangeAnalysis2.TabIndex = 16;
            // 
            // moneyEdit_ChangeAnalysis1
            // 
            this.moneyEdit_ChangeAnalysis1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.moneyEdit_ChangeAnalysis1.Location = new System.Drawing.Point(589, 366);
            this.moneyEdit_ChangeAnalysis1.Name = "moneyEdit_ChangeAnalysis1";
            this.moneyEdit_ChangeAnalysis1.ReadOnly = true;
            this.moneyEdit_ChangeAnalysis1.Size = new System.Drawing.Size(100, 20);
            this.moneyEdit_ChangeAnalysis1.TabIndex = 15;
            // 
            // dataGridViewBase1
            // 
            this.dataGridViewBase1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewBase1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewBase1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.GLMonthEndDate,
            this.ChangeAnalysis1,
            this.ChangeAnalysis2,
            this.ChangeAnalysis3,
            this.ChangeAnalysis4,
            this.ChangeTaxAmount,
            this.Overdue1,
            this.Overdue2,
            this.Overdue3,
            this.Overdue4,
            this.Overdue5,
            this.Overdue6});
            this.dataGridViewBase1.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewBase1.Name = "dataGridViewBase1";
            this.dataGridViewBase1.Size = new System.Drawing.Size(697, 340);
            this.dataGridViewBase1.TabIndex = 0;
            this.dataGridViewBase1.DoubleClick += new System.EventHandler(this.dataGridViewBase1_DoubleClick);
            // 
            // GLMonthEndDate
            // 
            this.GLMonthEndDate.DataPropertyName = "GLMonthEndDate";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle1.Format = "dd-MMM-yy";
            this.GLMonthEndDate.DefaultCellStyle = dataGridViewCellStyle1;
            this.GLMonthEndDate.HeaderText = "Month Ending";
            this.GLMonthEndDate.Name = "GLMonthEndDate";
            // 
            // ChangeAnalysis1
            // 
            this.ChangeAnalysis1.DataPropertyName = "ChangeAnalysis1";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.Format = "n2";
            this.ChangeAnalysis1.DefaultCellStyle = dataGridViewCellStyle2;
            this.ChangeAnalysis1.HeaderText = "ChangeAnalysis1";
            this.ChangeAnalysis1.Name = "ChangeAnalysis1";
            // 
            // ChangeAnalysis2
            // 
            this.ChangeAnalysis2.DataPropertyName = "ChangeAnalysis2";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.Format = "n2";
            this.ChangeAnalysis2.DefaultCellStyle = dataGridViewCellStyle3;
            this.ChangeAnalysis2.HeaderText = "ChangeAnalysis2";
            this.ChangeAnalysis2.Name = "ChangeAnalysis2";
            // 
            // ChangeAnalysis3
            // 
            this.ChangeAnalysis3.DataPropertyName = "ChangeAnalysis3";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.Format = "n2";
            this.ChangeAnalysis3.DefaultCellStyle = dataGridViewCellStyle4;
            this.ChangeAnalysis3.HeaderText = "ChangeAnalysis3";
            this.ChangeAnalysis3.Name = "ChangeAnalysis3";
            // 
            // ChangeAnalysis4
            // 
            this.ChangeAnalysis4.DataPropertyName = "ChangeAnalysis4";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle5.Format = "n2";
            this.ChangeAnalysis4.DefaultCellStyle = dataGridViewCellStyle5;
            this.ChangeAnalysis4.HeaderText = "ChangeAnalysis4";
            this.ChangeAnalysis4.Name = "ChangeAnalysis4";
            // 
            // ChangeTaxAmount
            // 
            this.ChangeTaxAmount.DataPropertyName = "ChangeTaxAmount";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle6.Format = "n2";
            this.ChangeTaxAmount.DefaultCellStyle = dataGridViewCellStyle6;
            this.ChangeTaxAmount.HeaderText = "Tax Amount";
            this.ChangeTaxAmount.Name = "ChangeTaxAmount";
            // 
            // Overdue1
            // 
            this.Overdue1.DataPropertyName = "Month1";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle7.Format = "n2";
            this.Overdue1.DefaultCellStyle = dataGridViewCellStyle7;
            this.Overdue1.HeaderText = "Month1";
            this.Overdue1.Name = "Overdue1";
            // 
            // Overdue2
            // 
            this.Overdue2.DataPropertyName = "Month2";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle8.Format = "n2";
            this.Overdue2.DefaultCellStyle = dataGridViewCellStyle8;
            this.Overdue2.HeaderText = "Month2";
            this.Overdue2.Name = "Overdue2";
            // 
            // Overdue3
            // 
            this.Overdue3.DataPropertyName = "Month3";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle9.Format = "n2";
            this.Overdue3.DefaultCellStyle = dataGridViewCellStyle9;
            this.Overdue3.HeaderText = "Month3";
            this.Overdue3.Name = "Overdue3";
            // 
            // Overdue4
            // 
            this.Overdue4.DataPropertyName = "Month4";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle10.Format = "n2";
            this.Overdue4.DefaultCellStyle = dataGridViewCellStyle10;
            this.Overdue4.HeaderText = "Month4";
            this.Overdue4.Name = "Overdue4";
            // 
            // Overdue5
            // 
            this.Overdue5.DataPropertyName = "Month5";
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle11.Format = "n2";
            this.Overdue5.DefaultCellStyle = dataGridViewCellStyle11;
            this.Overdue5.HeaderText = "Month5";
            this.Overdue5.Name = "Overdue5";
            // 
            // Overdue6
            // 
            this.Overdue6.DataPropertyName = "Month6";
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle12.Format = "n2";
            this.Overdue6.DefaultCellStyle = dataGridViewCellStyle12;
            this.Overdue6.HeaderText = "Month6";
            this.Overdue6.Name = "Overdue6";
            // 
            // AccountMonthUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.integerEdit_Months);
            this.Controls.Add(this.button_ViewReport);
            this.Controls.Add(this.button_Search);
            this.Controls.Add(this.DateMonthEndEdit_EndMonthEnd);
            this.Controls.Add(this.DateMonthEndEdit_StartMonthEnd);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.moneyEdit_Total);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.moneyEdit_ChangeTaxAmount);
            this.Controls.Add(this.moneyEdit_ChangeAnalysis4);
            this.Controls.Add(this.moneyEdit_ChangeAnalysis3);
            this.Controls.Add(this.moneyEdit_ChangeAnalysis2);
            this.Controls.Add(this.moneyEdit_ChangeAnalysis1);
            this.Controls.Add(this.label5ChangeTaxAmount);
            this.Controls.Add(this.Label_ChangeAnalysis4);
            this.Controls.Add(this.Label_ChangeAnalysis3);
            this.Controls.Add(this.Label_ChangeAnalysis2);
            this.Controls.Add(this.Label_ChangeAnalysis1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dataGridViewBase1);
            this.Name = "AccountMonthUserControl";
            this.Size = new System.Drawing.Size(700, 500);
            this.VisibleChanged += new System.EventHandler(this.AccountMonthUserControl_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Stays 0 until Initialise sets it, and is concatenated straight into the query's WHERE
        /// clause.
        /// </summary>
        int AccountOid;

        /// <summary>
        /// May be null, in which case a double-click on a row does nothing after the selection
        /// check.
        /// </summary>
        AccountTransactionUserControl AccountTransactionUserControl;

        /// <summary>
        /// Sets each analysis caption on both the grid column header and the matching totals label,
        /// so the two always read the same.
        /// </summary>
        public void Initialise(int accountOid, string analysis1, string analysis2, string analysis3, string analysis4,
            AccountTransactionUserControl transactionControl)
        {
            this.AccountOid = accountOid;
            this.ChangeAnalysis1.HeaderText = analysis1;
            this.ChangeAnalysis2.HeaderText = analysis2;
            this.ChangeAnalysis3.HeaderText = analysis3;
            this.ChangeAnalysis4.HeaderText = analysis4;
            this.Label_ChangeAnalysis1.Text = analysis1;
            this.Label_ChangeAnalysis2.Text = analysis2;
            this.Label_ChangeAnalysis3.Text = analysis3;
            this.Label_ChangeAnalysis4.Text = analysis4;
            this.dataGridViewBase1.SetDefaultsForADataGridView();
            this.AccountTransactionUserControl = transactionControl;

        }



        /// <summary>
        /// Makes the automatic load happen only once, so later hide and show cycles do not
        /// re-query; Search is the way to refresh.
        /// </summary>
        private bool loaded;
        private void AccountMonthUserControl_VisibleChanged(object sender, System.EventArgs e)
        {
            // The DesignMode test keeps the designer from running a database query.
            if (this.Visible && !this.loaded && !this.DesignMode)
            {
                loaded = true;
                this.dataGridViewBase1.SetDefaultsForADataGridView();
                loadSearchDetailsAndUpdateTotals();
            }
        }


        /// <summary>
        /// Reloads the grid, then recomputes the totals from the same table, so the figures always
        /// match the rows shown.
        /// </summary>
        private void loadSearchDetailsAndUpdateTotals()
        {
            DateTime startMonthEnd = DateMonthEndEdit_StartMonthEnd.DateTimeValue;
            DateTime endMonthEnd = DateMonthEndEdit_EndMonthEnd.DateTimeValue;

            string sql = "SELECT * FROM accountMonth WHERE Account=" + AccountOid;
            string sqlWhereClause = "";
            // A DateTimeValue of DateTime.MinValue is treated as a blank date, and that bound is
            // left out. For example, with only a start month end set, the query has just the >=
            // clause.
            if (startMonthEnd != DateTime.MinValue) sqlWhereClause += " AND GLMonthEndDate >= " + HelperDate.FormatSQLDate(startMonthEnd);
            if (endMonthEnd != DateTime.MinValue) sqlWhereClause += " AND GLMonthEndDate <= " + HelperDate.FormatSQLDate(endMonthEnd);
            sql += sqlWhereClause;
            sql += " ORDER BY GLMonthEndDate DESC";

            CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
            DataSet ds = commonService.GetDataSetFromSql(sql);
            // Only the first table of the returned set is used.
            DataTable table = ds.Tables[0];
            dataGridViewBase1.DataSource = table;

            int countMonths = 0;

            decimal total1 = 0;
            decimal total2 = 0;
            decimal total3 = 0;
            decimal total4 = 0;
            decimal totalTaxAmount = 0;
            decimal total = 0;

            foreach (DataRow row in table.Rows)
            {
                countMonths ++;
                AccountMonthDR drAccountMonth = new AccountMonthDR(row);
                total1 += drAccountMonth.ChangeAnalysis1;
                total2 += drAccountMonth.ChangeAnalysis2;
                total3 += drAccountMonth.ChangeAnalysis3;
                total4 += drAccountMonth.ChangeAnalysis4;
                totalTaxAmount += drAccountMonth.ChangeTaxAmount;
                // The Total box sums ChangeFuture plus ChangeCurrent for each row, not the
                // analysis columns. For example, a row with 10 and 5 adds 15.
                total += drAccountMonth.ChangeFuture + drAccountMonth.ChangeCurrent;
                
            }

            integerEdit_Months.IntValue = countMonths;
            moneyEdit_ChangeAnalysis1.DecimalValue = total1;
            moneyEdit_ChangeAnalysis2.DecimalValue = total2;
            moneyEdit_ChangeAnalysis3.DecimalValue = total3;
            moneyEdit_ChangeAnalysis4.DecimalValue = total4;
            moneyEdit_ChangeTaxAmount.DecimalValue = totalTaxAmount;
            moneyEdit_Total.DecimalValue = total;
        }

        /// <summary>
        /// The Focus call is skipped when the load throws. If the host form is not a BaseForm, the
        /// error message is dropped.
        /// </summary>
        private void button_Search_Click(object sender, EventArgs e)
        {
            try
            {
                loadSearchDetailsAndUpdateTotals();
                dataGridViewBase1.Focus();
            }
            catch (Exception ex)
            {
                BaseForm baseForm = this.FindForm() as BaseForm;
                if (baseForm != null) baseForm.StatusStripText = ex.Message;
            }
        }

        private void button_View_Click(object sender, EventArgs e)
        {
            try
            {
                Veldazo.Report.AccountMonthReport report = new Veldazo.Report.AccountMonthReport();
                // The report receives fixed captions, not the ones passed to Initialise.
                report.Init(AccountOid, DateMonthEndEdit_StartMonthEnd.DateTimeValue, DateMonthEndEdit_EndMonthEnd.DateTimeValue,
                    "Invoice", "Credit", "Journal", "Cash");
                report.ShowPreview();
            }
            catch (Exception ex)
            {
                BaseForm baseForm = this.FindForm() as BaseForm;
                if (baseForm != null) baseForm.StatusStripText = ex.Message;
            }
        }


        /// <summary>
        /// Accepts exactly one selected row. Zero or several selected rows raise an exception, and
        /// the catch block turns it into a status strip message.
        /// </summary>
        private void dataGridViewBase1_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                ArrayList rows = this.dataGridViewBase1.GetSelectedDataRows();
                if (rows.Count != 1) throw new Exception("Select ONE month record and the double click to display transactions");

                // Sits after the selection check, so a wrong selection is still reported even when
                // no transaction control is linked.
                if (AccountTransactionUserControl == null) return;

                AccountMonthDR drAccountMonth = new AccountMonthDR(rows[0] as DataRow);
                DateTime dateMonthEnd = drAccountMonth.GLMonthEndDate;
                // The range runs from the first of the row's month to its month end date. For
                // example, 31-Mar gives 1-Mar to 31-Mar.
                DateTime monthStart = new DateTime(dateMonthEnd.Year, dateMonthEnd.Month, 1);

                AccountTransactionUserControl.DateEdit_Start.DateTimeValue = monthStart;
                AccountTransactionUserControl.DateEdit_End.DateTimeValue = dateMonthEnd;
                // Resets the other filters (ledger to All, unallocated off, keywords cleared, top
                // 0) so the search is limited only by the month's dates.
                AccountTransactionUserControl.BaseCombo_LedgerPlusAll.SelectedValue = enumAccountTransactionLedgerPlusAll.All;
                AccountTransactionUserControl.SwitchEdit_Unallocated.Checked = false;
                AccountTransactionUserControl.GeneralTextEdit_Keywords.Text = "";
                AccountTransactionUserControl.IntegerEdit_Top.IntValue = 0;

                AccountTransactionUserControl.LoadSearchDetailsAndUpdateTotals();

                // Expects the transaction control to sit directly on a TabPage inside a
                // TabControl. Any other parent produces a null reference here, which the catch
                // block reports in the status strip.
                TabPage tabPage = AccountTransactionUserControl.Parent as TabPage;
                TabControl tabControl = tabPage.Parent as TabControl;
                tabControl.SelectedTab = tabPage;
                AccountTransactionUserControl.Focus();
            }
            catch (Exception ex)
            {
                BaseForm baseForm = this.FindForm() as BaseForm;
                if (baseForm != null) baseForm.StatusStripText = ex.Message;
            }
        }




    }
}
