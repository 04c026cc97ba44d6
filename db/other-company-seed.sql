-- The group's other company: a second database of this program, loaded with db/schema.sql and
-- db/seed.sql like the first, then this file. It names the first database (its own name less _other)
-- as its other database, has its own transfer prefix, and holds the first company as its customer
-- (MAIN) and supplier (MAIN-S).
UPDATE [Company] SET [Code] = 'OTHER', [Description] = 'Other Company' WHERE Oid = 1
UPDATE [DatabaseManager] SET [Name] = 'Veldazo Other', [OtherDatabaseNames] = LEFT(DB_NAME(), LEN(DB_NAME()) - 6), [ThisDatabaseAccountPrefixForTransfers] = 'OTHER'
UPDATE [Entity] SET [Code] = 'MAIN', [Description] = 'Main Company' WHERE Code = 'OTHER'
UPDATE [Account] SET [Code] = REPLACE([Code], 'OTHER', 'MAIN'), [Description] = 'Main Company' WHERE Code IN ('OTHER', 'OTHER-S')
GO
