-- Stand-in for SQL Server: T-SQL's functions, conversions and operators as PostgreSQL objects
-- (schema tsql, on the search_path) and the catalog views of schema sys. Run at every start.
CREATE EXTENSION IF NOT EXISTS citext;
CREATE SCHEMA IF NOT EXISTS tsql;
CREATE SCHEMA IF NOT EXISTS sys;
-- T-SQL bit columns take 1/0 in INSERT, UPDATE and DEFAULT.
UPDATE pg_cast SET castcontext = 'a' WHERE castsource = 'int4'::regtype AND casttarget = 'bool'::regtype;

CREATE OR REPLACE FUNCTION tsql.getdate() RETURNS timestamp LANGUAGE sql VOLATILE AS
$$ SELECT date_trunc('second', localtimestamp) + make_interval(secs => round((extract(microseconds FROM localtimestamp)::numeric % 1000000) * 0.0003) / 300.0) $$;
CREATE OR REPLACE FUNCTION tsql.dia0(integer) RETURNS timestamp LANGUAGE sql IMMUTABLE AS $$ SELECT timestamp '1900-01-01' + $1 * interval '1 day' $$;

CREATE OR REPLACE FUNCTION tsql.isnull(anycompatible, anycompatible) RETURNS anycompatible LANGUAGE sql IMMUTABLE AS 'SELECT coalesce($1, $2)';
CREATE OR REPLACE FUNCTION tsql.isnull(boolean, integer) RETURNS boolean LANGUAGE sql IMMUTABLE AS 'SELECT coalesce($1, $2 <> 0)';
CREATE OR REPLACE FUNCTION tsql.isnull(timestamp, integer) RETURNS timestamp LANGUAGE sql IMMUTABLE AS 'SELECT coalesce($1, tsql.dia0($2))';
CREATE OR REPLACE FUNCTION tsql.isnull(integer, text) RETURNS text LANGUAGE sql IMMUTABLE AS 'SELECT coalesce($1::text, $2)';

CREATE OR REPLACE FUNCTION tsql.bool_int_eq(boolean, integer) RETURNS boolean LANGUAGE sql IMMUTABLE AS 'SELECT $1 = ($2 <> 0)';
CREATE OR REPLACE FUNCTION tsql.bool_int_ne(boolean, integer) RETURNS boolean LANGUAGE sql IMMUTABLE AS 'SELECT $1 <> ($2 <> 0)';
CREATE OR REPLACE FUNCTION tsql.int_bool_eq(integer, boolean) RETURNS boolean LANGUAGE sql IMMUTABLE AS 'SELECT ($1 <> 0) = $2';
CREATE OR REPLACE FUNCTION tsql.int_bool_ne(integer, boolean) RETURNS boolean LANGUAGE sql IMMUTABLE AS 'SELECT ($1 <> 0) <> $2';
CREATE OR REPLACE FUNCTION tsql.ts_int_eq(timestamp, integer) RETURNS boolean LANGUAGE sql IMMUTABLE AS 'SELECT $1 = tsql.dia0($2)';
CREATE OR REPLACE FUNCTION tsql.ts_int_ne(timestamp, integer) RETURNS boolean LANGUAGE sql IMMUTABLE AS 'SELECT $1 <> tsql.dia0($2)';
CREATE OPERATOR tsql.= (LEFTARG = boolean, RIGHTARG = integer, FUNCTION = tsql.bool_int_eq);
CREATE OPERATOR tsql.<> (LEFTARG = boolean, RIGHTARG = integer, FUNCTION = tsql.bool_int_ne);
CREATE OPERATOR tsql.= (LEFTARG = integer, RIGHTARG = boolean, FUNCTION = tsql.int_bool_eq);
CREATE OPERATOR tsql.<> (LEFTARG = integer, RIGHTARG = boolean, FUNCTION = tsql.int_bool_ne);
CREATE OPERATOR tsql.= (LEFTARG = timestamp, RIGHTARG = integer, FUNCTION = tsql.ts_int_eq);
CREATE OPERATOR tsql.<> (LEFTARG = timestamp, RIGHTARG = integer, FUNCTION = tsql.ts_int_ne);
CREATE OPERATOR tsql.+ (LEFTARG = text, RIGHTARG = text, FUNCTION = textcat);

