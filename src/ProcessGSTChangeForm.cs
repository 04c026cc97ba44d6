/*
 * Runs a one-off GST rate change: the user picks the current sales and purchases tax rates and
 * enters a new percentage, and HandleAccept hands these with the staff oid to the common service's
 * ProcessGSTChange. Outside the designer, construction throws for non-administrators; the service
 * is fetched once in the constructor and reused. Validation and service errors go to the list box
 * with a timestamp and to the status strip, and the service's progress messages reach the same
 * list box through DisplayGSTProgress. A flag set after a successful run blocks any further run
 * from the same form instance.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Veldazo
{
	public class ProcessGSTChangeForm : BaseEditForm
	{
		private CommonService _cService;
		/// <summary>
		/// Set only after ProcessGSTChange returns without throwing, so a failed run can be retried
		/// but a successful one cannot be repeated on this form.
		/// </summary>
		private bool _processCompleted;
		private System.ComponentModel.IContainer components = null;
		private Veldazo.BaseListBox baseListBox1;
		private System.Windows.Forms.Label label_Help;
		private Veldazo.TaxLookUp taxLookUpCurrentSales;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private Veldazo.TaxLookUp taxLookUpCurrentPurchases;
		private PercentEdit percentEditNewRate;
		private System.Windows.Forms.Label label3;

		public ProcessGSTChangeForm()
			: base()
		{
			InitializeComponent();

			if (!this.DesignMode)
			{
				if (!ClientApplicationManager.Instance.IsUserAdmin)
				{
					// Throwing here aborts construction, so a non-administrator never gets an
					// instance of the form.
					throw new Exception("Only administrators are permitted to process GST changes");
				}
			}

			_cService = ClientApplicationManager.Instance.Factory.GetCommonService();
			_processCompleted = false;
		}

		public override bool HandleAccept()
		{
			try
			{
				if (_processCompleted)
				{
					throw new Exception("GST change already run.");
				}

				// Zero is the lookup's initial value, so an oid of zero or below counts as no rate
				// selected. The checks run in the order sales, purchases, new rate, and the first
				// failure focuses its control and throws into the catch below.
				if (this.taxLookUpCurrentSales.IntValue <= 0)
				{
					this.taxLookUpCurrentSales.Focus();
					throw new Exception("You must select the current GST on Sales tax rate.");
				}

				if (this.taxLookUpCurrentPurchases.IntValue <= 0)
				{
					this.taxLookUpCurrentPurchases.Focus();
					throw new Exception("You must select the current GST on Purchases tax rate.");
				}

				// A new rate of zero is rejected as well as a negative one.
				if (this.percentEditNewRate.DecimalValue <= 0)
				{
					this.percentEditNewRate.Focus();
					throw new Exception("You must enter a value for the new tax rate.");
				}

				int currentGSTSalesTaxRateOid = this.taxLookUpCurrentSales.IntValue;
				int currentGSTPurchasesTaxRateOid = this.taxLookUpCurrentPurchases.IntValue;
				decimal newGSTRate = this.percentEditNewRate.DecimalValue;

				_cService.ProcessGSTChange(currentGSTSalesTaxRateOid, currentGSTPurchasesTaxRateOid, newGSTRate, ClientApplicationManager.Instance.StaffOid, new ProgressDelegate(DisplayGSTProgress));
				_processCompleted = true;
			}
			catch (Exception sysException)
			{
				// Validation messages also land here, so each failed check adds a failure line
				// followed by its message to the log.
				baseListBox1.Items.Add("GST change failed - " + DateTime.Now.ToString("dd/MM/yyy hh:mm"));
				baseListBox1.Items.Add(sysException.Message);
				StatusStripText = sysException.Message;
				return false;
			}

			// Returns false on success as well as on failure, while HandleCancel returns true.
			return false;
		}

		public override bool HandleCancel()
		{
			return true;
		}

		private void DisplayGSTProgress(string progress)
		{
			baseListBox1.DisplayProgressInListBox(progress);
		}

		private void ProcessGSTChangeForm_Load(object sender, EventArgs e)
		{
			// Replaces the placeholder text set in InitializeComponent when the form loads.
			this.label_Help.Text = "This option should be run FIRST thing on the 1st of October before any ";
			this.label_Help.Text += "transactions are processed. The following updates will occur: " + Environment.NewLine;
			this.label_Help.Text += " * Existing GST tax rates will be renamed GSTPUR12.5 and GSTSAL12.5 and will be set inactive " + Environment.NewLine;
			this.label_Help.Text += " * Two new GST tax rates will be created (GSTPUR and GSTSAL) at the new rate " + Environment.NewLine;
			this.label_Help.Text += " * All Receivable accounts will use the new (Sales) Tax Rate " + Environment.NewLine;
			this.label_Help.Text += " * Al Payable accounts will use the new (Purchases) Tax Rate " + Environment.NewLine;
			this.label_Help.Text += " * All General Ledger accounts will use the new Tax Rate " + Environment.NewLine;
			this.label_Help.Text += " * All Cash Book Cross References will use the new Tax Rate " + Environment.NewLine;
			this.label_Help.Text += " * All invoiced Sales Orders last invoiced 3 months ago will be LOCKED " + Environment.NewLine;
			this.label_Help.Text += " * All NON SUPPLIED Sales Order Lines will use the new GSTSAL tax rate " + Environment.NewLine;
			this.label_Help.Text += " * All existing Purchase Orders will remain with the existing rate " + Environment.NewLine;
			this.label_Help.Text += " * All new Purchase Orders entered will use the new rate ";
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
			this.components = new System.ComponentModel.Container();
			this.baseListBox1 = new Veldazo.BaseListBox();
			this.label_Help = new System.Windows.Forms.Label();
			this.taxLookUpCurrentSales = new Veldazo.TaxLookUp();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.taxLookUpCurrentPurchases = new Veldazo.TaxLookUp();
			this.percentEditNewRate = new Veldazo.PercentEdit();
			this.label3 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// button_Cancel
			// 
			this.button_Cancel.Location = new System.Drawing.Point(569, 442);
			this.button_Cancel.Text = "Close (ESC)";
			// 
			// button_Accept
			// 
			this.button_Accept.Location = new System.Drawing.Point(463, 442);
			this.button_Accept.Text = "Process (F10)";
			// 
			// baseListBox1
			// 
			this.baseListBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right));
			this.baseListBox1.FormattingEnabled = true;
			this.baseListBox1.Location = new System.Drawing.Point(9, 241);
			this.baseListBox1.Name = "baseListBox1";
			this.baseListBox1.Size = new System.Drawing.Size(660, 186);
			this.baseListBox1.TabIndex = 113;
			// 
			// label_Help
			// 
			this.label_Help.Location = new System.Drawing.Point(271, 36);
			this.label_Help.Name = "label_Help";
			this.label_Help.Size = new System.Drawing.Size(398, 190);
			this.label_Help.TabIndex = 114;
			this.label_Help.Text = "Help notes set up on the load event";
			// 
			// taxLookUpCurrentSales
			// 
			this.taxLookUpCurrentSales.IntValue = 0;
			this.taxLookUpCurrentSales.Location = new System.Drawing.Point(9, 52);
			this.taxLookUpCurrentSales.Name = "taxLookUpCurrentSales";
			this.taxLookUpCurrentSales.ReadOnly = false;
			this.taxLookUpCurrentSales.Size = new System.Drawing.Size(244, 20);
			this.taxLookUpCurrentSales.TabIndex = 115;
			this.taxLookUpCurrentSales.Value = ((object)(0));
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(9, 36);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(159, 13);
			this.label1.TabIndex = 116;
			this.label1.Text = "Current GST On Sales Tax Rate";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(9, 95);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(183, 13);
			this.label2.TabIndex = 118;
			this.label2.Text = "Current GST On Purchases Tax Rate";
			// 
			// taxLookUpCurrentPurchases
			// 
			this.taxLookUpCurrentPurchases.IntValue = 0;
			this.taxLookUpCurrentPurchases.Location = new System.Drawing.Point(9, 111);
			this.taxLookUpCurrentPurchases.Name = "taxLookUpCurrentPurchases";
			this.taxLookUpCurrentPurchases.ReadOnly = false;
			this.taxLookUpCurrentPurchases.Size = new System.Drawing.Size(244, 20);
			this.taxLookUpCurrentPurchases.TabIndex = 117;
			this.taxLookUpCurrentPurchases.Value = ((object)(0));
			// 
			// percentEditNewRate
			// 
			this.percentEditNewRate.Location = new System.Drawing.Point(9, 167);
			this.percentEditNewRate.Name = "percentEditNewRate";
			this.percentEditNewRate.Size = new System.Drawing.Size(100, 20);
			this.percentEditNewRate.TabIndex = 119;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(9, 151);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(76, 13);
			this.label3.TabIndex = 120;
			this.label3.Text = "New Tax Rate";
			// 
			// ProcessGSTChangeForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(681, 491);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.baseListBox1);
			this.Controls.Add(this.label_Help);
			this.Controls.Add(this.taxLookUpCurrentSales);
			this.Controls.Add(this.percentEditNewRate);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.taxLookUpCurrentPurchases);
			this.Name = "ProcessGSTChangeForm";
			this.Text = "Process GST Change";
			this.Load += new System.EventHandler(this.ProcessGSTChangeForm_Load);
			this.Controls.SetChildIndex(this.taxLookUpCurrentPurchases, 0);
			this.Controls.SetChildIndex(this.label2, 0);
			this.Controls.SetChildIndex(this.label1, 0);
			this.Controls.SetChildIndex(this.percentEditNewRate, 0);
			this.Controls.SetChildIndex(this.taxLookUpCurrentSales, 0);
			this.Controls.SetChildIndex(this.label_Help, 0);
			this.Controls.SetChildIndex(this.baseListBox1, 0);
			this.Controls.SetChildIndex(this.button_Cancel, 0);
			this.Controls.SetChildIndex(this.button_Accept, 0);
			this.Controls.SetChildIndex(this.label3, 0);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
