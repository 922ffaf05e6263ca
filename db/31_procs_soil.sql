-- Soil description text, soil classification from lab indices (GOST 25100-2011), normative
-- characteristics (SP 22.13330) and pile design values (SP 24.13330).
set search_path = dbo, main, classif, admin, geo, public;

-- Comma list of ids ('12,5, 7') -> int[] in the given order (empty, 0 and junk dropped).
create function dbo.soil_ids(p text) returns integer[]
  language sql immutable as $$
    select coalesce(array_agg(v::integer order by i), '{}')
      from regexp_split_to_table(coalesce(p, ''), '\s*[,;]\s*') with ordinality t(v, i)
     where v ~ '^\s*\d{1,9}\s*$' and v::integer <> 0 $$;

-- Number as Russian text: 2.5 -> '2,5'.
create function dbo.num_ru(double precision) returns text
  language sql immutable as $$
    select replace(rtrim(rtrim(to_char(round($1::numeric, 2), 'FM999999990.99'), '0'), '.'), '.', ',') $$;

-- One part of a description: kind, colour, subkinds (by group type and order), qualifiers (in the
-- given order), and for sands, coarse and fill soils the water-saturated depth.
create function dbo.soil_text_part(p_sk integer, p_color integer, p_ss integer[], p_adj integer[],
                                   p_water double precision, p_lower boolean)
  returns text language sql stable as $$
    with k as (select sk_name, sk_class from classif.cl_soil_kind where sk_id = p_sk),
    parts as (
      select 1 as grp, 0 as o1, 0 as o2, btrim(t.clt_name) as txt
        from classif.cl_termin t where t.clt_id = p_color and coalesce(p_color, 0) > 0
      union all
      select 2, coalesce(gt.sgt_order, g.sgt_id, 99), coalesce(s.ss_order, 0) * 1000 + s.ss_id,
             btrim(coalesce(s.ss_text, s.ss_name))
        from classif.cl_soil_subkind s
        join classif.cl_soil_group g on g.sg_id = s.sg_id
        left join classif.cl_soil_group_type gt on gt.sgt_id = g.sgt_id
       where s.ss_id = any (coalesce(p_ss, '{}'))
      union all
      select 3, i::integer, 0, btrim(a.ssa_name)
        from unnest(coalesce(p_adj, '{}')) with ordinality u(id, i)
        join classif.cl_soil_subkind_adj a on a.ssa_id = u.id
      union all
      select 4, 0, 0, 'с глубины ' || dbo.num_ru(p_water) || ' м водонасыщенный'
        from k where p_water is not null and k.sk_class in (1, 5, 9)),
    body as (select string_agg(txt, ', ' order by grp, o1, o2) as b from parts where txt <> '')
    select nullif(btrim(
             coalesce(case when p_lower then lower((select sk_name from k)) else (select sk_name from k) end, '')
             || coalesce(' ' || (select b from body), '')), '') $$;

-- The whole description: base part, and "ОСНОВА: ... ЗАПОЛНИТЕЛЬ: ..." when a filler is defined.
create function dbo.soil_text(p_sk_base integer, p_sk_filler integer, p_color integer,
                              p_base_ss integer[], p_filler_ss integer[], p_adj integer[],
                              p_water double precision, p_adj_filler integer[], p_color_filler integer)
  returns text language sql stable as $$
    select case
             when coalesce(p_sk_filler, 0) > 0 or coalesce(p_color_filler, 0) > 0
                  or cardinality(coalesce(p_adj_filler, '{}')) > 0 or cardinality(coalesce(p_filler_ss, '{}')) > 0
             then 'ОСНОВА: ' || coalesce(dbo.soil_text_part(p_sk_base, p_color, p_base_ss, p_adj, p_water, false), '')
                  || '. ЗАПОЛНИТЕЛЬ: '
                  || coalesce(dbo.soil_text_part(p_sk_filler, p_color_filler, p_filler_ss, p_adj_filler, null, true), '')
                  || '.'
             else coalesce(dbo.soil_text_part(p_sk_base, p_color, p_base_ss, p_adj, p_water, false) || '.', '')
           end $$;

