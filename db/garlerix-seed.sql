-- The national buying group's price file that the GarleRix jobs read (loaded into the GarleRix
-- database only): its suppliers, categories, groups, discount groups and a few items.

INSERT INTO [NationalSupplier] ([Code], [Name], [StockCodeSuffix], [Active]) VALUES
	('ACME', 'Acme Fasteners Ltd', 'AC', 1),
	('BOLT', 'Bolton Hardware Supplies', 'BH', 1)
GO

INSERT INTO [GarleRixCategory] ([Code], [Description]) VALUES
	('FAST', 'Fasteners'),
	('TOOL', 'Hand tools')
GO

INSERT INTO [GarleRixGroup] ([Code], [Description], [GarleRixCategory]) VALUES
	('AC-SCREW', 'Screws', 1),
	('AC-BOLT', 'Bolts and nuts', 1),
	('BH-HAMMER', 'Hammers', 2)
GO

INSERT INTO [GarleRixDiscountGroup] ([Code], [Description], [LowDiscountPercent], [HighDiscountPercent], [MeanDiscountPercent], [ModeDiscountPercent], [AddedDate]) VALUES
	('FAST-A', 'Fasteners standard', 10, 35, 22.5, 20, '2026-01-15'),
	('FAST-B', 'Fasteners premium', 5, 25, 15, 15, '2026-03-02'),
	('TOOL-A', 'Hand tools', 8, 30, 18, 20, '2026-06-20')
GO

INSERT INTO [GarleRix] ([Code], [Description], [FullDescription], [Brand], [ManufactureMarking], [UnitDescription], [Barcode], [StandardisedCode],
	[NationalSupplier], [GarleRixGroup], [GarleRixDiscountGroup], [Price], [BuyPrice], [DiscountPercent], [IsBuyPriceOnly], [LastSignificantChangeDateTime]) VALUES
	('SCR-840', 'Wood screw 8g x 40mm zinc (box 200)', 'Acme Wood screw 8g x 40mm zinc (box 200)', 'Acme', 'WS840Z', 'Box', '9400000000011', 'SCR840', 1, 1, 1, 18.50, 12.03, 35, 0, '2026-05-01'),
	('SCR-850', 'Wood screw 8g x 50mm zinc (box 200)', 'Acme Wood screw 8g x 50mm zinc (box 200)', 'Acme', 'WS850Z', 'Box', '9400000000028', 'SCR850', 1, 1, 1, 21.90, 14.24, 35, 0, '2026-05-01'),
	('BLT-M10', 'Hex bolt M10 x 60 galvanised', 'Acme Hex bolt M10 x 60 galvanised', 'Acme', 'HB1060G', 'Each', '9400000000035', 'BLTM10', 1, 2, 2, 1.20, 0.90, 25, 0, '2026-04-12'),
	('NUT-M10', 'Hex nut M10 galvanised', 'Acme Hex nut M10 galvanised', 'Acme', 'HN10G', 'Each', '9400000000042', 'NUTM10', 1, 2, 2, 0.35, 0.26, 25, 0, '2026-04-12'),
	('HAM-16', 'Claw hammer 16oz fibreglass', 'Bolton Claw hammer 16oz fibreglass', 'Bolton', 'CH16F', 'Each', '9400000000059', 'HAM16', 2, 3, 3, 39.90, 27.93, 30, 0, '2026-06-20'),
	('HAM-20', 'Claw hammer 20oz steel', 'Bolton Claw hammer 20oz steel', 'Bolton', 'CH20S', 'Each', '9400000000066', 'HAM20', 2, 3, 3, 49.90, 34.93, 30, 0, '2026-06-20')
GO
