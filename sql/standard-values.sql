-- The standard-value tables (ar_*) that the standard-values editor shows and the converter writes.
-- Loaded into the program's database, the test database and the legacy database (DSN-AR).
-- Inferred: table names from src/StandardValues; the key columns are the ones ArStdValuesConverter
-- matches rows by (the converter's command builder needs them as primary keys); the other columns
-- follow the columns the editor's grids show (FormStandardValue: AddColumn indexes). Lengths in
-- metres, pipe and shaft dimensions in millimetres.

-- Walls, windows, doors: one column each, the standard value itself.
CREATE TABLE ar_wall_std_width (
    WALL_WIDTH numeric(8,3) NOT NULL,
    PRIMARY KEY (WALL_WIDTH)
);

CREATE TABLE ar_window_std_width (
    WINDOW_WIDTH numeric(8,3) NOT NULL,
    PRIMARY KEY (WINDOW_WIDTH)
);

-- Sill height of a window above the floor.
CREATE TABLE ar_window_std_start (
    WINDOW_START numeric(8,3) NOT NULL,
    PRIMARY KEY (WINDOW_START)
);

CREATE TABLE ar_door_std_width (
    DOOR_WIDTH numeric(8,3) NOT NULL,
    PRIMARY KEY (DOOR_WIDTH)
);

CREATE TABLE ar_door_std_height (
    DOOR_HEIGHT numeric(8,3) NOT NULL,
    PRIMARY KEY (DOOR_HEIGHT)
);

-- Named by the editor as the titles of its room-use and room-code grids; those grids read and
-- write RMI_ROOM_USE and RMI_ROOM_CODE through the data layer.
CREATE TABLE ar_room_use (
    CODE varchar(255) NOT NULL,
    TEXT varchar(255) NOT NULL DEFAULT '',
    PRIMARY KEY (CODE)
);

CREATE TABLE ar_room_code (
    CODE varchar(255) NOT NULL,
    TEXT varchar(255) NOT NULL DEFAULT '',
    PRIMARY KEY (CODE)
);

-- Sewers: pipe materials, clear widths (nominal diameters) and shafts.
CREATE TABLE ar_bs_material (
    MATERIAL varchar(64) NOT NULL,
    PRIMARY KEY (MATERIAL)
);

CREATE TABLE ar_bs_line_dim (
    LINE_DIM integer NOT NULL,
    PRIMARY KEY (LINE_DIM)
);

-- The id columns of this table, ar_imp_doorsymbol and ar_imp_wall are plain integers: the converter stores a
-- legacy row with its id, so that a later run finds it by that id (the command builder leaves a serial or
-- identity column out of the INSERT it derives, and the database would number the row anew). A row inserted
-- without an id, as the editor inserts them (it hides the id column: here it shows columns 1 to 5), gets the
-- highest id of its table plus one.
CREATE TABLE ar_bs_sewer_dims (
    SEWER_DIMS_ID integer NOT NULL,
    DESCRIPTION varchar(255) NOT NULL DEFAULT '',
    INNER_DIAMETER integer NOT NULL DEFAULT 0,
    WALL_THICKNESS integer NOT NULL DEFAULT 0,
    BOTTOM_THICKNESS integer NOT NULL DEFAULT 0,
    COVER_DIAMETER integer NOT NULL DEFAULT 0,
    PRIMARY KEY (SEWER_DIMS_ID)
);

-- The trigger of the three tables: its argument names the id column.
CREATE FUNCTION ar_next_id() RETURNS trigger AS $$
DECLARE
    next_id integer;
BEGIN
    IF to_jsonb(NEW) ->> TG_ARGV[0] IS NULL THEN
        EXECUTE format('SELECT COALESCE(MAX(%I), 0) + 1 FROM %I', TG_ARGV[0], TG_TABLE_NAME) INTO next_id;
        NEW := jsonb_populate_record(NEW, jsonb_build_object(TG_ARGV[0], next_id));
    END IF;
    RETURN NEW;
END;
$$ LANGUAGE plpgsql;
CREATE TRIGGER ar_bs_sewer_dims_next_id BEFORE INSERT ON ar_bs_sewer_dims FOR EACH ROW EXECUTE FUNCTION ar_next_id('sewer_dims_id');

-- Data exchange import: parameters for imported doors and windows, door symbols and wall kinds.
CREATE TABLE ar_imp_door (
    PARAMNAME varchar(64) NOT NULL,
    PARAMVALUE varchar(255) NOT NULL DEFAULT '',
    PRIMARY KEY (PARAMNAME)
);

CREATE TABLE ar_imp_window (
    PARAMNAME varchar(64) NOT NULL,
    PARAMVALUE varchar(255) NOT NULL DEFAULT '',
    PRIMARY KEY (PARAMNAME)
);

CREATE TABLE ar_imp_doorsymbol (
    ID integer NOT NULL,
    SYMBOL varchar(64) NOT NULL DEFAULT '',
    DOOR_TYPE varchar(255) NOT NULL DEFAULT '',
    LEAVES integer NOT NULL DEFAULT 1,
    PRIMARY KEY (ID)
);

CREATE TRIGGER ar_imp_doorsymbol_next_id BEFORE INSERT ON ar_imp_doorsymbol FOR EACH ROW EXECUTE FUNCTION ar_next_id('id');

CREATE TABLE ar_imp_wall (
    ID integer NOT NULL,
    IMPORT_NAME varchar(64) NOT NULL DEFAULT '',
    WALL_KIND varchar(255) NOT NULL DEFAULT '',
    PRIMARY KEY (ID)
);

CREATE TRIGGER ar_imp_wall_next_id BEFORE INSERT ON ar_imp_wall FOR EACH ROW EXECUTE FUNCTION ar_next_id('id');

-- Room uses and room codes after DIN 277 (copied by the converter, not shown by the editor).
CREATE TABLE ar_room_277_codes (
    CODE varchar(16) NOT NULL,
    TEXT varchar(255) NOT NULL DEFAULT '',
    PRIMARY KEY (CODE)
);

CREATE TABLE ar_room_277_use (
    CODE varchar(16) NOT NULL,
    TEXT varchar(255) NOT NULL DEFAULT '',
    PRIMARY KEY (CODE)
);

-- The converter names WINDOW_START as this table's key but does not copy the table; nothing reads it.
CREATE TABLE ar_std_param (
    WINDOW_START numeric(8,3) NOT NULL,
    PRIMARY KEY (WINDOW_START)
);

-- Messages for database errors in the editor's grids: a SQLSTATE (or a native error number or a
-- part of the error text) and the text shown instead of the error.
CREATE TABLE ar_text_std_msg (
    MSG_KEY varchar(64) NOT NULL,
    MSG_TEXT varchar(255) NOT NULL DEFAULT '',
    PRIMARY KEY (MSG_KEY)
);

