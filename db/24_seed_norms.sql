-- Normative tables that the soil functions interpolate:
--  * normative c (kPa), φ (deg) and E (MPa) of sands and clays by porosity e and liquidity index IL
--    (SP 22.13330, Appendix Б; ufnGetSoilNotationForGeotech);
--  * design resistance R under the tip of a driven pile and design side friction fi by depth
--    (SP 24.13330, tables 7.2 and 7.3; ufnGetPileCalcSoilIndexR / F);
--  * β coefficients of the static sounding method (SP 24.13330, 7.3.10 - 7.3.11).
set search_path = dbo, main, classif, admin, geo, public;

-- SOIL: 'sand_coarse' (gravelly and coarse), 'sand_medium', 'sand_fine', 'sand_silty',
-- 'sandy_loam', 'loam', 'clay'; IL range (il_from, il_to] for clays (sands: null); PARAM c/phi/e_mod.
create table classif.cl_norm_soil (
  soil      citext not null,
  il_from   double precision,
  il_to     double precision,
  param     citext not null,
  e         double precision not null,
  val       double precision not null
);

insert into classif.cl_norm_soil (soil, il_from, il_to, param, e, val)
select s, null, null, p, e, v
  from (values
   ('sand_coarse', 'c', array[0.45,0.55,0.65], array[2,1,0]),
   ('sand_coarse', 'phi', array[0.45,0.55,0.65], array[43,40,38]),
   ('sand_coarse', 'e_mod', array[0.45,0.55,0.65], array[50,40,30]),
   ('sand_medium', 'c', array[0.45,0.55,0.65], array[3,2,1]),
   ('sand_medium', 'phi', array[0.45,0.55,0.65], array[40,38,35]),
   ('sand_medium', 'e_mod', array[0.45,0.55,0.65], array[50,40,30]),
   ('sand_fine', 'c', array[0.45,0.55,0.65,0.75], array[6,4,2,0]),
   ('sand_fine', 'phi', array[0.45,0.55,0.65,0.75], array[38,36,32,28]),
   ('sand_fine', 'e_mod', array[0.45,0.55,0.65,0.75], array[48,38,28,18]),
   ('sand_silty', 'c', array[0.45,0.55,0.65,0.75], array[8,6,4,2]),
   ('sand_silty', 'phi', array[0.45,0.55,0.65,0.75], array[36,34,30,26]),
   ('sand_silty', 'e_mod', array[0.45,0.55,0.65,0.75], array[39,28,18,11])
  ) t(s, p, ea, va), unnest(ea, va) u(e, v);

insert into classif.cl_norm_soil (soil, il_from, il_to, param, e, val)
select s, f, t2, p, e, v
  from (values
   ('sandy_loam', -10, 0.25, 'c', array[0.45,0.55,0.65,0.75], array[21,17,15,13]),
   ('sandy_loam', -10, 0.25, 'phi', array[0.45,0.55,0.65,0.75], array[30,29,27,24]),
   ('sandy_loam', 0.25, 0.75, 'c', array[0.45,0.55,0.65,0.75,0.85], array[19,15,13,11,9]),
   ('sandy_loam', 0.25, 0.75, 'phi', array[0.45,0.55,0.65,0.75,0.85], array[28,26,24,21,18]),
   ('sandy_loam', -10, 0.75, 'e_mod', array[0.45,0.55,0.65,0.75,0.85], array[32,24,16,10,7]),
   ('loam', -10, 0.25, 'c', array[0.45,0.55,0.65,0.75,0.85,0.95], array[47,37,31,25,22,19]),
   ('loam', -10, 0.25, 'phi', array[0.45,0.55,0.65,0.75,0.85,0.95], array[26,25,24,23,22,20]),
   ('loam', 0.25, 0.5, 'c', array[0.45,0.55,0.65,0.75,0.85,0.95], array[39,34,28,23,18,15]),
   ('loam', 0.25, 0.5, 'phi', array[0.45,0.55,0.65,0.75,0.85,0.95], array[24,23,22,21,19,17]),
   ('loam', 0.5, 0.75, 'c', array[0.65,0.75,0.85,0.95,1.05], array[25,20,16,14,12]),
   ('loam', 0.5, 0.75, 'phi', array[0.65,0.75,0.85,0.95,1.05], array[19,18,16,14,12]),
   ('loam', -10, 0.25, 'e_mod', array[0.45,0.55,0.65,0.75,0.85,0.95], array[34,27,22,17,14,11]),
   ('loam', 0.25, 0.5, 'e_mod', array[0.45,0.55,0.65,0.75,0.85,0.95], array[32,25,19,14,11,8]),
   ('loam', 0.5, 0.75, 'e_mod', array[0.65,0.75,0.85,0.95,1.05], array[17,12,8,6,5]),
   ('clay', -10, 0.25, 'c', array[0.55,0.65,0.75,0.85,0.95,1.05], array[81,68,54,47,41,36]),
   ('clay', -10, 0.25, 'phi', array[0.55,0.65,0.75,0.85,0.95,1.05], array[21,20,19,18,16,14]),
   ('clay', 0.25, 0.5, 'c', array[0.65,0.75,0.85,0.95,1.05], array[57,50,43,37,32]),
   ('clay', 0.25, 0.5, 'phi', array[0.65,0.75,0.85,0.95,1.05], array[18,17,16,14,11]),
   ('clay', 0.5, 0.75, 'c', array[0.65,0.75,0.85,0.95,1.05], array[45,41,36,33,29]),
   ('clay', 0.5, 0.75, 'phi', array[0.65,0.75,0.85,0.95,1.05], array[15,14,12,10,7]),
   ('clay', -10, 0.25, 'e_mod', array[0.55,0.65,0.75,0.85,0.95,1.05], array[28,24,21,18,15,12]),
   ('clay', 0.25, 0.5, 'e_mod', array[0.65,0.75,0.85,0.95,1.05], array[21,18,15,12,9]),
   ('clay', 0.5, 0.75, 'e_mod', array[0.75,0.85,0.95,1.05], array[15,12,9,7])
  ) t(s, f, t2, p, ea, va), unnest(ea, va) u(e, v);

