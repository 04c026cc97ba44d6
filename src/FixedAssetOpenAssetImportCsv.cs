/*
 * Imports opening fixed assets from a CSV file chosen in the path box, and shows progress and
 * errors in the list box. Loading the form lists the required column headings and a deletion
 * warning. Accept checks the extension, loads the file into a DataTable and passes it to the fixed
 * asset service with the progress method as its callback.
 */
using System;
using System.IO;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;

namespace Veldazo
{
    public partial class FixedAssetOpenAssetImportCsv : Veldazo.BaseEditForm
    {
        public FixedAssetOpenAssetImportCsv()
        {
            InitializeComponent();

            // Outside design mode, the admin check runs while the form is being built.
            if(!DesignMode)
                ClientApplicationManager.Instance.CheckUserIsAdmin();
        }

        void  FixedAssetOpenAssetImportCsv_Load(System.Object sender, System.EventArgs e)
        {
            MoveCancelAndAcceptButton();

            label_Notes.Text = "Column headings required ";
            label_Notes.Text += "\r\n   BranchCode";
            label_Notes.Text += "\r\n   AssetCode";
            label_Notes.Text += "\r\n   Description";
            label_Notes.Text += "\r\n   PurchaseDate";
            label_Notes.Text += "\r\n   CostPrice";
            label_Notes.Text += "\r\n   DepreciationProvision";
            label_Notes.Text += "\r\n   AssetTypeCode";

            label_Notes.Text += "\r\n  ";
            label_Notes.Text += "\r\n  WARNING all existing assets and transactions will be deleted";
        }

        private void progress(string details)
        {
            baseListBox1.DisplayProgressInListBox(details);
        }

        public override bool HandleCancel()
        {
            
            return true;
        }

        public override bool HandleAccept()
        {

			try
			{

				string fullyQualifiedfilename=pathFilenameEdit1.Text;
        
			
				FileInfo fileInfo = new FileInfo(fullyQualifiedfilename);

				// A name with no extension, such as "assets", stops here. "assets.csv" gives
				// ".csv", which the upper-case comparison below accepts in any letter case, while
				// ".txt" reaches the second exception.
				if (String.IsNullOrEmpty(fileInfo.Extension))
				{
					throw new Exception("Filename with an extension must be entered (.csv)");				
				}

				DataTable dt=null;

				if (fileInfo.Extension.ToUpper() == ".CSV")
				{
					    dt=HelperImport.LoadTableFromCSV(fullyQualifiedfilename,"table");
				}
				else 
				{
					throw new Exception("Only Comma Separated Value format files (.csv) are supported");
				}

				FixedAssetService service = ClientApplicationManager.Instance.Factory.GetFixedAssetService();

				// The service reports through progress, so its messages appear in the same list
				// box as any error caught below.
				service.LoadOpeningFixedAssetsCsv(dt, progress);


			}


			catch(Exception err)
			{
				progress(err.Message);

				
			}

			// False is returned after both success and failure, so the outcome shows only in the
			// list box.
			return false ;


        }
        
    }
}
