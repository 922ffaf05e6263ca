-- T-SQL built-ins and operators that the program's SQL text uses, defined natively so that the
-- SQL Server stand-in (stubs/SqlServer) passes those parts of the text through unchanged.
-- Schema dbo is first on the database's search_path, so the names resolve unqualified.
set search_path = dbo, main, classif, admin, geo, public;

-- ISNULL(a, b)
create function dbo.isnull(anycompatible, anycompatible) returns anycompatible
  language sql immutable as $$ select coalesce($1, $2) $$;

-- GETDATE(), SYSDATETIME(): local date and time in SQL Server datetime steps (1/300 s: .000,
-- .003, .007, ...), so a value written and read back through SqlClient compares equal.
create function dbo.datetime_round(timestamp without time zone) returns timestamp(3) without time zone
  language sql immutable strict as $$
    select date_trunc('second', $1)
           + round(round((extract(microseconds from $1)::numeric % 1000000) / 1000 * 0.3) / 0.3) * interval '1 millisecond' $$;
create function dbo.getdate() returns timestamp(3) without time zone
  language sql stable as $$ select dbo.datetime_round(localtimestamp) $$;
create function dbo.sysdatetime() returns timestamp(3) without time zone
  language sql stable as $$ select dbo.datetime_round(localtimestamp) $$;

-- LEN(s): characters without the trailing blanks
create function dbo.len(text) returns integer
  language sql immutable strict as $$ select length(rtrim($1, ' ')) $$;

-- CHARINDEX(needle, haystack [, start]): 1-based position, 0 when absent; start <= 1 = whole string
create function dbo.charindex(text, text) returns integer
  language sql immutable strict as $$ select strpos($2, $1) $$;
create function dbo.charindex(text, text, integer) returns integer
  language sql immutable strict as $$
    select case when $3 <= 1 then strpos($2, $1)
                when strpos(substr($2, $3), $1) = 0 then 0
                else strpos(substr($2, $3), $1) + $3 - 1 end $$;

-- ISNUMERIC(s): 1 when the text converts to a number
create function dbo.isnumeric(text) returns integer
  language sql immutable as $$
    select case when $1 ~ '^\s*[-+]?(\d+\.?\d*|\.\d+)([eEdD][-+]?\d+)?\s*$' then 1 else 0 end $$;

-- DATEPART(part, d), YEAR(d), MONTH(d), DAY(d)
create function dbo.datepart(text, timestamp without time zone) returns integer
  language sql immutable strict as $$
    select case lower($1)
             when 'yy' then extract(year from $2) when 'yyyy' then extract(year from $2)
             when 'mm' then extract(month from $2) when 'm' then extract(month from $2)
             when 'dd' then extract(day from $2) when 'd' then extract(day from $2)
             when 'hh' then extract(hour from $2) when 'mi' then extract(minute from $2)
             when 'n' then extract(minute from $2)
             when 'ss' then trunc(extract(second from $2)) when 's' then trunc(extract(second from $2))
             when 'dw' then extract(dow from $2) + 1
             when 'weekday' then extract(dow from $2) + 1
             when 'dy' then extract(doy from $2) when 'dayofyear' then extract(doy from $2)
             when 'qq' then extract(quarter from $2) when 'q' then extract(quarter from $2)
             else date_part(lower($1), $2) end::integer $$;
create function dbo.year(timestamp without time zone) returns integer
  language sql immutable strict as $$ select extract(year from $1)::integer $$;
create function dbo.month(timestamp without time zone) returns integer
  language sql immutable strict as $$ select extract(month from $1)::integer $$;
create function dbo.day(timestamp without time zone) returns integer
  language sql immutable strict as $$ select extract(day from $1)::integer $$;

-- DATEADD(unit, n, d), DATEDIFF(unit, a, b) (the stand-in passes the unit as a string: year,
-- quarter, month, dayofyear, day, week, weekday, hour, minute, second, millisecond).
-- DATEDIFF counts the unit boundaries crossed between a and b, as T-SQL does.
create function dbo.dateadd(text, integer, timestamp without time zone) returns timestamp without time zone
  language sql immutable strict as $$
    select $3 + case lower($1)
                  when 'year' then make_interval(years => $2)
                  when 'quarter' then make_interval(months => 3 * $2)
                  when 'month' then make_interval(months => $2)
                  when 'week' then make_interval(weeks => $2)
                  when 'hour' then make_interval(hours => $2)
                  when 'minute' then make_interval(mins => $2)
                  when 'second' then make_interval(secs => $2)
                  when 'millisecond' then make_interval(secs => $2 / 1000.0)
                  else make_interval(days => $2) end $$;

