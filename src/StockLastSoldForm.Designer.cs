namespace Veldazo
{
	partial class StockLastSoldForm
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StockLastSoldForm));
System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
this.dataGridViewBase1 = new Veldazo.DataGridViewBase();
this.colClient = new System.Windows.Forms.DataGridViewTextBoxColumn();
this.colBranch = new System.Windows.Forms.DataGridViewTextBoxColumn();
this.SalesOrderCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
this.colDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
this.colNotes = new System.Windows.Forms.DataGridViewTextBoxColumn();
this.colQuantity = new System.Windows.Forms.DataGridViewTextBoxColumn();
this.colPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
this.colStaff = new System.Windows.Forms.DataGridViewTextBoxColumn();
((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase1)).BeginInit();
this.SuspendLayout();
//
// button_Cancel
//
this.button_Cancel.Image = ((System.Drawing.Image)(resources.GetObject("button_Cancel.Image")));
this.button_Cancel.Location = new System.Drawing.Point(680, 539);
//
// button_Accept
//
this.button_Accept.Image = ((System.Drawing.Image)(resources.GetObject("button_Accept.Image")));
this.button_Accept.Location = new System.Drawing.Point(580, 539);
this.button_Accept.Text = "Invisible (F10)";
this.button_Accept.Visible = false;
//
// dataGridViewBase1
//
this.dataGridViewBase1.AllowUserToAddRows = false;
this.dataGridViewBase1.AllowUserToDeleteRows = false;
this.dataGridViewBase1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
this.dataGridViewBase1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
this.dataGridViewBase1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colClient,
            this.colBranch,
            this.SalesOrderCode,
            this.colDate,
            this.colNotes,
            this.colQuantity,
            this.colPrice,
            this.Column1,
            this.Column2,
            this.colStaff});
this.dataGridViewBase1.Location = new System.Drawing.Point(0, 1);
this.dataGridViewBase1.Name = "dataGridViewBase1";
this.dataGridViewBase1.ReadOnly = true;
this.dataGridViewBase1.Size = new System.Drawing.Size(792, 545);
this.dataGridViewBase1.TabIndex = 103;
this.dataGridViewBase1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.dataGridViewBase1_MouseDoubleClick);
//
// colClient
//
this.colClient.DataPropertyName = "Client";
this.colClient.HeaderText = "Client";
this.colClient.Name = "colClient";
this.colClient.ReadOnly = true;
//
// colBranch
//
this.colBranch.DataPropertyName = "Brn";
this.colBranch.FillWeight = 50F;
this.colBranch.HeaderText = "Brn";
this.colBranch.Name = "colBranch";
this.colBranch.ReadOnly = true;
//
// SalesOrderCode
//
this.SalesOrderCode.DataPropertyName = "SalesOrderCode";
this.SalesOrderCode.HeaderText = "Sales Order";
this.SalesOrderCode.Name = "SalesOrderCode";
this.SalesOrderCode.ReadOnly = true;
//
// colDate
//
this.colDate.DataPropertyName = "Date";
dataGridViewCellStyle1.Format = "dd-MMM-yy";
this.colDate.DefaultCellStyle = dataGridViewCellStyle1;
this.colDate.HeaderText = "Date";
this.colDate.Name = "colDate";
this.colDate.ReadOnly = true;
//
// colNotes
//
this.colNotes.DataPropertyName = "ClientNotes";
this.colNotes.FillWeight = 350F;
this.colNotes.HeaderText = "Notes";
this.colNotes.Name = "colNotes";
this.colNotes.ReadOnly = true;
//
// colQuantity
//
this.colQuantity.DataPropertyName = "Quantity";
dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
dataGridViewCellStyle2.Format = "N1";
this.colQuantity.DefaultCellStyle = dataGridViewCellStyle2;
this.colQuantity.HeaderText = "Quantity";
this.colQuantity.Name = "colQuantity";
this.colQuantity.ReadOnly = true;
//
// colPrice
//
this.colPrice.DataPropertyName = "Price";
dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
dataGridViewCellStyle3.Format = "N3";
this.colPrice.DefaultCellStyle = dataGridViewCellStyle3;
this.colPrice.HeaderText = "Price";
this.colPrice.Name = "colPrice";
this.colPrice.ReadOnly = true;
//
// Column1
//
this.Column1.DataPropertyName = "DiscountPercent";
dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
dataGridViewCellStyle4.Format = "n2";
this.Column1.DefaultCellStyle = dataGridViewCellStyle4;
this.Column1.HeaderText = "Disc %";
this.Column1.Name = "Column1";
this.Column1.ReadOnly = true;
//
// Column2
//
this.Column2.DataPropertyName = "NettPrice";
dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
dataGridViewCellStyle5.Format = "n3";
this.Column2.DefaultCellStyle = dataGridViewCellStyle5;
this.Column2.HeaderText = "Nett";
this.Column2.Name = "Column2";
this.Column2.ReadOnly = true;
//
// colStaff
//
this.colStaff.DataPropertyName = "Staff";
this.colStaff.HeaderText = "Staff";
this.colStaff.Name = "colStaff";
this.colStaff.ReadOnly = true;
//
// StockLastSoldForm
//
this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
this.ClientSize = new System.Drawing.Size(792, 573);
this.Controls.Add(this.dataGridViewBase1);
this.Name = "StockLastSoldForm";
this.Text = "Stock Last Sold Form";
this.Load += new System.EventHandler(this.StockLastSoldForm_Load);
this.Controls.SetChildIndex(this.dataGridViewBase1, 0);
this.Controls.SetChildIndex(this.button_Accept, 0);
this.Controls.SetChildIndex(this.button_Cancel, 0);
((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase1)).EndInit();
this.ResumeLayout(false);
this.PerformLayout();

		}

		#endregion

		private DataGridViewBase dataGridViewBase1;
		private System.Windows.Forms.DataGridViewTextBoxColumn colClient;
		private System.Windows.Forms.DataGridViewTextBoxColumn colBranch;
		private System.Windows.Forms.DataGridViewTextBoxColumn SalesOrderCode;
		private System.Windows.Forms.DataGridViewTextBoxColumn colDate;
		private System.Windows.Forms.DataGridViewTextBoxColumn colNotes;
		private System.Windows.Forms.DataGridViewTextBoxColumn colQuantity;
		private System.Windows.Forms.DataGridViewTextBoxColumn colPrice;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
		private System.Windows.Forms.DataGridViewTextBoxColumn colStaff;
	}
}
