-- Stored procedures and functions: map sheets, geometry, users, sequences, prices, file-group
-- names, order/result bookkeeping. Each T-SQL procedure is a function in schema dbo whose
-- parameters are named like the T-SQL ones without '@' (lower case); the SQL Server stand-in calls
-- it by name with named arguments and returns its rows as the procedure's result set.
set search_path = dbo, main, classif, admin, geo, public;

-- Value of a system setting (classifier 7, active row with <Unid>key</Unid>): val_str, val_nmb or
-- val_bool as text.
create function dbo.ufngetsetting(p_unid text) returns text
  language sql stable as $$
    select coalesce(dbo.xml_value(clt_data, '(val_str)[1]'), dbo.xml_value(clt_data, '(val_nmb)[1]'),
                    dbo.xml_value(clt_data, '(val_bool)[1]'))
      from classif.cl_termin
     where cl_id = 7 and status = 'A' and dbo.xml_value(clt_data, '(Unid)[1]') = p_unid
     order by clt_id limit 1 $$;

create function dbo.ufngetsettingnmb(p_unid text) returns numeric
  language sql stable as $$
    select nullif(replace(btrim(dbo.ufngetsetting(p_unid)), ',', '.'), '')::numeric $$;

-- ---------------------------------------------------------------------------------------------
-- Map sheets. The city grid: 1:10000 sheets of 4000 m numbered by column CC (x) and row RR (y)
-- from 01, name 'CCRR'; each holds 16 sheets 1:2000 of 1000 m numbered 1..16 row by row from the
-- top left, name 'CCRR-NN'; each 1:2000 sheet holds 16 sheets 1:500 of 250 m, name 'CCRR-N-M'
-- (as PlanArchiveFilesImport.CreatePlanshet2000ByPlNum / 500ByPlNum build them back).

-- uspGetPlanshetInfoByPoint(@X, @Y): the 1:2000 sheet (PlNUM, XLowerLeft, YLowerLeft), the 1:500
-- sheet (PLNUM500, XLowerLeft500, YLowerLeft500) and the 1:10000 sheet (PlNUM10000, XLowerLeft10000,
-- YLowerLeft10000) holding the point; no row outside the grid.
create function dbo.uspgetplanshetinfobypoint(x double precision, y double precision)
  returns table ("PlNUM" citext, "XLowerLeft" double precision, "YLowerLeft" double precision,
                 "PLNUM500" citext, "XLowerLeft500" double precision, "YLowerLeft500" double precision,
                 "PlNUM10000" citext, "XLowerLeft10000" double precision, "YLowerLeft10000" double precision)
  language sql stable as $$
    with g as (
      select floor($1 / 4000)::int as c, floor($2 / 4000)::int as r,
             floor(($1 - floor($1 / 4000) * 4000) / 1000)::int as c2,
             floor(($2 - floor($2 / 4000) * 4000) / 1000)::int as r2),
    h as (
      select c, r, c2, r2,
             c * 4000 + c2 * 1000 as x2, r * 4000 + r2 * 1000 as y2,
             (3 - r2) * 4 + c2 + 1 as n2
        from g),
    k as (
      select h.*,
             floor(($1 - x2) / 250)::int as c5, floor(($2 - y2) / 250)::int as r5
        from h)
    select (lpad((c + 1)::text, 2, '0') || lpad((r + 1)::text, 2, '0') || '-' || lpad(n2::text, 2, '0'))::citext,
           x2::double precision, y2::double precision,
           (lpad((c + 1)::text, 2, '0') || lpad((r + 1)::text, 2, '0') || '-' || n2 || '-' || ((3 - r5) * 4 + c5 + 1))::citext,
           (x2 + c5 * 250)::double precision, (y2 + r5 * 250)::double precision,
           (lpad((c + 1)::text, 2, '0') || lpad((r + 1)::text, 2, '0'))::citext,
           (c * 4000)::double precision, (r * 4000)::double precision
      from k
     where $1 is not null and $2 is not null and $1 >= 0 and $2 >= 0 and c < 99 and r < 99 $$;

-- uspCreatePlGEO(@PLNum, @XLowerLeft, @YLowerLeft, @ScaleID, @SideLength): adds the sheet (square
-- of SideLength from the lower-left corner, SRID 0) unless an active sheet of that number and scale
-- exists, and returns the sheet row.
create function dbo.uspcreateplgeo(plnum text, xlowerleft double precision, ylowerleft double precision,
                                   scaleid integer, sidelength integer default null)
  returns setof geo.planshet
  language plpgsql as $$
declare
  v_side double precision := coalesce(uspcreateplgeo.sidelength,
                               case uspcreateplgeo.scaleid when 500 then 250 when 2000 then 1000
                                                           when 10000 then 4000 else 1000 end);
  v_id integer;