-- uspBuildSoilDescriptionText(...): the Russian description of a soil (first column of the row).
create function dbo.uspbuildsoildescriptiontext(sk_id_base integer default 0, sk_id_filler integer default 0,
                                                clt_id_color integer default 0, base_ss_ids text default null,
                                                filler_ss_ids text default null, adj_ssa_ids text default null,
                                                bs_water_level double precision default null,
                                                adj_ssa_ids_filler text default null,
                                                clt_id_color_filler integer default 0)
  returns table ("SD_TEXT" citext)
  language sql stable as $$
    select dbo.soil_text($1, $2, $3, dbo.soil_ids($4), dbo.soil_ids($5), dbo.soil_ids($6), $7,
                         dbo.soil_ids($8), $9)::citext $$;

-- dbo.usfGetSoilDescriptionText(SD_ID): the same text from the stored soil description.
create function dbo.usfgetsoildescriptiontext(sd_id integer) returns citext
  language sql stable as $$
    select coalesce(nullif(dbo.soil_text(
             d.sk_id_base, d.sk_id_filler, d.clt_id_color,
             array(select b.ss_id from main.soil_descr_subkind_base b where b.sd_id = d.sd_id),
             array(select f.ss_id from main.soil_descr_subkind_filler f where f.sd_id = d.sd_id),
             array(select a.ssa_id from main.soil_description_subkind_adj a where a.sd_id = d.sd_id
                    order by a.sa_order nulls last, a.ssa_id),
             null,
             array(select a.ssa_id from main.soil_description_subkind_adj_filler a where a.sd_id = d.sd_id
                    order by a.saf_order nulls last, a.ssa_id),
             d.clt_id_color_filler), ''), d.sd_text, '')::citext
      from main.soil_description d where d.sd_id = $1 $$;

-- ---------------------------------------------------------------------------------------------
-- Classification from lab indices.

-- Subkind of a kind by name.
create function dbo.soil_ss(p_sk integer, p_name text) returns integer
  language sql stable as $$
    select s.ss_id from classif.cl_soil_subkind s join classif.cl_soil_group g on g.sg_id = s.sg_id
     where g.sk_id = p_sk and s.ss_name = p_name::citext order by s.ss_id limit 1 $$;

-- Classifies a soil (GOST 25100-2011). IP, IL, e, Sr, Ir in fractions of one (IP > 1 is taken as %),
-- fractions in % of mass (>200, 200-10, 10-2, 2-1, 1-0.5, 0.5-0.25, 0.25-0.1, 0.1-0.05,
-- 0.05-0.01, 0.01-0.005, <0.005 mm), Ddp in %. Rows: Res_Type 1 kind (SK_ID), 2 subkinds (SS_ID),
-- 0 the text "Вид грунта: ...\r\nРазновидности: ..."; no rows without any index.
create function dbo.soil_classify(p_ip double precision, p_ir double precision,
                                  p_r200 double precision, p_r10 double precision, p_r10_2 double precision,
                                  p_r2_1 double precision, p_r1_5 double precision, p_r5_25 double precision,
                                  p_r25_1 double precision, p_r1_05 double precision, p_r05_01 double precision,
                                  p_r01_005 double precision, p_r005 double precision,
                                  p_il double precision, p_e double precision, p_sr double precision,
                                  p_ddp double precision)
  returns table ("Res_Type" integer, "Res_ID" integer, "Res_Text" citext)
  language plpgsql stable as $$
