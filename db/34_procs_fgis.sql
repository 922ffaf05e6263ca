-- FGIS exchange codes of the soil layer sheet (Sloi: i_A kind, i_B colour, i_C .. i_F subkinds of
-- the soil group types 1..4, i_G geological index, i_Grng filler kind, i_H1..6 qualifiers), mapped
-- to this database's classifiers through classif.cl_fgis_code. TYPE (NoteOrderType) is accepted
-- for every caller (Common = 1); code 0 / NULL means "none".
set search_path = dbo, main, classif, admin, geo, public;

create function dbo.fgis_code(p_kind text, p_ref integer, p_scope integer default 0) returns integer
  language sql stable as $$
    select fc_code from classif.cl_fgis_code
     where fc_kind = p_kind and ref_id = p_ref and fc_scope = coalesce(p_scope, 0)
     order by fc_code limit 1 $$;

create function dbo.fgis_ref(p_kind text, p_code integer, p_scope integer default 0) returns integer
  language sql stable as $$
    select ref_id from classif.cl_fgis_code
     where fc_kind = p_kind and fc_code = p_code and fc_scope = coalesce(p_scope, 0) and coalesce(p_code, 0) <> 0 $$;

-- dbo.uspFoxGisEncode(@TYPE, @SD_ID): the FGIS codes of a soil description (0 = none; i_C NULL
-- when the kind has no grain subkind).
create function dbo.uspfoxgisencode(type integer, sd_id integer)
  returns table ("i_A" integer, "i_B" integer, "i_C" integer, "i_D" integer, "i_E" integer, "i_F" integer,
                 "i_G" integer, "i_Grnd" integer, "i_H_1" integer, "i_H_2" integer, "i_H_3" integer,
                 "i_H_4" integer, "i_H_5" integer, "i_H_6" integer)
  language sql stable as $$
    with d as (select * from main.soil_description where sd_id = $2),
    a as (select dbo.fgis_code('A', d.sk_id_base) as code from d),
    sub as (
      select g.sgt_id, min(dbo.fgis_code(chr(ascii('C') + g.sgt_id - 1), s.ss_id, (select code from a))) as code
        from d
        join main.soil_descr_subkind_base b on b.sd_id = d.sd_id
        join classif.cl_soil_subkind s on s.ss_id = b.ss_id
        join classif.cl_soil_group g on g.sg_id = s.sg_id
       group by g.sgt_id),
    adj as (
      select array_agg(dbo.fgis_code('H', x.ssa_id) order by x.sa_order nulls last, x.ssa_id) as codes
        from d join main.soil_description_subkind_adj x on x.sd_id = d.sd_id)
    select coalesce((select code from a), 0),
           coalesce(dbo.fgis_code('B', d.clt_id_color), 0),
           (select code from sub where sgt_id = 1),
           coalesce((select code from sub where sgt_id = 2), 0),
           coalesce((select code from sub where sgt_id = 3), 0),
           coalesce((select code from sub where sgt_id = 4), 0),
           coalesce(dbo.fgis_code('G', d.gi_id), 0),
           coalesce(dbo.fgis_code('GRNG', d.sk_id_filler), 0),
           coalesce((select codes[1] from adj), 0), coalesce((select codes[2] from adj), 0),
           coalesce((select codes[3] from adj), 0), coalesce((select codes[4] from adj), 0),
           coalesce((select codes[5] from adj), 0), coalesce((select codes[6] from adj), 0)
      from d $$;

-- dbo.uspFoxGisDecode(@TYPE, @SKA, @SKB, @SKC, @SKD, @SKE, @ID, @SKG, @SKGRNG, @SKF): the
-- classifier ids of FGIS codes (SKA = i_A kind, SKB = i_G geological index, SKC/SKD/SKE/SKF =
-- i_C..i_F subkinds, SKG = i_B colour, SKGRNG = i_Grng filler kind; ID unused).
create function dbo.uspfoxgisdecode(type integer default 1, ska integer default 0, skb integer default 0,
                                    skc integer default 0, skd integer default 0, ske integer default 0,
                                    id integer default 0, skg integer default 0, skgrng integer default 0,
                                    skf integer default 0)
  returns table ("CLT_ID_COLOR" integer, "GI_ID" integer, "SK_ID_BASE" integer, "SS_ID_BASE_1" integer,
                 "SS_ID_BASE_2" integer, "SS_ID_BASE_3" integer, "SS_ID_BASE_4" integer, "SS_ID_BASE_5" integer,
                 "SK_ID_FILLER" integer, "SS_ID_FILL_1" integer, "SS_ID_FILL_2" integer, "SS_ID_FILL_3" integer,
                 "SS_ID_FILL_4" integer)
  language sql stable as $$
    select dbo.fgis_ref('B', $8), dbo.fgis_ref('G', $3), dbo.fgis_ref('A', $2),
           dbo.fgis_ref('C', $4, $2), dbo.fgis_ref('D', $5, $2), dbo.fgis_ref('E', $6, $2), dbo.fgis_ref('F', $10, $2),
           null::integer,
           dbo.fgis_ref('GRNG', $9), null::integer, null::integer, null::integer, null::integer $$;

-- dbo.uspFoxGisDecodeAdj(@TYPE, @SKA, @ADJ_CLASS_ID): the qualifier (SSA_ID) of an FGIS
-- qualifier code; no row when unknown.
create function dbo.uspfoxgisdecodeadj(type integer default 1, ska integer default 0, adj_class_id integer default 0)
  returns table ("SSA_ID" integer)
  language sql stable as $$
    select r from (select dbo.fgis_ref('H', $3) as r) q where r is not null $$;
