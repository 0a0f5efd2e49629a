/*
 * Keeps a list of validity records, each holding a version string, a start time and a lifetime in
 * days, and stores the list in a hidden binary file under an App folder. Callers use the single
 * shared Instance and call Init to load the list. isExpired then checks the records whose version
 * matches the entry assembly. SaveValidity writes the current list back to the same file.
 */
using System;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Collections.Generic;

namespace Renbevia.Validity
{
    public class ValidityHelper
    {
        private static ValidityHelper _instance;
        /// <summary>
        /// Created on first access, then reused.
        /// </summary>
        public static ValidityHelper Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new ValidityHelper();
                }
                return _instance;
            }
        }

        [Serializable()]
        public class Validity
        {
            public string Version = string.Empty;
            public DateTime Time = DateTime.Now;
            public UInt32 Expire = 180;
            public Validity()
            {
                // The version comes from Renbevia.exe one folder above the base directory; if that
                // file is absent, Version stays empty.
                if (File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..\\Renbevia.exe")))
                {
                    Assembly ass = Assembly.LoadFile(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..\\Renbevia.exe"));
                    Version = Global.GUIHelp.Func.GetAssemblyVer(ass);
                }
            }
        }

        /// <summary>
        /// Accepts only the list, a record and a record array, since a List&lt;T&gt; is serialized
        /// with its backing array; any other type, or a name that does not resolve to a type,
        /// throws.
        /// </summary>
        sealed class ValidityBinder : SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                Type type = Type.GetType(typeName + ", " + assemblyName, false);
                if (type == typeof(List<Validity>) || type == typeof(Validity) || type == typeof(Validity[]))
                {
                    return type;
                }
                throw new SerializationException("Unexpected type in validity file: " + typeName);
            }
        }

        public List<Validity> ValidityList
        {
            get { return _validityList; }
        }
        private List<Validity> _validityList = new List<Validity>();

        private ValidityHelper()
        {
        }

        /// <summary>
        /// If the file is missing, the list stays empty, so isExpired later returns false.
        /// </summary>
        public void Init()
        {
            string path = GetPath();
            Validity ver = new Validity();

            if (!File.Exists(path))
            {
               return;
            }
            Deserialize();
        }

        string GetPath()
        {
            DirectoryInfo DirInfo = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            string path = string.Empty;
            // Run from a Tools folder, the file is found in the sibling App folder; otherwise it
            // is found in App below the base directory.
            if (DirInfo.Name == "Tools")
            {
                path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..\\App\\Validity");
            }
            else
            {
                path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "App\\Validity");
            }
            return path;
        }

        void Serialize()
        {
            string path = GetPath();
            IFormatter formatter = new BinaryFormatter();
            Stream stream = new FileStream(path, FileMode.OpenOrCreate, FileAccess.Write);

            formatter.Serialize(stream, _validityList);
            stream.Close();
            if (File.Exists(path))
            {
                FileInfo fileInfo = new FileInfo(path);
                // The Hidden flag is added to the file's existing attributes after every save.
                fileInfo.Attributes = fileInfo.Attributes | FileAttributes.Hidden;
            }
        }

        void Deserialize()
        {
            string path = GetPath();
            if (!File.Exists(path))
            {
               return;
            }

            IFormatter formatter = new BinaryFormatter();
            formatter.Binder = new ValidityBinder();
            Stream stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read);

            // The file's contents replace the whole list, so records added before loading are
            // dropped.
            _validityList = (List<Validity>)formatter.Deserialize(stream);
            stream.Close();
        }

        public bool isExpired()
        {
            string ver = Global.GUIHelp.Func.GetAssemblyVer(Assembly.GetEntryAssembly());
            foreach (Validity item in _validityList)
            {
                if (item.Version == ver)
                {
                    TimeSpan diff = DateTime.Now - item.Time;
                    // Days are whole days, truncated. A time 200 days ago with Expire 180 gives
                    // 200 > 180, which is expired. A time in the future gives negative days, which
                    // also counts as expired.
                    if (diff.Days < 0 || diff.Days > (UInt32)item.Expire)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Uses the same rule for a single record, without checking its version.
        /// </summary>
        public static bool isExpired(Validity item)
        {
            TimeSpan diff = DateTime.Now - item.Time;
            if (diff.Days < 0 || diff.Days > (UInt32)item.Expire)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public void SaveValidity()
        {
            Serialize();
        }
    }
}