CREATE OR REPLACE FUNCTION tsql.identidad() RETURNS numeric LANGUAGE plpgsql VOLATILE AS
$$ BEGIN RETURN lastval(); EXCEPTION WHEN others THEN RETURN NULL; END $$;

CREATE OR REPLACE FUNCTION tsql.intervalo(p text, n numeric) RETURNS interval LANGUAGE sql IMMUTABLE AS $$
SELECT CASE lower(p)
  WHEN 'year' THEN make_interval(years => n::int) WHEN 'yy' THEN make_interval(years => n::int) WHEN 'yyyy' THEN make_interval(years => n::int)
  WHEN 'quarter' THEN make_interval(months => 3 * n::int) WHEN 'qq' THEN make_interval(months => 3 * n::int) WHEN 'q' THEN make_interval(months => 3 * n::int)
  WHEN 'month' THEN make_interval(months => n::int) WHEN 'mm' THEN make_interval(months => n::int) WHEN 'm' THEN make_interval(months => n::int)
  WHEN 'week' THEN make_interval(weeks => n::int) WHEN 'wk' THEN make_interval(weeks => n::int) WHEN 'ww' THEN make_interval(weeks => n::int)
  WHEN 'hour' THEN make_interval(hours => n::int) WHEN 'hh' THEN make_interval(hours => n::int)
  WHEN 'minute' THEN make_interval(mins => n::int) WHEN 'mi' THEN make_interval(mins => n::int) WHEN 'n' THEN make_interval(mins => n::int)
  WHEN 'second' THEN make_interval(secs => n::int) WHEN 'ss' THEN make_interval(secs => n::int) WHEN 's' THEN make_interval(secs => n::int)
  WHEN 'millisecond' THEN make_interval(secs => n / 1000) WHEN 'ms' THEN make_interval(secs => n / 1000)
  ELSE make_interval(days => n::int) END $$;
CREATE OR REPLACE FUNCTION tsql.dateadd(text, numeric, timestamp) RETURNS timestamp LANGUAGE sql IMMUTABLE AS 'SELECT $3 + tsql.intervalo($1, $2)';
CREATE OR REPLACE FUNCTION tsql.dateadd(text, numeric, integer) RETURNS timestamp LANGUAGE sql IMMUTABLE AS 'SELECT tsql.dia0($3) + tsql.intervalo($1, $2)';
CREATE OR REPLACE FUNCTION tsql.dateadd(text, numeric, text) RETURNS timestamp LANGUAGE sql IMMUTABLE AS 'SELECT tsql.todatetime($3) + tsql.intervalo($1, $2)';