create function dbo.datediff(text, timestamp without time zone, timestamp without time zone) returns integer
  language sql immutable strict as $$
    select (case lower($1)
              when 'year' then extract(year from $3) - extract(year from $2)
              when 'quarter' then (extract(year from $3) * 4 + extract(quarter from $3))
                                - (extract(year from $2) * 4 + extract(quarter from $2))
              when 'month' then (extract(year from $3) * 12 + extract(month from $3))
                              - (extract(year from $2) * 12 + extract(month from $2))
              when 'week' then (date_trunc('day', $3)::date - extract(dow from $3)::int)
                             - (date_trunc('day', $2)::date - extract(dow from $2)::int)
              when 'hour' then floor(extract(epoch from date_trunc('hour', $3) - date_trunc('hour', $2)) / 3600)
              when 'minute' then floor(extract(epoch from date_trunc('minute', $3) - date_trunc('minute', $2)) / 60)
              when 'second' then floor(extract(epoch from date_trunc('second', $3) - date_trunc('second', $2)))
              when 'millisecond' then floor(extract(epoch from $3 - $2) * 1000)
              else $3::date - $2::date end)::integer / case when lower($1) = 'week' then 7 else 1 end $$;

-- ROUND(float, n): PostgreSQL has round(numeric, int) only
create function dbo.round(double precision, integer) returns double precision
  language sql immutable strict as $$ select round($1::numeric, $2)::double precision $$;

-- SCOPE_IDENTITY(): the identity value last generated in this session (numeric(38,0) in T-SQL)
create function dbo.scope_identity() returns numeric
  language plpgsql volatile as $$
begin
  return lastval();
exception when object_not_in_prerequisite_state then
  return null;
end $$;

-- IDENT_CURRENT('table'): the last identity value of a table, whoever generated it.
-- Accepts Main.X, [Main].[X], "Main"."X", db.Main.X; NULL when the table has no identity.
create function dbo.ident_current(text) returns numeric
  language plpgsql volatile as $$
declare
  parts text[];
  sch text;
  tbl text;
  seq text;
  v bigint;
  called boolean;
begin
  parts := string_to_array(lower(regexp_replace($1, '[\[\]"]', '', 'g')), '.');
  tbl := parts[array_length(parts, 1)];
  sch := coalesce(parts[array_length(parts, 1) - 1], 'dbo');
  select pg_get_serial_sequence(quote_ident(n.nspname) || '.' || quote_ident(c.relname), a.attname)
    into seq
    from pg_class c
    join pg_namespace n on n.oid = c.relnamespace
    join pg_attribute a on a.attrelid = c.oid and a.attnum > 0 and not a.attisdropped
   where n.nspname = sch and c.relname = tbl
     and (a.attidentity <> '' or pg_get_serial_sequence(quote_ident(n.nspname) || '.' || quote_ident(c.relname), a.attname) is not null)
   order by a.attnum
   limit 1;
  if seq is null then
    return null;
  end if;
  execute 'select last_value, is_called from ' || seq into v, called;
  return v;
end $$;

-- ORIGINAL_LOGIN(): the login of the connection (the TDS login = PostgreSQL session user)
create function dbo.original_login() returns text
  language sql stable as $$ select session_user::text $$;

-- IS_MEMBER('role'): 1 when the session user is a member of the role, 0 if not, NULL if no such role
create function dbo.is_member(text) returns integer
  language sql stable as $$
    select case when not exists (select 1 from pg_roles where rolname = lower($1)) then null
                when pg_has_role(session_user, lower($1), 'MEMBER') then 1 else 0 end $$;

-- ISNULL(x, y) for the common types: exact overloads so that isnull(int_col, 0) stays integer,
-- isnull(bit_col, 0) boolean (0/1 convert implicitly) and isnull(NULL, 'x') / isnull(NULL, 0)
-- resolve (the stand-in also sends COALESCE(col, 0|1) here).
create function dbo.isnull(boolean, boolean) returns boolean
  language sql immutable as $$ select coalesce($1, $2) $$;
create function dbo.isnull(integer, integer) returns integer
  language sql immutable as $$ select coalesce($1, $2) $$;
