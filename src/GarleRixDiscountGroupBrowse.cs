namespace Veldazo
{
	/// <summary>
	/// Browse of the price file's discount groups (in its own database).
	/// </summary>
	public class GarleRixDiscountGroupBrowse : CodeTableBrowse
	{
		public GarleRixDiscountGroupBrowse()
		{
			this.Factory = ClientApplicationManager.Instance.GarleRixFactory;
			this.TableName = "GarleRixDiscountGroup";
			this.MakeDR = row => new GarleRixDiscountGroupDR(row);
			this.HasActiveSwitch = false;
			this.Text = "GarleRix Discount Group Browse";
		}
	}
}
