-- eJet database stand-in (MariaDB): the tables the program reads through stubs/eJetDBfunc.cs.

-- Stored selection of the online auto cycle (AutocyclePacing): for a testing master, the check
-- boxes to tick, by row (0 to 5: pacing amplitude, pacing duration, synchronisation, number of
-- pulses, overshoot time, QRS/T) and index of the box within the row.
CREATE TABLE IF NOT EXISTS testing_auto_pacing_default_mater (
    testing_master_aid INT NOT NULL,
    ecg_parameter_master_rowindex INT NOT NULL,
    arrary_index INT NOT NULL,
    is_selected TINYINT(1) NOT NULL DEFAULT 1,
    PRIMARY KEY (testing_master_aid, ecg_parameter_master_rowindex, arrary_index)
) DEFAULT CHARSET = utf8mb4;
