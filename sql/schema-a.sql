-- Schema of the CAD tables of group a. Column names and types follow the data providers in
-- src/Provider/Cad.

-- Inferred: table and column names (by analogy with RMI_CAD_OBJECT_KIND).
CREATE TABLE RMI_CAD_ATTRIBUTE_ID (
    ATTRIBUTE_ID integer NOT NULL DEFAULT 0,
    NAME varchar(255) NOT NULL DEFAULT '',
    DESCRIPTION varchar(255) NOT NULL DEFAULT '',
    NORM_ID integer NOT NULL DEFAULT 0,
    LANGUAGE_ID integer NOT NULL DEFAULT 0,
    PRIMARY KEY (ATTRIBUTE_ID, NORM_ID, LANGUAGE_ID)
);

-- Inferred: table and column names.
CREATE TABLE RMI_CAD_ATTRIBUTE_VALUE (
    ATTRIBUTE_VALUE_ID integer NOT NULL DEFAULT 0,
    ATTRIBUTE_ID integer NOT NULL DEFAULT 0,
    OBJECT_KIND_ID integer NOT NULL DEFAULT 0,
    NAME varchar(255) NOT NULL DEFAULT '',
    LANGUAGE_ID integer NOT NULL DEFAULT 0,
    PRIMARY KEY (ATTRIBUTE_VALUE_ID, LANGUAGE_ID)
);

CREATE TABLE RMI_CAD_BUILDING (
    PROJECT_ID integer NOT NULL DEFAULT 0,
    VARIANT_ID integer NOT NULL DEFAULT 0,
    BUILDING_ID integer NOT NULL DEFAULT 0,
    NAME varchar(255) NOT NULL DEFAULT '',
    DESCRIPTION varchar(255) NOT NULL DEFAULT '',
    NIVEAU double precision NOT NULL DEFAULT 0,
    PRIMARY KEY (BUILDING_ID)
);

-- Inferred: table and column names.
CREATE TABLE RMI_CAD_CAMERA (
    PROJECT_ID integer NOT NULL DEFAULT 0,
    VARIANT_ID integer NOT NULL DEFAULT 0,
    NAME varchar(255) NOT NULL DEFAULT '',
    DATA bytea,
    SIZE integer NOT NULL DEFAULT 0,
    PRIMARY KEY (PROJECT_ID, VARIANT_ID, NAME)
);

-- Inferred: table and column names; LANGUAGE_STATE as in LanguageStates (1 = deleted).
CREATE TABLE RMI_CAD_CRAFT (
    CRAFT_ID integer NOT NULL DEFAULT 0,
    NAME varchar(255) NOT NULL DEFAULT '',
    LANGUAGE_ID integer NOT NULL DEFAULT 0,
    LANGUAGE_STATE integer NOT NULL DEFAULT 0,
    PRIMARY KEY (CRAFT_ID, LANGUAGE_ID)
);

-- Inferred: table and column names.
CREATE TABLE RMI_CAD_DB_PROPERTY (
    ID integer NOT NULL DEFAULT 0,
    NAME varchar(255) NOT NULL DEFAULT '',
    VALUE double precision NOT NULL DEFAULT 0,
    PRIMARY KEY (ID)
);

-- Inferred: table and column names.
CREATE TABLE RMI_CAD_DOCU_TEXT (
    PROJECT_ID integer NOT NULL DEFAULT 0,
    VARIANT_ID integer NOT NULL DEFAULT 0,
    STOREY_ID integer NOT NULL DEFAULT 0,
    OBJECT_KIND_ID integer NOT NULL DEFAULT 0,
    LAST_DOCU_NR integer NOT NULL DEFAULT 0,
    PRIMARY KEY (PROJECT_ID, VARIANT_ID, STOREY_ID, OBJECT_KIND_ID)
);

-- Inferred: table and column names.
CREATE TABLE RMI_CAD_GUID_MAPPING (
    PROJECT_ID integer NOT NULL DEFAULT 0,
    VARIANT_ID integer NOT NULL DEFAULT 0,
    MASK integer NOT NULL DEFAULT 0,
    GUID varchar(255) NOT NULL DEFAULT '',
    PRIMARY KEY (PROJECT_ID, VARIANT_ID, MASK)
);

-- Inferred: table and column names.
CREATE TABLE RMI_CAD_IFC_MAPPING (
    PROJECT_ID integer NOT NULL DEFAULT 0,
    VARIANT_ID integer NOT NULL DEFAULT 0,
    CAD_ID varchar(255) NOT NULL DEFAULT '',
    GUID varchar(255) NOT NULL DEFAULT '',
    PRIMARY KEY (PROJECT_ID, VARIANT_ID, GUID)
);

-- Inferred: table and column names (the table is not used beyond its provider).
CREATE TABLE RMI_CAD_INI (
    ID integer NOT NULL DEFAULT 0,
    NAME varchar(255) NOT NULL DEFAULT '',
    VALUE varchar(255) NOT NULL DEFAULT '',
    PRIMARY KEY (ID)
);

-- Inferred: table and column names; RANGE_ID 0 master, 1 main, 2 system region, 3 user region.
CREATE TABLE RMI_CAD_LAST_ID (
    TABLE_NAME varchar(255) NOT NULL DEFAULT '',
    RANGE_ID integer NOT NULL DEFAULT 0,
    LAST_ID integer NOT NULL DEFAULT 0,
    PRIMARY KEY (TABLE_NAME, RANGE_ID)
);

-- Inferred: table and column names; shared by CadModificationBase and CadModification (MOD_DATA*).
CREATE TABLE RMI_CAD_MODIFICATION (
    PROJECT_ID integer NOT NULL DEFAULT 0,
    VARIANT_ID integer NOT NULL DEFAULT 0,
    ID integer NOT NULL DEFAULT 0,
    CAD_ID varchar(255) NOT NULL DEFAULT '',
    MOD_TYPE integer NOT NULL DEFAULT 0,
    MOD_DATA bytea,
    MOD_DATA_SIZE integer NOT NULL DEFAULT 0,
    PRIMARY KEY (PROJECT_ID, VARIANT_ID, ID)
);

CREATE TABLE RMI_CAD_OBJECT_ATTRIBUTE (
    OBJECT_ID integer NOT NULL DEFAULT 0,
    OBJECT_ATTRIBUTE_ID integer NOT NULL DEFAULT 0,
    ATTRIBUTE_ID integer NOT NULL DEFAULT 0,
    ATTRIBUTE_VALUE_ID integer NOT NULL DEFAULT 0,
    VALUE varchar(8191) NOT NULL DEFAULT '',
    PRIMARY KEY (OBJECT_ATTRIBUTE_ID)
);

-- Inferred: table and column names.
CREATE TABLE RMI_CAD_OBJECT_ATTR_TREE (
    OBJECT_ID integer NOT NULL DEFAULT 0,
    ID integer NOT NULL DEFAULT 0,
    PARENT_ID integer NOT NULL DEFAULT 0,
    TYPE varchar(255) NOT NULL DEFAULT '',
    SUB_TYPE integer NOT NULL DEFAULT 0,
    NAME varchar(255) NOT NULL DEFAULT '',
    VALUE varchar(8191) NOT NULL DEFAULT '',
    PRIMARY KEY (ID)
);
