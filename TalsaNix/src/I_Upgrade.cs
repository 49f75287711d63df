using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;

namespace TalsaNix
{
    /// <summary>
    /// Compares the database's version (Table_VersionDB) with the one this program works with, and upgrades
    /// an older database.
    /// </summary>
    public class I_Upgrade : Component
    {
        /// <summary>
        /// The database version this program works with.
        /// </summary>
        public const int VersionDB = 1;

        public enum dbVersionState { equal, older, latter, locked }

        public delegate void OnStartUpgradeHandler();
        public delegate void OnStepUpgradeHandler(int percent);
        public delegate void OnStopUpgradeHandler(string result);

        public event OnStartUpgradeHandler OnStartUpgrade;
        public event OnStepUpgradeHandler OnStepUpgrade;
        /// <summary>
        /// Raised when the upgrade ends; an empty result means success, otherwise it is the error.
        /// </summary>
        public event OnStopUpgradeHandler OnStopUpgrade;

        private int _databaseVersion;

        public I_Upgrade()
        {
        }

        public I_Upgrade(IContainer container)
        {
            container.Add(this);
        }

        public dbVersionState CheckedDBVersionState { get; set; }

        /// <summary>
        /// Number of upgrade steps from the checked database version to this program's.
        /// </summary>
        public int StepCount { get; set; }

        /// <summary>
        /// Reads the database version. Without an open database there is nothing to check (equal); a version
        /// that cannot be read counts as locked.
        /// </summary>
        public dbVersionState DBVersionCheck()
        {
            CheckedDBVersionState = dbVersionState.equal;
            StepCount = 0;
            DbConnection connection = Program.DataModul == null ? null : Program.DataModul.DbConnection;
            if (connection == null || connection.State != ConnectionState.Open)
                return CheckedDBVersionState;

            try
            {
                object version = C_DataModul.CreateDbCommand("Select Max(VerDB_VersionDB) From Table_VersionDB", connection).ExecuteScalar();
                _databaseVersion = version == null || version == DBNull.Value ? 0 : Convert.ToInt32(version);
                if (_databaseVersion < VersionDB)
                    CheckedDBVersionState = dbVersionState.older;
                else if (_databaseVersion > VersionDB)
                    CheckedDBVersionState = dbVersionState.latter;
                StepCount = Math.Max(VersionDB - _databaseVersion, 0);
            }
            catch
            {
                CheckedDBVersionState = dbVersionState.locked;
            }
            return CheckedDBVersionState;
        }

        /// <summary>
        /// Brings an older database to this program's version, one version a step, and records the version.
        /// </summary>
        public void DoUpgrade()
        {
            if (OnStartUpgrade != null)
                OnStartUpgrade();
            string result = "";
            try
            {
                DbConnection connection = Program.DataModul.DbConnection;
                // Version 1 is the first schema: no version before it has upgrade scripts.
                for (int step = 1; step <= StepCount; step++)
                {
                    if (OnStepUpgrade != null)
                        OnStepUpgrade(step * 100 / StepCount);
                }
                DbCommand command = C_DataModul.CreateDbCommand("Insert Into Table_VersionDB (VerDB_VersionDB) Values (@Version)", connection);
                command.Parameters.Add(C_DataModul.CreateDbParameter(connection, "Version", VersionDB));
                command.ExecuteNonQuery();
                CheckedDBVersionState = dbVersionState.equal;
            }
            catch (Exception ex)
            {
                result = ex.Message;
            }
            if (OnStopUpgrade != null)
                OnStopUpgrade(result);
        }
    }
}
