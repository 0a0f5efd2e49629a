/*
 * Stores the program's options in one SQLite file under the application base directory, using one
 * shared connection. Init must run first. It sets the path and the lock, opens or creates the
 * file, and drops every table when the stored DatabaseVersion differs from KeyName.Version. It
 * then creates any missing tables inside one transaction, and writes default rows into a band loss
 * table only when that table was just created. Setters take the shared lock and use insert or
 * replace; getters read without it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Text;
using System.IO;
using System.Data.SQLite;
using System.Collections.Specialized;
using System.Globalization;
using System.Data;

namespace Renbevia.Option
{
    /// <summary>
    /// Callers reach this class only through Instance, because the constructor is private.
    /// </summary>
    internal class DataBaseHelper
    {
        /// <summary>
        /// Creates the object on first access and returns that same object afterwards.
        /// </summary>
        internal static DataBaseHelper Instance //本类唯一对象
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new DataBaseHelper();
                }
                return _instance;
            }
        }
        /// <summary>
        /// Holds the object handed out by Instance; it stays null until the first access.
        /// </summary>
        private static DataBaseHelper _instance;

        /// <summary>
        /// One connection object serves the whole program. ConnDb closes it and reopens it with a
        /// new connection string rather than replacing it.
        /// </summary>
        private SQLiteConnection _conn = new SQLiteConnection();

        /// <summary>
        /// Init sets this to UI/_res/database/Option.db under the base directory. CreateDb and
        /// ConnDb read it, so Init must set it before either runs.
        /// </summary>
        private string _dbPath;

        /// <summary>
        /// Holds the open transaction between BeginTransaction and EndTransaction, and is null when
        /// none is open.
        /// </summary>
        private System.Data.Common.DbTransaction _trans;

        /// <summary>
        /// Fixed en-US formatting writes numbers with a dot as the decimal separator on any
        /// machine. For example, 1.2 with "F2" becomes "1.20", which SQLite reads back as a number.
        /// </summary>
        private CultureInfo _culinfo = CultureInfo.CreateSpecificCulture("en-US");

        /// <summary>
        /// Init creates this lock, so a setter called before Init locks on null and throws
        /// ArgumentNullException.
        /// </summary>
        private object _lock;   //本系统所有的SQLite操作只用这一个锁

        private DataBaseHelper()
        {

        }

        /// <summary>
        /// 初始化数据库参数，尝试创建连接，如果数据库文件不存在，创建文件，创建默认表
        /// </summary>
        internal bool Init(ref string msg)
        {
            bool success = true;

            // The path is built from the executable's folder, not the working directory, so
            // launching from another folder still finds the same file.
            _dbPath = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "UI/_res/database/Option.db");
            // Init builds a new lock object each time it runs.
            _lock = new object();

            // An existing file keeps its data unless the version check below fails. A missing file
            // is created empty and filled by CreateDefaultTables.
            if (File.Exists(_dbPath))//存在
            {
                success = success && ConnDb(ref msg);
                // A file without a DatabaseVersion row gives null here. Null does not equal the
                // version text, so such a file takes the same update path as an old version.
                string version = GetConfig("DatabaseVersion");

                // The comparison is on text: the stored value against KeyName.Version.ToString().
                if (version != KeyName.Version.ToString())
                {
                    if (!OptionHelper.Instance.CmdLine)
                    {
                        // Only the OK button goes on to the update. In
                        // command-line mode no dialog is shown and the drop always happens.
                        if (DialogResult.OK != MessageBox.Show(
                        String.Format("Option.db in use is not supported, whose version is {0}, which is out of data. Renbevia will update it to version {1}.", 
                        version, KeyName.Version.ToString()),
                        "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk))
                        {
                            // Cancel ends Init with false before any drop, so the old tables stay
                            // as they were.
                            return false;
                        }
                    }

                    // After the drop, CreateDefaultTables below rebuilds every table and refills
                    // the loss defaults. The version row itself is not written here; OptionHelper.Init
                    // writes it back as the default of its DatabaseVersion read.
                    DropTables();
                }
            }
            else
            {
                // A new file is connected only when creation succeeded, because each step is
                // skipped once success is false.
                success = success && CreateDb(ref msg);
                success = success && ConnDb(ref msg);
            }

            // All the creates and default inserts run in one transaction, which makes the first
            // build much faster. The commit happens even if success is false.
            BeginTransaction();
            // CreateDefaultTables has no path that returns false, so success here carries the
            // result of the earlier steps.
            success = success && CreateDefaultTables(ref msg);
            // EndTransaction also clears _trans, so a later BeginTransaction starts fresh.
            EndTransaction(true);

            return success;
        }

        /// <summary>
        /// Removes every table listed in sqlite_master so that CreateDefaultTables can rebuild the
        /// layout from scratch; all rows in those tables are lost.
        /// </summary>
        private void DropTables()
        {
            SQLiteCommand cmd = _conn.CreateCommand();

            cmd.CommandText = "select * from sqlite_master where type='table';";
            SQLiteDataReader reader = cmd.ExecuteReader();
            List<string> tables = new List<string>();

            while (reader.Read())
            {
                // GetValues maps the columns of one sqlite_master row. Index 2 is tbl_name, the
                // third column after type and name, and for a table row it equals the table's own
                // name.
                NameValueCollection val = reader.GetValues();
                tables.Add(val[2].ToString());
            }
            // All names are read and the reader closed before any drop runs, so no drop happens
            // while the reader is still walking sqlite_master.
            reader.Close();

            foreach (string name in tables)
            {
                cmd.CommandText = String.Format("drop table {0}", name);
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// 创建Sqlite数据库
        /// </summary>
        private bool CreateDb(ref string msg)
        {
            // CreateFile needs the folder to exist, so the whole UI/_res/database chain is created
            // first if it is absent.
            if (!Directory.Exists(Path.GetDirectoryName(_dbPath)))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(_dbPath));
            }

            if (!File.Exists(_dbPath))
            {
                // CreateFile writes an empty database; CreateDefaultTables adds the tables later.
                SQLiteConnection.CreateFile(_dbPath);

                // Checked again so that a call which returns without writing the file still yields
                // false and a message.
                if (!File.Exists(_dbPath))
                {
                    msg = "DataBaseHelper: Create database fail.";
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// 连接SQLite数据库
        /// </summary>
        private bool ConnDb(ref string msg)
        {
            // Only the file path, format version 3 and sync mode are set; every other setting
            // keeps the provider's default.
            SQLiteConnectionStringBuilder builder = new SQLiteConnectionStringBuilder();
            builder.DataSource = _dbPath;
            builder.Version = 3;
            // With sync off, SQLite hands writes to the operating system without waiting for them
            // to reach disk. This speeds up the many small inserts, but recent writes can be lost
            // if the machine stops.
            builder.SyncMode = SynchronizationModes.Off;
            // A second Init (the command-line runner opens the options before the program's start)
            // connects again.
            _conn.Close();
            _conn.ConnectionString = builder.ToString();

            _conn.Open();
            // Any state other than Open after the call is reported through msg and a false result.
            if (_conn.State != ConnectionState.Open)
            {
                msg = "DataBaseHelper: Connect database fail.";
                return false;
            }

            return true;
        }

        /// <summary>
        /// 开始事务
        /// </summary>
        internal void BeginTransaction()
        {
            // Starts a transaction on the shared connection. Every command made from _conn
            // afterwards runs inside it until EndTransaction.
            _trans = _conn.BeginTransaction();
        }

        /// <summary>
        /// 结束事务
        /// </summary>
        public void EndTransaction(bool commit)
        {
            // With no open transaction this is a no-op, so a call without a matching
            // BeginTransaction is harmless.
            if (_trans == null)
            {
                return;
            }

            if (commit)
                _trans.Commit();
            else
                _trans.Rollback();

            // Cleared so that a second EndTransaction does nothing.
            _trans = null;
        }

        #region 不同类型操作

        /// <summary>
        /// 创建默认的数据库表
        /// </summary>
        private bool CreateDefaultTables(ref string msg)
        {
            //损耗表
            for (int i = 0; i < OptionHelper.Instance.MaxDutCount; i++)
            {
                // Names follow LossTable_Dut{index}_{band}; index 1 with GSM gives
                // LossTable_Dut1_GSM. The Reset methods build the same names on their own, so both
                // places must stay in step.
                string lossTableName_GSM = String.Format("{0}_Dut{1}_{2}", "LossTable", i, "GSM");
                string lossTableName_WCDMA = String.Format("{0}_Dut{1}_{2}", "LossTable", i, "WCDMA");
                string lossTableName_TD = String.Format("{0}_Dut{1}_{2}", "LossTable", i, "TD");
                string lossTableName_C2K = String.Format("{0}_Dut{1}_{2}", "LossTable", i, "C2K");
                string lossTableName_LTE = String.Format("{0}_Dut{1}_{2}", "LossTable", i, "LTE");
                string lossTableName_NR = String.Format("{0}_Dut{1}_{2}", "LossTable", i, "NR");
                string lossTableName_WLAN = String.Format("{0}_Dut{1}_{2}", "LossTable", i, "WLAN");
                string lossTableName_BT = String.Format("{0}_Dut{1}_{2}", "LossTable", i, "BT");
                string lossTableName_GPS = String.Format("{0}_Dut{1}_{2}", "LossTable", i, "GPS");
                string lossTableName_DMR = String.Format("{0}_Dut{1}_{2}", "LossTable", i, "DMR");

                // CreateLossTable returns true when the table already existed. Default rows are
                // therefore written only into a table created just now, and existing tables keep
                // their rows.
                if (!CreateLossTable(lossTableName_GSM))
                    ResetGsmLossTable(i);

                if (!CreateLossTable(lossTableName_WCDMA))
                    ResetWcdmaLossTable(i);

                if (!CreateLossTable(lossTableName_TD))
                    ResetTdLossTable(i);

                if (!CreateLossTable(lossTableName_C2K))
                    ResetC2kLossTable(i);

                if (!CreateLossTable(lossTableName_LTE))
                    ResetLteLossTable(i);

                if (!CreateLossTable(lossTableName_NR))
                    ResetNrLossTable(i);

                if (!CreateLossTable(lossTableName_WLAN))
                    ResetWLANLossTable(i);

                if (!CreateLossTable(lossTableName_BT))
                    ResetBTLossTable(i);

                if (!CreateLossTable(lossTableName_GPS))
                    ResetGPSLossTable(i);

                // The DMR table is filled by ResetCWLossTable, which writes into the DMR-named
                // table.
                if (!CreateLossTable(lossTableName_DMR))
                    ResetCWLossTable(i);

                // Each DUT index gets one DutConfig table. For example, a MaxDutCount of 2 gives
                // DutConfig_0 and DutConfig_1 alongside twenty loss tables.
                CreateDutConfigTable(i);
            }

            //系统设置表
            CreateConfigTable();

            //多种语言界面
            List<string> languageNames = new List<string>(Enum.GetNames(typeof(Language)));
            // Every Language enum name and every page gets its own font table, named like
            // Language_English_Home.
            foreach (string languageName in languageNames)
            {
                foreach (Page page in Enum.GetValues(typeof(Page)))
                {
                    // Languages come from Enum.GetNames, and CreateLanguageTable formats the Page
                    // value by its name. This produces the same table names that SetFont and
                    // GetFont build from the enum values.
                    CreateLanguageTable(languageName, page);
                }
            }

            // No branch returns false; a failing command surfaces as an exception from
            // ExecuteNonQuery instead.
            return true;
        }

        /// <summary>
        /// 重新设置WLAN主机损耗表
        /// </summary>
        private void ResetWLANLossTable(int id)
        {
            // Each Reset method writes one row per listed frequency, with the same loss value in
            // all sixteen antenna columns.
            string name = String.Format("{0}_Dut{1}_{2}", "LossTable", id, "WLAN");

            SetLoss(name, 2412, 1.2);
            SetLoss(name, 2442, 1.2);
            SetLoss(name, 2472, 1.2);
            SetLoss(name, 2484, 1.2);

            SetLoss(name, 5180, 1.6);
            SetLoss(name, 5502, 1.6);
            SetLoss(name, 5825, 1.6);
        }

        private void ResetBTLossTable(int id)
        {
            string name = String.Format("{0}_Dut{1}_{2}", "LossTable", id, "BT");

            SetLoss(name, 2402, 1.2);
            SetLoss(name, 2442, 1.2);
            SetLoss(name, 2472, 1.2);
            SetLoss(name, 2484, 1.2);
        }

        private void ResetGPSLossTable(int id)
        {
            string name = String.Format("{0}_Dut{1}_{2}", "LossTable", id, "GPS");

            // A single row; "F2" keeps 1575.42 exactly.
            SetLoss(name, 1575.42, 1.0);
        }

        private void ResetCWLossTable(int id)
        {
            // Fills the DMR-named table with two rows.
            string name = String.Format("{0}_Dut{1}_{2}", "LossTable", id, "DMR");

            SetLoss(name, 400, 0.7);
            SetLoss(name, 500, 0.7);
        }

        /// <summary>
        /// 重置2G主机损耗表
        /// </summary>
        private void ResetGsmLossTable(int id)
        {
            // Twelve rows in four groups, with the loss rising from 0.7 to 1.0 across the groups.
            string name = String.Format("{0}_Dut{1}_{2}", "LossTable", id, "GSM");

            SetLoss(name, 824.2, 0.7);
            SetLoss(name, 836.2, 0.7);
            SetLoss(name, 848.8, 0.7);

            SetLoss(name, 880.2, 0.7);
            SetLoss(name, 895.2, 0.7);
            SetLoss(name, 914.8, 0.7);

            SetLoss(name, 1710.2, 0.9);
            SetLoss(name, 1745.2, 0.9);
            SetLoss(name, 1784.8, 0.9);

            SetLoss(name, 1850.2, 1.0);
            SetLoss(name, 1880.2, 1.0);
            SetLoss(name, 1909.8, 1.0);
        }

        /// <summary>
        /// 重置3G主机损耗表
        /// </summary>
        private void ResetWcdmaLossTable(int id)
        {
            string name = String.Format("{0}_Dut{1}_{2}", "LossTable", id, "WCDMA");

            SetLoss(name, 700.4, 0.7);
            SetLoss(name, 713.6, 0.7);
            SetLoss(name, 779.4, 0.7);
            SetLoss(name, 784.6, 0.7);
            SetLoss(name, 790.4, 0.7);
            SetLoss(name, 795.6, 0.7);

            SetLoss(name, 826.4, 0.7);
            SetLoss(name, 832.4, 0.7);
            SetLoss(name, 834.4, 0.7);
            SetLoss(name, 837.6, 0.7);
            SetLoss(name, 842.6, 0.7);
            SetLoss(name, 846.6, 0.7);
            SetLoss(name, 882.4, 0.7);
            SetLoss(name, 912.6, 0.7);

            SetLoss(name, 1430.4, 0.8);
            SetLoss(name, 1450.4, 0.8);
            SetLoss(name, 1460.4, 0.8);

            SetLoss(name, 1712.4, 0.9);
            SetLoss(name, 1752.6, 0.9);
            SetLoss(name, 1767.6, 0.9);
            SetLoss(name, 1782.4, 0.9);
            SetLoss(name, 1782.6, 0.9);

            SetLoss(name, 1852.4, 1.0);
            SetLoss(name, 1907.6, 1.0);
            SetLoss(name, 1912.6, 1.0);
            SetLoss(name, 1922.4, 1.0);
            SetLoss(name, 1977.6, 1.0);

            SetLoss(name, 2502.4, 1.2);
            SetLoss(name, 2567.6, 1.2);
        }

        private void ResetC2kLossTable(int id)
        {
            string name = String.Format("{0}_Dut{1}_{2}", "LossTable", id, "C2K");

            SetLoss(name, 815.04, 0.8);
            SetLoss(name, 848.97, 0.8);
            SetLoss(name, 860.04, 0.8);
            SetLoss(name, 893.97, 0.8);

            SetLoss(name, 1850.0, 1.0);
            SetLoss(name, 1909.95, 1.0);
            SetLoss(name, 1930.0, 1.0);
            SetLoss(name, 1989.95, 1.0);
        }

        private void ResetTdLossTable(int id)
        {
            string name = String.Format("{0}_Dut{1}_{2}", "LossTable", id, "TD");

            SetLoss(name, 1880.8, 1.0);
            SetLoss(name, 1919.2, 1.0);
            SetLoss(name, 2010.8, 1.2);
            SetLoss(name, 2024.2, 1.2);
        }

        private void ResetLteLossTable(int id)
        {
            string name = String.Format("{0}_Dut{1}_{2}", "LossTable", id, "LTE");

            SetLoss(name, 695, 0.7);
            SetLoss(name, 725, 0.7);
            SetLoss(name, 750, 0.7);
            SetLoss(name, 775, 0.7);

            SetLoss(name, 825, 0.7);
            SetLoss(name, 850, 0.7);
            SetLoss(name, 880, 0.7);
            SetLoss(name, 900, 0.7);
            SetLoss(name, 915, 0.7);
            SetLoss(name, 960, 0.7);

            SetLoss(name, 1425, 0.8);
            SetLoss(name, 1475, 0.8);
            SetLoss(name, 1525, 0.8);
            SetLoss(name, 1560, 0.8);
            SetLoss(name, 1625, 0.8);
            SetLoss(name, 1675, 0.8);

            SetLoss(name, 1710, 0.9);
            SetLoss(name, 1740, 0.9);
            SetLoss(name, 1770, 0.9);

            SetLoss(name, 1800, 1.0);
            SetLoss(name, 1820, 1.0);
            SetLoss(name, 1850, 1.0);
            SetLoss(name, 1870, 1.0);
            SetLoss(name, 1900, 1.0);
            SetLoss(name, 1920, 1.0);
            SetLoss(name, 1950, 1.0);
            SetLoss(name, 1970, 1.0);

            SetLoss(name, 2000, 1.2);
            SetLoss(name, 2025, 1.2);
            SetLoss(name, 2100, 1.2);

            SetLoss(name, 2150, 1.2);
            SetLoss(name, 2200, 1.2);
            SetLoss(name, 2300, 1.2);
            SetLoss(name, 2350, 1.2);
            SetLoss(name, 2400, 1.2);
            SetLoss(name, 2490, 1.2);
            SetLoss(name, 2540, 1.2);
            SetLoss(name, 2590, 1.2);
            SetLoss(name, 2640, 1.2);
            SetLoss(name, 2690, 1.2);
        }

        private void ResetNrLossTable(int id)
        {
            string name = String.Format("{0}_Dut{1}_{2}", "LossTable", id, "NR");

            SetLoss(name, 900, 0.7);
        }

        /// <summary>
        /// Writes one row: the frequency, then the loss repeated sixteen times, once for each
        /// column from ant1_tx to ant8_rx. For example, 900 and 0.7 give ('900.00', '0.70', …
        /// '0.70'). The values are quoted text, and SQLite's REAL affinity turns them into numbers.
        /// Because "F2" rounds to two decimals, 1575.423 would be stored as 1575.42.
        /// </summary>
        private void SetLoss(string table, double freq, double loss)
        {
            SQLiteCommand cmd = _conn.CreateCommand();
            cmd.CommandText = String.Format("insert or replace into {0} values " +
                                                           "('{1}', " +
                                                           "'{2}', '{3}', " +
                                                           "'{4}', '{5}', " +
                                                           "'{6}', '{7}', " +
                                                           "'{8}', '{9}', " +
                                                           "'{10}', '{11}', " +
                                                           "'{12}', '{13}', " +
                                                           "'{14}', '{15}', " +
                                                           "'{16}', '{17}')",
                                        table,
                                        freq.ToString("F2", _culinfo),
                                        loss.ToString("F2", _culinfo),
                                        loss.ToString("F2", _culinfo),
                                        loss.ToString("F2", _culinfo),
                                        loss.ToString("F2", _culinfo),
                                        loss.ToString("F2", _culinfo),
                                        loss.ToString("F2", _culinfo),
                                        loss.ToString("F2", _culinfo),
                                        loss.ToString("F2", _culinfo),
                                        loss.ToString("F2", _culinfo),
                                        loss.ToString("F2", _culinfo),
                                        loss.ToString("F2", _culinfo),
                                        loss.ToString("F2", _culinfo),
                                        loss.ToString("F2", _culinfo),
                                        loss.ToString("F2", _culinfo),
                                        loss.ToString("F2", _culinfo),
                                        loss.ToString("F2", _culinfo));
            // Loss tables have no unique column, so "or replace" adds a row rather than replacing
            // one. Seeding only freshly created tables keeps frequencies from repeating.
            cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// 创建主机单体配置文件
        /// </summary>
        private void CreateDutConfigTable(int i)
        {
            SQLiteCommand cmd = _conn.CreateCommand();
            StringBuilder builder = new StringBuilder();

            // With "if not exists", running this again on an existing database changes nothing.
            builder.AppendFormat("create table if not exists DutConfig_{0} (", i);
            // The UNIQUE name column is what lets the insert or replace in SetDutConfig overwrite
            // the earlier row with the same name.
            builder.Append("name text UNIQUE NOT NULL, ");
            builder.Append("value text NOT NULL)");

            cmd.CommandText = builder.ToString();
            cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// 创建全局配置文件
        /// </summary>
        private void CreateConfigTable()
        {
            SQLiteCommand cmd = _conn.CreateCommand();
            StringBuilder builder = new StringBuilder();

            // Same name/value layout as the DUT tables, with the UNIQUE name column that lets
            // SetConfig overwrite a row.
            builder.Append("create table if not exists GlobalConfig (");
            builder.Append("name text UNIQUE NOT NULL, ");
            builder.Append("value text NOT NULL)");

            cmd.CommandText = builder.ToString();
            cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// 创建每种语言的UI文件表
        /// </summary>
        private void CreateLanguageTable(string language, Page page)
        {
            SQLiteCommand cmd = _conn.CreateCommand();
            StringBuilder builder = new StringBuilder();

            // The table name is Language_{language}_{page}, for example Language_English_Home. The
            // Page enum is formatted as its name.
            builder.AppendFormat("create table if not exists {0}_{1}_{2} (", "Language", language, page);
            builder.Append("name text UNIQUE NOT NULL, ");
            builder.Append("fontFamily text, ");
            builder.Append("size float, ");
            builder.Append("blod text, ");
            builder.Append("foreColor text, ");
            builder.Append("backColor text)");

            cmd.CommandText = builder.ToString();
            cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// 更新界面字体
        /// </summary>
        internal void SetFont(Language language, Page page, string name, string fontFamily, float size, string blod, string foreColor, string backColor)
        {
            // Font writes share the one lock with every other setter.
            lock (_lock)
            {
                SQLiteCommand cmd = _conn.CreateCommand();
                // The table name is built from the enum names exactly as CreateLanguageTable built
                // it. A language or page whose table was never created makes the insert throw.
                cmd.CommandText = String.Format("insert or replace into {0}_{1}_{2} values " +
                                                               "(@name, " +
                                                               "@fontFamily, " +
                                                               "@size, " +
                                                               "@blod, " +
                                                               "@foreColor, " +
                                                               "@backColor)",
                                                        "Language", language, page);
                // Null strings are stored as empty text, so a later read gives "" rather than
                // DBNull.
                cmd.Parameters.AddWithValue("@name", name ?? "");
                cmd.Parameters.AddWithValue("@fontFamily", fontFamily ?? "");
                // The size is passed as en-US text with two decimals; 9f becomes "9.00", which the
                // float column stores as a number.
                cmd.Parameters.AddWithValue("@size", size.ToString("F2", _culinfo));
                cmd.Parameters.AddWithValue("@blod", blod ?? "");
                cmd.Parameters.AddWithValue("@foreColor", foreColor ?? "");
                cmd.Parameters.AddWithValue("@backColor", backColor ?? "");
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// 提取界面字体
        /// </summary>
        internal NameValueCollection GetFont(Language language, Page page, string name)
        {
            SQLiteCommand cmd = _conn.CreateCommand();
            cmd.CommandText = String.Format("select * from {0}_{1}_{2} where name = @name",
                                            "Language", language, page);
            cmd.Parameters.AddWithValue("@name", name ?? "");

            using (SQLiteDataReader reader = cmd.ExecuteReader())
            {
                // Reads the first matching row; because name is UNIQUE there is at most one.
                reader.Read();
                // The collection is keyed by column name: name, fontFamily, size, blod, foreColor
                // and backColor.
                NameValueCollection coll = reader.GetValues();
                reader.Close();

                return coll;
            }
        }

        /// <summary>
        /// 更新系统配置
        /// </summary>
        internal void SetConfig(string name, object value)
        {
            lock (_lock)
            {
                SQLiteCommand cmd = _conn.CreateCommand();
                // Because name is UNIQUE, a second call with the same name replaces the earlier
                // row.
                cmd.CommandText = "insert or replace into GlobalConfig values (@name, @value)";
                cmd.Parameters.AddWithValue("@name", name ?? "");
                // Null becomes "" because value is NOT NULL. Other values go through ToString, so
                // numbers follow the thread's current culture, not _culinfo.
                cmd.Parameters.AddWithValue("@value", value == null ? "" : value.ToString());
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// 提取全局配置信息
        /// </summary>
        internal string GetConfig(string name)
        {
            SQLiteCommand cmd = _conn.CreateCommand();
            cmd.CommandText = "select value from GlobalConfig where name=@name";
            cmd.Parameters.AddWithValue("@name", name ?? "");
            // ExecuteScalar gives null when no row matches, and the cast keeps it null. Since
            // value is NOT NULL, a found row never yields DBNull. Callers treat null as "not set
            // yet".
            return (string)cmd.ExecuteScalar();
        }

        /// <summary>
        /// 更新主机单体配置参数
        /// </summary>
        internal void SetDutConfig(int id, string name, object value)
        {
            lock (_lock)
            {
                SQLiteCommand cmd = _conn.CreateCommand();
                // DutConfig_{id} exists only for indexes below the MaxDutCount used when Init ran.
                cmd.CommandText = String.Format("insert or replace into DutConfig_{0} values " +
                                                               "(@name, @value)", id);
                cmd.Parameters.AddWithValue("@name", name ?? "");
                cmd.Parameters.AddWithValue("@value", value == null ? "" : value.ToString());
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// 获取主机单体配置参数
        /// </summary>
        internal string GetDutConfig(int id, string name)
        {
            SQLiteCommand cmd = _conn.CreateCommand();
            cmd.CommandText = String.Format("select value from DutConfig_{0} where name=@name", id);
            cmd.Parameters.AddWithValue("@name", name ?? "");
            // Returns null for a missing name, the same rule as GetConfig.
            return (string)cmd.ExecuteScalar();
        }

        /// <summary>
        /// 创建损耗表。存在时返回true，不存在返回false
        /// </summary>
        private bool CreateLossTable(string name)
        {
            SQLiteCommand cmd = _conn.CreateCommand();
            StringBuilder builder = new StringBuilder();

            bool existed = true;

            // Counting sqlite_master rows with this name tells whether the table exists before the
            // create below. count(*) comes back as Int64, hence the cast.
            builder.AppendFormat("select count(*) from sqlite_master where type='table' and name='{0}'", name);
            cmd.CommandText = builder.ToString();
            if ((Int64)cmd.ExecuteScalar() == 0)
            {
                existed = false;
            }

            builder = new StringBuilder();
            // For an existing table the create is a no-op, so its rows stay.
            builder.AppendFormat("create table if not exists {0} (", name);
            // Seventeen columns: freq, then a tx/rx pair for each of eight antennas. SetLoss and
            // SetTable write their values in this order.
            builder.Append("freq REAL NOT NULL, ");
            builder.Append("ant1_tx REAL NOT NULL, ");
            builder.Append("ant1_rx REAL NOT NULL, ");
            builder.Append("ant2_tx REAL NOT NULL, ");
            builder.Append("ant2_rx REAL NOT NULL, ");
            builder.Append("ant3_tx REAL NOT NULL, ");
            builder.Append("ant3_rx REAL NOT NULL, ");
            builder.Append("ant4_tx REAL NOT NULL, ");
            builder.Append("ant4_rx REAL NOT NULL, ");
            builder.Append("ant5_tx REAL NOT NULL, ");
            builder.Append("ant5_rx REAL NOT NULL, ");
            builder.Append("ant6_tx REAL NOT NULL, ");
            builder.Append("ant6_rx REAL NOT NULL, ");
            builder.Append("ant7_tx REAL NOT NULL, ");
            builder.Append("ant7_rx REAL NOT NULL, ");
            builder.Append("ant8_tx REAL NOT NULL, ");
            builder.Append("ant8_rx REAL NOT NULL) ");
            cmd.CommandText = builder.ToString();
            cmd.ExecuteNonQuery();

            // True means the table existed before this call; false means it was created now.
            return existed;
        }

        /// <summary>
        /// 清空损耗表
        /// </summary>
        private void ClearTable(string name)
        {
            SQLiteCommand cmd = _conn.CreateCommand();
            // Deletes every row but keeps the table and its columns.
            cmd.CommandText = "delete from " + name;
            cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// 设置属性
        /// </summary>
        internal void SetTable(string name, DataTable dataTable)
        {
            lock (_lock)
            {
                // The old rows are deleted before the inserts, so the table ends up holding
                // exactly the rows of dataTable. The delete and inserts run under the lock, but
                // not in a transaction of their own.
                ClearTable(name);

                SQLiteCommand cmd = _conn.CreateCommand();

                // An empty dataTable leaves the target table empty.
                for (int i = 0; i < dataTable.Rows.Count; i++)
                {
                    StringBuilder builder = new StringBuilder();
                    builder.AppendFormat("insert into {0} values (", name);

                    for (int j = 0; j < dataTable.Columns.Count; j++)
                    {
                        // Every cell is unboxed as double, so each column of dataTable must hold
                        // double values, in the table's column order and count. For example, the
                        // row (900, 0.7, …) becomes insert into X values (900.00, 0.70, …).
                        if (j == 0)
                            builder.AppendFormat("{0}", ((double)dataTable.Rows[i][j]).ToString("F2", _culinfo));
                        else
                            builder.AppendFormat(", {0}", ((double)dataTable.Rows[i][j]).ToString("F2", _culinfo));
                    }

                    builder.Append(")");

                    cmd.CommandText = builder.ToString();
                    cmd.ExecuteNonQuery();
                }
            }
        }

        internal DataTable GetDutTable(string name)
        {
            SQLiteCommand cmd = _conn.CreateCommand();
            cmd.CommandText = String.Format("select * from {0}", name);

            DataTable table = new DataTable();
            SQLiteDataReader reader = cmd.ExecuteReader();
            // Load reads every row and builds the columns from the reader's schema.
            table.Load(reader);
            reader.Close();

            return table;
        }
        #endregion
    }
}