create function dbo.isnull(bigint, bigint) returns bigint
  language sql immutable as $$ select coalesce($1, $2) $$;
create function dbo.isnull(numeric, numeric) returns numeric
  language sql immutable as $$ select coalesce($1, $2) $$;
create function dbo.isnull(double precision, double precision) returns double precision
  language sql immutable as $$ select coalesce($1, $2) $$;
create function dbo.isnull(text, text) returns text
  language sql immutable as $$ select coalesce($1, $2) $$;

-- `+` on strings (CONCAT_NULL_YIELDS_NULL: NULL + 'x' is NULL)
create operator + (leftarg = text, rightarg = text, function = pg_catalog.textcat);

-- bit = 0/1: integers convert implicitly to boolean, so `flag = 1`, `set flag = 0`,
-- `values (.., 1)` and `coalesce(flag, 0)` work on boolean columns.
update pg_catalog.pg_cast set castcontext = 'i'
 where castsource = 'integer'::regtype and casttarget = 'boolean'::regtype;

-- Strings assigned to xml columns (CLT_DATA, OA_DATA, BC_XML) convert on assignment.
update pg_catalog.pg_cast set castcontext = 'a'
 where castsource in ('text'::regtype, 'character varying'::regtype) and casttarget = 'xml'::regtype;

-- Case-insensitive comparison (SQL Server CI collation): string columns are citext; these
-- operators keep citext compared with text-typed values (parameters, functions) case-insensitive.
create function dbo.citext_eq_text(citext, text) returns boolean
  language sql immutable strict as $$ select $1 = $2::citext $$;
create function dbo.citext_ne_text(citext, text) returns boolean
  language sql immutable strict as $$ select $1 <> $2::citext $$;
create function dbo.text_eq_citext(text, citext) returns boolean
  language sql immutable strict as $$ select $1::citext = $2 $$;
create function dbo.text_ne_citext(text, citext) returns boolean
  language sql immutable strict as $$ select $1::citext <> $2 $$;
create operator dbo.= (leftarg = citext, rightarg = text, function = dbo.citext_eq_text,
  commutator = operator(dbo.=), negator = operator(dbo.<>));
create operator dbo.<> (leftarg = citext, rightarg = text, function = dbo.citext_ne_text,
  commutator = operator(dbo.<>), negator = operator(dbo.=));
create operator dbo.= (leftarg = text, rightarg = citext, function = dbo.text_eq_citext,
  commutator = operator(dbo.=), negator = operator(dbo.<>));
create operator dbo.<> (leftarg = text, rightarg = citext, function = dbo.text_ne_citext,
  commutator = operator(dbo.<>), negator = operator(dbo.=));

-- XML methods on fragments (CL_TERMIN.CLT_DATA holds several top-level elements).
-- xml_value(x, '(Unid)[1]') = x.value('(Unid)[1]', ...) as text (NULL when no node);
-- xml_query(x, '(type/text())') = x.query('(type/text())').
create function dbo.xml_path(text) returns text
  language sql immutable strict as $$
    select case
             when $1 ~ '^\s*\(\s*/' then regexp_replace($1, '^\s*\(\s*/', '(/r/')
             when $1 ~ '^\s*\(' then regexp_replace($1, '^\s*\(\s*', '(/r/')
             when $1 ~ '^\s*/' then regexp_replace($1, '^\s*/', '/r/')
             else '/r/' || ltrim($1) end $$;

create function dbo.xml_value(xml, text) returns text
  language plpgsql immutable strict as $$
declare
  doc xml := ('<r>' || $1::text || '</r>')::xml;
  p text := dbo.xml_path($2);
  s text;
begin
  if not xpath_exists(p, doc) then
    return null;
  end if;
  s := (xpath('string(' || p || ')', doc))[1]::text;
  return replace(replace(replace(replace(replace(s, '&lt;', '<'), '&gt;', '>'), '&quot;', '"'),
                 '&apos;', ''''), '&amp;', '&');
end $$;

create function dbo.xml_query(xml, text) returns xml
  language sql immutable strict as $$
    select xmlconcat2_all from (
      select string_agg(n::text, '' order by i)::xml as xmlconcat2_all
        from unnest(xpath(dbo.xml_path($2), ('<r>' || $1::text || '</r>')::xml)) with ordinality as t(n, i)) q $$;
