-- Functions of the cost database that the add-in calls (DatabaseStatus checks that all four exist).

-- Reserves the next block of step keys of a table in one key range and returns its upper end;
-- the caller hands out LAST_ID - step + 1 up to LAST_ID.
CREATE FUNCTION get_new_limit(table_name text, range_id integer, step integer) RETURNS integer AS $$
DECLARE
    new_limit integer;
BEGIN
    UPDATE RMI_CAD_LAST_ID SET LAST_ID = LAST_ID + step
        WHERE RMI_CAD_LAST_ID.TABLE_NAME = get_new_limit.table_name AND RMI_CAD_LAST_ID.RANGE_ID = get_new_limit.range_id
        RETURNING LAST_ID INTO new_limit;
    IF new_limit IS NULL THEN
        RAISE EXCEPTION 'no last id of table % in range %', table_name, range_id;
    END IF;
    RETURN new_limit;
END;
$$ LANGUAGE plpgsql;

-- One new key of a table in one key range.
CREATE FUNCTION get_new_id(table_name text, range_id integer) RETURNS integer AS $$
    SELECT get_new_limit(table_name, range_id, 1);
$$ LANGUAGE sql;

-- The next docu number of an object kind on a storey of a project variant.
CREATE FUNCTION get_new_docu_text(project_id integer, variant_id integer, storey_id integer, object_kind_id integer) RETURNS integer AS $$
    INSERT INTO RMI_CAD_DOCU_TEXT (PROJECT_ID, VARIANT_ID, STOREY_ID, OBJECT_KIND_ID, LAST_DOCU_NR)
        VALUES (project_id, variant_id, storey_id, object_kind_id, 1)
        ON CONFLICT (PROJECT_ID, VARIANT_ID, STOREY_ID, OBJECT_KIND_ID)
        DO UPDATE SET LAST_DOCU_NR = RMI_CAD_DOCU_TEXT.LAST_DOCU_NR + 1
        RETURNING LAST_DOCU_NR;
$$ LANGUAGE sql;

-- The next surrogate id of an object name in a project variant.
CREATE FUNCTION get_new_surrogate_id(project_id integer, variant_id integer, object_name text) RETURNS integer AS $$
DECLARE
    new_id integer;
BEGIN
    UPDATE RMI_CAD_SURROGATE SET SURROGATE_ID = SURROGATE_ID + 1
        WHERE RMI_CAD_SURROGATE.PROJECT_ID = get_new_surrogate_id.project_id
          AND RMI_CAD_SURROGATE.VARIANT_ID = get_new_surrogate_id.variant_id
          AND RMI_CAD_SURROGATE.OBJECT_NAME = get_new_surrogate_id.object_name
        RETURNING SURROGATE_ID INTO new_id;
    IF new_id IS NULL THEN
        new_id := 1;
        INSERT INTO RMI_CAD_SURROGATE (PROJECT_ID, VARIANT_ID, OBJECT_NAME, SURROGATE_ID)
            VALUES (project_id, variant_id, object_name, new_id);
    END IF;
    RETURN new_id;
END;
$$ LANGUAGE plpgsql;
