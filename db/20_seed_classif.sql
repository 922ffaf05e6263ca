-- Classifier rows that the screens and jobs need: classifier headers, the system
-- settings (classifier 7, one active row per Unid), the terms the code names by id, and the
-- minimal term lists the combos of the order, geodesy and fund-out screens read.
-- Simple terms carry CLT_DATA <name>...</name> (as DataLoadDBHelper writes them); CL_STRUCT lists
-- the CLT_DATA fields of a classifier's terms.
set search_path = dbo, main, classif, admin, geo, public;
\o /dev/null

create function pg_temp.fld(name text, caption text, typ text default 'string') returns text
  language sql immutable as $$ select format('<field name="%s" caption="%s" type="%s"/>', name, caption, typ) $$;

insert into classif.cl_classifier (cl_id, cl_name, cl_struct) values
  (1,   'Организации',
        (pg_temp.fld('name', 'Наименование') || pg_temp.fld('address', 'Адрес')
         || pg_temp.fld('type', 'Форма собственности', 'list:5')
         || pg_temp.fld('str_licnum', 'Номер лицензии на строительные работы')
         || pg_temp.fld('str_licdate', 'Дата лицензии на строительные работы', 'date')
         || pg_temp.fld('geo_licnum', 'Номер свидетельства СРО (изыскания)')
         || pg_temp.fld('geo_licdate', 'Дата свидетельства СРО (изыскания)', 'date')
         || pg_temp.fld('inp_date', 'Дата внесения', 'date')
         || pg_temp.fld('contacts', 'Контакты') || pg_temp.fld('banks', 'Банковские реквизиты'))::xml),
  (2,   'Виды работ', pg_temp.fld('name', 'Наименование')::xml),
  (3,   'Назначение объекта', pg_temp.fld('name', 'Наименование')::xml),
  (4,   'Цвет грунта', pg_temp.fld('name', 'Наименование')::xml),
  (5,   'Формы собственности', pg_temp.fld('name', 'Наименование')::xml),
  (7,   'Системные настройки',
        (pg_temp.fld('Unid', 'Идентификатор') || pg_temp.fld('val_str', 'Строковое значение')
         || pg_temp.fld('val_nmb', 'Числовое значение', 'decimal')
         || pg_temp.fld('val_bool', 'Логическое значение', 'bool'))::xml),
  (8,   'Цели запроса материалов', pg_temp.fld('name', 'Наименование')::xml),
  (10,  'Типы центров геодезических пунктов',
        (pg_temp.fld('name', 'Наименование') || pg_temp.fld('type_center', 'Тип сети', 'list:15')
         || pg_temp.fld('name_center', 'Наименование типа центра'))::xml),
  (11,  'Типы знаков геодезических пунктов',
        (pg_temp.fld('name', 'Наименование') || pg_temp.fld('type_center', 'Тип сети', 'list:15')
         || pg_temp.fld('name_center', 'Краткое обозначение'))::xml),
  (12,  'Классы и разряды',
        (pg_temp.fld('name', 'Наименование') || pg_temp.fld('type_center', 'Тип сети', 'list:15')
         || pg_temp.fld('name_center', 'Класс, разряд'))::xml),
  (14,  'Типы групп файлов геодезических работ', pg_temp.fld('name', 'Наименование')::xml),
  (15,  'Типы геодезических сетей', pg_temp.fld('name', 'Наименование')::xml),
  (16,  'Виды геодезических сетей', pg_temp.fld('name', 'Наименование')::xml),
  (17,  'Системы высот', pg_temp.fld('name', 'Наименование')::xml),
  (18,  'Состояние геодезических пунктов', pg_temp.fld('name', 'Наименование')::xml),
  (21,  'Виды деформации при компрессионных испытаниях', pg_temp.fld('name', 'Наименование')::xml),
  (24,  'Виды испытаний', pg_temp.fld('name', 'Наименование')::xml),
  (25,  'Системы координат', pg_temp.fld('name', 'Наименование')::xml),
  (26,  'Виды компрессионных испытаний', pg_temp.fld('name', 'Наименование')::xml),
  (30,  'Виды топографических планов', pg_temp.fld('name', 'Наименование')::xml),
  (31,  'Масштабы', pg_temp.fld('name', 'Наименование')::xml),
  (40,  'Условные обозначения на колонке выработки',
        (pg_temp.fld('name', 'Наименование') || pg_temp.fld('dir_no', 'Номер обозначения', 'int'))::xml),
  (99,  'Виды актов', (pg_temp.fld('name', 'Наименование') || pg_temp.fld('id', 'Код акта', 'int'))::xml),
  (100, 'Тексты актов: основание', (pg_temp.fld('name', 'Текст') || pg_temp.fld('type', 'Вид акта', 'list:99'))::xml),
  (120, 'Тексты актов: материалы', (pg_temp.fld('name', 'Текст') || pg_temp.fld('type', 'Вид акта', 'list:99'))::xml),
  (130, 'Тексты актов: заключение', (pg_temp.fld('name', 'Текст') || pg_temp.fld('type', 'Вид акта', 'list:99'))::xml),
  (140, 'Тексты актов: замечания', (pg_temp.fld('name', 'Текст') || pg_temp.fld('type', 'Вид акта', 'list:99'))::xml),
  (150, 'Тексты актов: прочее', (pg_temp.fld('name', 'Текст') || pg_temp.fld('type', 'Вид акта', 'list:99'))::xml),
  (160, 'Типы заказчиков', pg_temp.fld('name', 'Наименование')::xml),
  (170, 'Виды выдаваемых материалов', pg_temp.fld('name', 'Наименование')::xml),
  (180, 'Типы групп файлов результата заказа', pg_temp.fld('name', 'Наименование')::xml),
  (190, 'Типы файлов результата заказа', pg_temp.fld('name', 'Наименование')::xml),
  (211, 'Статистический критерий v (ГОСТ 20522)', pg_temp.fld('v_val', 'v', 'decimal')::xml),
  (212, 'Коэффициент Стьюдента t (ГОСТ 20522)',
        (pg_temp.fld('c085', 'a = 0,85', 'decimal') || pg_temp.fld('c095', 'a = 0,95', 'decimal'))::xml);

