-- Users, roles and the fixed rows of Main that the screens expect.
set search_path = dbo, main, classif, admin, geo, public;
\o /dev/null

-- Database roles named by Admin.DB_ROLE (IS_MEMBER(ROLE_ID)); the app's login is a member.
do $$
declare r text;
begin
  foreach r in array array['gv_archive', 'gv_admin'] loop
    if not exists (select 1 from pg_roles where rolname = r) then
      execute format('create role %I nologin', r);
    end if;
    execute format('grant %I to garvevel', r);
  end loop;
end $$;

insert into admin.db_role (role_id, role_name) values
  ('gv_archive', 'Сотрудник архива'),
  ('gv_admin', 'Администратор архива');

-- Tasks the program checks with Utils.UserTaskAccess (t_P219: inventory of an order result).
insert into admin.db_role_task (role_id, t_id) values
  ('gv_archive', 't_P219'),
  ('gv_admin', 't_P219');

insert into admin.department (dep_id, name, sname) values
  (1, 'Отдел инженерно-геологического архива', 'Архив');
insert into admin.cl_position (position_id, name) values
  (1, 'Ведущий специалист');

-- The app's login (App.config) as a user with department, position and roles.
insert into admin.users (user_id, login, surname, name, patronymic, status, dep_id, position_id) values
  (1, 'garvevel', 'Архивариус', 'Гарвевел', null, 'A', 1, 1);

select setval(pg_get_serial_sequence('admin.users', 'user_id'), 1);
select setval(pg_get_serial_sequence('admin.department', 'dep_id'), 1);
select setval(pg_get_serial_sequence('admin.cl_position', 'position_id'), 1);

-- ORDER_ID 0: the placeholder order that owns the addresses of geodetic stations.
insert into main.orders (order_id, clt_id_executor, clt_id_obj_purp, clt_id_work_kind, order_perm_num,
                         order_type, order_cust, status, creator, date_cr)
values (0, 1, 1, 1, '0', 1, 'Адреса геодезических пунктов', 'A', 'garvevel', localtimestamp(0));

-- Fallback networks of the geopoint data import (geoPointsDBHelper.GetUnknownNetIdForImport);
-- GN_TYPE = the CL 15 network type.
insert into main.gbase_network (id, gn_name, gn_type, is_actual) values
  (1, 'Неизвестный тип сети (импорт данных Геопунктов: нивелирование)', 1501, true),
  (2, 'Неизвестный тип сети (импорт данных Геопунктов: полигонометрия)', 1502, true),
  (3, 'Неизвестный тип сети (импорт данных Геопунктов: триангуляция)', 1503, true);
select setval('main.seq_gbase_network', 3);
\o