begin
  if uspcreateplgeo.plnum is null or btrim(uspcreateplgeo.plnum) = '' then
    return;
  end if;
  select p.pl_id into v_id from geo.planshet p
   where p.pl_num = uspcreateplgeo.plnum and p.scale_id = uspcreateplgeo.scaleid and p.status = 'A';
  if v_id is null then
    insert into geo.planshet (pl_num, scale_id, year_str, status, sp_geometry)
    values (btrim(uspcreateplgeo.plnum), uspcreateplgeo.scaleid, to_char(localtimestamp, 'YYYY'), 'A',
            st_makeenvelope(uspcreateplgeo.xlowerleft, uspcreateplgeo.ylowerleft,
                            uspcreateplgeo.xlowerleft + v_side, uspcreateplgeo.ylowerleft + v_side, 0))
    returning pl_id into v_id;
  end if;
  return query select * from geo.planshet p where p.pl_id = v_id;
end $$;

-- dbo.uspGetPlanshetsForArea(@geomText, @scale): active sheets of the scale meeting the geometry.
create function dbo.uspgetplanshetsforarea(geomtext text, scale integer)
  returns table (pl_id integer, pl_num citext)
  language sql stable as $$
    select p.pl_id, p.pl_num
      from geo.planshet p
     where p.status = 'A' and p.scale_id = $2
       and p.sp_geometry is not null
       and st_intersects(p.sp_geometry, st_makevalid(st_geomfromtext($1, 0)))
     order by p.pl_num $$;

-- dbo.uspValidateGeometry(@geom): a valid version of the geometry, as WKT.
create function dbo.uspvalidategeometry(geom text)
  returns table (geom citext)
  language sql immutable as $$
    select st_astext(st_makevalid(g))::citext
      from (select st_geomfromtext($1, 0) as g) q $$;

-- dbo.uspGetUserIDBySurname(@surname): USER_ID of the active user with that surname, -1 if none.
create function dbo.uspgetuseridbysurname(surname text)
  returns table (user_id integer)
  language sql stable as $$
    select coalesce((select u.user_id from admin.users u
                      where u.surname = btrim($1)::citext
                      order by (u.status = 'A') desc, u.user_id limit 1), -1) $$;

-- uspSyncSequences: restart the geodesy sequences above the ids present.
create function dbo.uspsyncsequences() returns void
  language sql as $$
    select setval('main.seq_gbase_mark', greatest(coalesce((select max(id) from main.gbase_mark), 0), 1),
                  (select max(id) from main.gbase_mark) is not null);
    select setval('main.seq_gbase_station', greatest(coalesce((select max(id) from main.gbase_station), 0), 1),
                  (select max(id) from main.gbase_station) is not null);
    select setval('main.seq_gbase_network', greatest(coalesce((select max(id) from main.gbase_network), 0), 1),
                  (select max(id) from main.gbase_network) is not null);
  $$;

-- ---------------------------------------------------------------------------------------------
-- Prices of fund-out requests (classifier 7 price list).

-- dbo.ufnGetOrderCost(maps, docs) = maps x FOMapCost + docs x FODocCost.
create function dbo.ufngetordercost(in_fo_map_count integer, in_fo_doc_count integer)
  returns double precision
  language sql stable as $$
    select (coalesce($1, 0) * dbo.ufngetsettingnmb('FOMapCost')
          + coalesce($2, 0) * dbo.ufngetsettingnmb('FODocCost'))::double precision $$;

-- dbo.ufnGetPlanCost(...): topo-plan request = sum of count x unit price per product and scale.
create function dbo.ufngetplancost(fo_raster_500_count integer, fo_vector_500_count integer,
                                   fo_paper_500_count integer, fo_explication_500_count integer,
                                   fo_raster_2000_count integer, fo_vector_2000_count integer,
                                   fo_paper_2000_count integer, fo_set_2000_count integer,
                                   fo_set_500_count integer)
  returns double precision
  language sql stable as $$
    select (coalesce($1, 0) * dbo.ufngetsettingnmb('TPRaster500Cost')
          + coalesce($2, 0) * dbo.ufngetsettingnmb('TPVector500Cost')
          + coalesce($3, 0) * dbo.ufngetsettingnmb('TPPaper500Cost')
          + coalesce($4, 0) * dbo.ufngetsettingnmb('TPExplication500Cost')
          + coalesce($5, 0) * dbo.ufngetsettingnmb('TPRaster2000Cost')
          + coalesce($6, 0) * dbo.ufngetsettingnmb('TPVector2000Cost')
          + coalesce($7, 0) * dbo.ufngetsettingnmb('TPPaper2000Cost')
          + coalesce($8, 0) * dbo.ufngetsettingnmb('TPSet2000Cost')
          + coalesce($9, 0) * dbo.ufngetsettingnmb('TPSet500Cost'))::double precision $$;