-- A simple term: name in CLT_NAME and in CLT_DATA <name/>.
create function pg_temp.t(p_clt_id integer, p_cl_id integer, p_name text, p_extra text default '')
  returns void language sql as $$
    insert into classif.cl_termin (clt_id, cl_id, clt_name, clt_data, status, creator, date_cr)
    values (p_clt_id, p_cl_id, p_name,
            ('<name>' || replace(replace(replace(p_name, '&', '&amp;'), '<', '&lt;'), '>', '&gt;')
             || '</name>' || p_extra)::xml,
            'A', 'garvevel', localtimestamp(0)) $$;

-- Organisations (1) and their forms of ownership (5). CLT_ID 1 is the executor, object purpose and
-- work kind that new orders start with (topoOrders.GetNewOrder). CLT_ID 120 is the form whose name
-- is not printed before an organisation's name; the organisations 121, 343 and 10534 are printed
-- without form and quotes (DataReviewDB.GetBorehollsOld).
select pg_temp.t(120, 5, 'Без формы собственности');
select pg_temp.t(122, 5, 'ООО');
select pg_temp.t(123, 5, 'АО');
select pg_temp.t(124, 5, 'ГУП');
select pg_temp.t(125, 5, 'СПб ГКУ');
select pg_temp.t(1, 1, 'Не определена',
  '<address/><type>120</type><str_licnum/><str_licdate/><geo_licnum/><geo_licdate/><inp_date/><contacts/><banks/>');
