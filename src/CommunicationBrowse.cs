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
		/// inside the MDI parent, handing its accept and cancel on to the callbacks given.
		/// </summary>
		public static void CallEditBasedOnDataSet(DataSet dataSet, Form mdiParent, Veldazo.Callback acceptHandler = null, Veldazo.Callback cancelHandler = null)
		{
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