-- uspGetTorvelinActTextDefaults: default memo texts of the acceptance acts (classifier 7).
create function dbo.uspgettorvelinacttextdefaults()
  returns table ("ActPrTopoMaterials" citext, "ActPrCntrIspMaterials" citext,
                 "ActPrGeologMaterials" citext, "ActPrRazbivMaterials" citext)
  language sql stable as $$
    select coalesce(dbo.ufngetsetting('ActPrTopoMaterials'), '')::citext,
           coalesce(dbo.ufngetsetting('ActPrCntrIspMaterials'), '')::citext,
           coalesce(dbo.ufngetsetting('ActPrGeologMaterials'), '')::citext,
           coalesce(dbo.ufngetsetting('ActPrRazbivMaterials'), '')::citext $$;

-- ---------------------------------------------------------------------------------------------
-- Order results

-- uspInventory(@OR_ID): gives the order result the next inventory number (max numeric OR_INV_NUM
-- + 1), dates it, marks it inventoried (OR_STATUS 'H', as ActRetirementDB selects inventoried
-- order results and the geodesy inventory marks its own), moves its boreholes (except cancelled
-- ones, 'B') into the fund (STATUS 'R' = ProcessingStatus.CommitProcessing, "в фонде": the status
-- the inventory check skips and that makes a borehole read-only), copies the number to the order; a fund
-- order without a real permit number is numbered after it. Returns INV_NUM; no row if the order
-- result does not exist. An order result that already has a number keeps it.
create function dbo.uspinventory(or_id integer)
  returns table (inv_num citext)
  language plpgsql as $$
#variable_conflict use_column
declare
  v_or_id integer := uspinventory.or_id;
  v_order integer;
  v_num citext;
  v_fund integer;
  v_perm citext;
begin
  select r.order_id, nullif(btrim(r.or_inv_num), '') into v_order, v_num
    from main.order_result r where r.or_id = v_or_id for update;
  if not found then
    return;
  end if;
  if v_num is null then
    perform pg_advisory_xact_lock(hashtext('main.order_result.or_inv_num'));
    select (coalesce(max(case when r.or_inv_num ~ '^\s*\d{1,18}\s*$' then btrim(r.or_inv_num)::bigint end), 0) + 1)::text
      into v_num
      from main.order_result r;
  end if;
  update main.order_result r
     set or_inv_num = v_num, or_inv_date = coalesce(r.or_inv_date, localtimestamp(0)), or_status = 'H',
         modifier = dbo.original_login(), date_modif = dbo.getdate()
   where r.or_id = v_or_id;
  update main.boreholl b
     set status = 'R', modifier = dbo.original_login(), date_modif = dbo.getdate()
   where b.bh_id in (select orb.bh_id from main.order_result_boreholl orb where orb.or_id = v_or_id)
     and b.status not in ('R', 'B');
  select o.order_is_fund, o.order_perm_num into v_fund, v_perm from main.orders o where o.order_id = v_order;
  update main.orders o
     set order_inv_num = v_num,
         order_perm_num = case when v_fund = 1 and (v_perm is null or btrim(v_perm) = '' or v_perm like '!Imported%')
                               then ('Фонд-' || v_num)::citext else o.order_perm_num end,
         modifier = dbo.original_login(), date_modif = dbo.getdate()
   where o.order_id = v_order;
  return query select v_num;
end $$;

-- uspFormularSetBorehollStatus(@OR_ID, @BH_ID, @Status): sets the status of the borehole and of
-- the sounding points linked to it in that order result.
create function dbo.uspformularsetborehollstatus(or_id integer, bh_id integer, status text)
  returns void
  language sql as $$
    update main.boreholl b
       set status = $3, modifier = dbo.original_login(), date_modif = dbo.getdate()
     where b.bh_id = $2
        or b.bh_id in (select l.bh_id_child from main.boreholl_link l
                        where l.bh_id_parent = $2 and l.or_id = $1) $$;

-- GetFundBorehollByCoords(BH_KIND, X, Y, Z): the fund borehole of the same kind nearest to the
-- point within 1 m in plan (and 0.5 m in height when both heights are known); 0 rows if none.
-- A fund borehole has STATUS 'R' ("в фонде", as MainDBHelper.GetBorehollsWithinRadius).
create function dbo.getfundborehollbycoords(bh_kind integer, bh_coord_x double precision,
                                            bh_coord_y double precision, bh_coord_z double precision default null)
  returns table (bh_id integer)
  language sql stable as $$
    select b.bh_id
      from main.boreholl b
     where b.bh_kind = $1
       and b.status = 'R'
       and b.bh_coord_x is not null and b.bh_coord_y is not null
       and (b.bh_coord_x - $2) ^ 2 + (b.bh_coord_y - $3) ^ 2 <= 1.0
       and ($4 is null or b.bh_coord_z is null or abs(b.bh_coord_z - $4) <= 0.5)
     order by (b.bh_coord_x - $2) ^ 2 + (b.bh_coord_y - $3) ^ 2, b.bh_id
     limit 1 $$;