select pg_temp.t(121, 1, 'Неизвестный исполнитель (импорт)',
  '<address/><type>120</type><str_licnum/><str_licdate/><geo_licnum/><geo_licdate/><inp_date/><contacts/><banks/>');
select pg_temp.t(343, 1, 'Физическое лицо',
  '<address/><type>120</type><str_licnum/><str_licdate/><geo_licnum/><geo_licdate/><inp_date/><contacts/><banks/>');
select pg_temp.t(10534, 1, 'Прочие организации',
  '<address/><type>120</type><str_licnum/><str_licdate/><geo_licnum/><geo_licdate/><inp_date/><contacts/><banks/>');
-- A surveying organisation with an SRO certificate: the topo orders window lists only organisations
-- with a geo_licnum (PlanOrders.Load, OrderAdd) and cannot open without one.
select pg_temp.t(130, 1, 'Геодезическая служба',
  '<address/><type>124</type><str_licnum/><str_licdate/><geo_licnum>СРО-И-001-28042009</geo_licnum><geo_licdate/><inp_date/><contacts/><banks/>');

-- Work kinds (2), object purposes (3).
select pg_temp.t(201, 2, 'Инженерно-геологические изыскания');
select pg_temp.t(202, 2, 'Инженерно-геодезические изыскания');
select pg_temp.t(203, 2, 'Топографическая съемка');
select pg_temp.t(204, 2, 'Исполнительная съемка');
select pg_temp.t(205, 2, 'Неизвестно');
select pg_temp.t(301, 3, 'Жилое здание');
select pg_temp.t(302, 3, 'Общественное здание');
select pg_temp.t(303, 3, 'Производственное здание');
select pg_temp.t(304, 3, 'Инженерные сети');
select pg_temp.t(305, 3, 'Транспортные сооружения');
select pg_temp.t(306, 3, 'Неизвестно');

-- Request purposes (8); 801 is the "perspective planning" purpose (FundOutPurpPPlanID).
select pg_temp.t(801, 8, 'Перспективное планирование');
select pg_temp.t(802, 8, 'Проектирование');
select pg_temp.t(803, 8, 'Строительство');
select pg_temp.t(804, 8, 'Прочие цели');

-- Geodesy: centre types (10), sign types (11) and classes/ranks (12), each with <type_center> = CL 15
-- network type and <name_center> (as GeoClassifDataImport writes them), file-group types (14,
-- 'Кроки' = sketch), network types (15, 'нивелирование'), network kinds (16), height systems (17),
-- mark states (18).
select pg_temp.t(1001, 10, 'Грунтовый', '<type_center>1502</type_center><name_center>Грунтовый</name_center>');
select pg_temp.t(1002, 10, 'Стенной', '<type_center>1501</type_center><name_center>Стенной</name_center>');
select pg_temp.t(1003, 10, 'Скальный', '<type_center>1503</type_center><name_center>Скальный</name_center>');
select pg_temp.t(1501, 15, 'нивелирование');
select pg_temp.t(1502, 15, 'полигонометрия');
select pg_temp.t(1503, 15, 'триангуляция');
select pg_temp.t(1504, 15, 'неизвестен');
select pg_temp.t(1101, 11, 'Стенной репер', '<type_center>1501</type_center><name_center>Врт.</name_center>');
select pg_temp.t(1102, 11, 'Грунтовый репер', '<type_center>1501</type_center><name_center>Врт.</name_center>');
select pg_temp.t(1103, 11, 'Стенной знак', '<type_center>1502</type_center><name_center>Пл.</name_center>');
select pg_temp.t(1104, 11, 'Пункт триангуляции', '<type_center>1503</type_center><name_center>Тр.</name_center>');
select pg_temp.t(1201, 12, 'I класс', '<type_center>1503</type_center><name_center>I класс</name_center>');
select pg_temp.t(1202, 12, 'II класс', '<type_center>1503</type_center><name_center>II класс</name_center>');
select pg_temp.t(1203, 12, 'III класс', '<type_center>1503</type_center><name_center>III класс</name_center>');
select pg_temp.t(1204, 12, 'IV класс', '<type_center>1503</type_center><name_center>IV класс</name_center>');
select pg_temp.t(1205, 12, '1 разряд', '<type_center>1502</type_center><name_center>1 разряд</name_center>');
select pg_temp.t(1206, 12, '2 разряд', '<type_center>1502</type_center><name_center>2 разряд</name_center>');
select pg_temp.t(1401, 14, 'Кроки');
select pg_temp.t(1402, 14, 'Каталог координат');
select pg_temp.t(1403, 14, 'Прочие файлы');
select pg_temp.t(1601, 16, 'Государственная сеть');
select pg_temp.t(1602, 16, 'Городская сеть');
select pg_temp.t(1603, 16, 'Сеть сгущения');
select pg_temp.t(1701, 17, 'Балтийская система высот');
select pg_temp.t(1702, 17, 'Местная система высот');
select pg_temp.t(1801, 18, 'Сохранён');
select pg_temp.t(1802, 18, 'Утрачен');
select pg_temp.t(1803, 18, 'Не обследован');
-- Topo plan kinds (30), map scales (31: CLT_NAME read by GetScaleIDFromTermin).
select pg_temp.t(3001, 30, 'Топографический план');
select pg_temp.t(3002, 30, 'Исполнительная съемка');
select pg_temp.t(3101, 31, '1:500');
select pg_temp.t(3102, 31, '1:2000');
select pg_temp.t(3103, 31, '1:10000');

