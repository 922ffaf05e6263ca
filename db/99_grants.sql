-- The app's login works on every object of the schemas (loaded last, after every object exists).
grant usage on schema main, classif, admin, geo, dbo, public to garvevel;
grant select, insert, update, delete on all tables in schema main, classif, admin, geo, dbo to garvevel;
grant usage, select, update on all sequences in schema main, classif, admin, geo, dbo to garvevel;
grant execute on all functions in schema main, classif, admin, geo, dbo to garvevel;
