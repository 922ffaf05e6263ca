-- Laboratory factor types (FT_ID) and term values (TV_ID) that the lab grids show as columns
-- (uspSelect*Headers) and that the imports, exports and reports name by id (Consts.LabType*,
-- LabTypePressureVals). LAB_TYPE = CommonUtils.LabTypes value of the grid:
--  1 PhisMechSandClayHalf (physical, also after test = 2 and granulometry = 3: one header set),
--  4 ChemicalWater, 5 ChemicalWaterExtr, 6 shear, 7 compression, 8 Corrosive, 9 Moisture,
--  10 GroundWaterAnalysis, 11 Filtration.
-- Ids 1000..1140 are pseudo-columns that the value procedures fill from header rows
-- (dates, flags, stratum and ИГЭ numbers); only those the grid shows as columns are listed here.
set search_path = dbo, main, classif, admin, geo, public;

insert into classif.cl_factor_type
  (ft_id, lab_type, ft_order, ft_short_name, ft_name, clu_text, ft_val_min, ft_val_max, ft_val_increment, ft_val_prec, ft_val_scale)
values
  -- physical properties
  (21,  1, 10, 'W, д.е.',      'Природная влажность', 'д.е.', 0, 10, 0.01, 6, 3),
  (22,  1, 20, 'WL, д.е.',     'Влажность на границе текучести', 'д.е.', 0, 10, 0.01, 6, 3),
  (23,  1, 30, 'Wp, д.е.',     'Влажность на границе раскатывания', 'д.е.', 0, 10, 0.01, 6, 3),
  (24,  1, 40, 'ρ, г/см³',     'Плотность грунта', 'г/см³', 0, 5, 0.01, 5, 2),
  (26,  1, 50, 'ρs, г/см³',    'Плотность частиц грунта', 'г/см³', 0, 5, 0.01, 5, 2),
  (25,  1, 55, 'ρd, г/см³',    'Плотность сухого грунта', 'г/см³', 0, 5, 0.01, 5, 2),
  (31,  1, 60, 'e, д.е.',      'Коэффициент пористости', 'д.е.', 0, 50, 0.001, 6, 3),
  -- the appendix 3 report (ucOrderResultReports, template column "ρd после замачивания") reads col27
  -- of every physical row
  (27,  1, 57, 'ρd зам., г/см³', 'Плотность сухого грунта после замачивания', 'г/см³', 0, 5, 0.01, 5, 2),
  (28,  1, 70, 'IL лаб., д.е.', 'Показатель текучести (лабораторный)', 'д.е.', -10, 10, 0.01, 5, 2),
  (32,  1, 80, 'εsw, д.е.',    'Относительное свободное набухание', 'д.е.', 0, 10, 0.001, 6, 3),
  (30,  1, 90, 'ППП, %',       'Потери при прокаливании', '%', 0, 100, 0.1, 5, 1),
  (34,  1, 100, 'Ir, д.е.',    'Относительное содержание органического вещества', 'д.е.', 0, 1, 0.01, 5, 3),
  (36,  1, 110, 'Орг., %',     'Содержание органических веществ', '%', 0, 100, 0.1, 5, 1),
  (14,  1, 120, 'Ddp, %',      'Степень разложения торфа', '%', 0, 100, 1, 5, 1),
  (29,  1, 130, 'IL ИГЭ, д.е.', 'Показатель текучести (нормативный)', 'д.е.', -10, 10, 0.01, 5, 2),
  -- granulometry (fractions, % of mass)
  (44,  1, 200, '>200 мм, %',          'Содержание частиц крупнее 200 мм', '%', 0, 100, 0.1, 5, 1),
  (43,  1, 210, '200-10 мм, %',        'Содержание частиц 200–10 мм', '%', 0, 100, 0.1, 5, 1),
  (105, 1, 220, '10-2 мм, %',          'Содержание частиц 10–2 мм', '%', 0, 100, 0.1, 5, 1),
  (106, 1, 230, '2-1 мм, %',           'Содержание частиц 2–1 мм', '%', 0, 100, 0.1, 5, 1),
  (107, 1, 240, '1-0,5 мм, %',         'Содержание частиц 1–0,5 мм', '%', 0, 100, 0.1, 5, 1),
  (108, 1, 250, '0,5-0,25 мм, %',      'Содержание частиц 0,5–0,25 мм', '%', 0, 100, 0.1, 5, 1),
  (109, 1, 260, '0,25-0,1 мм, %',      'Содержание частиц 0,25–0,1 мм', '%', 0, 100, 0.1, 5, 1),
  (110, 1, 270, '0,1-0,05 мм, %',      'Содержание частиц 0,1–0,05 мм', '%', 0, 100, 0.1, 5, 1),
  (111, 1, 280, '0,05-0,01 мм, %',     'Содержание частиц 0,05–0,01 мм', '%', 0, 100, 0.1, 5, 1),
  (112, 1, 290, '0,01-0,005 мм, %',    'Содержание частиц 0,01–0,005 мм', '%', 0, 100, 0.1, 5, 1),
  (47,  1, 300, '<0,005 мм, %',        'Содержание частиц мельче 0,005 мм', '%', 0, 100, 0.1, 5, 1),
  (113, 1, 310, '0,05-0,005 мм, %',    'Содержание частиц 0,05–0,005 мм (песок)', '%', 0, 100, 0.1, 5, 1),
  (49,  1, 320, '<0,05 мм, %',         'Содержание частиц мельче 0,05 мм (песок)', '%', 0, 100, 0.1, 5, 1),
  -- sum of the fractions after the correction of the losses (ucLabData SumCorrect writes col50)
  (50,  1, 330, 'Σ фракций, %',        'Сумма фракций гранулометрического состава', '%', 0, 200, 0.1, 5, 1),
  -- values computed from the others and stored with the sample
  (170, 1, 400, 'e расч., д.е.',  'Коэффициент пористости (расчетный)', 'д.е.', 0, 50, 0.001, 6, 3),
  (171, 1, 410, 'IL, д.е.',       'Показатель текучести (расчетный)', 'д.е.', -10, 10, 0.01, 5, 2),
  (172, 1, 420, 'Ip, д.е.',       'Число пластичности (расчетное)', 'д.е.', 0, 10, 0.01, 5, 3),
  (173, 1, 430, 'Sr, д.е.',       'Степень влажности (расчетная)', 'д.е.', 0, 2, 0.01, 5, 2),
  -- corrosion (SOIL_FACTOR_CORROSIVE: CO_RESISTIVITY, CO_CURRENT_DENSITY)
  (102, 8, 10, 'ρ уд., Ом·м',   'Удельное электрическое сопротивление грунта', 'Ом·м', 0, 100000, 1, 8, 1),
  (103, 8, 20, 'i, А/м²',       'Средняя плотность катодного тока', 'А/м²', 0, 1000, 0.01, 8, 3),
  -- moisture / compaction (SOIL_FACTOR_MOISTURE)
  (1,   9, 10, 'ρd, г/см³',     'Плотность сухого грунта', 'г/см³', 0, 5, 0.01, 5, 2),
  (2,   9, 20, 'ρd max, г/см³', 'Максимальная плотность сухого грунта', 'г/см³', 0, 5, 0.01, 5, 2),
  (3,   9, 30, 'Wopt, д.е.',    'Оптимальная влажность', 'д.е.', 0, 10, 0.01, 6, 3),
  (4,   9, 40, 'Kупл',          'Коэффициент уплотнения', '', 0, 2, 0.01, 5, 2),
  -- test values stored under a TV_ID (compression curve kinds, shear strength, filtration)
  (156, 7, null, 'e',            'Коэффициент пористости (компрессия)', 'д.е.', null, null, null, null, null),
  (157, 7, null, 'ε',            'Относительная деформация (компрессия)', 'д.е.', null, null, null, null, null),
  (158, 6, null, 'τ',            'Сопротивление срезу', 'кгс/см²', null, null, null, null, null),
  (159, 11, null, 'Kф',          'Коэффициент фильтрации', 'м/сут', null, null, null, null, null);

