-- Data review statistics (DataReviewDB.get*Report): statistics of the lab values of the samples of
-- a data-review set. The set's samples are those added one by one, those lying in its strata and
-- those of its boreholes (main order result). Values excluded from calculation are left out.
-- Every function returns one row per characteristic: _order (sort key), the characteristic and
-- n, min, max, mean, standard deviation and coefficient of variation.
set search_path = dbo, main, classif, admin, geo, public;

create function dbo.dr_samples(p_dr integer) returns table (ss_id integer)
  language sql stable as $$
    select s.ss_id from main.data_review_str d join main.soil_sample s on s.ss_id = d.ss_id
     where d.dr_id = p_dr
    union
    select s.ss_id
      from main.data_review_str d
      join main.boreholl_stratum bs on bs.bs_id = d.bs_id
      join main.order_result_boreholl orb on orb.osb_id = bs.osb_id
      join main.soil_sample s on s.bh_id = orb.bh_id
                             and s.ss_deep > coalesce(bs.bs_depth - bs.bs_thickness, 0) - 1e-9
                             and s.ss_deep <= bs.bs_depth + 1e-9
     where d.dr_id = p_dr
    union
    select s.ss_id
      from main.data_review_str d
      join main.order_result_boreholl orb on orb.osb_id = d.osb_id
      join main.soil_sample s on s.bh_id = orb.bh_id
     where d.dr_id = p_dr and d.bs_id is null and d.ss_id is null $$;

-- One statistics row of a set of values.
create function dbo.dr_stats(p_order integer, p_name text, p_vals double precision[])
  returns table ("_order" integer, "параметр" citext, "количество" integer, "минимум" double precision,
                 "максимум" double precision, "среднее" double precision, "стандартное отклонение" double precision,
                 "коэффициент вариации" double precision)
  language sql immutable as $$
    select p_order, p_name::citext, count(v)::integer,
           round(min(v)::numeric, 4)::double precision, round(max(v)::numeric, 4)::double precision,
           round(avg(v)::numeric, 4)::double precision, round(stddev_samp(v)::numeric, 4)::double precision,
           round((stddev_samp(v) / nullif(avg(v), 0))::numeric, 3)::double precision
      from unnest(p_vals) v $$;

-- Values of the set by factor type (physical, chemistry) with the factor's name and order.
create function dbo.dr_values(p_dr integer)
  returns table (ft_id integer, lab_type integer, ft_order integer, ft_name text, fv_value double precision,
                 tv_id integer, tv_value real)
  language sql stable as $$
    select v.ft_id, f.lab_type, f.ft_order, f.ft_name || coalesce(', ' || nullif(f.clu_text, ''), ''),
           v.fv_value, v.tv_id, tv.tv_value
      from dbo.dr_samples(p_dr) s
      join lateral (
        select x.* from main.soil_factor_value x join main.soil_factor_physical fp on fp.fp_id = x.fp_id where fp.ss_id = s.ss_id
        union all
        select x.* from main.soil_factor_value x join main.soil_factor_chemical c on c.fc_id = x.fc_id where c.ss_id = s.ss_id
        union all
        select x.* from main.soil_factor_value x join main.soil_factor_compressive_test t on t.ct_id = x.ct_id where t.ss_id = s.ss_id
        union all
        select x.* from main.soil_factor_value x join main.soil_factor_shearing_test t on t.st_id = x.st_id where t.ss_id = s.ss_id
      ) v on true
      join classif.cl_factor_type f on f.ft_id = v.ft_id
      left join classif.cl_term_value tv on tv.tv_id = v.tv_id
     where v.fv_value is not null and coalesce(v.calc_use, true) $$;

-- Physical properties.
create function dbo.ufngetphysicalreportfordatareview(dr_id integer)
  returns table ("_order" integer, "параметр" citext, "количество" integer, "минимум" double precision,
                 "максимум" double precision, "среднее" double precision, "стандартное отклонение" double precision,
                 "коэффициент вариации" double precision)
  language sql stable as $$
    select st.*
      from (select ft_order, ft_name, array_agg(fv_value) as vals
              from dbo.dr_values($1) where lab_type = 1 group by ft_order, ft_name) g,
           lateral dbo.dr_stats(g.ft_order, g.ft_name, g.vals) st $$;