declare
  ip double precision := case when p_ip > 1 then p_ip / 100 else p_ip end;
  fr double precision[] := array[p_r200, p_r10, p_r10_2, p_r2_1, p_r1_5, p_r5_25, p_r25_1, p_r1_05,
                                 p_r05_01, p_r01_005, p_r005];
  has_fr boolean := false;
  gt2 double precision;      -- > 2 mm
  gt05 double precision;     -- > 0.5 mm
  gt025 double precision;    -- > 0.25 mm
  gt01 double precision;     -- > 0.1 mm
  sand double precision;     -- 2 .. 0.05 mm
  sk integer;
  sks text[] := '{}';
  grain text;
  ss integer;
  ids integer[] := '{}';
  names text[] := '{}';
  kindname text;
begin
  for i in 1 .. 11 loop
    if fr[i] is not null then has_fr := true; end if;
  end loop;
  if ip is null and p_ir is null and not has_fr and p_il is null and p_e is null and p_sr is null and p_ddp is null then
    return;
  end if;
  gt2 := coalesce(p_r200, 0) + coalesce(p_r10, 0) + coalesce(p_r10_2, 0);
  gt05 := gt2 + coalesce(p_r2_1, 0) + coalesce(p_r1_5, 0);
  gt025 := gt05 + coalesce(p_r5_25, 0);
  gt01 := gt025 + coalesce(p_r25_1, 0);
  sand := coalesce(p_r2_1, 0) + coalesce(p_r1_5, 0) + coalesce(p_r5_25, 0) + coalesce(p_r25_1, 0) + coalesce(p_r1_05, 0);

  if p_ddp is not null or coalesce(p_ir, 0) >= 0.5 then
    sk := 11;                                             -- peat
    if p_ddp is not null then
      sks := array[case when p_ddp <= 20 then 'слаборазложившийся'
                        when p_ddp <= 45 then 'среднеразложившийся' else 'сильноразложившийся' end];
    end if;
  elsif has_fr and gt2 > 50 then                          -- coarse soils
    sk := case when coalesce(p_r200, 0) > 50 then 9
               when coalesce(p_r200, 0) + coalesce(p_r10, 0) > 50 then 6 else 5 end;
    if p_sr is not null then
      sks := array[case when p_sr <= 0.5 then 'маловлажный' when p_sr <= 0.8 then 'влажный' else 'водонасыщенный' end];
    end if;
  elsif ip is not null and ip >= 0.01 then                -- clay soils
    if ip <= 0.07 then
      sk := 2;
      if has_fr then sks := sks || case when sand >= 50 then 'песчанистая' else 'пылеватая' end; end if;
      if p_il is not null then
        sks := sks || case when p_il < 0 then 'твердая' when p_il <= 1 then 'пластичная' else 'текучая' end;
      end if;
    else
      if ip <= 0.17 then
        sk := 3;
        if has_fr then
          sks := sks || ((case when ip <= 0.12 then 'легкий' else 'тяжелый' end) || ' '
                         || (case when sand >= 40 then 'песчанистый' else 'пылеватый' end));
        end if;
      else
        sk := 4;
        if ip > 0.27 then
          sks := sks || 'тяжелая'::text;
        elsif has_fr then
          sks := sks || ('легкая ' || case when sand >= 40 then 'песчанистая' else 'пылеватая' end);
        end if;
      end if;
      if p_il is not null then
        sks := sks || (case when p_il < 0 then 'твердый' when p_il <= 0.25 then 'полутвердый'
                            when p_il <= 0.5 then 'тугопластичный' when p_il <= 0.75 then 'мягкопластичный'
                            when p_il <= 1 then 'текучепластичный' else 'текучий' end);
        if sk = 4 then
          sks[cardinality(sks)] := regexp_replace(sks[cardinality(sks)], 'ый$', 'ая');
        end if;
      end if;
    end if;
    if p_ir is not null and p_ir > 0.03 then
      sks := sks || case when p_ir <= 0.1 then 'с примесью органического вещества'
                         when sk = 3 then 'слабозаторфованный' else 'слабозаторфованная' end;
    end if;
  elsif has_fr or (ip is not null and ip < 0.01) then     -- sands
    sk := 1;
    if has_fr then
      grain := case when gt2 > 25 then 'гравелистый' when gt05 > 50 then 'крупный'
                    when gt025 > 50 then 'средней крупности' when gt01 >= 75 then 'мелкий' else 'пылеватый' end;
      sks := sks || grain;
    end if;
    if p_sr is not null then
      sks := sks || case when p_sr <= 0.5 then 'маловлажный' when p_sr <= 0.8 then 'влажный' else 'водонасыщенный' end;
    end if;
    if p_e is not null and grain is not null then
      sks := sks || case
        when grain in ('гравелистый', 'крупный', 'средней крупности') then
          case when p_e < 0.55 then 'плотный' when p_e <= 0.7 then 'средней плотности' else 'рыхлый' end
        when grain = 'мелкий' then
          case when p_e < 0.6 then 'плотный' when p_e <= 0.75 then 'средней плотности' else 'рыхлый' end
        else
          case when p_e < 0.6 then 'плотный' when p_e <= 0.8 then 'средней плотности' else 'рыхлый' end end;
    end if;
    if p_ir is not null and p_ir > 0.03 then
      sks := sks || case when p_ir <= 0.1 then 'с примесью органического вещества' else 'слабозаторфованный' end;
    end if;
  end if;

  if sk is null then
    "Res_Type" := 0; "Res_ID" := null;
    "Res_Text" := E'Вид грунта: не определен\r\nРазновидности:';
    return next;
    return;
  end if;

  select sk_name into kindname from classif.cl_soil_kind where sk_id = sk;
  foreach grain in array sks loop
    ss := dbo.soil_ss(sk, grain);
    if ss is not null and not ss = any (ids) then
      ids := ids || ss;
      names := names || grain;
    end if;
  end loop;

  "Res_Type" := 0; "Res_ID" := null;
  "Res_Text" := ('Вид грунта: ' || kindname || E'\r\nРазновидности: ' || array_to_string(names, ', '))::citext;
  return next;
  "Res_Type" := 1; "Res_ID" := sk; "Res_Text" := kindname::citext;
  return next;
  for i in 1 .. cardinality(ids) loop
    "Res_Type" := 2; "Res_ID" := ids[i]; "Res_Text" := names[i]::citext;
    return next;
  end loop;
