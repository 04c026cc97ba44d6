-- Stand-in for SQL Server: the helper objects that let the translated T-SQL run on PostgreSQL (installed by `create` in a new database).
CREATE EXTENSION citext;
CREATE EXTENSION fuzzystrmatch;

-- Names as the T-SQL DDL spells them; PostgreSQL keeps them in lower case.
CREATE TABLE tsql_names (lname text PRIMARY KEY, name text NOT NULL);

CREATE VIEW tsql_columns AS
	SELECT coalesce(t.name, c.table_name)::citext AS table_name, coalesce(n.name, c.column_name)::citext AS column_name,
		c.data_type::citext AS data_type, c.ordinal_position::int AS ordinal_position
	FROM information_schema.columns c
	LEFT JOIN tsql_names t ON t.lname = c.table_name
	LEFT JOIN tsql_names n ON n.lname = c.column_name
	WHERE c.table_schema = current_schema() AND c.table_name NOT LIKE 'tsql\_%';

-- string + string, NULL-yielding unless SET CONCAT_NULL_YIELDS_NULL OFF
CREATE FUNCTION tsql_concat(a text, b text) RETURNS citext LANGUAGE sql STABLE AS $$
	SELECT (CASE WHEN current_setting('tsql.concat_null_yields_null', true) = 'off' THEN coalesce(a || b, a, b) ELSE a || b END)::citext $$;
CREATE OPERATOR + (LEFTARG = text, RIGHTARG = text, FUNCTION = tsql_concat);

-- datetime ± days
CREATE FUNCTION tsql_add_days(timestamp, integer) RETURNS timestamp LANGUAGE sql IMMUTABLE AS $$ SELECT $1 + $2 * interval '1 day' $$;
CREATE FUNCTION tsql_sub_days(timestamp, integer) RETURNS timestamp LANGUAGE sql IMMUTABLE AS $$ SELECT $1 - $2 * interval '1 day' $$;
CREATE OPERATOR + (LEFTARG = timestamp, RIGHTARG = integer, FUNCTION = tsql_add_days);
CREATE OPERATOR - (LEFTARG = timestamp, RIGHTARG = integer, FUNCTION = tsql_sub_days);

-- bit columns are boolean: compared with 1/0, assigned through tsql_bit
CREATE FUNCTION tsql_bool_eq(boolean, integer) RETURNS boolean LANGUAGE sql IMMUTABLE AS 'SELECT $1 = ($2 <> 0)';
CREATE FUNCTION tsql_bool_ne(boolean, integer) RETURNS boolean LANGUAGE sql IMMUTABLE AS 'SELECT $1 <> ($2 <> 0)';
CREATE FUNCTION tsql_int_eq(integer, boolean) RETURNS boolean LANGUAGE sql IMMUTABLE AS 'SELECT $2 = ($1 <> 0)';
CREATE FUNCTION tsql_int_ne(integer, boolean) RETURNS boolean LANGUAGE sql IMMUTABLE AS 'SELECT $2 <> ($1 <> 0)';
CREATE OPERATOR = (LEFTARG = boolean, RIGHTARG = integer, FUNCTION = tsql_bool_eq, COMMUTATOR = =, NEGATOR = <>);
CREATE OPERATOR <> (LEFTARG = boolean, RIGHTARG = integer, FUNCTION = tsql_bool_ne, COMMUTATOR = <>, NEGATOR = =);
CREATE OPERATOR = (LEFTARG = integer, RIGHTARG = boolean, FUNCTION = tsql_int_eq, COMMUTATOR = =, NEGATOR = <>);
CREATE OPERATOR <> (LEFTARG = integer, RIGHTARG = boolean, FUNCTION = tsql_int_ne, COMMUTATOR = <>, NEGATOR = =);
CREATE FUNCTION tsql_bit(integer) RETURNS boolean LANGUAGE sql IMMUTABLE AS 'SELECT $1 <> 0';
CREATE FUNCTION tsql_bit(boolean) RETURNS boolean LANGUAGE sql IMMUTABLE AS 'SELECT $1';
CREATE FUNCTION tsql_bit(text) RETURNS boolean LANGUAGE sql IMMUTABLE AS $$
	SELECT CASE WHEN $1 ~ '^\s*-?\d+\s*$' THEN $1::int <> 0 ELSE $1::boolean END $$;

