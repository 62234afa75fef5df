-- Rows every cost database holds: version, languages, norms and the neutral catalogue rows.

INSERT INTO RMI_CAD_DB_PROPERTY (ID, NAME, VALUE) VALUES
    (1, 'VERSION_MAJOR', 1),
    (2, 'VERSION_MINOR', 0);

-- Language tree: master (parent -1), main languages (1-9), system regions (10-99), user regions (100+).
INSERT INTO RMI_LANGUAGE (LANGUAGE_ID, NAME, DESCRIPTION, PARENT_ID) VALUES
    (0, 'MASTER', 'Master', -1),
    (1, 'DE', 'Deutsch', 0),
    (2, 'EN', 'English', 0),
    (3, 'FR', 'Français', 0),
    (10, 'DE-CH', 'Deutsch (Schweiz)', 1),
    (11, 'DE-AT', 'Deutsch (Österreich)', 1),
    (12, 'DE-DE', 'Deutsch (Deutschland)', 1),
    (20, 'EN-US', 'English (US)', 2),
    (21, 'EN-UK', 'English (UK)', 2),
    (30, 'FR-CH', 'Français (Suisse)', 3),
    (31, 'FR-FR', 'Français (France)', 3),
    (100, 'DE-CH', 'Deutsch (Schweiz)', 10),
    (101, 'DE-AT', 'Deutsch (Österreich)', 11),
    (102, 'DE-DE', 'Deutsch (Deutschland)', 12),
    (200, 'EN-US', 'English (US)', 20),
    (201, 'EN-UK', 'English (UK)', 21),
    (300, 'FR-CH', 'Français (Suisse)', 30),
    (301, 'FR-FR', 'Français (France)', 31);

-- Norms in the master language; the German rows name the norms for the German languages.
INSERT INTO RMI_NORM (NORM_ID, NAME, DESCRIPTION, LANGUAGE_ID) VALUES
    (0, 'NONE', 'No norm', 0),
    (2, 'DIN', 'DIN 276', 0),
    (3, 'SIAD', 'SIA (German)', 0),
    (4, 'SIAF', 'SIA (French)', 0),
    (5, 'FRANCAIS', 'French norm', 0),
    (6, 'ENGLISH', 'English norm', 0),
    (8, 'OENORM2011', 'ÖNORM B 1801 (2011)', 0),
    (9, 'DIN2016', 'DIN 276 (2016)', 0),
    (3, 'SIA D', 'SIA (Deutsch)', 1);

-- Neutral catalogue rows (norm 0, master language).
INSERT INTO RMI_CAD_OBJECT_KIND (OBJECT_KIND_ID, NAME, DESCRIPTION, NORM_ID, LANGUAGE_ID) VALUES
    (1, 'none', '', 0, 0);

INSERT INTO RMI_CAD_ATTRIBUTE_ID (ATTRIBUTE_ID, NAME, DESCRIPTION, NORM_ID, LANGUAGE_ID) VALUES
    (1, 'none', '', 0, 0),
    (2, 'material', '', 0, 0),
    (3, 'material_group', '', 0, 0),
    (4, 'material_info', '', 0, 0),
    (5, 'cover_material_info', '', 0, 0),
    (6, 'sill_inside_material', '', 0, 0),
    (7, 'sill_outside_material', '', 0, 0),
    (8, 'is_free_object', '', 0, 0);

INSERT INTO RMI_CAD_ATTRIBUTE_VALUE (ATTRIBUTE_VALUE_ID, ATTRIBUTE_ID, OBJECT_KIND_ID, NAME, LANGUAGE_ID) VALUES
    (1, 8, 1, 'yes', 0);

INSERT INTO RMI_CAD_TYPE_ID (TYPE_ID, NAME, DESCRIPTION, OBJECT_KIND_ID) VALUES
    (0, '', '', 0);
