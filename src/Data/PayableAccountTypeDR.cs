using System.Data;

namespace Veldazo
{
	public class PayableAccountTypeDR : VeldazoDR
	{
		public static readonly DBColumnDefinition[] DBColumnDefinitions = DBColumnDefinition.From(typeof(PayableAccountTypeDR));

		public PayableAccountTypeDR(DataRow row) : base(row)
		{
		}
	}
}
