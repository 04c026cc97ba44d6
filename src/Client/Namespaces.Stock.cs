// Namespaces that the stock screens' using lines name, and the older name of the stock proposal
// record that StockProposalEdit's binding source names.
namespace Veldazo.HumanResource.Payroll.Utilities { }
namespace Veldazo.HumanResource.Payroll.Calculation { }
namespace VeldazoV7DataDefinition { }

namespace Veldazo.VeldazoV7DataDefinition
{
	public class StockProposalDR : Veldazo.StockProposalDR
	{
		public StockProposalDR(System.Data.DataRow row) : base(row)
		{
		}
	}
}
