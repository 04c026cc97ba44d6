// The older names of the payroll records that PayItemEdit's and PayStandardEdit's binding sources name.
namespace VeldazoV7.DataDefinition
{
	public class PayItemDR : Veldazo.PayItemDR
	{
		public PayItemDR(System.Data.DataRow row) : base(row)
		{
		}
	}
}

namespace DepartmentVeldazo
{
	public class PayStandardDR : Veldazo.PayStandardDR
	{
		public PayStandardDR(System.Data.DataRow row) : base(row)
		{
		}
	}
}
