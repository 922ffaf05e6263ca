-- Boreholes: automatic log markers (server twin of Dir_02 .. Dir_16) and the pile capacity by
-- static sounding (SP 24.13330.2011, 7.3.11).
set search_path = dbo, main, classif, admin, geo, public;

-- Comma list of soil subkind ids of a log-marker setting (classifier 7, e.g. 'dir07_mv').
create function dbo.directive_subkinds(p_unid text) returns integer[]
  language sql stable as $$ select dbo.soil_ids(dbo.ufngetsetting(p_unid)) $$;

-- Markers of the strata whose base subkinds are in the lists (one per stratum).
create function dbo.directive_strata(p_osb integer, p_type integer, p_lists text[]) returns integer
  language sql as $$
    with l as (select array_agg(x) as ids from unnest(p_lists) u, unnest(dbo.directive_subkinds(u)) x),
    ins as (
      insert into main.boreholl_directive (osb_id, bs_id, clt_id_type, bd_z_top, bd_z_bottom, bd_text, bd_is_auto, bd_display)
      select bs.osb_id, bs.bs_id, p_type, bs.bs_depth - bs.bs_thickness, bs.bs_depth, null, true, true
        from main.boreholl_stratum bs, l
       where bs.osb_id = p_osb
         and exists (select 1 from main.soil_descr_subkind_base b where b.sd_id = bs.sd_id and b.ss_id = any (l.ids))
      returning 1)
    select count(*)::integer from ins $$;

-- Marker of a static sounding that goes deeper than its borehole (Dir_16): on the child's or on
-- the mother's OSB, from the mother's depth to the deepest sounding reading.
create function dbo.directive_t16(p_osb integer) returns integer
  language plpgsql as $$
declare
  v_or integer; v_bh integer; v_kind integer; v_other integer;
  child_depth double precision; mother_depth double precision;
begin
  select orb.or_id, orb.bh_id, b.bh_kind into v_or, v_bh, v_kind
    from main.order_result_boreholl orb join main.boreholl b on b.bh_id = orb.bh_id where orb.osb_id = p_osb;
  if v_kind = 2 then
    select l.bh_id_parent into v_other from main.boreholl_link l where l.or_id = v_or and l.bh_id_child = v_bh limit 1;
    select max(ps_depth) into child_depth from main.boreholl_probing_static where bh_id = v_bh;
    select bh_depth into mother_depth from main.boreholl where bh_id = v_other;
  elsif v_kind = 1 then
    select l.bh_id_child into v_other from main.boreholl_link l where l.or_id = v_or and l.bh_id_parent = v_bh limit 1;
    select max(ps_depth) into child_depth from main.boreholl_probing_static where bh_id = v_other;
    select bh_depth into mother_depth from main.boreholl where bh_id = v_bh;
  end if;
  if v_other is null or child_depth is null or mother_depth is null or child_depth - mother_depth <= 0 then
    return 0;
  end if;
  insert into main.boreholl_directive (osb_id, clt_id_type, bd_z_top, bd_z_bottom, bd_text, bd_is_auto, bd_display)
  values (p_osb, 4016, mother_depth, child_depth, null, true, true);
  return 1;
end $$;

-- uspGenerateDirectives(@OSB_ID): replaces the automatic markers of a borehole of an order result:
-- groundwater levels (pressured 4002 / free 4003: from the fixed to the appearance depth), soil
-- samples (4005 with density = undisturbed, 4004 disturbed; water-extract samples at other depths
-- 4004), water samples (4006), strata with the configured subkinds (4007 .. 4012), closure of a
-- cancelled borehole (4013) and the sounding below the borehole bottom (4016).
create function dbo.uspgeneratedirectives(osb_id integer) returns void
  language plpgsql as $$
declare
  v_osb integer := uspgeneratedirectives.osb_id;
  v_bh integer;
  v_kind integer;
  v_status text;