-- Chemistry relevant to the aggressiveness to concrete (graph 15): SO4, HCO3, Mg, NH4, CO2
-- aggressive, pH, mineralisation of water samples (56, 58, 53, 55, 70, 71, 63) and water extracts
-- (the same + 26).
create function dbo.ufngetchemicaltype1reportfordatareview(dr_id integer)
  returns table ("_order" integer, "параметр" citext, "количество" integer, "минимум" double precision,
                 "максимум" double precision, "среднее" double precision, "стандартное отклонение" double precision,
                 "коэффициент вариации" double precision)
  language sql stable as $$
    select st.*
      from (select ft_id, min(ft_name) as ft_name, array_agg(fv_value) as vals
              from dbo.dr_values($1)
             where ft_id in (53, 55, 56, 58, 63, 70, 71, 79, 81, 82, 84, 89, 96, 97)
             group by ft_id) g,
           lateral dbo.dr_stats(g.ft_id, g.ft_name, g.vals) st $$;

-- Chemistry relevant to the aggressiveness to reinforcement (graph 16): Cl, SO4, pH, sum of salts,
-- total mineralisation (water 57, 56, 71, 62, 63; water extract the same + 26).
create function dbo.ufngetchemicaltype2reportfordatareview(dr_id integer)
  returns table ("_order" integer, "параметр" citext, "количество" integer, "минимум" double precision,
                 "максимум" double precision, "среднее" double precision, "стандартное отклонение" double precision,
                 "коэффициент вариации" double precision)
  language sql stable as $$
    select st.*
      from (select ft_id, min(ft_name) as ft_name, array_agg(fv_value) as vals
              from dbo.dr_values($1)
             where ft_id in (56, 57, 62, 63, 71, 82, 83, 88, 89, 97)
             group by ft_id) g,
           lateral dbo.dr_stats(g.ft_id, g.ft_name, g.vals) st $$;

-- Corrosion (graph 17): resistivity and cathodic current density.
create function dbo.ufngetcorrosivereportfordatareview(dr_id integer)
  returns table ("_order" integer, "параметр" citext, "количество" integer, "минимум" double precision,
                 "максимум" double precision, "среднее" double precision, "стандартное отклонение" double precision,
                 "коэффициент вариации" double precision)
  language sql stable as $$
    select st.*
      from (select 1 as o, 'Удельное электрическое сопротивление грунта, Ом·м' as n,
                   array_agg(c.co_resistivity) filter (where c.co_resistivity is not null) as vals
              from dbo.dr_samples($1) s join main.soil_factor_corrosive c on c.ss_id = s.ss_id
            union all
            select 2, 'Средняя плотность катодного тока, А/м²',
                   array_agg(c.co_current_density) filter (where c.co_current_density is not null)
              from dbo.dr_samples($1) s join main.soil_factor_corrosive c on c.ss_id = s.ss_id) g,
           lateral dbo.dr_stats(g.o, g.n, coalesce(g.vals, '{}')) st
     where g.vals is not null
     order by 1 $$;

-- Compression tests (graph 18): per curve kind (параметр) and load (_подпараметр, MPa).
create function dbo.ufngetcompressivereportfordatareview(dr_id integer)
  returns table ("_подпараметр" real, "параметр" citext, "_order" integer, "количество" integer,
                 "минимум" double precision, "максимум" double precision, "среднее" double precision,
                 "стандартное отклонение" double precision, "коэффициент вариации" double precision)
  language sql stable as $$
    select g.tv_value, st."параметр", st."_order", st."количество", st."минимум", st."максимум", st."среднее",
           st."стандартное отклонение", st."коэффициент вариации"
      from (select tv_value, tv_id, ft_name || ' при ' || replace(tv_value::text, '.', ',') || ' МПа' as n,
                   array_agg(fv_value) as vals
              from dbo.dr_values($1) where lab_type = 7 and tv_value is not null
             group by tv_value, tv_id, ft_name) g,
           lateral dbo.dr_stats(g.tv_id, g.n, g.vals) st $$;

-- Shear tests (graph 19): shear strength per normal load.
create function dbo.ufngetshearingreportfordatareview(dr_id integer)
  returns table ("_order" integer, "параметр" citext, "количество" integer, "минимум" double precision,
                 "максимум" double precision, "среднее" double precision, "стандартное отклонение" double precision,
                 "коэффициент вариации" double precision)
  language sql stable as $$
    select st.*
      from (select (tv_value * 1000)::integer as o, ft_name || ' при ' || replace(tv_value::text, '.', ',') || ' МПа' as n,
                   array_agg(fv_value) as vals
              from dbo.dr_values($1) where lab_type = 6 and tv_value is not null
             group by tv_value, ft_name) g,
           lateral dbo.dr_stats(g.o, g.n, g.vals) st $$;