CREATE OR REPLACE FUNCTION tsql.datediff(p text, a timestamp, b timestamp) RETURNS integer LANGUAGE sql IMMUTABLE AS $$
SELECT CASE lower(p)
  WHEN 'year' THEN extract(year FROM b)::int - extract(year FROM a)::int WHEN 'yy' THEN extract(year FROM b)::int - extract(year FROM a)::int WHEN 'yyyy' THEN extract(year FROM b)::int - extract(year FROM a)::int
  WHEN 'month' THEN (extract(year FROM b)::int - extract(year FROM a)::int) * 12 + extract(month FROM b)::int - extract(month FROM a)::int
  WHEN 'mm' THEN (extract(year FROM b)::int - extract(year FROM a)::int) * 12 + extract(month FROM b)::int - extract(month FROM a)::int
  WHEN 'm' THEN (extract(year FROM b)::int - extract(year FROM a)::int) * 12 + extract(month FROM b)::int - extract(month FROM a)::int
  WHEN 'quarter' THEN (extract(year FROM b)::int - extract(year FROM a)::int) * 4 + extract(quarter FROM b)::int - extract(quarter FROM a)::int
  WHEN 'week' THEN ((b::date - extract(dow FROM b)::int) - (a::date - extract(dow FROM a)::int)) / 7
  WHEN 'wk' THEN ((b::date - extract(dow FROM b)::int) - (a::date - extract(dow FROM a)::int)) / 7
  WHEN 'hour' THEN (extract(epoch FROM date_trunc('hour', b) - date_trunc('hour', a)) / 3600)::int
  WHEN 'hh' THEN (extract(epoch FROM date_trunc('hour', b) - date_trunc('hour', a)) / 3600)::int
  WHEN 'minute' THEN (extract(epoch FROM date_trunc('minute', b) - date_trunc('minute', a)) / 60)::int
  WHEN 'mi' THEN (extract(epoch FROM date_trunc('minute', b) - date_trunc('minute', a)) / 60)::int
  WHEN 'n' THEN (extract(epoch FROM date_trunc('minute', b) - date_trunc('minute', a)) / 60)::int
  WHEN 'second' THEN extract(epoch FROM date_trunc('second', b) - date_trunc('second', a))::int
  WHEN 'ss' THEN extract(epoch FROM date_trunc('second', b) - date_trunc('second', a))::int
  WHEN 's' THEN extract(epoch FROM date_trunc('second', b) - date_trunc('second', a))::int
  WHEN 'millisecond' THEN (extract(epoch FROM b - a) * 1000)::int WHEN 'ms' THEN (extract(epoch FROM b - a) * 1000)::int
  ELSE b::date - a::date END $$;
CREATE OR REPLACE FUNCTION tsql.datediff(text, integer, timestamp) RETURNS integer LANGUAGE sql IMMUTABLE AS 'SELECT tsql.datediff($1, tsql.dia0($2), $3)';
CREATE OR REPLACE FUNCTION tsql.datediff(text, timestamp, integer) RETURNS integer LANGUAGE sql IMMUTABLE AS 'SELECT tsql.datediff($1, $2, tsql.dia0($3))';

CREATE OR REPLACE FUNCTION tsql.datepart(p text, d timestamp) RETURNS integer LANGUAGE sql IMMUTABLE AS $$
SELECT CASE lower(p)
  WHEN 'year' THEN extract(year FROM d) WHEN 'yy' THEN extract(year FROM d) WHEN 'yyyy' THEN extract(year FROM d)
  WHEN 'quarter' THEN extract(quarter FROM d) WHEN 'qq' THEN extract(quarter FROM d)
  WHEN 'month' THEN extract(month FROM d) WHEN 'mm' THEN extract(month FROM d) WHEN 'm' THEN extract(month FROM d)
  WHEN 'dayofyear' THEN extract(doy FROM d) WHEN 'dy' THEN extract(doy FROM d) WHEN 'y' THEN extract(doy FROM d)
  WHEN 'week' THEN (extract(doy FROM d)::int + extract(dow FROM date_trunc('year', d))::int - 1) / 7 + 1
  WHEN 'wk' THEN (extract(doy FROM d)::int + extract(dow FROM date_trunc('year', d))::int - 1) / 7 + 1
  WHEN 'weekday' THEN extract(dow FROM d) + 1 WHEN 'dw' THEN extract(dow FROM d) + 1
  WHEN 'hour' THEN extract(hour FROM d) WHEN 'hh' THEN extract(hour FROM d)
  WHEN 'minute' THEN extract(minute FROM d) WHEN 'mi' THEN extract(minute FROM d) WHEN 'n' THEN extract(minute FROM d)
  WHEN 'second' THEN floor(extract(second FROM d)) WHEN 'ss' THEN floor(extract(second FROM d)) WHEN 's' THEN floor(extract(second FROM d))
  WHEN 'millisecond' THEN floor(extract(milliseconds FROM d)) % 1000 WHEN 'ms' THEN floor(extract(milliseconds FROM d)) % 1000
  ELSE extract(day FROM d) END::int $$;

