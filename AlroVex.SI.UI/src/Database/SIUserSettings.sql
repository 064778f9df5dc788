-- The blank user settings database: the three tables the SIUserSettings context maps (Option,
-- Mrulist, Options_detailedtable), one options row and a row per detailed output table of the
-- resources database (all shown). The build turns this script into SIUserSettings.sdf with the
-- sqlite3 tool and embeds it as AlroVex.SI.UI.SIUserSettings.sdf, which UserSettingsManager copies
-- into isolated storage on first use. The options row has no model signature, so the first start
-- picks the default model (UserSettingsManager.ResetModelSignature).
-- Types follow the entities' DbType: Int and Bit are INTEGER, NVarChar TEXT; IDENTITY keys are
-- INTEGER PRIMARY KEY, which SQLite numbers itself.

PRAGMA page_size = 1024;

CREATE TABLE options (
    [options_id] INTEGER PRIMARY KEY,
    [model_signature] TEXT NULL,
    [volume_entry_method] INTEGER NOT NULL,
    [open_last_project_at_startup] INTEGER NOT NULL,
    [auto_import_custom_models] INTEGER NOT NULL
);

CREATE TABLE mrulist (
    [mrulist_id] INTEGER PRIMARY KEY,
    [filename] TEXT NULL
);

CREATE TABLE options_detailedtables (
    [options_detailedtables_id] INTEGER PRIMARY KEY,
    [detailed_table_id] INTEGER NOT NULL,
    [showtable] INTEGER NOT NULL
);

INSERT INTO options (options_id, model_signature, volume_entry_method, open_last_project_at_startup, auto_import_custom_models) VALUES
    (1, NULL, 0, 0, 0);

INSERT INTO options_detailedtables (options_detailedtables_id, detailed_table_id, showtable) VALUES
    (1, 1, 1),
    (2, 2, 1),
    (3, 3, 1),
    (4, 4, 1);