-- Compression test deformation kinds (21) and compression test kinds (26).
select pg_temp.t(2101, 21, 'Просадочность');
select pg_temp.t(2102, 21, 'Набухание');
select pg_temp.t(2601, 26, 'Компрессионное сжатие');
select pg_temp.t(2602, 26, 'Трехосное сжатие');

-- Soil colours (4).
select pg_temp.t(401, 4, 'серый');
select pg_temp.t(402, 4, 'темно-серый');
select pg_temp.t(403, 4, 'светло-серый');
select pg_temp.t(404, 4, 'коричневый');
select pg_temp.t(405, 4, 'темно-коричневый');
select pg_temp.t(406, 4, 'бурый');
select pg_temp.t(407, 4, 'желтый');
select pg_temp.t(408, 4, 'желто-серый');
select pg_temp.t(409, 4, 'красно-бурый');
select pg_temp.t(410, 4, 'черный');
select pg_temp.t(411, 4, 'зеленовато-серый');
select pg_temp.t(412, 4, 'сизый');
select pg_temp.t(413, 4, 'голубовато-серый');
select pg_temp.t(414, 4, 'пестроцветный');

-- Log markers of a borehole column (40): Consts.DirectiveTypes are these CLT_IDs, <dir_no> the
-- drawing symbol. 4001 = manual note; 4002..4016 = the automatic markers Dir_02 .. Dir_16.
-- <depth_top>/<depth_bottom>: whether the marker has a top / bottom depth (BorehollProps directive
-- grid; samples have only a depth, the closure none).
select pg_temp.t(4001, 40, 'Примечание', '<dir_no>1</dir_no><depth_top>true</depth_top><depth_bottom>true</depth_bottom>');
select pg_temp.t(4002, 40, 'Уровень подземных вод (напорный)', '<dir_no>2</dir_no><depth_top>true</depth_top><depth_bottom>true</depth_bottom>');
select pg_temp.t(4003, 40, 'Уровень подземных вод', '<dir_no>3</dir_no><depth_top>true</depth_top><depth_bottom>true</depth_bottom>');
select pg_temp.t(4004, 40, 'Образец грунта нарушенной структуры', '<dir_no>4</dir_no><depth_top>true</depth_top><depth_bottom>false</depth_bottom>');
select pg_temp.t(4005, 40, 'Образец грунта ненарушенной структуры', '<dir_no>5</dir_no><depth_top>true</depth_top><depth_bottom>false</depth_bottom>');
select pg_temp.t(4006, 40, 'Проба воды', '<dir_no>6</dir_no><depth_top>true</depth_top><depth_bottom>false</depth_bottom>');
select pg_temp.t(4007, 40, 'Мерзлый (талый) грунт', '<dir_no>7</dir_no><depth_top>true</depth_top><depth_bottom>true</depth_bottom>');
select pg_temp.t(4008, 40, 'Плывунный грунт', '<dir_no>8</dir_no><depth_top>true</depth_top><depth_bottom>true</depth_bottom>');
select pg_temp.t(4009, 40, 'Тиксотропный грунт', '<dir_no>9</dir_no><depth_top>true</depth_top><depth_bottom>true</depth_bottom>');
select pg_temp.t(4010, 40, 'Просадочный (набухающий) грунт', '<dir_no>10</dir_no><depth_top>true</depth_top><depth_bottom>true</depth_bottom>');
select pg_temp.t(4011, 40, 'Текучепластичный грунт', '<dir_no>11</dir_no><depth_top>true</depth_top><depth_bottom>true</depth_bottom>');
select pg_temp.t(4012, 40, 'Насыпной (техногенный) грунт', '<dir_no>12</dir_no><depth_top>true</depth_top><depth_bottom>true</depth_bottom>');
select pg_temp.t(4013, 40, 'Закрытие выработки', '<dir_no>13</dir_no><depth_top>false</depth_top><depth_bottom>false</depth_bottom>');
select pg_temp.t(4016, 40, 'Зондирование ниже забоя скважины', '<dir_no>16</dir_no><depth_top>true</depth_top><depth_bottom>true</depth_bottom>');