-- Water chemistry (lab type 4) and water-extract chemistry (lab type 5). The ids are the grid
-- column numbers the code reads (colNNN = FT_ID): water ions col52..col61 (Ca, Mg, Na+K, NH4 /
-- SO4, Cl, HCO3, CO3, NO2, NO3: the divisors 20.04, 12.16, 18.04 / 48.033, 35.46, 61.018, 30.005,
-- 46.008, 62.008 of Utils.CalcAdditionalChemicalRows and CalculaleKNaValue), col65 Fe (aluminium
-- sheath), col70 CO2 aggressive, col71 pH, col72 organics (GetOrderReportData_CorrosiveWater),
-- col74..col76 hardness general / non-carbonate / carbonate with col175..col177 as fall-backs and
-- col178 as the fall-back of col54 (ucOrderResultReports.CreateChemReport); the extract's series
-- is the water's + 26 (col78..col87 ions, col97 pH: GetOrderReportData_CorrosiveGround) with
-- col174 = Na+K worked out from the ions (CalculaleKNaValue).
-- Hardness 175 general, 176 non-carbonate (<= 175, ucLabData CustomUnboundColumnData), 177
-- carbonate (OrderResultInventoryChecklist) is one set for both grids: the imports store an
-- extract's hardness under the water ids.
-- Utils.CalcAdditionalChemicalRows copies extract rows into the water table by position, so both
-- grids have the same number of columns in the same order (FT_ORDER): 21 components (water
-- 52..72, extract 78..98), 3 hardness columns of the series (water 74..76, extract 99..101: the
-- water's + 26 would collide with the corrosion factors 102, 103), 175..177, Na+K calculated
-- (water 178, extract 174), then the header fields 1000..1030.
insert into classif.cl_factor_type
  (ft_id, lab_type, ft_order, ft_short_name, ft_name, clu_text, ft_val_min, ft_val_max, ft_val_increment, ft_val_prec, ft_val_scale)
select case when lt = 4 and n > 21 then 52 + n when lt = 4 then 51 + n else 77 + n end, lt, n * 10, s,
       f || sfx, case when lt = 4 then u else replace(u, '/л', '/кг') end, 0, m, 0.01, 9, 2
  from (values (4, ''), (5, ' (водная вытяжка)')) l(lt, sfx),
       (values (1, 'Ca²⁺', 'Кальций', 'мг/л', 100000),
               (2, 'Mg²⁺', 'Магний', 'мг/л', 100000),
               (3, 'Na⁺+K⁺', 'Натрий и калий', 'мг/л', 100000),
               (4, 'NH₄⁺', 'Аммоний', 'мг/л', 100000),
               (5, 'SO₄²⁻', 'Сульфаты', 'мг/л', 100000),
               (6, 'Cl⁻', 'Хлориды', 'мг/л', 100000),
               (7, 'HCO₃⁻', 'Гидрокарбонаты', 'мг/л', 100000),
               (8, 'CO₃²⁻', 'Карбонаты', 'мг/л', 100000),
               (9, 'NO₂⁻', 'Нитриты', 'мг/л', 100000),
               (10, 'NO₃⁻', 'Нитраты', 'мг/л', 100000),
               (11, 'Σ солей', 'Сумма солей', 'мг/л', 1000000),
               (12, 'М', 'Общая минерализация', 'мг/л', 1000000),
               (13, 'Сух. ост.', 'Сухой остаток', 'мг/л', 1000000),
               (14, 'Fe²⁺+Fe³⁺', 'Железо общее', 'мг/л', 100000),
               (15, 'Fe₂O₃+Al₂O₃', 'Полуторные окислы', 'мг/л', 100000),
               (16, 'H₂S', 'Сероводород', 'мг/л', 100000),
               (17, 'O₂', 'Растворенный кислород', 'мг/л', 100000),
               (18, 'CO₂ своб.', 'Углекислота свободная', 'мг/л', 100000),
               (19, 'CO₂ агр.', 'Углекислота агрессивная', 'мг/л', 100000),
               (20, 'pH', 'Водородный показатель', '', 14),
               (21, 'Орг.', 'Органические вещества (гумус)', 'мг/л', 100000),
               (22, 'Жобщ', 'Жесткость общая', 'мг-экв/л', 1000),
               (23, 'Жнекарб', 'Жесткость некарбонатная', 'мг-экв/л', 1000),
               (24, 'Жкарб', 'Жесткость карбонатная', 'мг-экв/л', 1000)) c(n, s, f, u, m);

insert into classif.cl_factor_type
  (ft_id, lab_type, ft_order, ft_short_name, ft_name, clu_text, ft_val_min, ft_val_max, ft_val_increment, ft_val_prec, ft_val_scale)
values
  (175, 4, 250, 'Жобщ Ж',     'Жесткость общая Ж', 'мг-экв/л', 0, 1000, 0.01, 9, 2),
  (176, 4, 260, 'Жнекарб Ж',  'Жесткость некарбонатная Ж', 'мг-экв/л', 0, 1000, 0.01, 9, 2),
  (177, 4, 270, 'Жкарб Ж',    'Жесткость карбонатная Ж', 'мг-экв/л', 0, 1000, 0.01, 9, 2),
  (178, 4, 280, 'Na⁺+K⁺ расч.', 'Натрий и калий (расчетное)', 'мг/л', 0, 100000, 0.1, 9, 1),
  (174, 5, 280, 'Na⁺+K⁺ расч.', 'Натрий и калий (расчетное, водная вытяжка)', 'мг/кг', 0, 100000, 0.1, 9, 1);

-- Header fields of the chemistry sample and of the groundwater level, shown as grid columns.
insert into classif.cl_factor_type (ft_id, lab_type, ft_order, ft_short_name, ft_name, clu_text, ft_val_min, ft_val_max, ft_val_increment, ft_val_prec, ft_val_scale)
values
  (1000, null, 1000, 'Дата анализа', 'Дата химического анализа', null, null, null, null, null, null),
  (1010, null, 1010, 'Напорные', 'Вода напорная', null, null, null, null, null, null),
  (1020, null, 1020, 'Место отбора', 'Место отбора пробы (не включается в отчеты)', null, null, null, null, null, null),
  (1030, null, 1030, 'Кф 0,1', 'Водная вытяжка 1:5 при Кф < 0,1 м/сут', null, null, null, null, null, null);

-- Term values: load steps (MPa) of compression and shear tests (Consts.LabTypePressureVals
-- P01..P31 = TV_ID 101..131; 126 is the zero load), filtration conditions, pseudo-columns.
insert into classif.cl_term_value (tv_id, tv_value, tv_name, tv_short_name, lab_type, tv_order, ft_id,
                                   ft_val_min, ft_val_max, ft_val_increment, ft_val_prec, ft_val_scale)
select 100 + n, v, 'Давление ' || replace(v::text, '.', ',') || ' МПа', replace(v::text, '.', ','), null, n, null,
       -10, 100, 0.001, 7, 4
  from (values (1, 0.025::real), (2, 0.05), (3, 0.075), (4, 0.1), (5, 0.125), (6, 0.15), (7, 0.175),
               (8, 0.2), (9, 0.225), (10, 0.25), (11, 0.3), (12, 0.35), (13, 0.4), (14, 0.45),
               (15, 0.5), (16, 0.6), (17, 0.7), (18, 0.8), (19, 1.0), (20, 1.2), (21, 1.4),
               (22, 1.6), (23, 2.0), (24, 2.5), (25, 3.0), (26, 0), (27, 0.0125), (28, 0.01),
               (29, 4.0), (30, 5.0), (31, 0.9)) p(n, v);

insert into classif.cl_term_value (tv_id, tv_value, tv_name, tv_short_name, lab_type, tv_order, ft_id)
values
  (1000, null, 'Уплотненный образец', 'Уплотн.', 6, 1000, null),
  (1010, null, 'Вид кривой (коэффициент пористости / относительная деформация)', 'Вид кривой', 7, 1010, null),
  (1020, null, 'Вид деформации', 'Вид деформации', 7, 1020, null),
  (141, 0, 'Коэффициент фильтрации при природной плотности', 'Kф прир.', 11, 1, 159),
  (142, 0.1, 'Коэффициент фильтрации при нагрузке 0,1 МПа', 'Kф 0,1', 11, 2, 159),
  (143, 0.2, 'Коэффициент фильтрации при нагрузке 0,2 МПа', 'Kф 0,2', 11, 3, 159),
  (144, 0.3, 'Коэффициент фильтрации при нагрузке 0,3 МПа', 'Kф 0,3', 11, 4, 159);
update classif.cl_term_value set ft_val_min = 0, ft_val_max = 10000, ft_val_increment = 0.001,
       ft_val_prec = 10, ft_val_scale = 5
 where tv_id between 141 and 144;

-- Which load columns each TV grid shows (compression: 126 zero load and the loads up to 1 MPa;
-- shear: 0.1 .. 0.6 MPa; filtration: 141..144). The value procedures return only these.
insert into classif.cl_lab_term (lab_type, tv_id, ft_id, lt_order)
select 7, tv_id, 157, tv_value * 10000 from classif.cl_term_value
 where tv_id between 101 and 131 and tv_value <= 1.01
union all
select 6, tv_id, 158, tv_value * 10000 from classif.cl_term_value
 where tv_id in (104, 106, 108, 110, 111, 112, 113, 115, 116)
union all
select 6, 1000, null, 100000
union all
select 7, 1010, null, 100000 union all select 7, 1020, null, 100001
union all
select 11, tv_id, 159, tv_order from classif.cl_term_value where tv_id between 141 and 144;