end $$;

-- uspGetSoilDescByParams(...): classification from averaged lab indices of the lab grid
-- (Cb = the lab liquidity index, used when the computed IL is missing; E_R = computed e).
create function dbo.uspgetsoildescbyparams(ip double precision default null, ir double precision default null,
                                           r200 double precision default null, r10 double precision default null,
                                           r10_2 double precision default null, r2_1 double precision default null,
                                           r1_5 double precision default null, r5_25 double precision default null,
                                           r25_1 double precision default null, r1_05 double precision default null,
                                           r05_01 double precision default null, r01_005 double precision default null,
                                           r005 double precision default null, il double precision default null,
                                           e double precision default null, e_r double precision default null,
                                           cb double precision default null, ddp double precision default null)
  returns table ("Res_Type" integer, "Res_ID" integer, "Res_Text" citext)
  language sql stable as $$
    select * from dbo.soil_classify($1, $2, $3, $4, $5, $6, $7, $8, $9, $10, $11, $12, $13,
                                    coalesce($14, $17), coalesce($16, $15), null, $18) $$;

-- Mean lab values (FT_ID -> value) of the samples of a stratum (TYPE_ID 1 = FIELD: ID = BS_ID) or
-- of all strata of a geotech element (TYPE_ID 2 = INGEO: ID = GB_ID); FP_DATA_AFTER_TEST filters
-- the physical tests when given. Values excluded from calculation (CALC_USE = 0) are left out.
create function dbo.soil_lab_means(p_id integer, p_type integer, p_after integer)
  returns table (ft_id integer, val double precision)
  language sql stable as $$
    with st as (
      select bs.bs_id, orb.bh_id,
             coalesce(bs.bs_depth - bs.bs_thickness,
                      (select max(b2.bs_depth) from main.boreholl_stratum b2
                        where b2.osb_id = bs.osb_id and b2.bs_depth < bs.bs_depth), 0) as top,
             bs.bs_depth as bottom
        from main.boreholl_stratum bs
        join main.order_result_boreholl orb on orb.osb_id = bs.osb_id
       where (p_type = 2 and bs.gb_id = p_id) or (p_type <> 2 and bs.bs_id = p_id)),
    smp as (
      select distinct ss.ss_id from main.soil_sample ss join st on st.bh_id = ss.bh_id
       where ss.ss_deep > st.top - 1e-9 and ss.ss_deep <= st.bottom + 1e-9)
    select v.ft_id, avg(v.fv_value)
      from smp
      join main.soil_factor_physical fp on fp.ss_id = smp.ss_id
      join main.soil_factor_value v on v.fp_id = fp.fp_id
     where v.fv_value is not null and coalesce(v.calc_use, true)
       and (p_after is null or coalesce(fp.fp_data_after_test, false) = (p_after <> 0))
     group by v.ft_id $$;