begin
  select orb.bh_id, b.bh_kind, b.status into v_bh, v_kind, v_status
    from main.order_result_boreholl orb join main.boreholl b on b.bh_id = orb.bh_id
   where orb.osb_id = v_osb;
  delete from main.boreholl_directive d where d.osb_id = v_osb and coalesce(d.bd_is_auto, false);
  if v_bh is null then
    return;
  end if;

  insert into main.boreholl_directive (osb_id, clt_id_type, bd_z_top, bd_z_bottom, bd_text, bd_is_auto, bd_display)
  select v_osb, case when coalesce(g.gw_pressure_w, false) then 4002 else 4003 end,
         g.gw_depth_fix, g.gw_depth_ap, null, true, true
    from main.groundwater g where g.bh_id = v_bh
   order by g.gw_depth_ap;

  -- physical samples (stamp-test points: the data before the test)
  insert into main.boreholl_directive (osb_id, clt_id_type, bd_z_top, bd_z_bottom, bd_text, bd_is_auto, bd_display)
  select v_osb,
         case when exists (select 1 from main.soil_factor_physical fp2 join main.soil_factor_value v on v.fp_id = fp2.fp_id
                            where fp2.ss_id = s.ss_id and v.ft_id = 24 and v.fv_value is not null
                              and (v_kind <> 4 or not coalesce(fp2.fp_data_after_test, false)))
              then 4005 else 4004 end,
         s.ss_deep, null, null, true, true
    from main.soil_sample s
   where s.bh_id = v_bh
     and exists (select 1 from main.soil_factor_physical fp where fp.ss_id = s.ss_id
                  and (v_kind <> 4 or not coalesce(fp.fp_data_after_test, false)))
   order by s.ss_deep;

  insert into main.boreholl_directive (osb_id, clt_id_type, bd_z_top, bd_z_bottom, bd_text, bd_is_auto, bd_display)
  select v_osb, 4004, s.ss_deep, null, null, true, true
    from main.soil_sample s
   where s.bh_id = v_bh
     and exists (select 1 from main.soil_factor_chemical c where c.ss_id = s.ss_id and c.fc_type = 2)
     and not exists (select 1 from main.soil_sample s2 join main.soil_factor_physical fp on fp.ss_id = s2.ss_id
                      where s2.bh_id = v_bh and s2.ss_deep = s.ss_deep
                        and (v_kind <> 4 or not coalesce(fp.fp_data_after_test, false)))
   order by s.ss_deep;

  insert into main.boreholl_directive (osb_id, clt_id_type, bd_z_top, bd_z_bottom, bd_text, bd_is_auto, bd_display)
  select v_osb, 4006, s.ss_deep, null, null, true, true
    from main.soil_sample s
   where s.bh_id = v_bh
     and exists (select 1 from main.soil_factor_chemical c where c.ss_id = s.ss_id and c.fc_type = 1)
   order by s.ss_deep;

  perform dbo.directive_strata(v_osb, 4007, array['dir07_mv', 'dir07_tk']);
  perform dbo.directive_strata(v_osb, 4008, array['dir08_ptk']);
  perform dbo.directive_strata(v_osb, 4009, array['dir09_tpk']);
  perform dbo.directive_strata(v_osb, 4010, array['dir10_vg', 'dir10_pk', 'dir10_mpk']);
  perform dbo.directive_strata(v_osb, 4011, array['dir11_tpk']);
  perform dbo.directive_strata(v_osb, 4012, array['dir12_nv', 'dir12_tk']);

  if v_status = 'B' then
    insert into main.boreholl_directive (osb_id, clt_id_type, bd_z_top, bd_z_bottom, bd_text, bd_is_auto, bd_display)
    values (v_osb, 4013, null, null, null, true, true);
  end if;

  perform dbo.directive_t16(v_osb);
end $$;

-- uspGenerateDirectivesForStaticProbe(@OSB_ID): the automatic markers of a static sounding point
-- (the sounding below the bottom of its borehole, 4016).
create function dbo.uspgeneratedirectivesforstaticprobe(osb_id integer) returns void
  language plpgsql as $$
declare
  v_osb integer := uspgeneratedirectivesforstaticprobe.osb_id;
begin
  delete from main.boreholl_directive d where d.osb_id = v_osb and coalesce(d.bd_is_auto, false);
  perform dbo.directive_t16(v_osb);
end $$;

-- ---------------------------------------------------------------------------------------------
-- uspCalculatePile_7_3_11: bearing capacity (tf) of driven piles 0.30 / 0.35 / 0.40 m (round
-- when CrossType = 1, square when 2) by the static sounding of the child point, every CalcStep
-- from PileStartLength down to the deepest reading (SP 24.13330.2011, 7.3.11):
--   Fu = (β1·qs·A + f·h·u) / 9.8 / γk, qs = mean cone resistance from 1 d above to 4 d below the
--   tip, f = Σ β2i·fsi·hi / h over the readings along the shaft (β2 for sands or clays by the
--   stratum of the parent borehole at that depth). Readings in MPa (CLU 23) are ×1000, in kgf/cm²
--   (CLU 22) ×100, so qs and fs are in kPa.
create function dbo.uspcalculatepile_7_3_11(or_id integer, bh_parent_id integer, bh_child_id integer,
                                            pileinfo_calcstep double precision, pileinfo_cosafety double precision,
                                            pileinfo_absmark double precision, pileinfo_pilestartlength double precision,
                                            pileinfo_crosstype integer)
  returns table ("BH_CHILD_NAME" citext, "AbsMark" numeric, "WorksLength" numeric, "GB_NMB" integer,
                 "D_0_3" numeric, "D_0_35" numeric, "D_0_4" numeric, "ExistsData" smallint)
  language plpgsql stable as $$
declare
  p_or integer := uspcalculatepile_7_3_11.or_id;
  p_parent integer := uspcalculatepile_7_3_11.bh_parent_id;
  p_child integer := uspcalculatepile_7_3_11.bh_child_id;
  p_step double precision := pileinfo_calcstep;
  p_safety double precision := pileinfo_cosafety;
  p_abs double precision := coalesce(pileinfo_absmark, 0);
  p_start double precision := coalesce(pileinfo_pilestartlength, 0);
  p_cross integer := pileinfo_crosstype;
  qb double precision := 1;
  qsk double precision := 1;
  v_name citext;
  deepest double precision;
  d double precision;
  f double precision;
  sizes double precision[] := array[0.3, 0.35, 0.4];
  res numeric[];
  tip double precision;
  side double precision;
  h double precision;
  area double precision;
  perim double precision;
  cnt integer;
  any_data boolean;
  fu double precision;
  r record;
  prev_depth double precision;
  beta double precision;
  is_sand boolean;
  k integer;
