/*
 * Edit form for one GarleRix row. The caller fills DataSet before the form loads, and Load binds
 * the "GarleRix" table to the controls that Place laid out. Accept saves the whole set through the
 * GarleRix service and passes the returned set to AcceptHandler.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Veldazo
{
	/// <summary>
	/// Edits an item of the national buying group's price file (in its own database): its
	/// descriptions, codes, prices, discount and obsolete date.
	/// </summary>
	public class GarleRixEdit : BaseEditForm
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.BindingSource bindingSource1;

		/// <summary>
		/// Must hold a "GarleRix" table with at least one row before Load, which reads Rows[0].
		/// </summary>
		public DataSet DataSet;

		public GarleRixEdit()
		{
			this.InitializeComponent();
		}

		private void GarleRixEdit_Load(object sender, EventArgs e)
		{
			// At design time the binding source was typed to GarleRixDR; here it switches to the
			// real table.
			this.bindingSource1.DataSource = this.DataSet.Tables["GarleRix"];
			GarleRixDR garleRixDR = new GarleRixDR(this.DataSet.Tables["GarleRix"].Rows[0]);
			this.Text += " - " + garleRixDR.NationalSupplierName + " " + garleRixDR.Code;
			this.SetStatusPanelOid(garleRixDR.Oid.ToString());
		}

		public override bool HandleAccept()
		{
			// EndEdit pushes the value still in the current control into the row before the save.
			this.bindingSource1.EndEdit();
			try
			{
				// If the save throws, its message goes to the status strip and false is returned.
				DataSet ds = ClientApplicationManager.Instance.GarleRixFactory.GetGarleRixService().SetGarleRixDataSet(this.DataSet);
				if (this.AcceptHandler != null)
				{
					this.AcceptHandler(ds);
				}
				return true;
			}
			catch (Exception e)
			{
				this.StatusStripText = e.Message;
			}
			return false;
		}

		public override bool HandleCancel()
		{
			if (this.CancelHandler != null)
			{
				// Cancel hands back the DataSet unsaved.
				this.CancelHandler(this.DataSet);
			}
			return true;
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
		/// Puts a caption above a control in 40 pixel rows; row 2, for example, puts the label at y
		/// 88 and the control at y 104. The control's property is bound to the named column.
		/// TabIndex is the count of controls added so far, so the tab order follows the order of
		/// calls.
		/// </summary>
		private void Place(Control control, string caption, string property, string column, int x, int row, int width)
		{
			System.Windows.Forms.Label label = new System.Windows.Forms.Label();
			label.Location = new System.Drawing.Point(x, 8 + row * 40);
			label.Size = new System.Drawing.Size(width, 16);
			label.Text = caption;
			control.Location = new System.Drawing.Point(x, 24 + row * 40);
			control.Size = new System.Drawing.Size(width, 20);
			control.Name = column;
			control.TabIndex = this.Controls.Count;
			control.DataBindings.Add(new System.Windows.Forms.Binding(property, this.bindingSource1, column, true));
			this.Controls.Add(label);
			this.Controls.Add(control);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
			((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
			this.SuspendLayout();
			this.bindingSource1.DataSource = typeof(Veldazo.GarleRixDR);
			UpperCaseEdit code = new UpperCaseEdit();
			code.ReadOnly = true;
			this.Place(code, "Code", "Text", "Code", 12, 0, 150);
			this.Place(new UpperCaseEdit(), "Standardised Code", "Text", "StandardisedCode", 172, 0, 150);
			this.Place(new UpperCaseEdit(), "Barcode", "Text", "Barcode", 332, 0, 150);
			this.Place(new NameEdit(), "Description", "Text", "Description", 12, 1, 470);
			this.Place(new NameEdit(), "Brand", "Text", "Brand", 12, 2, 150);
			this.Place(new UpperCaseEdit(), "Manufacturer Markings", "Text", "ManufactureMarking", 172, 2, 150);
			this.Place(new UpperCaseEdit(), "Unit", "Text", "UnitDescription", 332, 2, 150);
			this.Place(new PriceEdit(), "Price", "Value", "Price", 12, 3, 150);
			this.Place(new PercentEdit(), "Discount %", "Value", "DiscountPercent", 172, 3, 150);
			this.Place(new PriceEdit(), "Buy Price", "Value", "BuyPrice", 332, 3, 150);
			this.Place(new UpperCaseEdit(), "Replacement Alternate Code", "Text", "ReplacementAlternateCode", 12, 4, 150);
			this.Place(new NameEdit(), "Replacement Description", "Text", "ReplacementDescription", 172, 4, 310);
			this.Place(new DateEdit(), "Obsolete Date", "Value", "ObsoleteDate", 12, 5, 150);
			this.Place(new MemoEdit(), "Point Of Sale Notes", "Text", "PointOfSaleNotes", 172, 5, 310);
			this.button_Cancel.Location = new System.Drawing.Point(407, 260);
			this.button_Accept.Location = new System.Drawing.Point(291, 260);
			this.ClientSize = new System.Drawing.Size(494, 295);
			this.Name = "GarleRixEdit";
			this.Text = "GarleRix";
			this.Load += new System.EventHandler(this.GarleRixEdit_Load);
			((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
