-- Rows of the legacy standard-values database (DSN-AR) for the converter to copy. The database is
-- built from standard-values.sql first, so it holds the rows every database has; these are the
-- values maintained since, which the program's databases do not have yet.

INSERT INTO ar_wall_std_width (WALL_WIDTH) VALUES
    (0.350), (0.400);

INSERT INTO ar_door_std_width (DOOR_WIDTH) VALUES
    (1.200);

INSERT INTO ar_window_std_start (WINDOW_START) VALUES
    (1.100);

INSERT INTO ar_bs_material (MATERIAL) VALUES
    ('PP'), ('Guss');

INSERT INTO ar_bs_line_dim (LINE_DIM) VALUES
    (300);

INSERT INTO ar_bs_sewer_dims (SEWER_DIMS_ID, DESCRIPTION, INNER_DIAMETER, WALL_THICKNESS, BOTTOM_THICKNESS, COVER_DIAMETER) VALUES
    (7, 'Kontrollschacht DN 1200', 1200, 150, 250, 600);

INSERT INTO ar_imp_door (PARAMNAME, PARAMVALUE) VALUES
    ('DOOR_LINING', '0.020');

INSERT INTO ar_imp_window (PARAMNAME, PARAMVALUE) VALUES
    ('SILL_OVERHANG', '0.030');

INSERT INTO ar_imp_doorsymbol (ID, SYMBOL, DOOR_TYPE, LEAVES) VALUES
    (6, 'TP', 'Pendeltür', 2);

INSERT INTO ar_imp_wall (ID, IMPORT_NAME, WALL_KIND) VALUES
    (5, 'SW', 'Schallschutzwand');

INSERT INTO ar_room_277_use (CODE, TEXT) VALUES
    ('3', 'Produktion, Hand- und Maschinenarbeit, Forschung und Entwicklung');

INSERT INTO ar_room_277_codes (CODE, TEXT) VALUES
    ('3.1', 'Werkhallen'),
    ('9.2', 'Treppen');