CREATE FUNCTION isnull(anycompatible, anycompatible) RETURNS anycompatible LANGUAGE sql IMMUTABLE AS 'SELECT coalesce($1, $2)';
CREATE FUNCTION isnull(boolean, integer) RETURNS boolean LANGUAGE sql IMMUTABLE AS 'SELECT coalesce($1, $2 <> 0)';
CREATE FUNCTION len(text) RETURNS integer LANGUAGE sql IMMUTABLE AS $$ SELECT length(rtrim($1, ' ')) $$;
CREATE FUNCTION charindex(text, text) RETURNS integer LANGUAGE sql IMMUTABLE AS 'SELECT strpos(lower($2), lower($1))';
CREATE FUNCTION charindex(text, text, integer) RETURNS integer LANGUAGE sql IMMUTABLE AS $$
	SELECT CASE WHEN p = 0 THEN 0 ELSE p + s - 1 END FROM (SELECT strpos(lower(substr($2, s)), lower($1)) AS p, s FROM (SELECT greatest($3, 1) AS s) a) b $$;
CREATE FUNCTION isnumeric(text) RETURNS integer LANGUAGE sql IMMUTABLE AS $$
	SELECT CASE WHEN $1 ~ '^\s*[-+]?(\d+\.?\d*|\.\d+)([eE][-+]?\d+)?\s*$' THEN 1 ELSE 0 END $$;
CREATE FUNCTION round(double precision, integer) RETURNS double precision LANGUAGE sql IMMUTABLE AS 'SELECT round($1::numeric, $2)::float8';
CREATE FUNCTION scope_identity() RETURNS integer LANGUAGE plpgsql VOLATILE AS $$
BEGIN RETURN lastval(); EXCEPTION WHEN object_not_in_prerequisite_state THEN RETURN NULL; END $$;
CREATE FUNCTION db_name() RETURNS citext LANGUAGE sql STABLE AS 'SELECT current_database()::citext';

-- dates: the translator passes every date argument through tsql_datetime and the part as a string
CREATE FUNCTION getdate() RETURNS timestamp LANGUAGE sql STABLE AS 'SELECT statement_timestamp()::timestamp(3)';
CREATE FUNCTION tsql_datetime(timestamp) RETURNS timestamp LANGUAGE sql IMMUTABLE AS 'SELECT $1';
CREATE FUNCTION tsql_datetime(integer) RETURNS timestamp LANGUAGE sql IMMUTABLE AS $$ SELECT '1900-01-01'::timestamp + $1 * interval '1 day' $$;
CREATE FUNCTION tsql_datetime(text) RETURNS timestamp LANGUAGE sql STABLE AS 'SELECT $1::timestamp';
CREATE FUNCTION tsql_part(text) RETURNS text LANGUAGE sql IMMUTABLE AS $$
	SELECT CASE lower($1) WHEN 'yy' THEN 'year' WHEN 'yyyy' THEN 'year' WHEN 'qq' THEN 'quarter' WHEN 'q' THEN 'quarter'
		WHEN 'mm' THEN 'month' WHEN 'm' THEN 'month' WHEN 'dy' THEN 'dayofyear' WHEN 'y' THEN 'dayofyear' WHEN 'dd' THEN 'day' WHEN 'd' THEN 'day'
		WHEN 'wk' THEN 'week' WHEN 'ww' THEN 'week' WHEN 'dw' THEN 'weekday' WHEN 'w' THEN 'weekday' WHEN 'hh' THEN 'hour'
		WHEN 'mi' THEN 'minute' WHEN 'n' THEN 'minute' WHEN 'ss' THEN 'second' WHEN 's' THEN 'second' WHEN 'ms' THEN 'millisecond'
		ELSE lower($1) END $$;
CREATE FUNCTION dateadd(text, numeric, timestamp) RETURNS timestamp LANGUAGE sql IMMUTABLE AS $$
	SELECT $3 + trunc($2)::float8 * CASE tsql_part($1) WHEN 'year' THEN interval '1 year' WHEN 'quarter' THEN interval '3 months'
		WHEN 'month' THEN interval '1 month' WHEN 'week' THEN interval '7 days' WHEN 'hour' THEN interval '1 hour'
		WHEN 'minute' THEN interval '1 minute' WHEN 'second' THEN interval '1 second' WHEN 'millisecond' THEN interval '1 millisecond'
		ELSE interval '1 day' END $$;
