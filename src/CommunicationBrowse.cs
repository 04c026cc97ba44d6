using System.Data;
using System.Windows.Forms;

namespace Veldazo
{
	/// <summary>
	/// Opens communications for editing from the screens that list them.
	/// </summary>
	public class CommunicationBrowse
	{
		/// <summary>
		/// Opens the communication of the set (a GetCommunicationDataSet's) in a CommunicationEdit
		/// inside the MDI parent, handing its accept and cancel on to the callbacks given. One that
		/// holds a PPSR vehicle search opens in PPSRVehicleSearchEdit, and its accept saves the
		/// communication with the search before the set goes on to the accept callback.
		/// </summary>
		public static void CallEditBasedOnDataSet(DataSet dataSet, Form mdiParent, Veldazo.Callback acceptHandler = null, Veldazo.Callback cancelHandler = null)
		{
			if (dataSet.Tables.Contains("PPSRVehicleSearch"))
			{
				PPSRVehicleSearchEdit searchEdit = new PPSRVehicleSearchEdit();
				searchEdit.DataSet = dataSet;
				searchEdit.MdiParent = mdiParent;
				searchEdit.AcceptHandler = delegate (object searched)
				{
					DataSet saved = ClientApplicationManager.Instance.Factory.GetCommonService().SetCommunicationDataSet((DataSet)searched);
					if (acceptHandler != null)
					{
						acceptHandler(saved);
					}
				};
				searchEdit.CancelHandler = cancelHandler;
				searchEdit.Show();
				return;
			}
			CommunicationEdit communicationEdit = new CommunicationEdit();
			communicationEdit.DataSet = dataSet;
			communicationEdit.MdiParent = mdiParent;
			communicationEdit.MaximiseHeight = true;
			communicationEdit.AcceptHandler = acceptHandler;
			communicationEdit.CancelHandler = cancelHandler;
			communicationEdit.Show();
		}
	}
}