-- Test types (24), coordinate systems (25).
select pg_temp.t(2401, 24, 'Физические свойства грунтов');
select pg_temp.t(2402, 24, 'Гранулометрический состав');
select pg_temp.t(2403, 24, 'Химический анализ воды');
select pg_temp.t(2404, 24, 'Химический анализ водной вытяжки');
select pg_temp.t(2405, 24, 'Испытания на срез');
select pg_temp.t(2406, 24, 'Компрессионные испытания');
select pg_temp.t(2407, 24, 'Коррозионная агрессивность');
select pg_temp.t(2408, 24, 'Статическое зондирование');
select pg_temp.t(2409, 24, 'Динамическое зондирование');
select pg_temp.t(2410, 24, 'Штамповые испытания');
select pg_temp.t(2501, 25, 'МСК-64');
select pg_temp.t(2502, 25, 'Местная система координат');

-- Act types (99): <id> = Consts.OrderActTypes value (one digit).
select pg_temp.t(9900, 99, 'Акт приемки топографических материалов', '<id>0</id>');
select pg_temp.t(9901, 99, 'Акт приемки материалов инженерно-геологических изысканий', '<id>1</id>');
select pg_temp.t(9902, 99, 'Акт приемки материалов разбивочных работ', '<id>2</id>');
select pg_temp.t(9903, 99, 'Акт приемки материалов контрольно-исполнительной съемки', '<id>3</id>');
select pg_temp.t(9904, 99, 'Акт приемки материалов периодических контрольных измерений', '<id>4</id>');
select pg_temp.t(9905, 99, 'Акт приемки материалов инженерно-геодезических изысканий', '<id>5</id>');

-- Fund-out: customer types (160), material kinds (170); order-result file groups (180) and file types (190).
select pg_temp.t(16001, 160, 'Юридическое лицо');
select pg_temp.t(16002, 160, 'Физическое лицо');
select pg_temp.t(16003, 160, 'Органы власти');
select pg_temp.t(17001, 170, 'Материалы инженерно-геологических изысканий');
select pg_temp.t(17002, 170, 'Материалы инженерно-геодезических изысканий');
select pg_temp.t(17003, 170, 'Топографические планы');
select pg_temp.t(18001, 180, 'Технический отчет');
select pg_temp.t(18002, 180, 'Графические приложения');
select pg_temp.t(18003, 180, 'Прочие материалы');
select pg_temp.t(19001, 190, 'Текст');
select pg_temp.t(19002, 190, 'Чертеж');
select pg_temp.t(19003, 190, 'Таблица');
select pg_temp.t(19004, 190, 'Изображение');

