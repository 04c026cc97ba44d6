/*
 * Finds stock categories that no stock group refers to and lets an admin list them or delete them.
 * One query from makeSql drives all three actions. The Show button lists the matches. Accept runs
 * deleteAll, which passes false to DeleteStockCategory, and the other button passes true. Each
 * delete is tried row by row, so one failure is written to the list box and the rest still run.
 * The running flag is set only around deleteAll, and while it is set Accept and Cancel just report
 * a status message.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Veldazo
{
    public class DeleteUnusedStockCategoriesForm : BaseEditForm
    {
        /// <summary>
        /// True only while deleteAll runs from HandleAccept. The finally resets it even when
        /// deleteAll throws, so a failure cannot leave Cancel blocked.
        /// </summary>
        private bool running;
        private System.ComponentModel.IContainer components;
        private BaseListBox baseListBox1;
        private System.Windows.Forms.Label label1;
        private Button button_DeleteStockCategoriesWithNoStockGroups;
        private Button button_ShowStockCategoriesWithNoStockGroups;
        private System.Windows.Forms.Label label2;

        public DeleteUnusedStockCategoriesForm()
        {
            InitializeComponent();

            // The admin check runs only when DesignMode is false, not while the form is built for
            // design-time use.
            if (!DesignMode)
            {
              
                ClientApplicationManager.Instance.CheckUserIsAdmin();
            }
        }

        public override bool HandleAccept()
        {
            try
            {
                if (running)
                {
                    // Throwing routes this message through the same catch that puts errors on the
                    // status strip.
                    throw new Exception("Currently running.  Please wait");
                }
                running = true;
                try
                {
                    deleteAll();
                }
                finally
                {
                    running = false;
                }
            }
            catch (Exception ex)
            {
                StatusStripText = ex.Message;
            }
            // Returns false on every path, whether the deletes succeeded or not.
            return false;
        }



        private void deleteAll()
        {
            baseListBox1.ClearContents();
            baseListBox1.DisplayProgressInListBox("Checking Stock Categories that may be able to be deleted");

            // The query runs once before the loop, so the loop works from that snapshot of rows.
            string sql = makeSql();

            CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
            StockService stockService = ClientApplicationManager.Instance.Factory.GetStockService();

            DataTable dt = commonService.GetDataTableFromSql(sql);
  
            foreach (DataRow row in dt.Rows)
            {
                StockCategoryDR stockCategory = new StockCategoryDR(row);
                baseListBox1.DisplayProgressInListBox("Attempting to delete code [" + stockCategory.Code + "]");
                // Each row has its own try, so a category that fails to delete logs its message
                // and the loop moves on.
                try
                {                    
                   // Passes false here, while the delete button's handler passes true for the same
                   // rows.
                   stockService.DeleteStockCategory(stockCategory.Oid, false);            
                }
                catch (Exception ex)
                {
                    baseListBox1.DisplayProgressInListBox(ex.Message);
                }
            }

            baseListBox1.DisplayProgressInListBox("Checking completed");
        }

        public override bool HandleCancel()
        {
            try
            {
                if (running)
                {
                    throw new Exception("Currently running.  Cancel not permitted");
                }
                // Cancel is allowed only when deleteAll is not in progress.
                return true;
            }
            catch (Exception ex)
            {
                StatusStripText = ex.Message;
            }
            return false;
        }


        private void DeleteUnusedStockCategoriesForm_Load(object sender, EventArgs e)
        {                          
            MoveCancelAndAcceptButton();
        }

        private string makeSql()
        {
       
            // Example: categories A and B, with two StockGroup rows pointing at A. The subquery
            // gives (A, 2), and the left join pairs A with 2 and B with NULL. WHERE then keeps
            // only B, ordered by Code.
            return
@"
SELECT 
SC.*
FROM StockCategory SC
LEFT JOIN 
(
SELECT StockCategory,COUNT(*) As Items FROM StockGroup GROUP BY StockCategory
) SG On SG.StockCategory = SC.Oid
WHERE
SG.Items IS NULL
ORDER BY SC.Code";
        }

        /// <summary>
        /// Only lists code and description. Nothing is deleted.
        /// </summary>
        private void button_ShowStockCategoriesWithNoStockGroups_Click(object sender, EventArgs e)
        {
            CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
         

            string sql = makeSql();
            DataTable dt = commonService.GetDataTableFromSql(sql);
            baseListBox1.ClearContents();
            baseListBox1.DisplayProgressInListBox("Code, Description");

            foreach (DataRow row in dt.Rows)
            {
                StockCategoryDR stockCategory = new StockCategoryDR(row);
                baseListBox1.DisplayProgressInListBox(stockCategory.Code+", "+stockCategory.Description);           
            }

            baseListBox1.DisplayProgressInListBox("Checking completed");
        }

        /// <summary>
        /// Unlike deleteAll, this logs each code and description, passes true, and does not check
        /// or set running.
        /// </summary>
        private void button_DeleteItemsWithNoStock_Click(object sender, EventArgs e)
        {
            CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
            StockService stockService = ClientApplicationManager.Instance.Factory.GetStockService();

            string sql = makeSql();
            DataTable dt = commonService.GetDataTableFromSql(sql);
            baseListBox1.ClearContents();
            baseListBox1.DisplayProgressInListBox("Code, Description");

            foreach (DataRow row in dt.Rows)
            {
                StockCategoryDR stockCategory = new StockCategoryDR(row);
                baseListBox1.DisplayProgressInListBox(stockCategory.Code + ", " + stockCategory.Description);
                try
                {
                    stockService.DeleteStockCategory(stockCategory.Oid,true);
                }
                catch (Exception ex)
                {
                    baseListBox1.DisplayProgressInListBox(ex.Message);
                }
            }

            baseListBox1.DisplayProgressInListBox("Checking completed");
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
        /// The Accept button is relabelled for the delete-all action. Each SetChildIndex(…, 0)
        /// brings its control to the front, so label2, set last, ends up topmost.
        /// </summary>
        private void InitializeComponent()
        {
            this.baseListBox1 = new BaseListBox();
            this.label1 = new System.Windows.Forms.Label();
            this.button_DeleteStockCategoriesWithNoStockGroups = new Button();
            this.button_ShowStockCategoriesWithNoStockGroups = new Button();
            this.label2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new Point(505, 273);
            // 
            // button_Accept
            // 
            this.button_Accept.Location = new Point(336, 273);
            this.button_Accept.Size = new Size(163, 22);
            this.button_Accept.Text = "Delete All Unused (F10)";
            // 
            // baseListBox1
            // 
            this.baseListBox1.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.baseListBox1.FormattingEnabled = true;
            this.baseListBox1.Location = new Point(0, 91);
            this.baseListBox1.Name = "baseListBox1";
            this.baseListBox1.Size = new Size(611, 147);
            this.baseListBox1.TabIndex = 103;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = SystemColors.Info;
            this.label1.Location = new Point(7, 9);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0, 13);
            this.label1.TabIndex = 104;
            // 
            // button_DeleteStockCategoriesWithNoStockGroups
            // 
            this.button_DeleteStockCategoriesWithNoStockGroups.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.button_DeleteStockCategoriesWithNoStockGroups.Location = new Point(0, 270);
            this.button_DeleteStockCategoriesWithNoStockGroups.Name = "button_DeleteStockCategoriesWithNoStockGroups";
            this.button_DeleteStockCategoriesWithNoStockGroups.Size = new Size(330, 23);
            this.button_DeleteStockCategoriesWithNoStockGroups.TabIndex = 105;
            this.button_DeleteStockCategoriesWithNoStockGroups.Text = "Delete Stock Categories and their Contracts with no Stock Groups";
            this.button_DeleteStockCategoriesWithNoStockGroups.UseVisualStyleBackColor = true;
            this.button_DeleteStockCategoriesWithNoStockGroups.Click += new EventHandler(this.button_DeleteItemsWithNoStock_Click);
            // 
            // button_ShowStockCategoriesWithNoStockGroups
            // 
            this.button_ShowStockCategoriesWithNoStockGroups.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.button_ShowStockCategoriesWithNoStockGroups.Location = new Point(0, 244);
            this.button_ShowStockCategoriesWithNoStockGroups.Name = "button_ShowStockCategoriesWithNoStockGroups";
            this.button_ShowStockCategoriesWithNoStockGroups.Size = new Size(330, 23);
            this.button_ShowStockCategoriesWithNoStockGroups.TabIndex = 106;
            this.button_ShowStockCategoriesWithNoStockGroups.Text = "Show Stock Categories with no Stock Groups";
            this.button_ShowStockCategoriesWithNoStockGroups.UseVisualStyleBackColor = true;
            this.button_ShowStockCategoriesWithNoStockGroups.Click += new EventHandler(this.button_ShowStockCategoriesWithNoStockGroups_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = SystemColors.Info;
            this.label2.Location = new Point(1, 9);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0, 13);
            this.label2.TabIndex = 108;
            // 
            // DeleteUnusedStockCategoriesForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(611, 320);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.button_ShowStockCategoriesWithNoStockGroups);
            this.Controls.Add(this.button_DeleteStockCategoriesWithNoStockGroups);
            this.Controls.Add(this.baseListBox1);
            this.Controls.Add(this.label1);
            this.Name = "DeleteUnusedStockCategoriesForm";
            this.Text = "Delete Unused Stock Categories";
            this.Load += new EventHandler(this.DeleteUnusedStockCategoriesForm_Load);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.baseListBox1, 0);
            this.Controls.SetChildIndex(this.button_DeleteStockCategoriesWithNoStockGroups, 0);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.button_ShowStockCategoriesWithNoStockGroups, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
