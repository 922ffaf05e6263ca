-- Soil classification (GOST 25100-2011, the dispersed and technogenic soils of the region) that the
-- soil description editor, the description text, the classification from lab data, the FGIS
-- exchange codes and the log markers use: soil kinds, subkind groups and subkinds, qualifiers,
-- geological indexes, FGIS codes and the subkind lists of the log markers (classifier 7).
set search_path = dbo, main, classif, admin, geo, public;
\o /dev/null

insert into classif.cl_soil_group_type (sgt_id, sgt_name, sgt_order) values
  (1, 'Гранулометрический состав, разновидность', 1),
  (2, 'Влажность, консистенция', 2),
  (3, 'Плотность сложения', 3),
  (4, 'Особые свойства', 4);

-- SK_CLASS: 1 sand, 2 sandy loam, 3 loam, 4 clay, 5 coarse, 6 peat, 7 sapropel, 8 silt,
-- 9 fill, 10 topsoil (used by the classification and the normative tables).
insert into classif.cl_soil_kind (sk_id, sk_name, sk_kind, sk_group, sk_subgroup1, sk_subgroup2, sk_type1, sk_type2,
                                  sk_base_enable, sk_class, sk_order) values
  (1,  'Песок', 'Дисперсные', 'Несвязные', 'Осадочные', null, 'Минеральные', 'Пески', false, 1, 10),
  (2,  'Супесь', 'Дисперсные', 'Связные', 'Осадочные', null, 'Минеральные', 'Глинистые', false, 2, 20),
  (3,  'Суглинок', 'Дисперсные', 'Связные', 'Осадочные', null, 'Минеральные', 'Глинистые', false, 3, 30),
  (4,  'Глина', 'Дисперсные', 'Связные', 'Осадочные', null, 'Минеральные', 'Глинистые', false, 4, 40),
  (5,  'Гравийный грунт', 'Дисперсные', 'Несвязные', 'Осадочные', null, 'Минеральные', 'Крупнообломочные', true, 5, 50),
  (6,  'Галечниковый грунт', 'Дисперсные', 'Несвязные', 'Осадочные', null, 'Минеральные', 'Крупнообломочные', true, 5, 60),
  (7,  'Дресвяный грунт', 'Дисперсные', 'Несвязные', 'Осадочные', null, 'Минеральные', 'Крупнообломочные', true, 5, 70),
  (8,  'Щебенистый грунт', 'Дисперсные', 'Несвязные', 'Осадочные', null, 'Минеральные', 'Крупнообломочные', true, 5, 80),
  (9,  'Валунный грунт', 'Дисперсные', 'Несвязные', 'Осадочные', null, 'Минеральные', 'Крупнообломочные', true, 5, 90),
  (10, 'Глыбовый грунт', 'Дисперсные', 'Несвязные', 'Осадочные', null, 'Минеральные', 'Крупнообломочные', true, 5, 100),
  (11, 'Торф', 'Дисперсные', 'Связные', 'Осадочные', null, 'Органические', 'Торфа', false, 6, 110),
  (12, 'Сапропель', 'Дисперсные', 'Связные', 'Осадочные', null, 'Органо-минеральные', 'Сапропели', false, 7, 120),
  (13, 'Ил', 'Дисперсные', 'Связные', 'Осадочные', null, 'Органо-минеральные', 'Илы', false, 8, 130),
  (14, 'Насыпной грунт', 'Техногенные', 'Дисперсные', 'Насыпные', null, 'Антропогенно перемещенные', 'Насыпные', true, 9, 140),
  (15, 'Почвенно-растительный слой', 'Дисперсные', 'Связные', 'Почвы', null, 'Органо-минеральные', 'Почвы', false, 10, 150);

-- Hatchings of the soil kinds (Classif.CL_TEXTURE, 20_seed_classif.sql).
update classif.cl_soil_kind k set clt_id = v.clt_id
  from (values (1, 31), (2, 67), (3, 33), (4, 35), (5, 32), (6, 32), (7, 32), (8, 32), (9, 32), (10, 32),
               (11, 36), (12, 37), (13, 37), (14, 38), (15, 39)) v(sk_id, clt_id)
 where k.sk_id = v.sk_id;

