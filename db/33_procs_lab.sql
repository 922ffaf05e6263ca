-- Lab grids: column definitions (uspSelect*Headers) and the values of one borehole flattened to
-- one row per sample and value (uspSelect*Values), in the shape Utils.PrepareLabDataTable and
-- LabGridHelper pivot: rows ordered by BH_ID, SS_DEEP, sample, header, value; FV_VALUE as text with
-- '.' decimals; CALC_USE = "use in calculations" (NULL = yes). Besides the stored values each
-- sample gets pseudo-values (FV_ID 0) carrying header fields and its stratum: BS_ID (Boreholl
-- mode), the ИГЭ's GB_ID (GeoEngineering mode, whose statistics group by it), BS_NMB, the ИГЭ's name
-- (GeoEngineering mode), ИГЭ number — ids 1000..1040 for the
-- physical, granulometric, corrosion, moisture and filtration grids, 1100..1140 for chemistry,
-- groundwater, shear and compression (whose 1000..1030 are header fields).
-- OR_ID selects the order result whose strata are used (0 / NULL = the borehole's main one).
set search_path = dbo, main, classif, admin, geo, public;

-- Stratum (and ИГЭ) holding a depth of a borehole in an order result.
create function dbo.lab_stratum(p_bh integer, p_or integer, p_depth double precision)
  returns table (bs_id integer, bs_nmb integer, gb_nmb integer, gb_id integer, gb_name citext)
  language sql stable as $$
    select bs.bs_id, bs.bs_nmb, gb.gb_nmb, gb.gb_id, gb.gb_name
      from main.order_result_boreholl orb
      join main.boreholl_stratum bs on bs.osb_id = orb.osb_id
      left join main.geotech_body gb on gb.gb_id = bs.gb_id
     where orb.bh_id = p_bh
       and (case when coalesce(p_or, 0) = 0 then orb.osb_is_main else orb.or_id = p_or end)
       and p_depth > coalesce(bs.bs_depth - bs.bs_thickness, 0) - 1e-9 and p_depth <= bs.bs_depth + 1e-9
     order by bs.bs_depth limit 1 $$;

-- The five stratum pseudo-values of a sample, with ids base+0 .. base+40.
create function dbo.lab_pseudo(p_bh integer, p_or integer, p_depth double precision, p_base integer)
  returns table (code integer, val text)
  language sql stable as $$
    select p_base + x.o, x.v
      from dbo.lab_stratum(p_bh, p_or, p_depth) s,
           lateral (values (0, s.bs_id::text), (10, s.gb_id::text), (20, s.bs_nmb::text),
                           (30, s.gb_name::text), (40, s.gb_nmb::text)) x(o, v)
     where x.v is not null $$;

create function dbo.fv_text(double precision) returns text
  language sql immutable as $$ select $1::text $$;

-- ---------------------------------------------------------------------------------------------
-- Headers

create function dbo.lab_ft_headers(p_lab integer[], p_extra integer[] default '{}')
  returns table ("FT_ID" integer, "COL_CAPTION" citext, "COL_TOOLTIP" citext, "FT_VAL_MIN" double precision,
                 "FT_VAL_MAX" double precision, "FT_VAL_INCREMENT" double precision, "FT_VAL_PREC" integer,
                 "FT_VAL_SCALE" integer)
  language sql stable as $$
    select f.ft_id, coalesce(f.ft_short_name, f.ft_name),
           (f.ft_name || coalesce(', ' || nullif(f.clu_text, ''), ''))::citext,
           f.ft_val_min, f.ft_val_max, f.ft_val_increment, f.ft_val_prec, f.ft_val_scale
      from classif.cl_factor_type f
     where f.status = 'A' and (f.lab_type = any (p_lab) or f.ft_id = any (p_extra))
     order by f.ft_order, f.ft_id $$;

create function dbo.lab_tv_headers(p_lab integer)
  returns table ("TV_ID" integer, "TV_VALUE" real, "FT_ID" integer, "COL_CAPTION" citext, "COL_TOOLTIP" citext,
                 "FT_VAL_MIN" double precision, "FT_VAL_MAX" double precision, "FT_VAL_INCREMENT" double precision,
                 "FT_VAL_PREC" integer, "FT_VAL_SCALE" integer)
  language sql stable as $$
    select t.tv_id, t.tv_value, l.ft_id, coalesce(t.tv_short_name, t.tv_name),
           (t.tv_name || coalesce(', ' || nullif(f.clu_text, ''), ''))::citext,
           t.ft_val_min, t.ft_val_max, t.ft_val_increment, t.ft_val_prec, t.ft_val_scale
      from classif.cl_lab_term l
      join classif.cl_term_value t on t.tv_id = l.tv_id
      left join classif.cl_factor_type f on f.ft_id = l.ft_id
     where l.lab_type = p_lab and t.status = 'A'
     order by l.lt_order, t.tv_id $$;

-- FT 1 (a moisture value) is a physical column too: the appendix 3 report (ucOrderResultReports
-- .FilldIgnoredToExcel) reads col1 of every physical row.
create function dbo.uspselectphysicalfactorheaders()
  returns table ("FT_ID" integer, "COL_CAPTION" citext, "COL_TOOLTIP" citext, "FT_VAL_MIN" double precision,
                 "FT_VAL_MAX" double precision, "FT_VAL_INCREMENT" double precision, "FT_VAL_PREC" integer,
                 "FT_VAL_SCALE" integer)
  language sql stable as $$ select * from dbo.lab_ft_headers(array[1], array[1]) $$;

create function dbo.uspselectchemicalwaterheaders()
  returns table ("FT_ID" integer, "COL_CAPTION" citext, "COL_TOOLTIP" citext, "FT_VAL_MIN" double precision,
                 "FT_VAL_MAX" double precision, "FT_VAL_INCREMENT" double precision, "FT_VAL_PREC" integer,
                 "FT_VAL_SCALE" integer)
  language sql stable as $$ select * from dbo.lab_ft_headers(array[4], array[1000, 1010, 1020, 1030]) $$;

create function dbo.uspselectchemicalwaterextrheaders()
  returns table ("FT_ID" integer, "COL_CAPTION" citext, "COL_TOOLTIP" citext, "FT_VAL_MIN" double precision,
                 "FT_VAL_MAX" double precision, "FT_VAL_INCREMENT" double precision, "FT_VAL_PREC" integer,
                 "FT_VAL_SCALE" integer)
  language sql stable as $$ select * from dbo.lab_ft_headers(array[5], array[175, 176, 177, 1000, 1010, 1020, 1030]) $$;

-- The factor types (FT_ID < 1000) of the water (1) / water-extract (2) chemistry grid.
create function dbo.lab_chem_ft(p_type integer) returns integer[]
  language sql stable as $$
    select array_agg(h."FT_ID")
      from (select "FT_ID" from dbo.uspselectchemicalwaterheaders() where p_type = 1
            union all
            select "FT_ID" from dbo.uspselectchemicalwaterextrheaders() where p_type <> 1) h
     where h."FT_ID" < 1000 $$;

create function dbo.uspselectcorrosivefactorheaders()
  returns table ("FT_ID" integer, "COL_CAPTION" citext, "COL_TOOLTIP" citext, "FT_VAL_MIN" double precision,
                 "FT_VAL_MAX" double precision, "FT_VAL_INCREMENT" double precision, "FT_VAL_PREC" integer,
                 "FT_VAL_SCALE" integer)
  language sql stable as $$ select * from dbo.lab_ft_headers(array[8]) $$;

create function dbo.uspselectmoisturefactorheaders()
  returns table ("FT_ID" integer, "COL_CAPTION" citext, "COL_TOOLTIP" citext, "FT_VAL_MIN" double precision,
                 "FT_VAL_MAX" double precision, "FT_VAL_INCREMENT" double precision, "FT_VAL_PREC" integer,
                 "FT_VAL_SCALE" integer)
  language sql stable as $$ select * from dbo.lab_ft_headers(array[9]) $$;

-- Groundwater levels: depth of appearance is the row depth; the steady level, date and
-- "pressured" flag are the columns 1000, 1010, 1020 (GROUNDWATER row fields).
create function dbo.uspselectgroundwaterfactorheaders()
  returns table ("FT_ID" integer, "COL_CAPTION" citext, "COL_TOOLTIP" citext, "FT_VAL_MIN" double precision,
                 "FT_VAL_MAX" double precision, "FT_VAL_INCREMENT" double precision, "FT_VAL_PREC" integer,
                 "FT_VAL_SCALE" integer)
  language sql stable as $$
    select 1000, 'Уст. уровень, м'::citext, 'Глубина установившегося уровня подземных вод, м'::citext,
           0::double precision, 1000::double precision, 0.01::double precision, 7, 2
    union all
    select 1010, 'Дата замера'::citext, 'Дата замера уровня подземных вод'::citext, null, null, null, null, null
    union all
    select 1020, 'Напорные'::citext, 'Подземные воды напорные'::citext, null, null, null, null, null $$;

create function dbo.uspselectshearingheaders()
  returns table ("TV_ID" integer, "TV_VALUE" real, "FT_ID" integer, "COL_CAPTION" citext, "COL_TOOLTIP" citext,
                 "FT_VAL_MIN" double precision, "FT_VAL_MAX" double precision, "FT_VAL_INCREMENT" double precision,
                 "FT_VAL_PREC" integer, "FT_VAL_SCALE" integer)
  language sql stable as $$ select * from dbo.lab_tv_headers(6) $$;

create function dbo.uspselectcompressiveheaders()
  returns table ("TV_ID" integer, "TV_VALUE" real, "FT_ID" integer, "COL_CAPTION" citext, "COL_TOOLTIP" citext,
                 "FT_VAL_MIN" double precision, "FT_VAL_MAX" double precision, "FT_VAL_INCREMENT" double precision,
                 "FT_VAL_PREC" integer, "FT_VAL_SCALE" integer)
  language sql stable as $$ select * from dbo.lab_tv_headers(7) $$;

create function dbo.uspselectfiltrationheaders()
  returns table ("TV_ID" integer, "TV_VALUE" real, "FT_ID" integer, "COL_CAPTION" citext, "COL_TOOLTIP" citext,
                 "FT_VAL_MIN" double precision, "FT_VAL_MAX" double precision, "FT_VAL_INCREMENT" double precision,
                 "FT_VAL_PREC" integer, "FT_VAL_SCALE" integer)
  language sql stable as $$ select * from dbo.lab_tv_headers(11) $$;

-- ---------------------------------------------------------------------------------------------
-- Values

-- Physical properties (and granulometry) of a borehole's samples; FP_DATA_AFTER_TEST 0/1 selects
-- the tests before/after a stamp test (NULL = all).
create function dbo.uspselectphysicalfactorvalues(bh_id integer, or_id integer default null,
                                                  fp_data_after_test integer default null)
  returns table ("BH_ID" integer, "SS_ID" integer, "SS_DEEP" double precision, "BH_NUM_FIELD" citext,
                 "FP_ID" integer, "FT_ID" integer, "FV_ID" integer, "FV_VALUE" citext, "CALC_USE" boolean)
  language sql stable as $$
    with smp as (
      select s.ss_id, s.bh_id, s.ss_deep, b.bh_num_field, fp.fp_id
        from main.soil_sample s
        join main.boreholl b on b.bh_id = s.bh_id
        join main.soil_factor_physical fp on fp.ss_id = s.ss_id
       where s.bh_id = $1
         and ($3 is null or coalesce(fp.fp_data_after_test, false) = ($3 <> 0)))
    select q.bh_id, q.ss_id, q.ss_deep, q.bh_num_field, q.fp_id, q.ft_id, q.fv_id, q.fv_value::citext, q.calc_use
      from (
        select smp.*, v.ft_id, v.fv_id, dbo.fv_text(v.fv_value) as fv_value, v.calc_use, 0 as grp, f.ft_order as ord
          from smp
          join main.soil_factor_value v on v.fp_id = smp.fp_id
          join classif.cl_factor_type f on f.ft_id = v.ft_id and f.lab_type = 1
        union all
        select smp.*, p.code, 0, p.val, null, 1, p.code
          from smp, lateral dbo.lab_pseudo(smp.bh_id, $2, smp.ss_deep, 1000) p) q
     order by q.bh_id, q.ss_deep, q.ss_id, q.fp_id, q.grp, q.ord, q.ft_id $$;

-- Granulometry only (the fractions of the physical tests).
create function dbo.uspselectgranulovalues(bh_id integer, or_id integer default null)
  returns table ("BH_ID" integer, "SS_ID" integer, "SS_DEEP" double precision, "BH_NUM_FIELD" citext,
                 "FP_ID" integer, "FT_ID" integer, "FV_ID" integer, "FV_VALUE" citext, "CALC_USE" boolean)
  language sql stable as $$
    select * from dbo.uspselectphysicalfactorvalues($1, $2, null) v
     where v."FT_ID" in (44, 43, 105, 106, 107, 108, 109, 110, 111, 112, 47, 113, 49, 50) or v."FT_ID" >= 1000 $$;

-- Water chemistry (FC_TYPE 1) / water-extract chemistry (FC_TYPE 2) with the sample's header
-- fields 1000 date, 1010 pressured, 1020 place, 1030 Kf < 0.1.
create function dbo.lab_chemical_values(p_bh integer, p_or integer, p_type integer)
  returns table ("BH_ID" integer, "SS_ID" integer, "SS_DEEP" double precision, "BH_NUM_FIELD" citext,
                 "FC_ID" integer, "FT_ID" integer, "FV_ID" integer, "FV_VALUE" citext, "CALC_USE" boolean)
  language sql stable as $$
    with smp as (
      select s.ss_id, s.bh_id, s.ss_deep, b.bh_num_field, c.fc_id, c.fc_date, c.fc_pressure_w, c.fc_place,
             c.fc_filtr_koeff_mo01
        from main.soil_sample s
        join main.boreholl b on b.bh_id = s.bh_id
        join main.soil_factor_chemical c on c.ss_id = s.ss_id
       where s.bh_id = p_bh and c.fc_type = p_type)
    select q.bh_id, q.ss_id, q.ss_deep, q.bh_num_field, q.fc_id, q.ft_id, q.fv_id, q.fv_value::citext, q.calc_use
      from (
        select smp.bh_id, smp.ss_id, smp.ss_deep, smp.bh_num_field, smp.fc_id, x.ft_id, 0 as fv_id,
               x.v as fv_value, null::boolean as calc_use, 0 as grp, x.ft_id as ord
          from smp, lateral (values
            (1000, to_char(smp.fc_date, 'YYYY-MM-DD HH24:MI:SS')),
            (1010, case when smp.fc_pressure_w then '1' when not smp.fc_pressure_w then '0' end),
            (1020, smp.fc_place::text),
            (1030, case when smp.fc_filtr_koeff_mo01 then '1' when not smp.fc_filtr_koeff_mo01 then '0' end)) x(ft_id, v)
         where x.v is not null
        union all
        select smp.bh_id, smp.ss_id, smp.ss_deep, smp.bh_num_field, smp.fc_id, v.ft_id, v.fv_id,
               dbo.fv_text(v.fv_value), v.calc_use, 1, f.ft_order
          from smp
          join main.soil_factor_value v on v.fc_id = smp.fc_id
          join classif.cl_factor_type f on f.ft_id = v.ft_id and f.ft_id = any (dbo.lab_chem_ft(p_type))
        union all
        select smp.bh_id, smp.ss_id, smp.ss_deep, smp.bh_num_field, smp.fc_id, p.code, 0, p.val, null, 2, p.code
          from smp, lateral dbo.lab_pseudo(smp.bh_id, p_or, smp.ss_deep, 1100) p) q
     order by q.bh_id, q.ss_deep, q.ss_id, q.fc_id, q.grp, q.ord, q.ft_id $$;

create function dbo.uspselectchemicalwatervalues(bh_id integer, or_id integer default null)
  returns table ("BH_ID" integer, "SS_ID" integer, "SS_DEEP" double precision, "BH_NUM_FIELD" citext,
                 "FC_ID" integer, "FT_ID" integer, "FV_ID" integer, "FV_VALUE" citext, "CALC_USE" boolean)
  language sql stable as $$ select * from dbo.lab_chemical_values($1, $2, 1) $$;

create function dbo.uspselectchemicalwaterextrvalues(bh_id integer, or_id integer default null)
  returns table ("BH_ID" integer, "SS_ID" integer, "SS_DEEP" double precision, "BH_NUM_FIELD" citext,
                 "FC_ID" integer, "FT_ID" integer, "FV_ID" integer, "FV_VALUE" citext, "CALC_USE" boolean)
  language sql stable as $$ select * from dbo.lab_chemical_values($1, $2, 2) $$;

-- Shear tests: shear strength under each normal load (TV_ID, TV_VALUE MPa), TV 1000 = compacted.
create function dbo.uspselectshearingvalues(bh_id integer, or_id integer default null)
  returns table ("BH_ID" integer, "SS_ID" integer, "SS_DEEP" double precision, "BH_NUM_FIELD" citext,
                 "ST_ID" integer, "FT_ID" integer, "TV_ID" integer, "TV_VALUE" real, "FV_ID" integer,
                 "FV_VALUE" citext, "CALC_USE" boolean)
  language sql stable as $$
    with smp as (
      select s.ss_id, s.bh_id, s.ss_deep, b.bh_num_field, t.st_id, t.st_compaction
        from main.soil_sample s
        join main.boreholl b on b.bh_id = s.bh_id
        join main.soil_factor_shearing_test t on t.ss_id = s.ss_id
       where s.bh_id = $1)
    select q.bh_id, q.ss_id, q.ss_deep, q.bh_num_field, q.st_id, q.ft_id, q.tv_id, q.tv_value, q.fv_id,
           q.fv_value::citext, q.calc_use
      from (
        select smp.bh_id, smp.ss_id, smp.ss_deep, smp.bh_num_field, smp.st_id, v.ft_id, v.tv_id,
               tv.tv_value, v.fv_id, dbo.fv_text(v.fv_value) as fv_value, v.calc_use, 0 as grp, tv.tv_value as ord
          from smp
          join main.soil_factor_value v on v.st_id = smp.st_id and v.tv_id < 1000
          join classif.cl_term_value tv on tv.tv_id = v.tv_id
          join classif.cl_lab_term lt on lt.lab_type = 6 and lt.tv_id = v.tv_id
        union all
        select smp.bh_id, smp.ss_id, smp.ss_deep, smp.bh_num_field, smp.st_id, null, 1000, -1::real, 0,
               case when smp.st_compaction then '1' else '0' end, null, 1, 1000
          from smp
        union all
        select smp.bh_id, smp.ss_id, smp.ss_deep, smp.bh_num_field, smp.st_id, null, p.code, -1::real, 0,
               p.val, null, 2, p.code
          from smp, lateral dbo.lab_pseudo(smp.bh_id, $2, smp.ss_deep, 1100) p) q
     order by q.bh_id, q.ss_deep, q.ss_id, q.st_id, q.grp, q.ord, q.tv_id $$;

-- Compression tests: e or ε under each load (TV_ID, TV_VALUE MPa; 126 = zero load, given with a
-- null value when not entered), TV 1010 = curve kind '156' e / '157' ε (the stored TV 1010 value,
-- else the test's FT_ID), TV 1020 = deformation kind (CL 21 term).
create function dbo.uspselectcompressivevalues(bh_id integer, or_id integer default null)
  returns table ("BH_ID" integer, "SS_ID" integer, "SS_DEEP" double precision, "BH_NUM_FIELD" citext,
                 "CT_ID" integer, "FT_ID" integer, "TV_ID" integer, "TV_VALUE" real, "FV_ID" integer,
                 "FV_VALUE" citext, "CALC_USE" boolean)
  language sql stable as $$
    with smp as (
      select s.ss_id, s.bh_id, s.ss_deep, b.bh_num_field, t.ct_id, t.ft_id, t.clt_id_ct_type
        from main.soil_sample s
        join main.boreholl b on b.bh_id = s.bh_id
        join main.soil_factor_compressive_test t on t.ss_id = s.ss_id
       where s.bh_id = $1)
    select q.bh_id, q.ss_id, q.ss_deep, q.bh_num_field, q.ct_id, q.ft_id, q.tv_id, q.tv_value, q.fv_id,
           q.fv_value::citext, q.calc_use
      from (
        select smp.bh_id, smp.ss_id, smp.ss_deep, smp.bh_num_field, smp.ct_id, v.ft_id, v.tv_id,
               tv.tv_value, v.fv_id, dbo.fv_text(v.fv_value) as fv_value, v.calc_use, 0 as grp, tv.tv_value as ord
          from smp
          join main.soil_factor_value v on v.ct_id = smp.ct_id and v.tv_id < 1000
          join classif.cl_term_value tv on tv.tv_id = v.tv_id
          join classif.cl_lab_term lt on lt.lab_type = 7 and lt.tv_id = v.tv_id
        union all
        select smp.bh_id, smp.ss_id, smp.ss_deep, smp.bh_num_field, smp.ct_id, smp.ft_id, 126, 0::real, null, null,
               null, 0, 0
          from smp
         where not exists (select 1 from main.soil_factor_value v where v.ct_id = smp.ct_id and v.tv_id = 126)
        union all
        select smp.bh_id, smp.ss_id, smp.ss_deep, smp.bh_num_field, smp.ct_id, null, x.tv, -1::real, 0, x.v,
               null, 1, x.tv
          from smp, lateral (values
            (1010, coalesce((select round(v2.fv_value)::integer::text from main.soil_factor_value v2
                              where v2.ct_id = smp.ct_id and v2.tv_id = 1010 and v2.fv_value is not null
                              order by v2.fv_id desc limit 1), smp.ft_id::text)),
            (1020, smp.clt_id_ct_type::text)) x(tv, v)
         where x.v is not null
        union all
        select smp.bh_id, smp.ss_id, smp.ss_deep, smp.bh_num_field, smp.ct_id, null, p.code, -1::real, 0,
               p.val, null, 2, p.code
          from smp, lateral dbo.lab_pseudo(smp.bh_id, $2, smp.ss_deep, 1100) p) q
     order by q.bh_id, q.ss_deep, q.ss_id, q.ct_id, q.grp, q.ord, q.tv_id $$;

-- Filtration tests: filtration coefficient per condition (TV 141..144).
create function dbo.uspselectfiltrationvalues(bh_id integer, or_id integer default null)
  returns table ("BH_ID" integer, "SS_ID" integer, "SS_DEEP" double precision, "BH_NUM_FIELD" citext,
                 "FF_ID" integer, "FT_ID" integer, "TV_ID" integer, "TV_VALUE" real, "FV_ID" integer,
                 "FV_VALUE" citext, "CALC_USE" boolean)
  language sql stable as $$
    with smp as (
      select s.ss_id, s.bh_id, s.ss_deep, b.bh_num_field, t.ff_id
        from main.soil_sample s
        join main.boreholl b on b.bh_id = s.bh_id
        join main.soil_factor_filtration t on t.ss_id = s.ss_id
       where s.bh_id = $1)
    select q.bh_id, q.ss_id, q.ss_deep, q.bh_num_field, q.ff_id, q.ft_id, q.tv_id, q.tv_value, q.fv_id,
           q.fv_value::citext, q.calc_use
      from (
        select smp.bh_id, smp.ss_id, smp.ss_deep, smp.bh_num_field, smp.ff_id, v.ft_id, v.tv_id,
               tv.tv_value, v.fv_id, dbo.fv_text(v.fv_value) as fv_value, v.calc_use, 0 as grp, tv.tv_order as ord
          from smp
          join main.soil_factor_value v on v.ff_id = smp.ff_id and v.tv_id < 1000
          join classif.cl_term_value tv on tv.tv_id = v.tv_id
          join classif.cl_lab_term lt on lt.lab_type = 11 and lt.tv_id = v.tv_id
        union all
        select smp.bh_id, smp.ss_id, smp.ss_deep, smp.bh_num_field, smp.ff_id, null, p.code, -1::real, 0,
               p.val, null, 1, p.code
          from smp, lateral dbo.lab_pseudo(smp.bh_id, $2, smp.ss_deep, 1000) p) q
     order by q.bh_id, q.ss_deep, q.ss_id, q.ff_id, q.grp, q.ord, q.tv_id $$;

-- Corrosion: FT 102 resistivity and 103 cathodic current density (SOIL_FACTOR_CORROSIVE row,
-- FV_ID = -CO_ID) and the stored values of the corrosion grid.
create function dbo.uspselectcorrosivevalues(bh_id integer, or_id integer default null)
  returns table ("BH_ID" integer, "SS_ID" integer, "SS_DEEP" double precision, "BH_NUM_FIELD" citext,
                 "CO_ID" integer, "FT_ID" integer, "FV_ID" integer, "FV_VALUE" citext, "CALC_USE" boolean)
  language sql stable as $$
    with smp as (
      select s.ss_id, s.bh_id, s.ss_deep, b.bh_num_field, t.co_id, t.co_resistivity, t.co_current_density
        from main.soil_sample s
        join main.boreholl b on b.bh_id = s.bh_id
        join main.soil_factor_corrosive t on t.ss_id = s.ss_id
       where s.bh_id = $1)
    select q.bh_id, q.ss_id, q.ss_deep, q.bh_num_field, q.co_id, q.ft_id, q.fv_id, q.fv_value::citext, q.calc_use
      from (
        select smp.bh_id, smp.ss_id, smp.ss_deep, smp.bh_num_field, smp.co_id, x.ft as ft_id, -smp.co_id as fv_id,
               dbo.fv_text(x.v) as fv_value, null::boolean as calc_use, 0 as grp, x.ft as ord
          from smp, lateral (values (102, smp.co_resistivity), (103, smp.co_current_density)) x(ft, v)
         where x.v is not null
        union all
        select smp.bh_id, smp.ss_id, smp.ss_deep, smp.bh_num_field, smp.co_id, v.ft_id, v.fv_id,
               dbo.fv_text(v.fv_value), v.calc_use, 1, f.ft_order
          from smp
          join main.soil_factor_value v on v.co_id = smp.co_id
          join classif.cl_factor_type f on f.ft_id = v.ft_id and f.lab_type = 8 and f.ft_id not in (102, 103)
        union all
        select smp.bh_id, smp.ss_id, smp.ss_deep, smp.bh_num_field, smp.co_id, p.code, 0, p.val, null, 2, p.code
          from smp, lateral dbo.lab_pseudo(smp.bh_id, $2, smp.ss_deep, 1000) p) q
     order by q.bh_id, q.ss_deep, q.ss_id, q.co_id, q.grp, q.ord, q.ft_id $$;

-- Moisture / compaction: FT 1 dry density, 2 max dry density, 3 optimum moisture, 4 compaction
-- coefficient (SOIL_FACTOR_MOISTURE row, FV_ID = -SM_ID) and stored values of that grid.
create function dbo.uspselectmoisturevalues(bh_id integer, or_id integer default null)
  returns table ("BH_ID" integer, "SS_ID" integer, "SS_DEEP" double precision, "BH_NUM_FIELD" citext,
                 "SM_ID" integer, "FT_ID" integer, "FV_ID" integer, "FV_VALUE" citext, "CALC_USE" boolean)
  language sql stable as $$
    with smp as (
      select s.ss_id, s.bh_id, s.ss_deep, b.bh_num_field, t.sm_id, t.sm_moisture_opt, t.sm_density_max,
             t.sm_density, t.sm_compr_coef
        from main.soil_sample s
        join main.boreholl b on b.bh_id = s.bh_id
        join main.soil_factor_moisture t on t.ss_id = s.ss_id
       where s.bh_id = $1)
    select q.bh_id, q.ss_id, q.ss_deep, q.bh_num_field, q.sm_id, q.ft_id, q.fv_id, q.fv_value::citext, q.calc_use
      from (
        select smp.bh_id, smp.ss_id, smp.ss_deep, smp.bh_num_field, smp.sm_id, x.ft as ft_id, -smp.sm_id as fv_id,
               dbo.fv_text(x.v) as fv_value, null::boolean as calc_use, 0 as grp, x.ft as ord
          from smp, lateral (values (1, smp.sm_density), (2, smp.sm_density_max), (3, smp.sm_moisture_opt),
                                    (4, smp.sm_compr_coef)) x(ft, v)
         where x.v is not null
        union all
        select smp.bh_id, smp.ss_id, smp.ss_deep, smp.bh_num_field, smp.sm_id, v.ft_id, v.fv_id,
               dbo.fv_text(v.fv_value), v.calc_use, 1, f.ft_order
          from smp
          join main.soil_factor_value v on v.sm_id = smp.sm_id
          join classif.cl_factor_type f on f.ft_id = v.ft_id and f.lab_type = 9 and f.ft_id not in (1, 2, 3, 4)
        union all
        select smp.bh_id, smp.ss_id, smp.ss_deep, smp.bh_num_field, smp.sm_id, p.code, 0, p.val, null, 2, p.code
          from smp, lateral dbo.lab_pseudo(smp.bh_id, $2, smp.ss_deep, 1000) p) q
     order by q.bh_id, q.ss_deep, q.ss_id, q.sm_id, q.grp, q.ord, q.ft_id $$;

-- Groundwater levels of the borehole: one row set per GROUNDWATER row (SS_ID = -GW_ID, SS_DEEP =
-- depth of appearance), FT 1000 steady level, 1010 date, 1020 pressured.
create function dbo.uspselectgroundwatervalues(bh_id integer, or_id integer default null)
  returns table ("BH_ID" integer, "SS_ID" integer, "SS_DEEP" double precision, "BH_NUM_FIELD" citext,
                 "GW_ID" integer, "FT_ID" integer, "FV_ID" integer, "FV_VALUE" citext, "CALC_USE" boolean)
  language sql stable as $$
    with smp as (
      select -g.gw_id as ss_id, g.bh_id, g.gw_depth_ap as ss_deep, b.bh_num_field, g.gw_id, g.gw_depth_fix,
             g.gw_date, g.gw_pressure_w
        from main.groundwater g join main.boreholl b on b.bh_id = g.bh_id
       where g.bh_id = $1 and g.gw_depth_ap is not null)
    select q.bh_id, q.ss_id, q.ss_deep, q.bh_num_field, q.gw_id, q.ft_id, q.fv_id, q.fv_value::citext, q.calc_use
      from (
        select smp.bh_id, smp.ss_id, smp.ss_deep, smp.bh_num_field, smp.gw_id, x.ft as ft_id, 0 as fv_id,
               x.v as fv_value, null::boolean as calc_use, 0 as grp
          from smp, lateral (values
            (1000, dbo.fv_text(smp.gw_depth_fix)),
            (1010, to_char(smp.gw_date, 'YYYY-MM-DD HH24:MI:SS')),
            (1020, case when smp.gw_pressure_w then '1' when not smp.gw_pressure_w then '0' end)) x(ft, v)
         where x.v is not null
        union all
        select smp.bh_id, smp.ss_id, smp.ss_deep, smp.bh_num_field, smp.gw_id, p.code, 0, p.val, null, 1
          from smp, lateral dbo.lab_pseudo(smp.bh_id, $2, smp.ss_deep, 1100) p) q
     order by q.bh_id, q.ss_deep, q.ss_id, q.grp, q.ft_id $$;

-- ---------------------------------------------------------------------------------------------
-- Calculated values

-- dbo.uspCalculateFactorValues(@OR_ID): the calculated lab values of the samples of an order
-- result's boreholes, worked out from the measured ones after an FGIS import
-- (MainDBHelper.CalculateFactorValues, "Вычисление расчетных показателей"). Physical tests
-- (W 21, WL 22, Wp 23, ρ 24, ρs 26): Ip 172 = WL - Wp, IL 171 = (W - Wp) / Ip, ρd 25 = ρ / (1 + W)
-- when not measured, e 170 = ρs / ρd - 1, Sr 173 = W·ρs / (e·ρw) (ρw = 1 г/см³), as the
-- inventory check (OrderResultInventoryChecklist.CheckPhysData) computes them. Chemistry: Na+K
-- from the ion balance (mg-eq of the anions less those of the cations × 22.997, as
-- Utils.CalculaleKNaValue), water 178 from 52..61, water extract 174 from 78..87.
-- The calculated values (170..174, 178) are replaced on each call; measured ones stay.
create function dbo.uspcalculatefactorvalues(or_id integer) returns void
  language plpgsql as $$
declare
  p_or integer := $1;
  r record;
  ip double precision;
  il double precision;
  rd double precision;
  e double precision;
  sr double precision;
  nak double precision;
begin
  for r in
    select fp.fp_id,
           max(v.fv_value) filter (where v.ft_id = 21) as w,
           max(v.fv_value) filter (where v.ft_id = 22) as wl,
           max(v.fv_value) filter (where v.ft_id = 23) as wp,
           max(v.fv_value) filter (where v.ft_id = 24) as ro,
           max(v.fv_value) filter (where v.ft_id = 25) as rod,
           max(v.fv_value) filter (where v.ft_id = 26) as ros
      from main.soil_factor_physical fp
      join main.soil_sample s on s.ss_id = fp.ss_id
      left join main.soil_factor_value v on v.fp_id = fp.fp_id
     where exists (select 1 from main.order_result_boreholl orb where orb.or_id = p_or and orb.bh_id = s.bh_id)
     group by fp.fp_id
  loop
    ip := case when r.wl is not null and r.wp is not null and r.wl - r.wp > 0 then round((r.wl - r.wp)::numeric, 3) end;
    il := case when ip > 0 and r.w is not null then round(((r.w - r.wp) / ip)::numeric, 2) end;
    rd := coalesce(r.rod, case when r.ro > 0 and r.w is not null then round((r.ro / (1 + r.w))::numeric, 2) end);
    e := case when rd > 0 and r.ros > 0 then round((r.ros / rd - 1)::numeric, 3) end;
    sr := case when e > 0 and r.w is not null and r.ros > 0 then round((r.w * r.ros / e)::numeric, 2) end;

    delete from main.soil_factor_value v where v.fp_id = r.fp_id and v.ft_id in (170, 171, 172, 173);
    insert into main.soil_factor_value (fp_id, ft_id, fv_value)
    select r.fp_id, x.ft, x.val
      from (values (172, ip), (171, il), (170, e), (173, sr),
                   (25, case when r.rod is null then rd end)) x(ft, val)
     where x.val is not null;
  end loop;

  for r in
    select c.fc_id, c.fc_type,
           sum(v.fv_value / case v.ft_id - b.base when 5 then 48.033 when 6 then 35.46 when 7 then 61.018
                                                  when 8 then 30.005 when 9 then 46.008 when 10 then 62.008 end)
             filter (where v.ft_id - b.base between 5 and 10) as anions,
           sum(v.fv_value / case v.ft_id - b.base when 1 then 20.04 when 2 then 12.16 when 4 then 18.04 end)
             filter (where v.ft_id - b.base in (1, 2, 4)) as cations,
           sum(v.fv_value) filter (where v.ft_id - b.base in (1, 2, 4, 5, 6, 7, 8, 9, 10)) as total
      from main.soil_factor_chemical c
      join main.soil_sample s on s.ss_id = c.ss_id
      cross join lateral (select case when c.fc_type = 1 then 51 else 77 end as base) b
      left join main.soil_factor_value v on v.fc_id = c.fc_id
     where exists (select 1 from main.order_result_boreholl orb where orb.or_id = p_or and orb.bh_id = s.bh_id)
     group by c.fc_id, c.fc_type
  loop
    nak := case when round(coalesce(r.total, 0)::numeric, 1) > 0
                then round(((coalesce(r.anions, 0) - coalesce(r.cations, 0)) * 22.997)::numeric, 1) end;
    delete from main.soil_factor_value v
     where v.fc_id = r.fc_id and v.ft_id = case when r.fc_type = 1 then 178 else 174 end;
    if nak is not null then
      insert into main.soil_factor_value (fc_id, ft_id, fv_value)
      values (r.fc_id, case when r.fc_type = 1 then 178 else 174 end, nak);
    end if;
  end loop;
end $$;