-- R (kPa) under the tip of a driven pile by tip depth (m). COL: sands 'gravelly', 'coarse',
-- 'medium', 'fine', 'silty' (dense and medium dense); clays by IL 0 .. 0.6.
create table classif.cl_pile_r (
  depth     double precision not null,
  col       citext not null,
  il        double precision,
  val       double precision not null
);
insert into classif.cl_pile_r (depth, col, il, val)
select d, c, il, v
  from (values
   (3,  array[7500, 6600, 3000, 3100, 2000, 1100, 600], array[7500, 4000, 3000, 2000, 1200, 1100, 600]),
   (4,  array[8300, 6800, 3800, 3200, 2100, 1250, 700], array[8300, 5100, 3800, 2500, 1600, 1250, 700]),
   (5,  array[8800, 7000, 4000, 3400, 2200, 1300, 800], array[8800, 6200, 4000, 2800, 2000, 1300, 800]),
   (7,  array[9700, 7300, 4300, 3700, 2400, 1400, 850], array[9700, 6900, 4300, 3300, 2200, 1400, 850]),
   (10, array[10500, 7700, 5000, 4000, 2600, 1500, 900], array[10500, 7300, 5000, 3500, 2400, 1500, 900]),
   (15, array[11700, 8200, 5600, 4400, 2900, 1650, 1000], array[11700, 7500, 5600, 4000, 2900, 1650, 1000]),
   (20, array[12600, 8500, 6200, 4800, 3200, 1800, 1100], array[12600, 8500, 6200, 4500, 3200, 1800, 1100]),
   (25, array[13400, 9000, 6800, 5200, 3500, 1950, 1200], array[13400, 9000, 6800, 5200, 3500, 1950, 1200]),
   (30, array[14200, 9500, 7400, 5600, 3800, 2100, 1300], array[14200, 9500, 7400, 5600, 3800, 2100, 1300]),
   (35, array[15000, 10000, 8000, 6000, 4100, 2250, 1400], array[15000, 10000, 8000, 6000, 4100, 2250, 1400])
  ) t(d, sands, clays),
  lateral (
    select c, null::double precision as il, sands[i] as v
      from unnest(array['gravelly','coarse',null,'medium','fine','silty',null]) with ordinality s(c, i)
     where c is not null
    union all
    select 'clay', (i - 1) / 10.0, clays[i]
      from generate_series(1, 7) i) x;

-- fi (kPa) side friction by mean depth of the layer (m). COL: sands 'coarse' (coarse and
-- medium), 'fine', 'silty'; clays by IL 0.2 .. 1.0 (IL <= 0.2 uses the 0.2 column).
create table classif.cl_pile_f (
  depth     double precision not null,
  col       citext not null,
  il        double precision,
  val       double precision not null
);
insert into classif.cl_pile_f (depth, col, il, val)
select d, c, il, v
  from (values
   (1,  array[35, 23, 15, 12, 8, 4, 4, 3, 2]),
   (2,  array[42, 30, 21, 17, 12, 7, 5, 4, 4]),
   (3,  array[48, 35, 25, 20, 14, 8, 7, 6, 5]),
   (4,  array[53, 38, 27, 22, 16, 9, 8, 7, 5]),
   (5,  array[56, 40, 29, 24, 17, 10, 8, 7, 6]),
   (6,  array[58, 42, 31, 25, 18, 10, 8, 7, 6]),
   (8,  array[62, 44, 33, 26, 19, 10, 8, 7, 6]),
   (10, array[65, 46, 34, 27, 19, 10, 8, 7, 6]),
   (15, array[72, 51, 38, 28, 20, 11, 8, 7, 6]),
   (20, array[79, 56, 41, 30, 20, 12, 8, 7, 6]),
   (25, array[86, 61, 44, 32, 20, 12, 8, 7, 6]),
   (30, array[93, 66, 47, 34, 21, 12, 9, 8, 7]),
   (35, array[100, 70, 50, 36, 22, 13, 9, 8, 7])
  ) t(d, a),
  lateral (
    select c, null::double precision as il, a[i] as v
      from unnest(array['coarse','fine','silty']) with ordinality s(c, i)
    union all
    select 'clay', 0.1 * (i + 1), a[i] from generate_series(1, 9) i) x;

-- β coefficients of the static sounding method: B1 for the cone resistance qs (kPa), B2 for the
-- sleeve friction fs (kPa) of sands and clays (upper bound of the band, inclusive).
create table classif.cl_pile_beta (
  kind      citext not null,
  upto      double precision not null,
  sand      double precision not null,
  clay      double precision not null
);
insert into classif.cl_pile_beta (kind, upto, sand, clay) values
  ('B1', 1000, 0.9, 0.9), ('B1', 2500, 0.8, 0.8), ('B1', 5000, 0.65, 0.65), ('B1', 7500, 0.55, 0.55),
  ('B1', 10000, 0.45, 0.45), ('B1', 15000, 0.35, 0.35), ('B1', 20000, 0.3, 0.3), ('B1', 1e12, 0.2, 0.2),
  ('B2', 20, 2.4, 1.5), ('B2', 40, 1.65, 1.0), ('B2', 60, 1.2, 0.75), ('B2', 80, 1.0, 0.6),
  ('B2', 100, 0.85, 0.5), ('B2', 1e12, 0.75, 0.4);
