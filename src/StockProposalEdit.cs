/*
 * Edits one stock proposal row held in a DataSet that the caller must assign before showing the
 * form. On load, the form's controls bind to the "StockProposal" table through one BindingSource.
 * Accepting sends the DataSet to the stock service, keeps the copy the service returns and passes
 * it to AcceptHandler. Show first checks an optional "SecurityCrud" table. The create-stock button
 * saves the proposal, turns it into a stock record, deletes the proposal, opens the record in a
 * new StockEdit and closes this form.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Veldazo;
using VeldazoV7DataDefinition;
using System.Data.SqlClient;

namespace Veldazo
{
	public class StockProposalEdit : Veldazo.BaseEditForm
	{
		#region private & protected data

        private System.ComponentModel.IContainer components;
        private UpperCaseEdit edtStockCode;
        private System.Windows.Forms.Label label1;
        private GeneralTextEdit edtDescriptionLineOne;
        private GeneralTextEdit edtBrand;
        private GeneralTextEdit edtManufactureMarkings;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private UpperCaseEdit upperCaseEdit1;
        private System.Windows.Forms.Label label5;
        private MemoEdit editBuyingInstructions;
        private System.Windows.Forms.Label label6;
        private StockGroupLookUp lkupStockGroup;
        private System.Windows.Forms.Label label7;
        private DiscountGroupLookUp lkupDiscountGroup;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private PayableAccountLookUp lkupSupplier;
        private PriceEdit edtCostPrice;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private PriceEdit edtSellingPrice;
        private System.Windows.Forms.Label label12;
        private BranchLookUp lkupBranch;
        private System.Windows.Forms.Label label13;
        private BinLocationLookUp lkupBinLocation;
        private IntegerEdit edtSortOrder;
        private System.Windows.Forms.Label label14;
        private QuantityEdit edtQuantity;
        private System.Windows.Forms.Label label15;
        private StaffLookup lkupStaff;
        private System.Windows.Forms.Label label16;
		/// <summary>
		/// Called with the proposal row after it has been turned into stock and deleted, so a list
		/// holding it can drop it.
		/// </summary>
		public Veldazo.Callback DeleteHandler;		
		/// <summary>
		/// Read by Show and Load, so it must be set before either runs; HandleAccept replaces it
		/// with the DataSet the service returns.
		/// </summary>
		public DataSet DataSet;
        private Button btnCreateStockItem;
        private BindingSource stockProposalDRBindingSource;
        /// <summary>
        /// Obtained from the application factory when the form is constructed.
        /// </summary>
        private Veldazo.StockService sService = ClientApplicationManager.Instance.Factory.GetStockService();        		
		#endregion

		#region constructor
		public StockProposalEdit()
		{

			InitializeComponent();
		}
		
		#endregion

		#region public & protected methods
		
		//public
		public override bool HandleAccept()
		{
			try
			{      
                // Pushes the value still pending in the focused control into the row; without it
                // the last edit may not reach the service.
                stockProposalDRBindingSource.EndEdit();
                // Later reads, such as the Oid in the create-stock path, see the returned DataSet
                // rather than the one that was sent.
                DataSet = sService.SetStockProposalDataSet(DataSet);
				if(AcceptHandler != null)
				{
					AcceptHandler(DataSet);
				}
				return true;
			}
			catch(Exception errMessage)
			{
				// A failure is shown in the status strip and reported as false instead of being
				// rethrown.
				StatusStripText = errMessage.Message;
				return false;
			}
        }

		public override bool HandleCancel()
		{
			bool retVal = false;
            // Pending binding edits are dropped before CancelHandler sees the DataSet.
            stockProposalDRBindingSource.CancelEdit();
			try
			{
				if(CancelHandler != null)
				{
					CancelHandler(DataSet);
				}
				retVal = true;
			}
			catch(Exception errMessage)
			{
				StatusStripText = errMessage.Message;
			}
			return retVal;
		}

        private void BindDataSet()
        {
            // Replaces the design-time type source with the live table, so the controls show real
            // rows.
            stockProposalDRBindingSource.DataSource = DataSet.Tables["StockProposal"];
        }
        private void StockProposalEdit_Load(object sender, EventArgs e)
        {
            StockProposalDR oStockProposalDR = new StockProposalDR(DataSet);

            // An Oid of zero or less marks a proposal not yet saved.
            if (oStockProposalDR.Oid <= 0)
            {
                this.Text = this.Text + " - NEW";
            }
            else
            {
                this.Text = this.Text + " - " + oStockProposalDR.Code;
                this.SetStatusPanelOid(oStockProposalDR.Oid.ToString());
            }
            lkupStaff.ReadOnly = true;


            // Binding runs last, after the title and read-only state are set.
            this.BindDataSet();
        }

        public new void Show()
        {
            DataTable dtSecurityCrud = null;
            // Without this table no check is made and the form opens editable; only the first row
            // is read.
            if (DataSet.Tables.Contains("SecurityCrud"))
            {
                dtSecurityCrud = DataSet.Tables["SecurityCrud"];
                SecurityCrudDR eSecurityCrud = new SecurityCrudDR(dtSecurityCrud.Rows[0]);

                if (!eSecurityCrud.Read)
                {
                    // Thrown before base.Show, so the form never appears.
                    throw new Exception(eSecurityCrud.ReadErrorText);
                }
                else
                {
                    if (!eSecurityCrud.Update)
                    {
                        this.SetFormReadOnly();
                        StatusStripText = eSecurityCrud.UpdateErrorText;
                    }
                }
            }
            base.Show();
        }

        #endregion

        private void btnCreateStockItem_Click(object sender, EventArgs e)
        {
            try
            {

                int userOid = ClientApplicationManager.Instance.UserOid;
                CommonService oCommonService = ClientApplicationManager.Instance.Factory.GetCommonService();
                StockService oStockService = ClientApplicationManager.Instance.Factory.GetStockService();
                // The role comes from the first row of the first table; the check runs before
                // anything is saved, so if it throws, the catch reports it and nothing has
                // changed.
                StockManagerDR oStockManagerDR = new StockManagerDR(oStockService.GetStockManagerDataSet().Tables[0].Rows[0]);
                ClientApplicationManager.Instance.CheckUserContainsSecurityRole(oStockManagerDR.CreateNewStockItemSecurityRole);
                // If saving fails, the error is already in the status strip and nothing further
                // happens.
                if (HandleAccept())
                {
                    // Marks the saved rows unchanged and rebinds them before the Oid is read.
                    DataSet.AcceptChanges();
                    this.BindDataSet();

                    StockProposalDR oStockProposalDR = new StockProposalDR(DataSet);
                    // The stock record is built from the proposal's Oid before the proposal is
                    // deleted.
                    DataSet oStockDataSet = oStockService.CreateStockRecord(oStockProposalDR.Oid);
                    oStockService.DeleteStockProposal(oStockProposalDR.Oid);
                    oStockDataSet.AcceptChanges();

                    StockEdit oEdit = new StockEdit();
                    oEdit.MdiParent = this.MdiParent;
                    oEdit.DataSet = oStockDataSet;
                    oEdit.Show();
                    // DeleteHandler still runs after Dispose and Close, using the row captured
                    // before.
                    this.Dispose();
                    this.Close();
                    if (DeleteHandler != null)
                    {
                        DeleteHandler(oStockProposalDR.Row);
                    }
                }

            }
            catch (Exception errMessage)
            {
                StatusStripText = errMessage.Message;
            }
        }

		//private
        #region component generated 
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region initialise control

        /// <summary>
        /// The binding source starts bound to the row type; BindDataSet swaps in the live table on
        /// load.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.edtStockCode = new UpperCaseEdit();
            this.stockProposalDRBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.edtDescriptionLineOne = new GeneralTextEdit();
            this.edtBrand = new GeneralTextEdit();
            this.edtManufactureMarkings = new GeneralTextEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.upperCaseEdit1 = new UpperCaseEdit();
            this.label5 = new System.Windows.Forms.Label();
            this.editBuyingInstructions = new MemoEdit();
            this.label6 = new System.Windows.Forms.Label();
            this.lkupStockGroup = new StockGroupLookUp();
            this.label7 = new System.Windows.Forms.Label();
            this.lkupDiscountGroup = new DiscountGroupLookUp();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.lkupSupplier = new PayableAccountLookUp();
            this.edtCostPrice = new PriceEdit();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.edtSellingPrice = new PriceEdit();
            this.label12 = new System.Windows.Forms.Label();
            this.lkupBranch = new BranchLookUp();
            this.label13 = new System.Windows.Forms.Label();
            this.lkupBinLocation = new BinLocationLookUp();
            this.edtSortOrder = new IntegerEdit();
            this.label14 = new System.Windows.Forms.Label();
            this.edtQuantity = new QuantityEdit();
            this.label15 = new System.Windows.Forms.Label();
            this.lkupStaff = new StaffLookup();
            this.label16 = new System.Windows.Forms.Label();
            this.btnCreateStockItem = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.stockProposalDRBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(602, 415);
            this.button_Cancel.TabIndex = 19;
            // 
            // button_Accept
            // 
            this.button_Accept.Location = new System.Drawing.Point(502, 415);
            this.button_Accept.TabIndex = 18;
            // 
            // edtStockCode
            // 
            this.edtStockCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.edtStockCode.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.stockProposalDRBindingSource, "Code", true));
            this.edtStockCode.Location = new System.Drawing.Point(15, 25);
            this.edtStockCode.Name = "edtStockCode";
            this.edtStockCode.Size = new System.Drawing.Size(124, 20);
            this.edtStockCode.TabIndex = 1;
            // 
            // stockProposalDRBindingSource
            // 
            this.stockProposalDRBindingSource.DataSource = typeof(VeldazoV7DataDefinition.StockProposalDR);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(63, 13);
            this.label1.TabIndex = 104;
            this.label1.Text = "Stock Code";
            // 
            // edtDescriptionLineOne
            // 
            this.edtDescriptionLineOne.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.stockProposalDRBindingSource, "DescriptionLineOne", true));
            this.edtDescriptionLineOne.Location = new System.Drawing.Point(15, 64);
            this.edtDescriptionLineOne.Name = "edtDescriptionLineOne";
            this.edtDescriptionLineOne.Size = new System.Drawing.Size(316, 20);
            this.edtDescriptionLineOne.TabIndex = 2;
            // 
            // edtBrand
            // 
            this.edtBrand.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.stockProposalDRBindingSource, "Brand", true));
            this.edtBrand.Location = new System.Drawing.Point(15, 103);
            this.edtBrand.Name = "edtBrand";
            this.edtBrand.Size = new System.Drawing.Size(316, 20);
            this.edtBrand.TabIndex = 3;
            // 
            // edtManufactureMarkings
            // 
            this.edtManufactureMarkings.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.stockProposalDRBindingSource, "ManufactureMarking", true));
            this.edtManufactureMarkings.Location = new System.Drawing.Point(15, 142);
            this.edtManufactureMarkings.Name = "edtManufactureMarkings";
            this.edtManufactureMarkings.Size = new System.Drawing.Size(316, 20);
            this.edtManufactureMarkings.TabIndex = 4;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 48);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(106, 13);
            this.label2.TabIndex = 108;
            this.label2.Text = "Description Line One";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 87);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(35, 13);
            this.label3.TabIndex = 109;
            this.label3.Text = "Brand";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 126);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(113, 13);
            this.label4.TabIndex = 110;
            this.label4.Text = "Manufacture Markings";
            // 
            // upperCaseEdit1
            // 
            this.upperCaseEdit1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.upperCaseEdit1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.stockProposalDRBindingSource, "UnitDescription", true));
            this.upperCaseEdit1.Location = new System.Drawing.Point(15, 181);
            this.upperCaseEdit1.Name = "upperCaseEdit1";
            this.upperCaseEdit1.Size = new System.Drawing.Size(124, 20);
            this.upperCaseEdit1.TabIndex = 5;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 165);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(82, 13);
            this.label5.TabIndex = 112;
            this.label5.Text = "Unit Description";
            // 
            // editBuyingInstructions
            // 
            this.editBuyingInstructions.AcceptsReturn = true;
            this.editBuyingInstructions.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.stockProposalDRBindingSource, "BuyingInstructions", true));
            this.editBuyingInstructions.Location = new System.Drawing.Point(15, 220);
            this.editBuyingInstructions.Multiline = true;
            this.editBuyingInstructions.Name = "editBuyingInstructions";
            this.editBuyingInstructions.Size = new System.Drawing.Size(316, 60);
            this.editBuyingInstructions.TabIndex = 6;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 204);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(96, 13);
            this.label6.TabIndex = 114;
            this.label6.Text = "Buying Instructions";
            // 
            // lkupStockGroup
            // 
            this.lkupStockGroup.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.stockProposalDRBindingSource, "StockGroup", true));
            this.lkupStockGroup.IntValue = 0;
            this.lkupStockGroup.Location = new System.Drawing.Point(15, 299);
            this.lkupStockGroup.Name = "lkupStockGroup";
            this.lkupStockGroup.ReadOnly = false;
            this.lkupStockGroup.Size = new System.Drawing.Size(316, 20);
            this.lkupStockGroup.TabIndex = 7;
            this.lkupStockGroup.Value = 0;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(12, 283);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(67, 13);
            this.label7.TabIndex = 116;
            this.label7.Text = "Stock Group";
            // 
            // lkupDiscountGroup
            // 
            this.lkupDiscountGroup.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.stockProposalDRBindingSource, "DiscountGroup", true));
            this.lkupDiscountGroup.IntValue = 0;
            this.lkupDiscountGroup.Location = new System.Drawing.Point(15, 338);
            this.lkupDiscountGroup.Name = "lkupDiscountGroup";
            this.lkupDiscountGroup.ReadOnly = false;
            this.lkupDiscountGroup.Size = new System.Drawing.Size(316, 20);
            this.lkupDiscountGroup.TabIndex = 8;
            this.lkupDiscountGroup.Value = 0;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(12, 322);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(81, 13);
            this.label8.TabIndex = 118;
            this.label8.Text = "Discount Group";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(12, 361);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(45, 13);
            this.label9.TabIndex = 119;
            this.label9.Text = "Supplier";
            // 
            // lkupSupplier
            // 
            this.lkupSupplier.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.stockProposalDRBindingSource, "Supplier", true));
            this.lkupSupplier.IntValue = 0;
            this.lkupSupplier.Location = new System.Drawing.Point(15, 377);
            this.lkupSupplier.Name = "lkupSupplier";
            this.lkupSupplier.ReadOnly = false;
            this.lkupSupplier.Size = new System.Drawing.Size(316, 20);
            this.lkupSupplier.TabIndex = 9;
            this.lkupSupplier.Value = 0;
            // 
            // edtCostPrice
            // 
            this.edtCostPrice.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.stockProposalDRBindingSource, "CostPrice", true));
            this.edtCostPrice.Location = new System.Drawing.Point(386, 64);
            this.edtCostPrice.Name = "edtCostPrice";
            this.edtCostPrice.Size = new System.Drawing.Size(131, 20);
            this.edtCostPrice.TabIndex = 10;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(383, 48);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(55, 13);
            this.label10.TabIndex = 122;
            this.label10.Text = "Cost Price";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(383, 87);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(65, 13);
            this.label11.TabIndex = 123;
            this.label11.Text = "Selling Price";
            // 
            // edtSellingPrice
            // 
            this.edtSellingPrice.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.stockProposalDRBindingSource, "SellingPrice", true));
            this.edtSellingPrice.Location = new System.Drawing.Point(386, 103);
            this.edtSellingPrice.Name = "edtSellingPrice";
            this.edtSellingPrice.Size = new System.Drawing.Size(131, 20);
            this.edtSellingPrice.TabIndex = 11;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(383, 204);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(41, 13);
            this.label12.TabIndex = 125;
            this.label12.Text = "Branch";
            // 
            // lkupBranch
            // 
            this.lkupBranch.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.stockProposalDRBindingSource, "Branch", true));
            this.lkupBranch.IntValue = 0;
            this.lkupBranch.Location = new System.Drawing.Point(386, 220);
            this.lkupBranch.Name = "lkupBranch";
            this.lkupBranch.ReadOnly = false;
            this.lkupBranch.Size = new System.Drawing.Size(316, 20);
            this.lkupBranch.TabIndex = 12;
            this.lkupBranch.Value = 0;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(383, 243);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(66, 13);
            this.label13.TabIndex = 127;
            this.label13.Text = "Bin Location";
            // 
            // lkupBinLocation
            // 
            this.lkupBinLocation.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.stockProposalDRBindingSource, "BinLocation", true));
            this.lkupBinLocation.IntValue = 0;
            this.lkupBinLocation.Location = new System.Drawing.Point(386, 260);
            this.lkupBinLocation.Name = "lkupBinLocation";
            this.lkupBinLocation.ReadOnly = false;
            this.lkupBinLocation.Size = new System.Drawing.Size(316, 20);
            this.lkupBinLocation.TabIndex = 13;
            this.lkupBinLocation.Value = 0;
            // 
            // edtSortOrder
            // 
            this.edtSortOrder.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.stockProposalDRBindingSource, "StockBranchBinLocationSortOrder", true));
            this.edtSortOrder.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.edtSortOrder.Location = new System.Drawing.Point(386, 299);
            this.edtSortOrder.Name = "edtSortOrder";
            this.edtSortOrder.Size = new System.Drawing.Size(131, 20);
            this.edtSortOrder.TabIndex = 14;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(383, 283);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(117, 13);
            this.label14.TabIndex = 130;
            this.label14.Text = "Bin Location Sort Order";
            // 
            // edtQuantity
            // 
            this.edtQuantity.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.stockProposalDRBindingSource, "Quantity", true));
            this.edtQuantity.Location = new System.Drawing.Point(386, 338);
            this.edtQuantity.Name = "edtQuantity";
            this.edtQuantity.Size = new System.Drawing.Size(131, 20);
            this.edtQuantity.TabIndex = 15;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(383, 322);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(46, 13);
            this.label15.TabIndex = 132;
            this.label15.Text = "Quantity";
            // 
            // lkupStaff
            // 
            this.lkupStaff.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.stockProposalDRBindingSource, "RequestedByStaff", true));
            this.lkupStaff.IntValue = 0;
            this.lkupStaff.Location = new System.Drawing.Point(386, 377);
            this.lkupStaff.Name = "lkupStaff";
            this.lkupStaff.ReadOnly = false;
            this.lkupStaff.Size = new System.Drawing.Size(316, 20);
            this.lkupStaff.TabIndex = 16;
            this.lkupStaff.TabStop = false;
            this.lkupStaff.Value = 0;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(383, 361);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(99, 13);
            this.label16.TabIndex = 134;
            this.label16.Text = "Requested By Staff";
            // 
            // btnCreateStockItem
            // 
            this.btnCreateStockItem.Location = new System.Drawing.Point(15, 414);
            this.btnCreateStockItem.Name = "btnCreateStockItem";
            this.btnCreateStockItem.Size = new System.Drawing.Size(159, 23);
            this.btnCreateStockItem.TabIndex = 17;
            this.btnCreateStockItem.Text = "Create New Stock Item";
            this.btnCreateStockItem.UseVisualStyleBackColor = true;
            this.btnCreateStockItem.Click += new System.EventHandler(this.btnCreateStockItem_Click);
            // 
            // StockProposalEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(714, 462);
            this.Controls.Add(this.btnCreateStockItem);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.lkupStaff);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.edtQuantity);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.edtSortOrder);
            this.Controls.Add(this.lkupBinLocation);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.lkupBranch);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.edtSellingPrice);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.edtCostPrice);
            this.Controls.Add(this.lkupSupplier);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.lkupDiscountGroup);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.lkupStockGroup);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.editBuyingInstructions);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.upperCaseEdit1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.edtManufactureMarkings);
            this.Controls.Add(this.edtBrand);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.edtStockCode);
            this.Controls.Add(this.edtDescriptionLineOne);
            this.Name = "StockProposalEdit";
            this.Text = "Stock Proposal Edit";
            this.Load += new System.EventHandler(this.StockProposalEdit_Load);
            this.Controls.SetChildIndex(this.edtDescriptionLineOne, 0);
            this.Controls.SetChildIndex(this.edtStockCode, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.edtBrand, 0);
            this.Controls.SetChildIndex(this.edtManufactureMarkings, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.upperCaseEdit1, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            this.Controls.SetChildIndex(this.editBuyingInstructions, 0);
            this.Controls.SetChildIndex(this.label6, 0);
            this.Controls.SetChildIndex(this.lkupStockGroup, 0);
            this.Controls.SetChildIndex(this.label7, 0);
            this.Controls.SetChildIndex(this.lkupDiscountGroup, 0);
            this.Controls.SetChildIndex(this.label8, 0);
            this.Controls.SetChildIndex(this.label9, 0);
            this.Controls.SetChildIndex(this.lkupSupplier, 0);
            this.Controls.SetChildIndex(this.edtCostPrice, 0);
            this.Controls.SetChildIndex(this.label10, 0);
            this.Controls.SetChildIndex(this.label11, 0);
            this.Controls.SetChildIndex(this.edtSellingPrice, 0);
            this.Controls.SetChildIndex(this.label12, 0);
            this.Controls.SetChildIndex(this.lkupBranch, 0);
            this.Controls.SetChildIndex(this.label13, 0);
            this.Controls.SetChildIndex(this.lkupBinLocation, 0);
            this.Controls.SetChildIndex(this.edtSortOrder, 0);
            this.Controls.SetChildIndex(this.label14, 0);
            this.Controls.SetChildIndex(this.edtQuantity, 0);
            this.Controls.SetChildIndex(this.label15, 0);
            this.Controls.SetChildIndex(this.lkupStaff, 0);
            this.Controls.SetChildIndex(this.label16, 0);
            this.Controls.SetChildIndex(this.btnCreateStockItem, 0);
            ((System.ComponentModel.ISupportInitialize)(this.stockProposalDRBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #endregion
    }
}