-- CONVERT/CAST to character types, with the date styles of CONVERT.
CREATE OR REPLACE FUNCTION tsql.tostr(d timestamp, estilo integer DEFAULT NULL) RETURNS text LANGUAGE sql IMMUTABLE AS $$
SELECT CASE coalesce(estilo, 0)
  WHEN 1 THEN to_char(d, 'MM/DD/YY') WHEN 101 THEN to_char(d, 'MM/DD/YYYY')
  WHEN 2 THEN to_char(d, 'YY.MM.DD') WHEN 102 THEN to_char(d, 'YYYY.MM.DD')
  WHEN 3 THEN to_char(d, 'DD/MM/YY') WHEN 103 THEN to_char(d, 'DD/MM/YYYY')
  WHEN 4 THEN to_char(d, 'DD.MM.YY') WHEN 104 THEN to_char(d, 'DD.MM.YYYY')
  WHEN 5 THEN to_char(d, 'DD-MM-YY') WHEN 105 THEN to_char(d, 'DD-MM-YYYY')
  WHEN 6 THEN to_char(d, 'DD Mon YY') WHEN 106 THEN to_char(d, 'DD Mon YYYY')
  WHEN 10 THEN to_char(d, 'MM-DD-YY') WHEN 110 THEN to_char(d, 'MM-DD-YYYY')
  WHEN 11 THEN to_char(d, 'YY/MM/DD') WHEN 111 THEN to_char(d, 'YYYY/MM/DD')
  WHEN 12 THEN to_char(d, 'YYMMDD') WHEN 112 THEN to_char(d, 'YYYYMMDD')
  WHEN 8 THEN to_char(d, 'HH24:MI:SS') WHEN 108 THEN to_char(d, 'HH24:MI:SS') WHEN 114 THEN to_char(d, 'HH24:MI:SS:MS')
  WHEN 20 THEN to_char(d, 'YYYY-MM-DD HH24:MI:SS') WHEN 120 THEN to_char(d, 'YYYY-MM-DD HH24:MI:SS')
  WHEN 21 THEN to_char(d, 'YYYY-MM-DD HH24:MI:SS.MS') WHEN 121 THEN to_char(d, 'YYYY-MM-DD HH24:MI:SS.MS')
  WHEN 23 THEN to_char(d, 'YYYY-MM-DD') WHEN 126 THEN to_char(d, 'YYYY-MM-DD"T"HH24:MI:SS.MS') WHEN 127 THEN to_char(d, 'YYYY-MM-DD"T"HH24:MI:SS.MS')
  ELSE to_char(d, 'Mon ') || lpad(extract(day FROM d)::text, 2, ' ') || to_char(d, ' YYYY ') || lpad(to_char(d, 'FMHH12'), 2, ' ') || to_char(d, ':MIAM') END $$;
CREATE OR REPLACE FUNCTION tsql.tostr(date, integer DEFAULT NULL) RETURNS text LANGUAGE sql IMMUTABLE AS 'SELECT tsql.tostr($1::timestamp, $2)';
CREATE OR REPLACE FUNCTION tsql.tostr(text, integer DEFAULT NULL) RETURNS text LANGUAGE sql IMMUTABLE AS 'SELECT $1';
CREATE OR REPLACE FUNCTION tsql.tostr(integer, integer DEFAULT NULL) RETURNS text LANGUAGE sql IMMUTABLE AS 'SELECT $1::text';
CREATE OR REPLACE FUNCTION tsql.tostr(bigint, integer DEFAULT NULL) RETURNS text LANGUAGE sql IMMUTABLE AS 'SELECT $1::text';
CREATE OR REPLACE FUNCTION tsql.tostr(numeric, integer DEFAULT NULL) RETURNS text LANGUAGE sql IMMUTABLE AS 'SELECT $1::text';
CREATE OR REPLACE FUNCTION tsql.tostr(double precision, integer DEFAULT NULL) RETURNS text LANGUAGE sql IMMUTABLE AS 'SELECT $1::text';
CREATE OR REPLACE FUNCTION tsql.tostr(boolean, integer DEFAULT NULL) RETURNS text LANGUAGE sql IMMUTABLE AS $$ SELECT CASE WHEN $1 THEN '1' ELSE '0' END $$;
CREATE OR REPLACE FUNCTION tsql.tostr(uuid, integer DEFAULT NULL) RETURNS text LANGUAGE sql IMMUTABLE AS 'SELECT upper($1::text)';