-- uspGetSoilDescById(@ID, @TYPE_ID, @FP_DATA_AFTER_TEST): classification of a stratum or ИГЭ
-- from its lab data.
create function dbo.uspgetsoildescbyid(id integer, type_id integer default 1, fp_data_after_test integer default null)
  returns table ("Res_Type" integer, "Res_ID" integer, "Res_Text" citext)
  language plpgsql stable as $$
declare
  m jsonb;
  w double precision; wl double precision; wp double precision; rho double precision; rhos double precision;
  ip double precision; il double precision; e double precision; sr double precision;
  function_id integer := uspgetsoildescbyid.id;
begin
  select jsonb_object_agg(ft_id::text, val) into m
    from dbo.soil_lab_means(function_id, uspgetsoildescbyid.type_id, uspgetsoildescbyid.fp_data_after_test);
  if m is null then
    return;
  end if;
  w := (m ->> '21')::double precision; wl := (m ->> '22')::double precision; wp := (m ->> '23')::double precision;
  rho := (m ->> '24')::double precision; rhos := (m ->> '26')::double precision;
  ip := coalesce((m ->> '172')::double precision, case when wl > wp then wl - wp end);
  il := coalesce((m ->> '171')::double precision, case when ip > 0 and w is not null then (w - wp) / ip end,
                 (m ->> '28')::double precision);
  e := coalesce((m ->> '170')::double precision, (m ->> '31')::double precision,
                case when rho > 0 and rhos > 0 and w is not null then rhos * (1 + w) / rho - 1 end);
  sr := coalesce((m ->> '173')::double precision,
                 case when e > 0 and rhos > 0 and w is not null then w * rhos / e end);
  return query
    select * from dbo.soil_classify(ip, (m ->> '34')::double precision,
      (m ->> '44')::double precision, (m ->> '43')::double precision, (m ->> '105')::double precision,
      (m ->> '106')::double precision, (m ->> '107')::double precision, (m ->> '108')::double precision,
      (m ->> '109')::double precision, (m ->> '110')::double precision, (m ->> '111')::double precision,
      (m ->> '112')::double precision, (m ->> '47')::double precision,
      il, e, sr, (m ->> '14')::double precision);
end $$;

-- ---------------------------------------------------------------------------------------------
-- Normative values.

-- Soil group of the normative tables for a soil description: sands by their grain subkind.
create function dbo.soil_norm_group(p_sd integer) returns text
  language sql stable as $$
    select case k.sk_class
             when 2 then 'sandy_loam' when 3 then 'loam' when 4 then 'clay'
             when 1 then coalesce((
               select case s.ss_name when 'гравелистый' then 'sand_coarse' when 'крупный' then 'sand_coarse'
                                     when 'средней крупности' then 'sand_medium' when 'мелкий' then 'sand_fine'
                                     when 'пылеватый' then 'sand_silty' end
                 from main.soil_descr_subkind_base b
                 join classif.cl_soil_subkind s on s.ss_id = b.ss_id
                 join classif.cl_soil_group g on g.sg_id = s.sg_id and g.sgt_id = 1
                where b.sd_id = d.sd_id limit 1), 'sand_fine')
             when 5 then 'sand_coarse'
           end
      from main.soil_description d join classif.cl_soil_kind k on k.sk_id = d.sk_id_base
     where d.sd_id = p_sd $$;