-- Statistics (GOST 20522): v(N) for rejecting outliers (211, CLT_NAME = N) and Student's
-- coefficients t(K) for one-sided confidence 0.85 and 0.95 (212, CLT_NAME = K = N - 1).
insert into classif.cl_termin (clt_id, cl_id, clt_name, clt_data, status, creator, date_cr)
select 21100 + n, 211, n::text, ('<v_val>' || v || '</v_val>')::xml, 'A', 'garvevel', localtimestamp(0)
  from (values (6,'2.07'),(7,'2.18'),(8,'2.27'),(9,'2.35'),(10,'2.41'),(11,'2.47'),(12,'2.52'),
               (13,'2.56'),(14,'2.60'),(15,'2.64'),(16,'2.67'),(17,'2.70'),(18,'2.73'),(19,'2.75'),
               (20,'2.78'),(21,'2.80'),(22,'2.82'),(23,'2.84'),(24,'2.86'),(25,'2.88'),(26,'2.90'),
               (27,'2.91'),(28,'2.93'),(29,'2.94'),(30,'2.96'),(31,'2.97'),(32,'2.98'),(33,'3.00'),
               (34,'3.01'),(35,'3.02'),(36,'3.03'),(37,'3.04'),(38,'3.05'),(39,'3.06'),(40,'3.07'),
               (41,'3.08'),(42,'3.09'),(43,'3.10'),(44,'3.11'),(45,'3.12'),(46,'3.13'),(47,'3.14'),
               (48,'3.14'),(49,'3.15'),(50,'3.16')) v(n, v);

insert into classif.cl_termin (clt_id, cl_id, clt_name, clt_data, status, creator, date_cr)
select 21200 + k, 212, k::text, ('<c085>' || a || '</c085><c095>' || b || '</c095>')::xml, 'A', 'garvevel', localtimestamp(0)
  from (values (1,'1.96','6.31'),(2,'1.39','2.92'),(3,'1.25','2.35'),(4,'1.19','2.13'),(5,'1.16','2.01'),
               (6,'1.13','1.94'),(7,'1.12','1.90'),(8,'1.11','1.86'),(9,'1.10','1.83'),(10,'1.09','1.81'),
               (11,'1.09','1.80'),(12,'1.08','1.78'),(13,'1.08','1.77'),(14,'1.08','1.76'),(15,'1.07','1.75'),
               (16,'1.07','1.75'),(17,'1.07','1.74'),(18,'1.07','1.73'),(19,'1.07','1.73'),(20,'1.06','1.72'),
               (25,'1.06','1.71'),(30,'1.05','1.70'),(40,'1.05','1.68'),(60,'1.05','1.67')) t(k, a, b);

-- System settings (7): one active row per Unid. Prices are the current price list (roubles);
-- names of the officials are filled in by the administrator (empty until then).
create function pg_temp.s(p_clt_id integer, p_unid text, p_kind text, p_value text, p_name text)
  returns void language sql as $$
    insert into classif.cl_termin (clt_id, cl_id, clt_name, clt_data, status, creator, date_cr)
    values (p_clt_id, 7, p_name,
            ('<Unid>' || p_unid || '</Unid><val_' || p_kind || '>'
             || replace(replace(p_value, '&', '&amp;'), '<', '&lt;') || '</val_' || p_kind || '>')::xml,
            'A', 'garvevel', localtimestamp(0)) $$;