-- CONVERT/CAST to datetime: time-only text means 1900-01-01, numbers are days since 1900-01-01.
CREATE OR REPLACE FUNCTION tsql.todatetime(s text, estilo integer DEFAULT NULL) RETURNS timestamp LANGUAGE sql IMMUTABLE AS $$
SELECT CASE WHEN s IS NULL THEN NULL
  WHEN trim(s) = '' THEN timestamp '1900-01-01'
  WHEN trim(s) ~ '^\d{1,2}:\d{2}' THEN (date '1900-01-01' + trim(s)::time)
  WHEN estilo IN (3, 103, 4, 104, 5, 105) THEN to_timestamp(translate(trim(s), '.-', '//'), 'DD/MM/YYYY HH24:MI:SS')::timestamp
  ELSE trim(s)::timestamp END $$;
CREATE OR REPLACE FUNCTION tsql.todatetime(timestamp, integer DEFAULT NULL) RETURNS timestamp LANGUAGE sql IMMUTABLE AS 'SELECT $1';
CREATE OR REPLACE FUNCTION tsql.todatetime(timestamptz, integer DEFAULT NULL) RETURNS timestamp LANGUAGE sql IMMUTABLE AS 'SELECT $1::timestamp';
CREATE OR REPLACE FUNCTION tsql.todatetime(date, integer DEFAULT NULL) RETURNS timestamp LANGUAGE sql IMMUTABLE AS 'SELECT $1::timestamp';
CREATE OR REPLACE FUNCTION tsql.todatetime(integer, integer DEFAULT NULL) RETURNS timestamp LANGUAGE sql IMMUTABLE AS 'SELECT tsql.dia0($1)';
CREATE OR REPLACE FUNCTION tsql.todatetime(numeric, integer DEFAULT NULL) RETURNS timestamp LANGUAGE sql IMMUTABLE AS $$ SELECT timestamp '1900-01-01' + $1 * interval '1 day' $$;
CREATE OR REPLACE FUNCTION tsql.todatetime(bytea, integer DEFAULT NULL) RETURNS timestamp LANGUAGE sql IMMUTABLE AS
$$ SELECT tsql.dia0(('x' || encode(substr($1, 1, 4), 'hex'))::bit(32)::int) + make_interval(secs => ('x' || encode(substr($1, 5, 4), 'hex'))::bit(32)::int / 300.0) $$;

CREATE OR REPLACE FUNCTION tsql.toint(text) RETURNS integer LANGUAGE sql IMMUTABLE AS $$ SELECT CASE WHEN trim($1) = '' THEN 0 ELSE trunc(trim($1)::numeric)::int END $$;
CREATE OR REPLACE FUNCTION tsql.toint(numeric) RETURNS integer LANGUAGE sql IMMUTABLE AS 'SELECT trunc($1)::int';
CREATE OR REPLACE FUNCTION tsql.toint(double precision) RETURNS integer LANGUAGE sql IMMUTABLE AS 'SELECT trunc($1)::int';
CREATE OR REPLACE FUNCTION tsql.toint(boolean) RETURNS integer LANGUAGE sql IMMUTABLE AS 'SELECT $1::int';
CREATE OR REPLACE FUNCTION tsql.toint(timestamp) RETURNS integer LANGUAGE sql IMMUTABLE AS $$ SELECT ($1::date - date '1900-01-01') $$;
CREATE OR REPLACE FUNCTION tsql.tonum(text) RETURNS numeric LANGUAGE sql IMMUTABLE AS $$ SELECT CASE WHEN trim($1) = '' THEN 0 ELSE trunc(trim($1)::numeric) END $$;
CREATE OR REPLACE FUNCTION tsql.tonum(numeric) RETURNS numeric LANGUAGE sql IMMUTABLE AS 'SELECT trunc($1)';
CREATE OR REPLACE FUNCTION tsql.tobit(text) RETURNS boolean LANGUAGE sql IMMUTABLE AS $$ SELECT CASE WHEN lower(trim($1)) IN ('true', '1') THEN true WHEN lower(trim($1)) IN ('false', '0', '') THEN false ELSE trim($1)::numeric <> 0 END $$;
CREATE OR REPLACE FUNCTION tsql.tobit(numeric) RETURNS boolean LANGUAGE sql IMMUTABLE AS 'SELECT $1 <> 0';
CREATE OR REPLACE FUNCTION tsql.tobit(boolean) RETURNS boolean LANGUAGE sql IMMUTABLE AS 'SELECT $1';

