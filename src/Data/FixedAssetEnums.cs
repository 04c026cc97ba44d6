namespace Veldazo
{
	/// <summary>
	/// How a fixed asset type depreciates, stored in FixedAssetType.DepreciationMethod; the type's
	/// DepreciationRate is a percentage: a year's share of the cost (straight line) or of the book
	/// value (diminishing value), or a month's share of the cost (e1_Monthly).
	/// </summary>
	public enum enumDepreciationMethod
	{
		StraightLine = 0,
		DiminishingValue = 1,
		e1_Monthly = 2
	}

	/// <summary>
	/// The group a fixed asset type belongs to, stored in FixedAssetType.FixedAssetGroup.
	/// </summary>
	public enum enumFixedAssetGroup
	{
		Unknown = 0,
		LandAndBuildings = 1,
		PlantAndEquipment = 2,
		MotorVehicles = 3,
		FurnitureAndFittings = 4,
		ComputerEquipment = 5
	}

	/// <summary>
	/// The fixed asset browse's group filter: the group's own number, __Unknown__ for every group.
	/// </summary>
	public enum enumFixedAssetGroupSelection
	{
		__Unknown__ = -1,
		Unknown = 0,
		LandAndBuildings = 1,
		PlantAndEquipment = 2,
		MotorVehicles = 3,
		FurnitureAndFittings = 4,
		ComputerEquipment = 5
	}

	/// <summary>
	/// Where a fixed asset stands, stored in FixedAsset.FixedAssetStatus; only active assets
	/// depreciate.
	/// </summary>
	public enum enumFixedAssetStatus
	{
		Active = 1,
		Sold = 2,
		WrittenOff = 3
	}

	/// <summary>
	/// The fixed asset browse's status filter: the status's own number, __Unknown__ for every status.
	/// </summary>
	public enum enumFixedAssetStatusSelection
	{
		__Unknown__ = 0,
		Active = 1,
		Sold = 2,
		WrittenOff = 3
	}

	/// <summary>
	/// What a fixed asset transaction records, stored in FixedAssetTransaction.TransactionType.
	/// </summary>
	public enum enumFixedAssetTransactionType
	{
		Opening = 0,
		Purchase = 1,
		Depreciation = 2,
		Sale = 3
	}
}