begin
  if p_step is null or p_step <= 0 then
    return;
  end if;
  select case b.clu_id_headr when 23 then 1000 when 22 then 100 else 1 end,
         case b.clu_id_latr when 23 then 1000 when 22 then 100 else 1 end,
         b.bh_name
    into qb, qsk, v_name
    from main.boreholl b where b.bh_id = p_child;
  if not found then
    return;
  end if;
  select max(ps_depth) into deepest from main.boreholl_probing_static where bh_id = p_child;
  if deepest is null then
    return;
  end if;

  d := p_start;
  while d <= deepest + 1e-9 loop
    res := array[]::numeric[];
    any_data := false;
    for k in 1 .. 3 loop
      f := sizes[k];
      area := case p_cross when 1 then pi() / 4 * f * f when 2 then f * f else 0 end;
      perim := case p_cross when 1 then pi() * f when 2 then 4 * f else 0 end;
      -- tip: mean of the non-zero cone readings in [d - f, d + 4f)
      select avg(ps_head_resist), count(*) into tip, cnt
        from main.boreholl_probing_static
       where bh_id = p_child and ps_depth >= d - f and ps_depth < d + 4 * f
         and ps_head_resist is not null and abs(ps_head_resist) >= 0.001;
      if cnt > 0 then
        any_data := true;
        tip := tip * qb;
        tip := tip * (select case when is_s then sand else clay end
                        from classif.cl_pile_beta,
                             lateral (select coalesce((select k2.sk_class in (1, 5)
                                                         from main.boreholl_stratum bs
                                                         join main.order_result_boreholl orb on orb.osb_id = bs.osb_id
                                                         join main.soil_description sd on sd.sd_id = bs.sd_id
                                                         join classif.cl_soil_kind k2 on k2.sk_id = sd.sk_id_base
                                                        where orb.or_id = p_or and orb.bh_id = p_parent
                                                          and d >= coalesce(bs.bs_depth - bs.bs_thickness, 0) and d < bs.bs_depth
                                                        limit 1), false) as is_s) s
                       where kind = 'B1' and tip <= upto order by upto limit 1);
      else
        tip := 0;
      end if;
      -- shaft: Σ β2·fs·Δh over the readings from the start length down to the tip
      side := 0;
      h := d - p_start;
      prev_depth := null;
      if h > 0 then
        for r in select ps_depth, ps_lateral_resist from main.boreholl_probing_static
                  where bh_id = p_child and ps_depth <= d + 1e-9 and ps_depth >= p_start - 1e-9
                  order by ps_depth loop
          if prev_depth is not null and r.ps_lateral_resist is not null and abs(r.ps_lateral_resist) >= 0.001 then
            select coalesce((select k2.sk_class in (1, 5)
                               from main.boreholl_stratum bs
                               join main.order_result_boreholl orb on orb.osb_id = bs.osb_id
                               join main.soil_description sd on sd.sd_id = bs.sd_id
                               join classif.cl_soil_kind k2 on k2.sk_id = sd.sk_id_base
                              where orb.or_id = p_or and orb.bh_id = p_parent
                                and r.ps_depth > coalesce(bs.bs_depth - bs.bs_thickness, 0) and r.ps_depth <= bs.bs_depth
                              limit 1), false)
              into is_sand;
            select case when is_sand then sand else clay end into beta
              from classif.cl_pile_beta where kind = 'B2' and r.ps_lateral_resist * qsk <= upto order by upto limit 1;
            side := side + beta * r.ps_lateral_resist * qsk * (r.ps_depth - prev_depth);
          end if;
          prev_depth := r.ps_depth;
        end loop;
      end if;
      -- f = side / h, so f·h·u = side·u
      fu := (tip * area + side * perim) / 9.8;
      if p_safety is not null and p_safety > 0 then
        fu := fu / p_safety;
      end if;
      res := res || round(fu::numeric, 0);
    end loop;

    "BH_CHILD_NAME" := v_name;
    "AbsMark" := round((p_abs - d)::numeric, 2);
    "WorksLength" := round(d::numeric, 2);
    "GB_NMB" := (select gb.gb_nmb
                   from main.boreholl_stratum bs
                   join main.order_result_boreholl orb on orb.osb_id = bs.osb_id
                   join main.geotech_body gb on gb.gb_id = bs.gb_id
                  where orb.or_id = p_or and orb.bh_id = p_parent
                    and d >= coalesce(bs.bs_depth - bs.bs_thickness, 0) and d < bs.bs_depth
                  order by bs.bs_depth limit 1);
    "D_0_3" := res[1]; "D_0_35" := res[2]; "D_0_4" := res[3];
    "ExistsData" := case when any_data then 1 else 0 end;
    return next;
    d := d + p_step;
  end loop;
end $$;