CREATE OR REPLACE FUNCTION tsql.object_id(n text, tipo text DEFAULT NULL) RETURNS integer LANGUAGE sql STABLE AS $$
SELECT coalesce(
  (SELECT c.oid::int FROM pg_class c JOIN pg_namespace s ON s.oid = c.relnamespace
    WHERE s.nspname = 'public' AND c.relname = lower(regexp_replace(regexp_replace(n, '[\[\]"]', '', 'g'), '^.*\.', ''))),
  (SELECT o.oid::int FROM pg_constraint o JOIN pg_namespace s ON s.oid = o.connamespace
    WHERE s.nspname = 'public' AND o.conname = lower(regexp_replace(regexp_replace(n, '[\[\]"]', '', 'g'), '^.*\.', '')) LIMIT 1)) $$;

CREATE OR REPLACE VIEW sys.sysobjects AS
  SELECT coalesce(obj_description(c.oid, 'pg_class'), c.relname)::citext AS name, c.oid::int AS id,
         (CASE c.relkind WHEN 'r' THEN 'U' WHEN 'v' THEN 'V' ELSE 'X' END)::citext AS xtype, 0 AS parent_obj
    FROM pg_class c JOIN pg_namespace s ON s.oid = c.relnamespace WHERE s.nspname = 'public' AND c.relkind IN ('r', 'v')
  UNION ALL
  SELECT o.conname::citext, o.oid::int, (CASE o.contype WHEN 'p' THEN 'PK' WHEN 'f' THEN 'F' WHEN 'u' THEN 'UQ' ELSE 'C' END)::citext, o.conrelid::int
    FROM pg_constraint o JOIN pg_namespace s ON s.oid = o.connamespace WHERE s.nspname = 'public';
CREATE OR REPLACE VIEW sys.objects AS SELECT name, id AS object_id, xtype AS type, parent_obj AS parent_object_id FROM sys.sysobjects;
CREATE OR REPLACE VIEW sys.tables AS SELECT name, object_id FROM sys.objects WHERE type = 'U';
CREATE OR REPLACE VIEW sys.views AS SELECT name, object_id FROM sys.objects WHERE type = 'V';
CREATE OR REPLACE VIEW sys.foreign_keys AS SELECT name, object_id, parent_object_id FROM sys.objects WHERE type = 'F';
CREATE OR REPLACE VIEW sys.columns AS
  SELECT coalesce(col_description(a.attrelid, a.attnum), a.attname)::citext AS name, a.attrelid::int AS object_id, a.attnum::int AS column_id
    FROM pg_attribute a JOIN pg_class c ON c.oid = a.attrelid JOIN pg_namespace s ON s.oid = c.relnamespace
   WHERE s.nspname = 'public' AND a.attnum > 0 AND NOT a.attisdropped;
CREATE OR REPLACE VIEW sys.syscolumns AS SELECT name, object_id AS id, column_id AS colid FROM sys.columns;