select pg_temp.s(701, 'FOMarkCardCost', 'nmb', '350', 'Стоимость карточки геодезического пункта');
select pg_temp.s(702, 'FOAPPCOST', 'nmb', '150', 'Стоимость приложения к заявке на выдачу');
select pg_temp.s(703, 'FOMapCost', 'nmb', '1200', 'Стоимость выдачи планшета');
select pg_temp.s(704, 'FODocCost', 'nmb', '600', 'Стоимость выдачи документа');
select pg_temp.s(705, 'AddClassifValuesEnable', 'bool', 'true', 'Разрешено пополнение классификаторов');
select pg_temp.s(706, 'UserIDExecForFundOutReps', 'str', '1', 'Исполнители выдачи материалов (USER_ID через запятую)');
select pg_temp.s(707, 'FundOutPurpPPlanID', 'nmb', '801', 'Цель запроса «перспективное планирование»');
select pg_temp.s(708, 'IGSDirector', 'str', '', 'Директор ИГС');
select pg_temp.s(709, 'GGOKGADirector', 'str', '', 'Начальник ГГО КГА');
select pg_temp.s(710, 'GGOKGAMainSpec', 'str', '', 'Главный специалист ГГО КГА');
select pg_temp.s(711, 'DRARARODirector', 'str', '', 'Директор ДРАРАРО');
select pg_temp.s(712, 'DRARAROLeadingSpec', 'str', '', 'Ведущий специалист ДРАРАРО');
select pg_temp.s(713, 'InventCriticalNotCarbHardness', 'bool', 'false', 'Инвентаризация: отсутствие карбонатности критично');
select pg_temp.s(714, 'InventCriticalBoreDate', 'bool', 'true', 'Инвентаризация: отсутствие даты бурения критично');
select pg_temp.s(715, 'StratumCheckDistance', 'nmb', '5', 'Радиус поиска выработок фонда, м');
select pg_temp.s(720, 'TPRaster500Cost', 'nmb', '300', 'Стоимость растра планшета М 1:500');
select pg_temp.s(721, 'TPVector500Cost', 'nmb', '900', 'Стоимость векторного планшета М 1:500');
select pg_temp.s(722, 'TPPaper500Cost', 'nmb', '500', 'Стоимость копии на бумаге планшета М 1:500');
select pg_temp.s(723, 'TPExplication500Cost', 'nmb', '200', 'Стоимость экспликации планшета М 1:500');
select pg_temp.s(724, 'TPSet500Cost', 'nmb', '1500', 'Стоимость комплекта планшета М 1:500');
select pg_temp.s(725, 'TPRaster2000Cost', 'nmb', '600', 'Стоимость растра планшета М 1:2000');
select pg_temp.s(726, 'TPVector2000Cost', 'nmb', '1800', 'Стоимость векторного планшета М 1:2000');
select pg_temp.s(727, 'TPPaper2000Cost', 'nmb', '1000', 'Стоимость копии на бумаге планшета М 1:2000');
select pg_temp.s(728, 'TPSet2000Cost', 'nmb', '3000', 'Стоимость комплекта планшета М 1:2000');
select pg_temp.s(716, 'ActPrTopoMaterials', 'str',
  'Топографические материалы приняты в архив в полном объеме.', 'Акт приемки: топографические материалы');
select pg_temp.s(717, 'ActPrCntrIspMaterials', 'str',
  'Материалы контрольно-исполнительной съемки приняты в архив в полном объеме.', 'Акт приемки: материалы контрольно-исполнительной съемки');
select pg_temp.s(718, 'ActPrGeologMaterials', 'str',
  'Материалы инженерно-геологических изысканий приняты в архив в полном объеме.', 'Акт приемки: материалы инженерно-геологических изысканий');
select pg_temp.s(719, 'ActPrRazbivMaterials', 'str',
  'Материалы разбивочных работ приняты в архив в полном объеме.', 'Акт приемки: материалы разбивочных работ');