-- Subkind groups: (sg_id, sk_id, sgt_id, name, several allowed) and their subkinds in order.
create temp table sg_src (sg_id int, sk_id int, sgt_id int, sg_name text, multi boolean, subs text[]);
insert into sg_src values
  (101, 1, 1, 'По гранулометрическому составу', false, array['гравелистый','крупный','средней крупности','мелкий','пылеватый']),
  (102, 1, 2, 'По степени водонасыщения', false, array['маловлажный','влажный','водонасыщенный']),
  (103, 1, 3, 'По плотности сложения', false, array['плотный','средней плотности','рыхлый']),
  (104, 1, 4, 'Особые свойства', true, array['с примесью органического вещества','слабозаторфованный','мерзлый','плывунный']),
  (201, 2, 1, 'По числу пластичности и гранулометрическому составу', false, array['песчанистая','пылеватая']),
  (202, 2, 2, 'По консистенции', false, array['твердая','пластичная','текучая']),
  (204, 2, 4, 'Особые свойства', true, array['с примесью органического вещества','слабозаторфованная','мерзлая','тиксотропная','просадочная']),
  (301, 3, 1, 'По числу пластичности и гранулометрическому составу', false, array['легкий песчанистый','легкий пылеватый','тяжелый песчанистый','тяжелый пылеватый']),
  (302, 3, 2, 'По консистенции', false, array['твердый','полутвердый','тугопластичный','мягкопластичный','текучепластичный','текучий']),
  (304, 3, 4, 'Особые свойства', true, array['с примесью органического вещества','слабозаторфованный','мерзлый','тиксотропный','просадочный','набухающий','ленточный']),
  (401, 4, 1, 'По числу пластичности и гранулометрическому составу', false, array['легкая песчанистая','легкая пылеватая','тяжелая']),
  (402, 4, 2, 'По консистенции', false, array['твердая','полутвердая','тугопластичная','мягкопластичная','текучепластичная','текучая']),
  (404, 4, 4, 'Особые свойства', true, array['с примесью органического вещества','слабозаторфованная','мерзлая','тиксотропная','набухающая','ленточная']),
  (1101, 11, 1, 'По степени разложения', false, array['слаборазложившийся','среднеразложившийся','сильноразложившийся']),
  (1201, 12, 1, 'По содержанию органического вещества', false, array['минеральный','среднеминеральный','слабоминеральный']),
  (1301, 13, 1, 'По гранулометрическому составу', false, array['супесчаный','суглинистый','глинистый']),
  (1401, 14, 1, 'По составу', false, array['из строительных отходов','из бытовых отходов','из природных грунтов','смешанный']),
  (1402, 14, 2, 'По степени водонасыщения', false, array['маловлажный','влажный','водонасыщенный']),
  (1403, 14, 3, 'По степени уплотнения', false, array['слежавшийся','неслежавшийся']);
insert into sg_src
select 100 * k + 2, k, 2, 'По степени водонасыщения', false, array['маловлажный','влажный','водонасыщенный']
  from generate_series(5, 10) k
union all
select 100 * k + 4, k, 4, 'Особые свойства', true, array['мерзлый']
  from generate_series(5, 10) k;

insert into classif.cl_soil_group (sg_id, sgt_id, sk_id, sg_name, sg_order, sg_multi)
select sg_id, sgt_id, sk_id, sg_name, sgt_id, multi from sg_src;

-- SS_ID = SG_ID * 10 + position.
insert into classif.cl_soil_subkind (ss_id, sg_id, ss_name, ss_order)
select sg_id * 10 + i, sg_id, s, i from sg_src, unnest(subs) with ordinality as u(s, i);