-- uspAddArchiveOrder(...): imports one archived report (ReportsFODLoad): finds the order by permit
-- number or creates it with its address and the work kind "Неизвестно" (as the other loaders give
-- it), then the order result with the report's inventory number and date (inventoried, OR_STATUS H,
-- as uspInventory leaves it). Returns the log texts and whether each step added something.
create function dbo.uspaddarchiveorder(order_perm_num text, or_inv_num text, or_date_perf text,
                                       clt_id_executor integer, clt_id_obj_purp integer,
                                       order_cust text default null, address text default null,
                                       reseachscope text default null, note text default null)
  returns table (order_txt citext, order_step integer, order_result_txt citext, order_result_step integer)
  language plpgsql as $$
#variable_conflict use_column
declare
  v_perm text := btrim(uspaddarchiveorder.order_perm_num);
  v_inv text := btrim(uspaddarchiveorder.or_inv_num);
  v_date timestamp;
  v_order integer;
  v_or integer;
  o_txt text;
  o_step integer := 0;
  r_txt text;
  r_step integer := 0;
begin
  begin
    v_date := nullif(btrim(uspaddarchiveorder.or_date_perf), '')::timestamp;
  exception when others then
    v_date := null;
  end;

  select o.order_id into v_order from main.orders o
   where o.order_perm_num = v_perm and o.order_id <> 0
   order by o.order_id limit 1;
  if v_order is null then
    insert into main.orders (clt_id_executor, clt_id_obj_purp, clt_id_work_kind, order_perm_num, order_type,
                             order_cust, order_note, order_is_fund, status)
    values (uspaddarchiveorder.clt_id_executor, uspaddarchiveorder.clt_id_obj_purp,
            (select t.clt_id from classif.cl_termin t
              where t.cl_id = 2 and t.status = 'A' and t.clt_name = 'Неизвестно'
              order by t.clt_id limit 1), v_perm, 1,
            nullif(btrim(uspaddarchiveorder.order_cust), ''),
            nullif(concat_ws('; ', nullif(btrim(uspaddarchiveorder.reseachscope), ''),
                                   nullif(btrim(uspaddarchiveorder.note), '')), ''),
            0, 'A')
    returning order_id into v_order;
    insert into main.address (order_id, prf_id, adr_print)
    values (v_order, 0, nullif(btrim(uspaddarchiveorder.address), ''));
    o_txt := 'добавлено';
    o_step := 1;
  else
    o_txt := 'уже есть в базе данных';
  end if;

  select r.or_id into v_or from main.order_result r
   where r.order_id = v_order and r.or_inv_num = v_inv
   limit 1;
  if v_or is null then
    insert into main.order_result (order_id, or_inv_num, or_inv_date, or_date_perf, or_status, or_ret)
    values (v_order, v_inv, coalesce(v_date, localtimestamp(0)), v_date, 'H', false);
    update main.orders o set order_inv_num = coalesce(o.order_inv_num, v_inv::citext) where o.order_id = v_order;
    r_txt := 'добавлен';
    r_step := 1;
  else
    r_txt := 'уже есть в базе данных';
  end if;

  return query select o_txt::citext, o_step, r_txt::citext, r_step;
end $$;

-- uspGetORGeodesyCheckData(@xml): the check data of a geodesy order result (OR_CHECK_DATA, an XML
-- fragment of <item name=".." value=".."/> or of plain elements) as rows PARAM_NAME, PARAM_VALUE.
create function dbo.uspgetorgeodesycheckdata(xml text)
  returns table (param_nmb integer, param_name citext, param_value citext)
  language plpgsql stable as $$
declare
  doc xml;
begin
  if uspgetorgeodesycheckdata.xml is null or btrim(uspgetorgeodesycheckdata.xml) = '' then
    return;
  end if;
  doc := ('<r>' || uspgetorgeodesycheckdata.xml || '</r>')::xml;
  return query
    select i::integer,
           coalesce(nullif((xpath('string(/*/@name)', n))[1]::text, ''), (xpath('name(/*)', n))[1]::text)::citext,
           coalesce(nullif((xpath('string(/*/@value)', n))[1]::text, ''), (xpath('string(/*)', n))[1]::text)::citext
      from unnest(xpath('/r/*', doc)) with ordinality as t(n, i);
end $$;