-- Soil hatchings (Classif.CL_TEXTURE): TX_KIND 1 soils (CL_SOIL_KIND.CLT_ID, 23_seed_soil.sql),
-- 2 qualifiers; CLT_PATTERN is the profile's hatching, CLT_COLOR 'R;G;B' the ИГЭ colour. An ИГЭ
-- with a glacial geo-index ('g...') takes 34 for 33 and 68 for 67 (ucGeotech). Each has the same
-- blank 16x16 PNG as its image until the real ones are loaded.
insert into classif.cl_texture (clt_id, clt_name, clt_pattern, clt_color, tx_kind, clt_image)
select id, n, pat, col, k, decode('iVBORw0KGgoAAAANSUhEUgAAABAAAAAQCAIAAACQkWg2AAAAFElEQVR42mP4TyJgGNUwqmH4agAAr639H23ooMoAAAAASUVORK5CYII=', 'base64')
  from (values
  (31, 'Песок', 'sand', '255;255;170', 1),
  (32, 'Крупнообломочный грунт', 'gravel', '230;200;150', 1),
  (33, 'Суглинок', 'loam', '210;170;120', 1),
  (34, 'Суглинок моренный', 'loam_moraine', '200;150;110', 1),
  (35, 'Глина', 'clay', '170;190;210', 1),
  (36, 'Торф', 'peat', '120;90;60', 1),
  (37, 'Ил, сапропель', 'silt', '150;160;140', 1),
  (38, 'Насыпной грунт', 'fill', '191;191;191', 1),
  (39, 'Почвенно-растительный слой', 'topsoil', '150;110;70', 1),
  (67, 'Супесь', 'sandy_loam', '240;210;150', 1),
  (68, 'Супесь моренная', 'sandy_loam_moraine', '225;190;130', 1),
  (81, 'Включения гравия и гальки', 'gravel_incl', null, 2),
  (82, 'Растительные остатки', 'plant_remains', null, 2),
  (83, 'Прослои песка', 'sand_layers', null, 2)) v(id, n, pat, col, k);
select setval(pg_get_serial_sequence('classif.cl_texture', 'clt_id'), 100);

-- Address prefixes: Saint Petersburg and the "unknown" fallback ('%неизвестно%'). Addresses with
-- PRF_ID = 0 have no prefix row (their ADR_PRINT shows instead).
insert into classif.prefiks (prf_id, prf_name, prf_status) values
  (1, 'Санкт-Петербург', 'A'),
  (2, 'неизвестно', 'A');

-- Administrative districts of Saint Petersburg.
insert into classif.cl_adm_district (adm_id, adm_name)
select row_number() over (), n from unnest(array[
  'Адмиралтейский', 'Василеостровский', 'Выборгский', 'Калининский', 'Кировский', 'Колпинский',
  'Красногвардейский', 'Красносельский', 'Кронштадтский', 'Курортный', 'Московский', 'Невский',
  'Петроградский', 'Петродворцовый', 'Приморский', 'Пушкинский', 'Фрунзенский', 'Центральный']) n;

-- Units: 22 kgf/cm2, 23 MPa, 24 kPa (static sounding readings), coordinate units.
insert into classif.cl_unit (clu_id, clu_code, clu_note) values
  (1, 'м', 'метр'),
  (2, 'мм', 'миллиметр'),
  (3, 'см', 'сантиметр'),
  (22, 'кгс/см2', 'килограмм-сила на квадратный сантиметр'),
  (23, 'МПа', 'мегапаскаль'),
  (24, 'кПа', 'килопаскаль');

select setval(pg_get_serial_sequence('classif.cl_termin', 'clt_id'), 100000);
select setval(pg_get_serial_sequence('classif.prefiks', 'prf_id'), (select max(prf_id) from classif.prefiks));
select setval(pg_get_serial_sequence('classif.cl_adm_district', 'adm_id'), (select max(adm_id) from classif.cl_adm_district));
select setval(pg_get_serial_sequence('classif.cl_unit', 'clu_id'), 100);
\o
