/*
 * Edits one printer record and its paper-source rows, both held in a DataSet supplied by the
 * caller. Show applies the SecurityCrud permissions before the form opens. Load binds the
 * LLPrinter and LLPaperSource tables and lists the installed printers. Assigning a printer copies
 * its name and rebuilds the paper-source rows from the driver's tray names, which are read through
 * winspool. Accept ends pending edits and sends the whole DataSet to the common service, then
 * passes the service's result to AcceptHandler.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Runtime.InteropServices;
using System.Text;
using System.Data;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Veldazo;


namespace Veldazo
{
	public class LLPrinterEdit : BaseEditForm
	{
		public LLPrinterEdit()
		{
			InitializeComponent();
		}

		[DllImport("winspool.drv", EntryPoint = "DeviceCapabilities", SetLastError = true)]
		private static extern Int32 DeviceCapabilities(string device, string port, UInt16 capability, StringBuilder outputBuffer, IntPtr deviceMode);
		/// <summary>
		/// The ANSI entry point is bound twice, so bin numbers can be read into a ushort buffer and
		/// bin names into a raw byte buffer.
		/// </summary>
		[DllImport("winspool.drv", EntryPoint="DeviceCapabilitiesA",SetLastError=true)]
		private static extern int DeviceCapabilitiesA (string device, string port, ushort capability, ushort[] outputBuffer, IntPtr deviceMode);
		[DllImport("winspool.drv", EntryPoint="DeviceCapabilitiesA",SetLastError=true)]
		private static extern int DeviceCapabilitiesA (string device, string port, ushort capability, byte[] outputBuffer, IntPtr deviceMode);

		/// <summary>
		/// These are the Win32 DeviceCapabilities codes for the bin-number list and the bin-name
		/// list.
		/// </summary>
		private const ushort DC_BINS = 6;
		private const ushort DC_BINNAMES = 12;

		public DataSet DataSet;

		public override bool HandleAccept()
		{
			// Commits the pending binding edit into the LLPrinter row first, so the service
			// receives the current values.
			this.bindingSource1.EndEdit();
			try
			{
				CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
				DataSet resultDataSet = commonService.SetLLPrinterDataSet(this.DataSet);
				if (AcceptHandler != null)
					AcceptHandler(resultDataSet);
				return true;
			}
			catch (Exception exception) { this.StatusStripText = exception.Message; }
			return false;
		}

		public override bool HandleCancel()
		{
			if (CancelHandler != null)
				CancelHandler(DataSet);
			return true;
		}


		private void LLPrinterEdit_Load(object sender, EventArgs e)
		{
			bindingSource1.DataSource = DataSet.Tables["LLPrinter"];
			// Requires LLPrinter to have at least one row. A row in the Added state is treated as
			// a new printer for the title.
			LLPrinterDR row = new LLPrinterDR(DataSet.Tables["LLPrinter"].Rows[0]);

			if(row.Row.RowState == DataRowState.Added)
				this.Text += " - NEW Printer";
			else
				this.Text += " - "+row.PrinterName;

			PrintDocument tempDocument = new PrintDocument();
			for (int i=0; i<System.Drawing.Printing.PrinterSettings.InstalledPrinters.Count; i++)
			{
				string device = System.Drawing.Printing.PrinterSettings.InstalledPrinters[i];
				baseCombo_AvailablePrinters.Items.Add(device);
			}

			BaseForm.SetDefaultsForADataGridView(this.dataGridViewBase1);
			dataGridViewBase1.DataSource = DataSet.Tables["LLPaperSource"];
		}

		/// <summary>
		/// Runs before the form is displayed. Missing read rights throw, and missing update rights
		/// leave the form open as read-only. Only the first SecurityCrud row is consulted.
		/// </summary>
		public void Show()
		{
			DataTable securityCrudTable = null;
			if (DataSet.Tables.Contains("SecurityCrud"))
			{
				securityCrudTable = DataSet.Tables["SecurityCrud"];
				SecurityCrudDR securityCrudRow = new SecurityCrudDR(securityCrudTable.Rows[0]);
				if (!securityCrudRow.Read)
					throw new Exception(securityCrudRow.ReadErrorText);
				if (!securityCrudRow.Update)
				{
					SetFormReadOnly();
					StatusStripText = securityCrudRow.UpdateErrorText;
				}
			}
			base.Show();
		}

		private void button_AssignPrinter_Click(object sender, EventArgs e)
		{
			try
			{
				if (!String.IsNullOrEmpty(baseCombo_AvailablePrinters.Text))
				{
					generalTextEdit_PrinterName.Text = baseCombo_AvailablePrinters.Text;
					DataTable trayRows = DataSet.Tables["LLPaperSource"];
					// Rows are deleted from the end backwards. An Added row is removed from the
					// collection by Delete, so counting down keeps the remaining indexes valid.
					// Existing rows are only marked as deleted.
					for (int rowIndex = trayRows.Rows.Count - 1; rowIndex >= 0; rowIndex--)
						trayRows.Rows[rowIndex].Delete();
					{
						string[] traysNames = GetTrayNames(generalTextEdit_PrinterName.Text);
						foreach (string traysName in traysNames)
						{
							LLPaperSourceDR llPaperSourceDR = new LLPaperSourceDR(trayRows.NewRow());
							llPaperSourceDR.Description = traysName;
							trayRows.Rows.Add(llPaperSourceDR.Row);
						}
						dataGridViewBase1.DataSource = trayRows;
					}
				}
			}
			catch (Exception exception) { BaseForm.DisplayException(exception); }
		}

		/// <summary>
		/// Returns null when DeviceCapabilities reports -1 or throws, and an empty array when the
		/// printer reports zero bins.
		/// </summary>
		private string[] GetTrayNames(string printerName)
		{
			string[] trayNames = null;
			try
			{
				string port = "";
				string device = printerName;
				int tryCount;

				// Called with a null buffer, so the return value is the number of bins, which
				// sizes both buffers.
				tryCount = DeviceCapabilities(device, port, DC_BINS, null, IntPtr.Zero);
				if (tryCount > -1)
				{
					ushort[] binArray = new ushort[tryCount];
					// Each bin name takes a fixed 24-byte slot.
					byte[] binNameArray = new byte[tryCount * 24];

					tryCount = DeviceCapabilitiesA(device, port, DC_BINS, binArray, IntPtr.Zero);
					if (tryCount > -1)
					{
						tryCount = DeviceCapabilitiesA(device, port, DC_BINNAMES, binNameArray, IntPtr.Zero);
						if (tryCount > -1)
						{
							string arrayString;
							// Example: 3 bins give 72 bytes and arrayElements = 3. Each name is a
							// 24-character slice with its trailing NULs turned into spaces, so a
							// name like "Tray 1" keeps its padding.
							arrayString = System.Text.Encoding.ASCII.GetString(binNameArray, 0, binNameArray.Length);
							int arrayElements = binNameArray.Length / 24;
							arrayString = arrayString.Replace("\0", " ");
							trayNames = new string[arrayElements];
							int startPos = 0;
							for (int i = 0; i < arrayElements; i++)
							{
								trayNames[i] = arrayString.Substring(startPos, 24);
								startPos += 24;
							}
							return trayNames;
						}
					}
				}
			}
			catch (Exception) { }
			return trayNames;
		}

		/// <summary>
		/// Used as the AcceptHandler of the paper-source editor, so the grid redraws after that row
		/// is edited.
		/// </summary>
		private void AcceptCallback(object notUsed)
		{
			dataGridViewBase1.Refresh();
		}

		private void dataGridViewBase1_DoubleClick(object sender, EventArgs e)
		{
			try
			{
				// Opens the paper-source editor on the highlighted row, inside the same MDI
				// parent.
				DataRow dataRow = dataGridViewBase1.GetHighlightedDataRowFromDataGridView();
				LLPaperSourceEdit llPrinterEdit = new LLPaperSourceEdit();
				llPrinterEdit.DataRow = dataRow;
				llPrinterEdit.MdiParent = this.MdiParent;
				llPrinterEdit.AcceptHandler = new Callback(AcceptCallback);
				llPrinterEdit.Show();
			}
			catch (Exception exception) { this.StatusStripText = exception.Message; }
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		#region Form Content
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label label1;
		private GeneralTextEdit generalTextEdit_PrinterName;
		private DataGridViewBase dataGridViewBase1;
		private BaseCombo baseCombo_AvailablePrinters;
		private Button button_AssignPrinter;
		private Label label2;
		private BindingSource bindingSource1;
		private DataGridViewTextBoxColumn Column1;
		private DataGridViewTextBoxColumn PaperType;

		/// <summary>
		/// bindingSource1 starts out typed to LLPrinterDR and is pointed at the LLPrinter table in
		/// Load. The printer-name box is read-only and bound to PrinterName, so the user changes it
		/// only through the assign button.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LLPrinterEdit));
			this.label1 = new System.Windows.Forms.Label();
			this.generalTextEdit_PrinterName = new Veldazo.GeneralTextEdit();
			this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
			this.dataGridViewBase1 = new Veldazo.DataGridViewBase();
			this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.PaperType = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.baseCombo_AvailablePrinters = new Veldazo.BaseCombo();
			this.button_AssignPrinter = new Veldazo.Button();
			this.label2 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase1)).BeginInit();
			this.SuspendLayout();
			// 
			// button_Cancel
			// 
			this.button_Cancel.Image = ((System.Drawing.Image)(resources.GetObject("button_Cancel.Image")));
			this.button_Cancel.Location = new System.Drawing.Point(634, 472);
			// 
			// button_Accept
			// 
			this.button_Accept.Image = ((System.Drawing.Image)(resources.GetObject("button_Accept.Image")));
			this.button_Accept.Location = new System.Drawing.Point(534, 472);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(12, 23);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(319, 19);
			this.label1.TabIndex = 0;
			this.label1.Text = "Printer Name";
			this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// generalTextEdit_PrinterName
			// 
			this.generalTextEdit_PrinterName.BackColor = System.Drawing.Color.DimGray;
			this.generalTextEdit_PrinterName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "PrinterName", true));
			this.generalTextEdit_PrinterName.ForeColor = System.Drawing.Color.Magenta;
			this.generalTextEdit_PrinterName.Location = new System.Drawing.Point(12, 42);
			this.generalTextEdit_PrinterName.Name = "generalTextEdit_PrinterName";
			this.generalTextEdit_PrinterName.ReadOnly = true;
			this.generalTextEdit_PrinterName.Size = new System.Drawing.Size(319, 20);
			this.generalTextEdit_PrinterName.TabIndex = 1;
			// 
			// bindingSource1
			// 
			this.bindingSource1.DataSource = typeof(Veldazo.LLPrinterDR);
			// 
			// dataGridViewBase1
			// 
			this.dataGridViewBase1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.dataGridViewBase1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridViewBase1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.PaperType});
			this.dataGridViewBase1.Location = new System.Drawing.Point(15, 105);
			this.dataGridViewBase1.Name = "dataGridViewBase1";
			this.dataGridViewBase1.Size = new System.Drawing.Size(709, 350);
			this.dataGridViewBase1.TabIndex = 5;
			this.dataGridViewBase1.DoubleClick += new System.EventHandler(this.dataGridViewBase1_DoubleClick);
			// 
			// Column1
			// 
			this.Column1.DataPropertyName = "Description";
			this.Column1.HeaderText = "Paper Source Description";
			this.Column1.Name = "Column1";
			// 
			// PaperType
			// 
			this.PaperType.DataPropertyName = "PaperTypeDescription";
			this.PaperType.HeaderText = "Paper Type";
			this.PaperType.Name = "PaperType";
			// 
			// baseCombo_AvailablePrinters
			// 
			this.baseCombo_AvailablePrinters.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.baseCombo_AvailablePrinters.Location = new System.Drawing.Point(405, 42);
			this.baseCombo_AvailablePrinters.Name = "baseCombo_AvailablePrinters";
			this.baseCombo_AvailablePrinters.Size = new System.Drawing.Size(319, 21);
			this.baseCombo_AvailablePrinters.TabIndex = 3;
			this.baseCombo_AvailablePrinters.TabStop = false;
			// 
			// button_AssignPrinter
			// 
			this.button_AssignPrinter.Location = new System.Drawing.Point(405, 63);
			this.button_AssignPrinter.Name = "button_AssignPrinter";
			this.button_AssignPrinter.Size = new System.Drawing.Size(319, 23);
			this.button_AssignPrinter.TabIndex = 4;
			this.button_AssignPrinter.TabStop = false;
			this.button_AssignPrinter.Text = "Set \"Printer Name\" to Selected Printer";
			this.button_AssignPrinter.UseVisualStyleBackColor = true;
			this.button_AssignPrinter.Click += new System.EventHandler(this.button_AssignPrinter_Click);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(405, 23);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(319, 19);
			this.label2.TabIndex = 2;
			this.label2.Text = "Available Printer Names";
			this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// LLPrinterEdit
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(736, 519);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.button_AssignPrinter);
			this.Controls.Add(this.baseCombo_AvailablePrinters);
			this.Controls.Add(this.dataGridViewBase1);
			this.Controls.Add(this.generalTextEdit_PrinterName);
			this.Controls.Add(this.label1);
			this.Name = "LLPrinterEdit";
			this.Text = "Printer Edit";
			this.Load += new System.EventHandler(this.LLPrinterEdit_Load);
			this.Controls.SetChildIndex(this.button_Accept, 0);
			this.Controls.SetChildIndex(this.button_Cancel, 0);
			this.Controls.SetChildIndex(this.label1, 0);
			this.Controls.SetChildIndex(this.generalTextEdit_PrinterName, 0);
			this.Controls.SetChildIndex(this.dataGridViewBase1, 0);
			this.Controls.SetChildIndex(this.baseCombo_AvailablePrinters, 0);
			this.Controls.SetChildIndex(this.button_AssignPrinter, 0);
			this.Controls.SetChildIndex(this.label2, 0);
			((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
