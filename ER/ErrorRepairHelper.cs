/*
 * Loads the error and repair tables from an XML file beside the program into two dictionaries and
 * answers lookups from them. Init clears both dictionaries before reading, so calling it again
 * reloads the tables. A lookup before Init, or for a code not in the file, gets a made-up entry
 * instead of failing. The private constructor leaves the static Instance as the only object.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Xml;

namespace Renbevia.ER
{
    /// <summary>
    /// Describes error codes and repair codes from the table UI/_res/ErrorRepair.xml that ships
    /// with the program.
    /// </summary>
    public class ErrorRepairHelper
    {
        public class ErrorInfo
        {
            public UInt32 Code;
            public string Name;
            public string Description_EN;
            public string Description_CN;
            public string Solution_EN;
            public string Solution_CN;
        }

        public class RepairInfo
        {
            public string Code;
            public string Description;
        }

        public static readonly ErrorRepairHelper Instance = new ErrorRepairHelper();

        private Dictionary<UInt32, ErrorInfo> _errors = new Dictionary<UInt32, ErrorInfo>();
        private Dictionary<string, RepairInfo> _repairs = new Dictionary<string, RepairInfo>();

        public IEnumerable<ErrorInfo> Errors { get { return _errors.Values; } }

        public IEnumerable<RepairInfo> Repairs { get { return _repairs.Values; } }

        private ErrorRepairHelper()
        {
        }

        public void Init()
        {
            Release();
            XmlDocument doc = new XmlDocument();
            doc.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "UI", "_res", "ErrorRepair.xml"));

            foreach (XmlElement node in doc.SelectNodes("/ErrorRepair/Error"))
            {
                ErrorInfo info = new ErrorInfo();
                // The Code attribute is read as hex after its first two characters (such as a 0x
                // prefix) are dropped, so "0x0000001A" gives 26. A missing or non-hex attribute
                // throws and ends the load, leaving the tables partly filled.
                info.Code = UInt32.Parse(node.GetAttribute("Code").Substring(2), NumberStyles.HexNumber);
                info.Name = node.GetAttribute("Name");
                info.Description_EN = node.GetAttribute("Description_EN");
                info.Description_CN = node.GetAttribute("Description_CN");
                info.Solution_EN = node.GetAttribute("Solution_EN");
                info.Solution_CN = node.GetAttribute("Solution_CN");
                // A later element with the same code replaces an earlier one, so the last entry in
                // the file wins.
                _errors[info.Code] = info;
            }

            foreach (XmlElement node in doc.SelectNodes("/ErrorRepair/Repair"))
            {
                RepairInfo info = new RepairInfo();
                info.Code = node.GetAttribute("Code");
                info.Description = node.GetAttribute("Description");
                // Repair codes are matched as exact, case-sensitive strings, and a duplicate keeps
                // the last entry.
                _repairs[info.Code] = info;
            }
        }

        public void Release()
        {
            _errors.Clear();
            _repairs.Clear();
        }

        /// <summary>
        /// A code missing from the table gets an entry that names the code.
        /// </summary>
        public ErrorInfo GetErrorInfo(UInt32 errorCode)
        {
            ErrorInfo info;
            if (_errors.TryGetValue(errorCode, out info))
            {
                return info;
            }

            // For example, code 26 gives the name "0x0000001A", always eight uppercase hex digits.
            // The entry is new on each call and is not added to the table.
            string name = string.Format("0x{0:X8}", errorCode);
            return new ErrorInfo { Code = errorCode, Name = name, Description_EN = "Unknown error", Description_CN = "未知错误", Solution_EN = string.Empty, Solution_CN = string.Empty };
        }

        public RepairInfo GetRepairInfo(string repairCode)
        {
            RepairInfo info;
            if (repairCode != null && _repairs.TryGetValue(repairCode, out info))
            {
                return info;
            }

            // A null code, or one not in the table, gets a fresh entry whose description repeats
            // the code; a null code shows as nothing there.
            return new RepairInfo { Code = repairCode, Description = string.Format("Unknown repair code {0}", repairCode) };
        }
    }
}