-- Linear interpolation of a normative table by e (NULL outside the table).
create function dbo.norm_value(p_soil text, p_param text, p_e double precision, p_il double precision)
  returns double precision language sql stable as $$
    with t as (
      select e, val from classif.cl_norm_soil
       where soil = p_soil and param = p_param
         and (il_from is null or (coalesce(p_il, 0) > il_from and coalesce(p_il, 0) <= il_to)
              or (coalesce(p_il, 0) <= 0 and il_from < 0 and coalesce(p_il, 0) >= -10))),
    lo as (select e, val from t where e <= p_e order by e desc limit 1),
    hi as (select e, val from t where e >= p_e order by e limit 1)
    select case when lo.e = hi.e then lo.val
                else lo.val + (hi.val - lo.val) * (p_e - lo.e) / (hi.e - lo.e) end
      from lo, hi $$;

-- dbo.ufnGetSoilNotationForGeotech(@GB_ID, @pe, @IL): normative φ (deg), c (kPa), E (MPa) of the
-- ИГЭ's soil for porosity e and liquidity index IL.
create function dbo.ufngetsoilnotationforgeotech(gb_id integer, pe double precision, il double precision)
  returns table ("NotationPhi" double precision, "NotationC" double precision, "NotationE" double precision)
  language sql stable as $$
    select round(dbo.norm_value(g, 'phi', $2, $3)::numeric, 1)::double precision,
           round(dbo.norm_value(g, 'c', $2, $3)::numeric, 1)::double precision,
           round(dbo.norm_value(g, 'e_mod', $2, $3)::numeric, 1)::double precision
      from (select dbo.soil_norm_group(b.sd_id) as g from main.geotech_body b where b.gb_id = $1) q
     where g is not null $$;

-- Liquidity index of a soil description in a borehole: mean of the strata with that description.
create function dbo.soil_il_in_bh(p_sd integer, p_bh integer) returns double precision
  language sql stable as $$
    select avg(x.il) from (
      select (select case when m.m ? '171' then (m.m ->> '171')::double precision
                          when (m.m ->> '22')::double precision > (m.m ->> '23')::double precision and m.m ? '21'
                          then ((m.m ->> '21')::double precision - (m.m ->> '23')::double precision)
                               / ((m.m ->> '22')::double precision - (m.m ->> '23')::double precision)
                          else (m.m ->> '28')::double precision end
                from (select jsonb_object_agg(ft_id::text, val) as m from dbo.soil_lab_means(bs.bs_id, 1, null)) m) as il
        from main.boreholl_stratum bs join main.order_result_boreholl orb on orb.osb_id = bs.osb_id
       where bs.sd_id = p_sd and orb.bh_id = p_bh) x $$;

-- Depth of the strata of a description in a borehole: (top of the first, bottom of the last).
create function dbo.soil_depths(p_sd integer, p_bh integer, out top double precision, out bottom double precision)
  language sql stable as $$
    select min(coalesce(bs.bs_depth - bs.bs_thickness, 0)), max(bs.bs_depth)
      from main.boreholl_stratum bs join main.order_result_boreholl orb on orb.osb_id = bs.osb_id
     where bs.sd_id = p_sd and orb.bh_id = p_bh $$;

