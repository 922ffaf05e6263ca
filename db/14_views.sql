-- Views of the data review (DataReviewDB.GetBoreholls / GetStratums / GetSamples and the
-- statistics tables): one row per main order-result borehole, per stratum, per lab sample.
set search_path = dbo, main, classif, admin, geo, public;

-- Boreholes: the columns of DataReviewDB.GetBorehollsOld (borehole list of the data review),
-- keyed by OSB_ID of the borehole's main order result.
create view main.vdatareviewbh as
select b.bh_id, b.pl_id, b.bh_name, b.bh_kind, b.bh_type, b.bh_num_field,
       b.bh_num_all, b.bh_num_pl, b.bh_date_bore, b.bh_date_lab,
       b.bh_coord_x, b.bh_coord_y, b.bh_coord_z, b.bh_depth, b.bh_equioment, b.bh_note, b.status,
       coalesce(b.bh_data_verified, false) as bh_data_verified,
       orr.or_inv_num, ord.order_perm_num, p.pl_num, b.clu_id_headr, b.clu_id_latr, orr.or_id,
       case b.bh_kind
         when 1 then case when b.bh_type = 2 then '+' else '-' end
         when 2 then coalesce((select '+' from main.boreholl_probing_static x where x.bh_id = b.bh_id limit 1), '-')
         when 3 then coalesce((select '+' from main.boreholl_probing_dynamic x where x.bh_id = b.bh_id limit 1), '-')
         when 4 then coalesce((select '+' from main.boreholl_probing_press x where x.bh_id = b.bh_id limit 1), '-')
         when 5 then coalesce((select '+' from main.boreholl_probing_gidro x where x.bh_id = b.bh_id limit 1), '-')
         when 6 then coalesce((select '+' from main.boreholl_probing_press x where x.bh_id = b.bh_id limit 1), '-')
       end::citext as labexists,
       case when exists (select 1 from main.boreholl_file_group g
                           join main.boreholl_file f on f.fg_id = g.fg_id
                          where g.osb_id = orb.osb_id) then 1 else 0 end as fileexists,
       -- executor: organisation form (type term) + quoted name, as GetBorehollsOld builds it
       ((case when t2.clt_id not in (120) and t.clt_id not in (121, 343, 10534)
              then coalesce(t2.clt_name, '') else ' ' end)
        || (case when t.clt_id not in (121, 343, 10534)
                 then ' "' || btrim(t.clt_name) || '"' else t.clt_name end))::citext as clt_name,
       orb.osb_id
  from main.boreholl b
  join main.order_result_boreholl orb on orb.bh_id = b.bh_id and orb.osb_is_main
  join main.order_result orr on orr.or_id = orb.or_id
  join main.orders ord on ord.order_id = orr.order_id
  left join classif.cl_termin t on t.clt_id = ord.clt_id_executor
  left join classif.cl_termin t2 on t2.clt_id::text = dbo.xml_value(t.clt_data, '(type/text())[1]')
  left join geo.planshet p on p.pl_id = b.pl_id;

-- Strata: layer of a borehole with its depth range, geotech element and soil description.
create view main.vdatareviewstratum as
select bs.bs_id, bs.osb_id, orb.or_id, b.bh_id, b.bh_name, b.bh_kind, b.bh_num_field,
       ord.order_perm_num, orr.or_inv_num,
       bs.bs_nmb, bs.bs_name,
       coalesce(bs.bs_depth - bs.bs_thickness, 0) as bs_depth_top, bs.bs_depth, bs.bs_thickness,
       bs.bs_mark, bs.bs_water_level,
       gb.gb_id, gb.gb_nmb, gb.gb_name,
       sd.sd_id, sd.gi_id, gi.gi_code, sd.sd_text
  from main.boreholl_stratum bs
  join main.order_result_boreholl orb on orb.osb_id = bs.osb_id
  join main.boreholl b on b.bh_id = orb.bh_id
  join main.order_result orr on orr.or_id = orb.or_id
  join main.orders ord on ord.order_id = orr.order_id
  left join main.geotech_body gb on gb.gb_id = bs.gb_id
  left join main.soil_description sd on sd.sd_id = bs.sd_id
  left join classif.cl_geo_index gi on gi.gi_id = sd.gi_id;

-- Samples: lab sample with its borehole (main order result) and the stratum holding its depth.
create view main.vdatareviewsample as
select ss.ss_id, ss.bh_id, b.bh_name, b.bh_num_field, ss.ss_deep,
       orb.osb_id, orb.or_id, ord.order_perm_num, orr.or_inv_num,
       bs.bs_id, bs.bs_nmb, gb.gb_id, gb.gb_nmb, sd.sd_id, gi.gi_code, sd.sd_text
  from main.soil_sample ss
  join main.boreholl b on b.bh_id = ss.bh_id
  left join main.order_result_boreholl orb on orb.bh_id = ss.bh_id and orb.osb_is_main
  left join main.order_result orr on orr.or_id = orb.or_id
  left join main.orders ord on ord.order_id = orr.order_id
  left join lateral (
        select s.* from main.boreholl_stratum s
         where s.osb_id = orb.osb_id and s.bs_depth >= ss.ss_deep
         order by s.bs_depth limit 1) bs on true
  left join main.geotech_body gb on gb.gb_id = bs.gb_id
  left join main.soil_description sd on sd.sd_id = bs.sd_id
  left join classif.cl_geo_index gi on gi.gi_id = sd.gi_id;