-- Qualifiers (free adjectives, in the user's order after the subkinds).
insert into classif.cl_soil_subkind_adj (ssa_id, ssa_name, ssa_descr) values
  (1, 'с гравием', 'Включения гравия'),
  (2, 'с галькой', 'Включения гальки'),
  (3, 'с дресвой', 'Включения дресвы'),
  (4, 'со щебнем', 'Включения щебня'),
  (5, 'с валунами', 'Включения валунов'),
  (6, 'с прослоями песка', null),
  (7, 'с прослоями супеси', null),
  (8, 'с прослоями суглинка', null),
  (9, 'с линзами песка', null),
  (10, 'с гнездами песка', null),
  (11, 'с растительными остатками', null),
  (12, 'с остатками древесины', null),
  (13, 'с примесью гумуса', null),
  (14, 'с раковинами моллюсков', null),
  (15, 'с включением строительного мусора', null),
  (16, 'ожелезненный', null),
  (17, 'слоистый', null),
  (18, 'известковистый', null),
  (19, 'слюдистый', null),
  (20, 'трещиноватый', null);

-- Geological indexes (GI_COLOR = 'R;G;B' of the column fill).
insert into classif.cl_geo_index (gi_id, gi_code, gi_name, gi_color) values
  (1, 'tIV', 'Техногенные отложения', '191;191;191'),
  (2, 'pdIV', 'Почвенно-растительный слой', '150;110;70'),
  (3, 'bIV', 'Болотные отложения', '120;90;60'),
  (4, 'aIV', 'Аллювиальные отложения', '255;255;170'),
  (5, 'lIV', 'Озерные отложения', '200;230;255'),
  (6, 'mIV', 'Морские отложения (литориновые)', '170;220;255'),
  (7, 'lmIV', 'Озерно-морские отложения', '180;210;240'),
  (8, 'lgIIIb', 'Озерно-ледниковые отложения (Балтийское ледниковое озеро)', '210;190;255'),
  (9, 'fIII', 'Водно-ледниковые отложения', '255;220;170'),
  (10, 'gIIIlz', 'Ледниковые отложения (лужская морена)', '230;180;140'),
  (11, 'V2kt', 'Верхнекотлинские глины (венд)', '140;170;200'),
  (12, 'Є1', 'Нижнекембрийские (синие) глины', '110;140;200');

select setval(pg_get_serial_sequence('classif.cl_soil_group_type', 'sgt_id'), 100);
select setval(pg_get_serial_sequence('classif.cl_soil_kind', 'sk_id'), 100);
select setval(pg_get_serial_sequence('classif.cl_soil_group', 'sg_id'), 10000);
select setval(pg_get_serial_sequence('classif.cl_soil_subkind', 'ss_id'), 100000);
select setval(pg_get_serial_sequence('classif.cl_soil_subkind_adj', 'ssa_id'), 20);
select setval(pg_get_serial_sequence('classif.cl_geo_index', 'gi_id'), 100);

-- FGIS codes: kinds and fillers 'A'/'GRNG' = SK_ID; colours 'B' 1..14 (CL 4 terms in order);
-- subkinds 'C'..'F' = position in the kind's group of that type, scoped by the kind's code;
-- geological indexes 'G' = GI_ID; qualifiers 'H' = SSA_ID.
insert into classif.cl_fgis_code (fc_kind, fc_code, fc_scope, ref_id, fc_name)
select 'A', sk_id, 0, sk_id, sk_name from classif.cl_soil_kind
union all
select 'GRNG', sk_id, 0, sk_id, sk_name from classif.cl_soil_kind where sk_id between 1 and 4
union all
select 'B', row_number() over (order by clt_id), 0, clt_id, clt_name from classif.cl_termin where cl_id = 4
union all
select chr(ascii('C') + g.sgt_id - 1), s.ss_order, g.sk_id, s.ss_id, s.ss_name
  from classif.cl_soil_subkind s join classif.cl_soil_group g on g.sg_id = s.sg_id
union all
select 'G', gi_id, 0, gi_id, gi_code from classif.cl_geo_index
union all
select 'H', ssa_id, 0, ssa_id, ssa_name from classif.cl_soil_subkind_adj;

-- Log markers (classifier 7): subkinds whose strata get an automatic marker (Dir_07 .. Dir_12).
create function pg_temp.ss_list(names text[], kinds int[] default null) returns text
  language sql stable as $$
    select coalesce(string_agg(s.ss_id::text, ',' order by s.ss_id), '')
      from classif.cl_soil_subkind s join classif.cl_soil_group g on g.sg_id = s.sg_id
     where s.ss_name = any (names) and (kinds is null or g.sk_id = any (kinds)) $$;

insert into classif.cl_termin (clt_id, cl_id, clt_name, clt_data, status, creator, date_cr)
select 730 + n, 7, d, ('<Unid>' || u || '</Unid><val_str>' || v || '</val_str>')::xml, 'A', 'garvevel', localtimestamp(0)
  from (values
    (1, 'dir07_mv', pg_temp.ss_list(array['мерзлый','мерзлая']), 'Обозначение 7: мерзлые грунты'),
    (2, 'dir07_tk', '', 'Обозначение 7: талые грунты'),
    (3, 'dir08_ptk', pg_temp.ss_list(array['плывунный']), 'Обозначение 8: плывунные грунты'),
    (4, 'dir09_tpk', pg_temp.ss_list(array['тиксотропный','тиксотропная']), 'Обозначение 9: тиксотропные грунты'),
    (5, 'dir10_mpk', pg_temp.ss_list(array['просадочный','просадочная']), 'Обозначение 10: просадочные грунты'),
    (6, 'dir10_pk', '', 'Обозначение 10: прочие просадочные грунты'),
    (7, 'dir10_vg', pg_temp.ss_list(array['набухающий','набухающая']), 'Обозначение 10: набухающие грунты'),
    (8, 'dir11_tpk', pg_temp.ss_list(array['текучепластичный','текучепластичная','текучий','текучая']), 'Обозначение 11: текучепластичные и текучие грунты'),
    (9, 'dir12_nv', pg_temp.ss_list(array['из строительных отходов','из бытовых отходов','из природных грунтов','смешанный'], array[14]), 'Обозначение 12: насыпные грунты'),
    (10, 'dir12_tk', pg_temp.ss_list(array['неслежавшийся'], array[14]), 'Обозначение 12: неслежавшиеся насыпные грунты')
  ) t(n, u, v, d);
\o
