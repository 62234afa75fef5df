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

-- Object and value kinds, their relations, wall materials, crafts and craft options (norm SIAD).
INSERT INTO RMI_CAD_OBJECT_KIND (OBJECT_KIND_ID, NAME, DESCRIPTION, NORM_ID, LANGUAGE_ID) VALUES
    (10, 'wall', '', 0, 0),
    (10, 'Wand', '', 0, 1),
    (11, 'window', '', 0, 0),
    (11, 'Fenster', '', 0, 1),
    (12, 'slab', '', 0, 0),
    (12, 'Decke', '', 0, 1);

INSERT INTO RMI_CAD_VALUE_KIND (VALUE_KIND_ID, NAME, DESCRIPTION, NORM_ID, LANGUAGE_ID) VALUES
    (100, 'area', '', 0, 0),
    (100, 'Fläche', '', 0, 1),
    (101, 'volume', '', 0, 0),
    (101, 'Volumen', '', 0, 1);

INSERT INTO RMI_OBJECT_ATTR_SEL (OBJECT_KIND_ID, ATTRIBUTE_ID) VALUES
    (10, 2),
    (11, 2);

INSERT INTO RMI_OBJECT_VALUE_SEL (OBJECT_KIND_ID, VALUE_KIND_ID) VALUES
    (10, 100),
    (10, 101),
    (11, 100),
    (12, 100),
    (12, 101);

INSERT INTO RMI_CAD_ATTRIBUTE_VALUE (ATTRIBUTE_VALUE_ID, ATTRIBUTE_ID, OBJECT_KIND_ID, NAME, LANGUAGE_ID) VALUES
    (2, 2, 10, 'concrete', 0),
    (2, 2, 10, 'Beton', 1),
    (3, 2, 10, 'brick', 0),
    (3, 2, 10, 'Ziegel', 1),
    (3, 2, 10, 'Backstein', 10);

INSERT INTO RMI_CAD_CRAFT (CRAFT_ID, NAME, LANGUAGE_ID, LANGUAGE_STATE) VALUES
    (1, 'shell', 0, 0),
    (1, 'Rohbau', 1, 0),
    (2, 'finishing', 0, 0),
    (2, 'Ausbau', 1, 0),
    (3, 'demolition', 0, 0),
    (3, 'Abbruch', 10, 1);

INSERT INTO RMI_CAD_OPTION (NORM_ID, CRAFT_ID, OBJECT_KIND_ID, VALUE_KIND_ID, VALUE, DELETED) VALUES
    (3, 1, 10, 100, 1, false),
    (3, 1, 10, 101, 1, false),
    (3, 1, 12, 100, 1, false),
    (3, 1, 12, 101, 0.5, false),
    (3, 2, 10, 100, 1, false),
    (3, 2, 11, 100, 1, false),
    (3, 2, 12, 101, 1, true);

-- A roof with material attributes, substitution values and rules, rules of kind 1, room uses and codes.
INSERT INTO RMI_CAD_OBJECT_KIND (OBJECT_KIND_ID, NAME, DESCRIPTION, NORM_ID, LANGUAGE_ID) VALUES
    (14, 'roof', '', 0, 0);

INSERT INTO RMI_OBJECT_ATTR_SEL (OBJECT_KIND_ID, ATTRIBUTE_ID) VALUES
    (14, 2),
    (14, 3),
    (14, 4),
    (14, 5);

INSERT INTO RMI_CAD_SUBST_VALUE (VALUE_ID, ATTRIBUTE_ID, VALUE, LANGUAGE_ID, LANGUAGE_STATE) VALUES
    (1, 2, 'concrete', 0, 0),
    (1, 2, 'Beton', 1, 0),
    (2, 2, 'brick masonry', 0, 0),
    (2, 2, 'Mauerwerk Backstein', 1, 0),
    (2, 2, 'Backsteinmauerwerk', 10, 0),
    (3, 2, 'clay tile', 0, 0),
    (3, 2, 'Tonziegel', 1, 0),
    (4, 2, 'Backstein', 1, 0),
    (5, 2, 'Biberschwanz', 10, 0);

INSERT INTO RMI_CAD_SUBST_RULE (VALUE_ID, VALUE_SUBST_ID) VALUES
    (4, 2),
    (5, 3);

INSERT INTO RMI_CAD_RULE (RULE_ID, RULE_KIND, LANGUAGE_ID, LANGUAGE_STATE) VALUES
    (1, 1, 1, 0),
    (1, 1, 10, 0),
    (2, 1, 1, 0);

INSERT INTO RMI_CAD_RULE_PARAMETER (RULE_ID, PARAM_NO, PARAM_NAME, PARAM_VALUE, LANGUAGE_ID, LANGUAGE_STATE) VALUES
    (1, 1, 'subst_rule_id', '1', 1, 0),
    (1, 2, 'object_kind', 'roof', 1, 0),
    (1, 1, 'subst_rule_id', '3', 10, 0),
    (1, 2, 'object_kind', 'roof', 10, 0),
    (2, 1, 'subst_rule_id', '2', 1, 0),
    (2, 2, 'object_kind', 'wall', 1, 0);

INSERT INTO RMI_ROOM_USE (CODE, TEXT, NORM_ID, STATE) VALUES
    ('1', 'Wohnen', 3, 0),
    ('2', 'Büro', 3, 0),
    ('3', 'Lager', 3, 1),
    ('1', 'Residential', 0, 0),
    ('3', 'Storage', 0, 0),
    ('4', 'AR#4101#Verkehrsfläche', 0, 0);

INSERT INTO RMI_ROOM_CODE (CODE, TEXT, NORM_ID, STATE, TYPE) VALUES
    ('1', 'Wohnen und Aufenthalt', 3, 0, 1),
    ('1.1', 'Wohnräume', 3, 0, 2),
    ('1.2', 'AR#4111#Gemeinschaftsräume', 3, 0, 2),
    ('1.3', 'Pausenräume', 3, 1, 2),
    ('1.1', 'Living rooms', 0, 0, 2),
    ('1.4', 'Warteräume', 0, 0, 2),
    ('2', 'Büroarbeit', 3, 0, 1),
    ('2.1', 'Büroräume', 3, 0, 2);