INSERT INTO ar_text_std_msg (MSG_KEY, MSG_TEXT) VALUES
    ('23505', 'Dieser Wert ist schon vorhanden.'),
    ('23502', 'Ein Wert fehlt.'),
    ('22003', 'Der Wert ist zu gross.'),
    ('22001', 'Der Text ist zu lang.');

INSERT INTO ar_wall_std_width (WALL_WIDTH) VALUES
    (0.100), (0.125), (0.150), (0.175), (0.200), (0.250), (0.300);

INSERT INTO ar_window_std_width (WINDOW_WIDTH) VALUES
    (0.600), (0.800), (1.000), (1.200), (1.500);

INSERT INTO ar_window_std_start (WINDOW_START) VALUES
    (0.000), (0.500), (0.900), (1.000);

INSERT INTO ar_door_std_width (DOOR_WIDTH) VALUES
    (0.700), (0.800), (0.900), (1.000);

INSERT INTO ar_door_std_height (DOOR_HEIGHT) VALUES
    (2.000), (2.100), (2.200);

INSERT INTO ar_bs_material (MATERIAL) VALUES
    ('PVC'), ('PE'), ('Beton'), ('Steinzeug');

INSERT INTO ar_bs_line_dim (LINE_DIM) VALUES
    (100), (125), (150), (200), (250);

INSERT INTO ar_bs_sewer_dims (SEWER_DIMS_ID, DESCRIPTION, INNER_DIAMETER, WALL_THICKNESS, BOTTOM_THICKNESS, COVER_DIAMETER) VALUES
    (1, 'Kontrollschacht DN 600', 600, 100, 150, 600),
    (2, 'Kontrollschacht DN 800', 800, 120, 200, 600),
    (3, 'Kontrollschacht DN 1000', 1000, 120, 200, 600);

INSERT INTO ar_imp_door (PARAMNAME, PARAMVALUE) VALUES
    ('FRAME_WIDTH', '0.060'),
    ('LEAF_THICKNESS', '0.040'),
    ('THRESHOLD', '0.000');

INSERT INTO ar_imp_window (PARAMNAME, PARAMVALUE) VALUES
    ('FRAME_WIDTH', '0.080'),
    ('SILL_DEPTH', '0.200'),
    ('GLASS_THICKNESS', '0.024');

INSERT INTO ar_imp_doorsymbol (ID, SYMBOL, DOOR_TYPE, LEAVES) VALUES
    (1, 'T1', 'Drehflügeltür', 1),
    (2, 'T2', 'Drehflügeltür zweiflüglig', 2),
    (3, 'TS', 'Schiebetür', 1);

INSERT INTO ar_imp_wall (ID, IMPORT_NAME, WALL_KIND) VALUES
    (1, 'AW', 'Aussenwand'),
    (2, 'IW', 'Innenwand'),
    (3, 'TW', 'Trennwand');

INSERT INTO ar_room_277_use (CODE, TEXT) VALUES
    ('1', 'Wohnen und Aufenthalt'),
    ('2', 'Büroarbeit'),
    ('9', 'Verkehrserschliessung und -sicherung');

INSERT INTO ar_room_277_codes (CODE, TEXT) VALUES
    ('1.1', 'Wohnräume'),
    ('2.1', 'Büroräume'),
    ('9.1', 'Flure, Hallen');