CREATE FUNCTION datediff(text, timestamp, timestamp) RETURNS integer LANGUAGE sql IMMUTABLE AS $$
	SELECT CASE tsql_part($1)
		WHEN 'year' THEN extract(year FROM $3) - extract(year FROM $2)
		WHEN 'quarter' THEN (extract(year FROM $3) * 4 + extract(quarter FROM $3)) - (extract(year FROM $2) * 4 + extract(quarter FROM $2))
		WHEN 'month' THEN (extract(year FROM $3) * 12 + extract(month FROM $3)) - (extract(year FROM $2) * 12 + extract(month FROM $2))
		WHEN 'week' THEN (($3::date - extract(dow FROM $3)::int) - ($2::date - extract(dow FROM $2)::int)) / 7
		WHEN 'hour' THEN floor((extract(epoch FROM date_trunc('hour', $3)) - extract(epoch FROM date_trunc('hour', $2))) / 3600)
		WHEN 'minute' THEN floor((extract(epoch FROM date_trunc('minute', $3)) - extract(epoch FROM date_trunc('minute', $2))) / 60)
		WHEN 'second' THEN extract(epoch FROM date_trunc('second', $3)) - extract(epoch FROM date_trunc('second', $2))
		WHEN 'millisecond' THEN floor(extract(epoch FROM $3 - $2) * 1000)
		ELSE $3::date - $2::date END::integer $$;
CREATE FUNCTION datepart(text, timestamp) RETURNS integer LANGUAGE sql IMMUTABLE AS $$
	SELECT CASE tsql_part($1) WHEN 'dayofyear' THEN extract(doy FROM $2) WHEN 'weekday' THEN extract(dow FROM $2) + 1
		WHEN 'week' THEN extract(week FROM $2) WHEN 'millisecond' THEN extract(milliseconds FROM $2)::int % 1000
		ELSE date_part(tsql_part($1), $2) END::integer $$;
CREATE FUNCTION year(timestamp) RETURNS integer LANGUAGE sql IMMUTABLE AS 'SELECT extract(year FROM $1)::integer';
CREATE FUNCTION month(timestamp) RETURNS integer LANGUAGE sql IMMUTABLE AS 'SELECT extract(month FROM $1)::integer';
CREATE FUNCTION day(timestamp) RETURNS integer LANGUAGE sql IMMUTABLE AS 'SELECT extract(day FROM $1)::integer';
-- CONVERT(varchar, date, style)
CREATE FUNCTION tsql_datestyle(timestamp, integer) RETURNS text LANGUAGE sql IMMUTABLE AS $$
	SELECT to_char($1, CASE $2 WHEN 101 THEN 'MM/DD/YYYY' WHEN 103 THEN 'DD/MM/YYYY' WHEN 104 THEN 'DD.MM.YYYY'
		WHEN 105 THEN 'DD-MM-YYYY' WHEN 106 THEN 'DD Mon YYYY' WHEN 108 THEN 'HH24:MI:SS' WHEN 110 THEN 'MM-DD-YYYY'
		WHEN 111 THEN 'YYYY/MM/DD' WHEN 112 THEN 'YYYYMMDD' WHEN 23 THEN 'YYYY-MM-DD' WHEN 120 THEN 'YYYY-MM-DD HH24:MI:SS'
		WHEN 121 THEN 'YYYY-MM-DD HH24:MI:SS.MS' WHEN 126 THEN 'YYYY-MM-DD"T"HH24:MI:SS.MS' ELSE 'Mon DD YYYY HH12:MIAM' END) $$;

-- CONVERT(varchar, money, style): the number passes tsql_datetime unchanged; style 1 puts commas in
CREATE FUNCTION tsql_datetime(numeric) RETURNS numeric LANGUAGE sql IMMUTABLE AS 'SELECT $1';
CREATE FUNCTION tsql_datestyle(numeric, integer) RETURNS text LANGUAGE sql IMMUTABLE AS $$
	SELECT trim(to_char($1, CASE $2 WHEN 1 THEN '999,999,999,999,990.00' WHEN 2 THEN '9999999999999990.0000' ELSE '9999999999999990.00' END)) $$;

-- SET IDENTITY_INSERT t ON/OFF: explicit keys are always allowed; this moves the sequence past them
CREATE FUNCTION tsql_identity_sync(tbl text) RETURNS void LANGUAGE plpgsql AS $$
DECLARE col text; m bigint;
BEGIN
	SELECT attname INTO col FROM pg_attribute WHERE attrelid = tbl::regclass AND attidentity <> '';
	IF col IS NOT NULL THEN
		EXECUTE format('SELECT max(%I) FROM %s', col, tbl::regclass) INTO m;
		PERFORM setval(pg_get_serial_sequence(tbl, col), coalesce(m, 0) + 1, false);
	END IF;
END $$;
