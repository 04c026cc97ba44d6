// The older name of the pay item record that PayItemEdit's binding source names.
namespace VeldazoV7.DataDefinition
{
	public class PayItemDR : Veldazo.PayItemDR
	{
		public PayItemDR(System.Data.DataRow row) : base(row)
		{
		}
	}
}