-- Value of a pile table (R or F) for one column (and one IL row of the clay columns), linear
-- in depth; depths outside the table take the nearest row.
create function dbo.pile_at(p_tab text, p_col text, p_il double precision, p_depth double precision)
  returns double precision language sql stable as $$
    with t as (
      select depth, val from classif.cl_pile_r
       where p_tab = 'R' and col = p_col and (p_il is null or abs(il - p_il) < 1e-6)
      union all
      select depth, val from classif.cl_pile_f
       where p_tab = 'F' and col = p_col and (p_il is null or abs(il - p_il) < 1e-6)),
    lo as (select depth, val from t where depth <= p_depth order by depth desc limit 1),
    hi as (select depth, val from t where depth >= p_depth order by depth limit 1)
    select case when lo.depth is null then hi.val when hi.depth is null then lo.val
                when hi.depth = lo.depth then lo.val
                else lo.val + (hi.val - lo.val) * (p_depth - lo.depth) / (hi.depth - lo.depth) end
      from (select 1) one left join lo on true left join hi on true $$;

-- Pile table value: sands by column, clays interpolated between the IL rows (R: IL 0 .. 0.6,
-- F: IL 0.2 .. 1.0; IL below the first row takes the first row, above the last is NULL).
create function dbo.pile_value(p_tab text, p_col text, p_il double precision, p_depth double precision)
  returns double precision language plpgsql stable as $$
declare
  il double precision;
  i1 double precision;
  i2 double precision;
  v1 double precision;
  v2 double precision;
begin
  if p_col is null or p_depth is null then
    return null;
  end if;
  if p_col <> 'clay' then
    return dbo.pile_at(p_tab, p_col, null, p_depth);
  end if;
  if p_il is null or p_il > (case when p_tab = 'R' then 0.6 else 1.0 end) + 1e-9 then
    return null;
  end if;
  il := greatest(p_il, case when p_tab = 'R' then 0 else 0.2 end);
  i1 := floor(il * 10 + 1e-9) / 10;
  i2 := ceil(il * 10 - 1e-9) / 10;
  v1 := dbo.pile_at(p_tab, 'clay', i1, p_depth);
  if i2 <= i1 then
    return v1;
  end if;
  v2 := dbo.pile_at(p_tab, 'clay', i2, p_depth);
  return v1 + (v2 - v1) * (il - i1) / (i2 - i1);
end $$;

-- dbo.ufnGetPileCalcSoilIndexR(SD_ID, BH_ID): R (kPa) under the tip of a driven pile in that soil,
-- at the bottom of its strata in the borehole (SP 24.13330, table 7.2); NULL for other soils.
create function dbo.ufngetpilecalcsoilindexr(sd_id integer, bh_id integer) returns double precision
  language sql stable as $$
    select round(dbo.pile_value('R',
             case g when 'sand_coarse' then 'coarse' when 'sand_medium' then 'medium' when 'sand_fine' then 'fine'
                    when 'sand_silty' then 'silty' when 'sandy_loam' then 'clay' when 'loam' then 'clay'
                    when 'clay' then 'clay' end,
             dbo.soil_il_in_bh($1, $2), (dbo.soil_depths($1, $2)).bottom)::numeric, 0)::double precision
      from (select dbo.soil_norm_group($1) as g) q
     where g is not null and (dbo.soil_depths($1, $2)).bottom is not null $$;

-- dbo.ufnGetPileCalcSoilIndexF(SD_ID, BH_ID): design side friction fi (kPa) of that soil at the
-- mean depth of its strata in the borehole (SP 24.13330, table 7.3).
create function dbo.ufngetpilecalcsoilindexf(sd_id integer, bh_id integer) returns double precision
  language sql stable as $$
    select round(dbo.pile_value('F',
             case g when 'sand_coarse' then 'coarse' when 'sand_medium' then 'coarse' when 'sand_fine' then 'fine'
                    when 'sand_silty' then 'silty' else 'clay' end,
             dbo.soil_il_in_bh($1, $2),
             ((dbo.soil_depths($1, $2)).top + (dbo.soil_depths($1, $2)).bottom) / 2)::numeric, 0)::double precision
      from (select dbo.soil_norm_group($1) as g) q
     where g is not null and (dbo.soil_depths($1, $2)).bottom is not null $$;
