/*
 * Holds the program's options as one shared object that Init fills from two places: an INI file
 * under the application folder, for the remote flag and the DUT slot limit, and the DataBaseHelper
 * config store for everything else. Most property setters write the new value back through
 * SetConfig and raise the static PropertyChanged event. Callbacks stored by option name run when
 * SetConfig or SetDutConfig is called with trigger set. A second part groups UI objects by page
 * and display name and reaches their font and color properties through reflection:
 * RegisterFontEvent records them, InitFont loads saved values, UpdateFontDisplay applies them and
 * ApplyFont saves them. Init must succeed before any of these, because it creates the DUT array
 * and both dictionaries.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Globalization;
using System.Reflection;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;


namespace Renbevia.Option
{
	public class OptionHelper
	{
		/// <summary>
		/// Created on first read of Instance; the private constructor sets nothing, so the options
		/// stay empty until Init runs.
		/// </summary>
		private static OptionHelper _instance;
		private bool _exitNoQuestion;
		private bool _supportEncryptSeq;
		private bool _packageLogs;
		private bool _deleteLogs;
		private bool _ockRemote;
		/// <summary>
		/// Read from the INI file and raised to at least 4 in Init; it sizes _dutOption and bounds
		/// the id checks in SetDutConfig and GetDutConfig.
		/// </summary>
		private int _maxDutCount;
		private int _dutCount;
		private string _seqPath;
		private Language _language;
		private int _totalTestCount;
		private int _totalPassCount;
		private string _version;
		private bool _assertDump;
		private bool _assertDUT;
		private bool _saveDataToFile;
		private bool _saveDataToDatabase;
		private int _databaseVersion;
		/// <summary>
		/// One helper per slot, indexed 0 to _maxDutCount - 1, built in Init.
		/// </summary>
		private DutOptionHelper[] _dutOption;
		/// <summary>
		/// Maps an option name to combined callbacks; they receive -1 for a global option or the
		/// DUT id for a per-DUT option.
		/// </summary>
		private Dictionary<string, Action<int>> _optionEventDict;
		/// <summary>
		/// For each page, the display entries; one FontInfo gathers every target registered under
		/// the same display name on that page.
		/// </summary>
		private Dictionary<Page, List<FontInfo>> _fontMap;
		private string _addressWidth;
		private int _loopInterval;
		private string _loopBreakErrorCode;
		private bool _loopBreak;
		private int _loopMaxTimes;
		private string _logelPath;
		private string _mesAddress;
		private string _mesDatabase;
		private string _mesUID;
		private string _mesPassword;
		private bool _mesAutoSave;
		private bool _failStop;
		private bool _saveFinalFlag;
		private int _failRetryCount;
		private bool _showLogin;
		private bool _alarmFlicker;
		private string _SNFromRobot;
		private bool _autoStart;
		private bool _loopTest;
		private bool _simplifiedCSV;
		private bool _socketServer;
		private bool _silentMes;
		private string _nameKey;
		private string _logPath;
		private string _concernedInfo;
		private bool _cmdline;

		public IntPtr PhoneCommandHandle = IntPtr.Zero;

		/// <summary>
		/// NameKey's Init default, "SN1", is the first entry here.
		/// </summary>
		public string[] NameKeyType = new string[] { "SN1", "SN2", "IMEI1", "IMEI2" };
		/// <summary>
		/// Static, so handlers attach to the type, while the sender passed is the single instance.
		/// </summary>
		public static event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Persists and notifies only when the new text differs from the current one.
		/// </summary>
		public string ConcernedInfo
		{
			get
			{
				return _concernedInfo;
			}
			set
			{
				if (_concernedInfo != value)
				{
					_concernedInfo = value;
					SetConfig("ConcernedInfo", _concernedInfo);
					NotifyPropertyChanged(() => ConcernedInfo);
				}
			}
		}

		/// <summary>
		/// Creates the instance on first access; callers still have to call Init before using
		/// options.
		/// </summary>
		public static OptionHelper Instance
		{
			get
			{
				if (_instance == null)
				{
					_instance = new OptionHelper();
				}
				return _instance;
			}
		}

		/// <summary>
		/// Gets the property name from a lambda, e.g. () =&gt; FailStop yields "FailStop"; nothing
		/// is raised when no handler is attached or the body isn't a member access.
		/// </summary>
		private void NotifyPropertyChanged<T>(Expression<Func<T>> property)
		{
			if (PropertyChanged == null)
			{
				return;
			}

			var body = property.Body as MemberExpression;
			if (body == null)
			{
				return;
			}

			PropertyChanged(this, new PropertyChangedEventArgs(body.Member.Name));
		}

		/// <summary>
		/// Win32 call that writes one key into an INI file; in this class only the SilentMes setter
		/// uses it.
		/// </summary>
		[DllImport("kernel32", EntryPoint = "WritePrivateProfileString")]
		static extern long WritePrivateProfileString(string section, string key, string val, string filepath);

		/// <summary>
		/// Win32 call that reads an integer key from an INI file, returning defVal when the key is
		/// missing.
		/// </summary>
		[DllImport("kernel32", EntryPoint = "GetPrivateProfileInt")]
		static extern int GetPrivateProfileInt(string section, string key, int defVal, string filepath);

		/// <summary>
		/// Kept in memory only, starting at Privilege.All; nothing loads or saves it.
		/// </summary>
		private Privilege _privilege = Privilege.All;

		private OptionHelper()
		{
		}

		/// <summary>
		/// Returns false with msg filled by DataBaseHelper when the database can't start; the
		/// options then keep their field defaults and the dictionaries stay null. The
		/// DutOptionHelper.Init results don't change the return value.
		/// </summary>
		public bool Init(ref string msg)
		{
			//global SysOption variable init
			string pFile;
			// Resolved against the application base directory, not the working directory.
			pFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"Setting\SystemConfig.ini");
			int remote = GetPrivateProfileInt("OCK", "Remote", 0, pFile);

			// Only 1 counts as remote; 0, 2 or a missing key all give false.
			_ockRemote = (remote == 1) ? true : false;
			// A missing key gives 4, and a stored 2 is raised to 4, so there are always at least
			// four DUT slots.
			_maxDutCount = GetPrivateProfileInt("DutCountSupported", "MaxDutCount", 4, pFile);
			if(_maxDutCount < 4)
			{
				_maxDutCount = 4;
			}

			// Must come first, since every GetConfig below reads from this database.
			if (!DataBaseHelper.Instance.Init(ref msg))
			{
				return false;
			}
		
			// All reads below, and the defaults they write for missing keys, share one transaction
			// that is committed at the EndTransaction(true) call.
			BeginTransaction();
			// Each cast matches the type of the default passed in, because GetConfig converts the
			// stored text to that type; e.g. a stored "1000" with default 1000 comes back as an
			// int.
			_databaseVersion = (int)(GetConfig("DatabaseVersion", KeyName.Version));
			_exitNoQuestion = (bool)(GetConfig("ExitNoQuestion", false));
			_supportEncryptSeq = (bool)(GetConfig("SupportEncryptSeq", false));
			_assertDump = (bool)(GetConfig("AssertDump", true));
			_packageLogs = (bool)(GetConfig("PackageLogs", true));
			_deleteLogs = (bool)(GetConfig("DeleteLogs", false));
			_dutCount = (int)(GetConfig("DutCount", 1));
			_seqPath = (string)(GetConfig("SeqPath", @".\Project\demo.seq"));
			// The default is an enum, so GetConfig parses the stored text with Enum.Parse.
			_language = (Language)(GetConfig("Language", Language.None));
			_loopInterval = (int)(GetConfig("LoopInterval", 1000));
			_loopBreakErrorCode = (string)(GetConfig("LoopBreakErrorCode", string.Empty));
			_saveDataToFile = (bool)(GetConfig("SaveDataToFile", true));
			_simplifiedCSV = (bool)(GetConfig("SimplifiedCSV", false));
			_saveDataToDatabase = (bool)(GetConfig("SaveDataToDatabase", false));
			_loopBreak = (bool)(GetConfig("LoopBreak", false));
			_loopMaxTimes = (int)(GetConfig("LoopMaxTimes", 0));
			_logelPath = (string)(GetConfig("LogelPath", string.Empty));
			_mesAddress = (string)(GetConfig("MesAddress", string.Empty));
			_mesDatabase = (string)(GetConfig("MesDatabase", string.Empty));
			_mesUID = (string)(GetConfig("MesUID", string.Empty));
			_mesPassword = (string)(GetConfig("MesPassword", string.Empty));
			_mesAutoSave = (bool)GetConfig("MesAutoSave", false);
			_failStop = (bool)GetConfig("FailStop", true);
			_saveFinalFlag = (bool)GetConfig("SaveFinalFlag", true);
			_failRetryCount = (int)GetConfig("FailRetryCount", 5);
			_showLogin = (bool)GetConfig("ShowLogin", false);
			_alarmFlicker = (bool)GetConfig("AlarmFlicker", true);
			_socketServer = (bool)GetConfig("SocketServer", false);
			_autoStart = (bool)GetConfig("AutoStart", false);
			_silentMes = (bool)GetConfig("SilentMes", false);
			_nameKey = (string)GetConfig("NameKey", "SN1");
			_logPath = (string)GetConfig("LogPath", "./");
			_concernedInfo = (string)GetConfig("ConcernedInfo", "");

			//normalize dutCount
			if (_dutCount > _maxDutCount)
			{
				// E.g. a stored 8 with a maximum of 4 becomes 4; the clamped value is kept in
				// memory only and isn't written back.
				_dutCount = _maxDutCount;
			}

			// Sized by the maximum, not by DutCount, so every slot exists even when fewer DUTs are
			// active; each helper's Init runs inside the open transaction.
			_dutOption = new DutOptionHelper[_maxDutCount];
			for(int i = 0; i < _maxDutCount; i++)
			{
				_dutOption[i] = new DutOptionHelper(i);
				_dutOption[i].Init(ref msg);
			}
			
			EndTransaction(true);

			// Created only after the database steps, so RegisterEvent, RegisterFontEvent and the
			// trigger overloads need a successful Init first.
			_optionEventDict = new Dictionary<string, Action<int>>();
			_fontMap = new Dictionary<Page, List<FontInfo>>();
			// One empty list per Page value, so _fontMap[page] never fails for a defined page.
			foreach (Page page in Enum.GetValues(typeof(Page)))
			{
				_fontMap.Add(page, new List<FontInfo>());
			}
			//add for auto start
			if(_autoStart)
			{
				// LoopTest isn't persisted; a true AutoStart at load switches it on, but changing
				// AutoStart later doesn't touch it.
				_loopTest = true;
			}
			return true;
		}

		/// <summary>
		/// The first registration adds the entry; later ones are combined with +=, so all handlers
		/// run in registration order, and a delegate added twice runs twice.
		/// </summary>
		public void RegisterEvent(string name, Action<int> d)
		{
			if (!_optionEventDict.ContainsKey(name))
			{
				_optionEventDict.Add(name, new Action<int>(d));
				return;
			}
			
			_optionEventDict[name] += d;
		}

		/// <summary>
		/// Ignored when displayName is null or empty or target is null. An empty property name
		/// skips that aspect, a named property that doesn't exist throws, and one of the wrong type
		/// leaves that default null.
		/// </summary>
		public void RegisterFontEvent(Page page, string displayName, Object target, string fontPropertyName, string foreColorPropertyName, string backColorPropertyName)
		{
			if (string.IsNullOrEmpty(displayName) || target == null)
			{
				return;
			}

			Type type = target.GetType();
			Font defaultFont = null;
			object defaultForeColor = null;
			object defaultBackColor = null;

			if (!string.IsNullOrEmpty(fontPropertyName))
			{
				PropertyInfo propertyInfo = type.GetProperty(fontPropertyName);
				if (propertyInfo == null)
				{
					throw new Exception("RegisterFontEvent: " + page.ToString() + "," + displayName + ", NO such Font property");
				}
				// A null default makes InitFont skip the saved font for this entry, so the font is
				// never restored for it.
				if (propertyInfo.PropertyType == typeof(Font))
				{
					defaultFont = (Font)propertyInfo.GetValue(target, null);
				}
			}

			if (!string.IsNullOrEmpty(foreColorPropertyName))
			{
				PropertyInfo colorInfo = type.GetProperty(foreColorPropertyName);
				if (colorInfo == null)
				{
					throw new Exception("RegisterFontEvent: " + page.ToString() + "," + displayName + ", NO such ForeColor property");
				}
				if (colorInfo.PropertyType == typeof(Color))
				{
					defaultForeColor = colorInfo.GetValue(target, null);
				}
			}

			if (!string.IsNullOrEmpty(backColorPropertyName))
			{
				PropertyInfo backColorInfo = type.GetProperty(backColorPropertyName);
				if (backColorInfo == null)
				{
					throw new Exception("RegisterFontEvent: " + page.ToString() + "," + displayName + ", NO such BackColor property");
				}
				if (backColorInfo.PropertyType == typeof(Color))
				{
					defaultBackColor = backColorInfo.GetValue(target, null);
				}
			}

			// Linear search by display name within this page only; the same name on another page
			// is a separate entry.
			bool isKeyExist = false;
			FontInfo fontInfo = null;
			foreach (var item in _fontMap[page])
			{
				if (item.DisplayName == displayName)
				{
					// Check Font
					fontInfo = item;
					isKeyExist = true;
					break;
				}
			}

			if (isKeyExist)
			{
				// Set DefaultValue
				if (!string.IsNullOrEmpty(fontPropertyName))
				{
					// For an existing entry, each default follows the most recently registered
					// target whenever its value differs.
					if (fontInfo.DefaultFont == null)
					{
						fontInfo.DefaultFont = defaultFont;
					}
					else
					{
						if (!defaultFont.Equals(fontInfo.DefaultFont))
						{
							fontInfo.DefaultFont = defaultFont;
						}
					}
				}
				if (!string.IsNullOrEmpty(foreColorPropertyName))
				{
					if (fontInfo.DefaultForeColor == null)
					{
						fontInfo.DefaultForeColor = defaultForeColor;
					}
					else
					{
						// Colors are unboxed and compared as Color values.
						if ((Color)defaultForeColor != (Color)fontInfo.DefaultForeColor)
						{
							fontInfo.DefaultForeColor = defaultForeColor;
						}
					}
				}
				if (!string.IsNullOrEmpty(backColorPropertyName))
				{
					if (fontInfo.DefaultBackColor == null)
					{
						fontInfo.DefaultBackColor = defaultBackColor;
					}
					else
					{
						if ((Color)defaultBackColor != (Color)fontInfo.DefaultBackColor)
						{
							fontInfo.DefaultBackColor = defaultBackColor;
						}
					}
				}
			}
			else
			{
				// First registration of this display name on this page; the target's current
				// values become the defaults.
				fontInfo = new FontInfo(displayName, defaultFont, defaultForeColor, defaultBackColor);
				_fontMap[page].Add(fontInfo);
			}

			// Every call appends a target, even one already in the list.
			fontInfo.Add(new FontObjectInfo(target, fontPropertyName, foreColorPropertyName, backColorPropertyName));
		}

		/// <summary>
		/// Pushes each entry's current Font, ForeColor and BackColor to all its targets; a null
		/// current value leaves the target as it is. Errors while setting the font are swallowed,
		/// while errors while setting a color propagate to the caller.
		/// </summary>
		public void UpdateFontDisplay()
		{
			foreach (var item in _fontMap)
			{
				foreach (var f in item.Value)
				{
					foreach (var objectInfo in f.ObjectList)
					{
						Type type = objectInfo.Target.GetType();
						if (!string.IsNullOrEmpty(objectInfo.FontPropertyName))
						{
							PropertyInfo propertyInfo = type.GetProperty(objectInfo.FontPropertyName);
							if (propertyInfo.PropertyType == typeof(Font))
							{
								if (f.Font != null)
								{
									try
									{
										propertyInfo.SetValue(objectInfo.Target, f.Font, null);
									}
									catch (System.Exception)
									{
									}
								}
							}
						}
						if (!string.IsNullOrEmpty(objectInfo.ForeColorPropertyName))
						{
							PropertyInfo propertyInfo = type.GetProperty(objectInfo.ForeColorPropertyName);
							if (propertyInfo.PropertyType == typeof(Color))
							{
								if (f.ForeColor != null)
								{
									propertyInfo.SetValue(objectInfo.Target, (Color)f.ForeColor, null);
								}
							}
						}
						if (!string.IsNullOrEmpty(objectInfo.BackColorPropertyName))
						{
							PropertyInfo propertyInfo = type.GetProperty(objectInfo.BackColorPropertyName);
							if (propertyInfo.PropertyType == typeof(Color))
							{
								if (f.BackColor != null)
								{
									propertyInfo.SetValue(objectInfo.Target, (Color)f.BackColor, null);
								}
							}
						}
					}
				}
			}

		}

		/// <summary>
		/// Saves every entry for the current _language in one transaction. Null values go out as
		/// empty strings and size 0, which InitFont treats as no saved value. Bold is stored as
		/// "True" or "False", and colors by Color.Name, e.g. an unnamed ARGB color is named
		/// "ff123456".
		/// </summary>
		public void ApplyFont()
		{
			DataBaseHelper.Instance.BeginTransaction();
			foreach (var item in _fontMap)
			{
				foreach (var f in item.Value)
				{
					string fontFamily = string.Empty;
					float size = 0;
					string blod = string.Empty;
					string foreColor = string.Empty;
					string backColor = string.Empty;

					if (f.Font != null)
					{
						fontFamily = f.Font.FontFamily.Name;
						size = f.Font.Size;
						blod = f.Font.Bold.ToString();
					}
					if (f.ForeColor != null)
					{
						Color c = (Color)f.ForeColor;
						foreColor = c.Name;
					}
					if (f.BackColor != null)
					{
						Color c = (Color)f.BackColor;
						backColor = c.Name;
					}
					// Keyed by language, page and display name, so each language keeps its own
					// fonts.
					DataBaseHelper.Instance.SetFont(_language, item.Key, f.DisplayName, fontFamily, size, blod, foreColor, backColor);
				}
			}
			DataBaseHelper.Instance.EndTransaction(true);
		}

		/// <summary>
		/// Must run after the RegisterFontEvent calls, since it only walks existing entries, and
		/// before UpdateFontDisplay, which applies what it loads. A value applies only when the
		/// entry has a default for it and the stored text isn't empty.
		/// </summary>
		public void InitFont()
		{
			foreach (var item in _fontMap)
			{
				foreach (var f in item.Value)
				{
					System.Collections.Specialized.NameValueCollection nvc = DataBaseHelper.Instance.GetFont(_language, item.Key, f.DisplayName);

					if ((f.DefaultFont != null) && (!string.IsNullOrEmpty(nvc["fontFamily"])))
					{
						FontStyle fs = FontStyle.Regular;
						// Reads the "blod" key written by ApplyFont; a font can only come back as
						// Regular or Bold.
						bool bold = bool.Parse(nvc["blod"]);
						if (bold)
						{
							fs = FontStyle.Bold;
						}
						f.Font = new Font(nvc["fontFamily"], float.Parse(nvc["size"]), fs);
					}
					if ((f.DefaultForeColor != null) && (!string.IsNullOrEmpty(nvc["foreColor"])))
					{
						uint color;
						// Hex is tried first: "ff123456" parses to 0xFF123456, and the cast to int
						// keeps the bits, so FromArgb restores alpha 255. A name such as "Red"
						// fails hex parsing and goes through FromName.
						if (UInt32.TryParse(nvc["foreColor"],
								 NumberStyles.HexNumber, null, out color))
						{
							f.ForeColor = Color.FromArgb((int)color);
						}
						else
						{
							f.ForeColor = Color.FromName(nvc["foreColor"]);
						}
					}
					if ((f.DefaultBackColor != null) && (!string.IsNullOrEmpty(nvc["backColor"])))
					{
						uint color;
						if (UInt32.TryParse(nvc["backColor"],
								 NumberStyles.HexNumber, null, out color))
						{
							f.BackColor = Color.FromArgb((int)color);
						}
						else
						{
							f.BackColor = Color.FromName(nvc["backColor"]);
						}
					}
				}
			}

		}

		/// <summary>
		/// Only writes to the database; it neither updates the cached field nor raises
		/// PropertyChanged, so e.g. SetConfig("FailStop", false) leaves the FailStop property
		/// unchanged until the next Init.
		/// </summary>
		public void SetConfig(string name, object value)
		{
			DataBaseHelper.Instance.SetConfig(name, value);
		}

		/// <summary>
		/// Handlers registered under the same name run with -1 after the write.
		/// </summary>
		public void SetConfig(string name, object value, bool trigger)
		{
			SetConfig(name, value);
			if (trigger && _optionEventDict.ContainsKey(name))
			{
				(_optionEventDict[name])(-1);
			}
		}

		/// <summary>
		/// A missing key writes the default and returns it. Otherwise the text is converted to the
		/// default's type, and any failure also overwrites the stored value with the default; e.g.
		/// a stored "1" with default false fails Convert.ChangeType, so false is saved and
		/// returned.
		/// </summary>
		public object GetConfig(string name, object myDefault)
		{
			string value = DataBaseHelper.Instance.GetConfig(name);
			if (value == null)
			{
				DataBaseHelper.Instance.SetConfig(name, myDefault);
				return myDefault;
			}

			try
			{
				Type type = myDefault.GetType();
				if (type.IsEnum)
				{
					return Enum.Parse(type, value);
				}

				return Convert.ChangeType(value, type);
			}
			catch (System.Exception)
			{
				DataBaseHelper.Instance.SetConfig(name, myDefault);
				return myDefault;
			}
		}

		/// <summary>
		/// An id outside 0 to _maxDutCount - 1 is ignored and nothing is written.
		/// </summary>
		public void SetDutConfig(int id, string name, object value)
		{
			if (id < 0 || id >= _maxDutCount)
			{
				return;
			}

			_dutOption[id].SetDutConfig(name, value);
		}

		/// <summary>
		/// Handlers registered under this name receive the DUT id.
		/// </summary>
		public void SetDutConfig(int id, string name, object value, bool trigger)
		{
			SetDutConfig(id, name, value);
			if (trigger && _optionEventDict.ContainsKey(name))
			{
				(_optionEventDict[name])(id);
			}
		}

		/// <summary>
		/// Returns null, not myDefault, for an id out of range, so a caller casting the result to a
		/// value type must check for null first.
		/// </summary>
		public object GetDutConfig(int id, string name, object myDefault)
		{
			if (id < 0 || id >= _maxDutCount)
			{
				return null;
			}
			return _dutOption[id].GetDutConfig(name, myDefault);
		}

		public System.Data.DataTable GetTable(string name)
		{
			return DataBaseHelper.Instance.GetDutTable(name);
		}

		public void SetTable(string name, System.Data.DataTable dataTable)
		{
			DataBaseHelper.Instance.SetTable(name, dataTable);
		}

		/// <summary>
		/// With EndTransaction, lets callers group several SetConfig writes into one database
		/// transaction, as Init does.
		/// </summary>
		public void BeginTransaction()
		{
			DataBaseHelper.Instance.BeginTransaction();
		}

		public void EndTransaction(bool commit)
		{
			DataBaseHelper.Instance.EndTransaction(commit);
		}

		/// <summary>
		/// Raises the event for these four options without changing them, so handlers added after
		/// Init get the current values; nothing is written.
		/// </summary>
		public void InitializeShareMemorySettings()
		{
			NotifyPropertyChanged(() => FailStop);
			NotifyPropertyChanged(() => SaveFinalFlag);
			NotifyPropertyChanged(() => FailRetryCount);
			NotifyPropertyChanged(() => NameKey);
		}

		/// <summary>
		/// Like most persisted setters, this one writes only when the value changes and raises no
		/// PropertyChanged.
		/// </summary>
		public bool ExitNoQuestion
		{
			get
			{
				return _exitNoQuestion;
			}
			set
			{
				if (_exitNoQuestion != value)
				{
					_exitNoQuestion = value;
					SetConfig("ExitNoQuestion", _exitNoQuestion);
				}
			}
		}

		public bool SupportEncryptSeq
		{
			get
			{
				return _supportEncryptSeq;
			}
			set
			{
				if (_supportEncryptSeq != value)
				{
					_supportEncryptSeq = value;
					SetConfig("SupportEncryptSeq", _supportEncryptSeq);
				}
			}
		}

		public bool PackageLogs
		{
			get
			{
				return _packageLogs;
			}
			set
			{
				if (_packageLogs != value)
				{
					_packageLogs = value;
					SetConfig("PackageLogs", _packageLogs);
				}
			}
		}

		public bool DeleteLogs
		{
			get
			{
				return _deleteLogs;
			}
			set
			{
				// Writes to the database on every set, even when the value is the same.
				_deleteLogs = value;
				SetConfig("DeleteLogs", _deleteLogs);
			}
		}

		/// <summary>
		/// Read-only; it is set from the INI file during Init.
		/// </summary>
		public int MaxDutCount
		{
			get
			{
				return _maxDutCount;
			}
		}

		public int DutCount
		{
			get
			{
				return _dutCount;
			}
			set
			{
				// Unlike Init, this doesn't clamp to MaxDutCount.
				if (_dutCount != value)
				{
					_dutCount = value;
					SetConfig("DutCount", _dutCount);
					NotifyPropertyChanged(() => DutCount);
				}
			}
		}



		public string SeqPath
		{
			get
			{
				return _seqPath;
			}

			set
			{
				// A path starting with the base directory, matched case-insensitively, is made
				// relative. E.g. with base "C:\App\", "c:\app\Project\a.seq" becomes
				// ".\Project\a.seq". Any other path is stored as given.
				int pos = value.IndexOf(AppDomain.CurrentDomain.BaseDirectory, StringComparison.OrdinalIgnoreCase);
				if (pos == 0)
				{
					_seqPath = value.Remove(0, AppDomain.CurrentDomain.BaseDirectory.Length);
					_seqPath = @".\" + _seqPath;
				}
				else
				{
					_seqPath = value;
				}
				SetConfig("SeqPath", _seqPath);
			}
		}

		/// <summary>
		/// Write-only and differing from SNFromRobot only in case; empty strings are ignored, and
		/// every other value raises the SNFromRobot notification, even when it is unchanged.
		/// </summary>
		public string SNfromRobot
		{

			set
			{
				if (value.Length != 0)
				{
					_SNFromRobot = value;
					NotifyPropertyChanged(() => SNFromRobot);
				}
			}
		}

		/// <summary>
		/// Only persists the value; _language, and so the getter, InitFont and ApplyFont, keep the
		/// loaded language until Init runs again. No PropertyChanged is raised.
		/// </summary>
		public Language Language
		{
			get
			{
				return _language;
			}
			set
			{
				SetConfig("Language", value);
			}
		}

		/// <summary>
		/// In memory only; it notifies on change but is never saved.
		/// </summary>
		public int TotalTestCount
		{
			get
			{
				return _totalTestCount;
			}
			set
			{
				if (_totalTestCount != value)
				{
					_totalTestCount = value;
					NotifyPropertyChanged(() => TotalTestCount);
				}
			}
		}

		/// <summary>
		/// In memory only, with no notification.
		/// </summary>
		public int TotalPassCount
		{
			get
			{
				return _totalPassCount;
			}
			set
			{
				_totalPassCount = value;
			}
		}

		/// <summary>
		/// In memory only; Init doesn't set it.
		/// </summary>
		public string Version
		{
			get
			{
				return _version;
			}

			set
			{
				_version = value;
			}
		}


		/// <summary>
		/// Returns the internal array itself, not a copy; it is null before Init.
		/// </summary>
		public DutOptionHelper[] DutOption
		{
			get
			{
				return _dutOption;
			}
		}

		/// <summary>
		/// Returns the live dictionary that the font methods use.
		/// </summary>
		public Dictionary<Page, List<FontInfo>> FontMap
		{
			get
			{
				return _fontMap;
			}
		}

		public bool AssertDump
		{
			get
			{
				return _assertDump;
			}
			set
			{
				if (_assertDump != value)
				{
					_assertDump = value;
					SetConfig("AssertDump", _assertDump);
				}
			}
		}

		/// <summary>
		/// In memory only; it notifies but isn't saved.
		/// </summary>
		public bool AssertDUT
		{
			get
			{
				return _assertDUT;
			}
			set
			{
				if (_assertDUT != value)
				{
					_assertDUT = value;
					NotifyPropertyChanged(() => AssertDUT);
				}
			}
		}


		/// <summary>
		/// In memory only; Init never loads it.
		/// </summary>
		public string AddressWidth
		{
			get
			{
				return _addressWidth;
			}
			set
			{
				_addressWidth = value;
			}
		}

		public int LoopInterval
		{
			get
			{
				return _loopInterval;
			}
			set
			{
				if (_loopInterval != value)
				{
					_loopInterval = value;
					SetConfig("LoopInterval", _loopInterval);
					NotifyPropertyChanged(() => LoopInterval);
				}
			}
		}

		public string LoopBreakErrorCode
		{
			get
			{
				return _loopBreakErrorCode;
			}
			set
			{
				if (_loopBreakErrorCode != value)
				{
					_loopBreakErrorCode = value;
					SetConfig("LoopBreakErrorCode", _loopBreakErrorCode);
					NotifyPropertyChanged(() => LoopBreakErrorCode);
				}
			}
		}

		public bool SaveDataToFile
		{
			get
			{
				return _saveDataToFile;
			}
			set
			{
				if (_saveDataToFile != value)
				{
					_saveDataToFile = value;
					SetConfig("SaveDataToFile", _saveDataToFile);
				}
			}
		}

		public bool SaveDataToDatabase
		{
			get
			{
				return _saveDataToDatabase;
			}
			set
			{
				if (_saveDataToDatabase != value)
				{
					_saveDataToDatabase = value;
					SetConfig("SaveDataToDatabase", _saveDataToDatabase);
					NotifyPropertyChanged(() => SaveDataToDatabase);
				}
			}
		}

		public bool LoopBreak
		{
			get
			{
				return _loopBreak;
			}
			set
			{
				if (_loopBreak != value)
				{
					_loopBreak = value;
					SetConfig("LoopBreak", _loopBreak);
				}
			}
		}

		public int LoopMaxTimes
		{
			get
			{
				return _loopMaxTimes;
			}
			set
			{
				if (_loopMaxTimes != value)
				{
					_loopMaxTimes = value;
					SetConfig("LoopMaxTimes", _loopMaxTimes);
				}
			}
		}

		public string LogelPath
		{
			get
			{
				return _logelPath;
			}
			set
			{
				if (_logelPath != value)
				{
					_logelPath = value;
					SetConfig("LogelPath", _logelPath);
				}
			}
		}





		public string MesAddress
		{
			get
			{
				return _mesAddress;
			}
			set
			{
				if (_mesAddress != value)
				{
					_mesAddress = value;
					SetConfig("MesAddress", _mesAddress);
				}
			}
		}

		public string MesDatabase
		{
			get
			{
				return _mesDatabase;
			}
			set
			{
				if (_mesDatabase != value)
				{
					_mesDatabase = value;
					SetConfig("MesDatabase", _mesDatabase);
				}
			}
		}

		public string MesUID
		{
			get
			{
				return _mesUID;
			}
			set
			{
				if (_mesUID != value)
				{
					_mesUID = value;
					SetConfig("MesUID", _mesUID);
				}
			}
		}

		public string MesPassword
		{
			get
			{
				return _mesPassword;
			}
			set
			{
				if (_mesPassword != value)
				{
					_mesPassword = value;
					SetConfig("MesPassword", _mesPassword);
				}
			}
		}

		public bool MesAutoSave
		{
			get
			{
				return _mesAutoSave;
			}
			set
			{
				if (_mesAutoSave != value)
				{
					_mesAutoSave = value;
					SetConfig("MesAutoSave", _mesAutoSave);
				}
			}
		}

		/// <summary>
		/// In memory only; it notifies on change.
		/// </summary>
		public string SNFromRobot
		{
			get
			{
				return _SNFromRobot;
			}
			set
			{
				if (_SNFromRobot != value)
				{
					_SNFromRobot = value;
					NotifyPropertyChanged(() => SNFromRobot);
				}
			}
		}


		public bool FailStop
		{
			get
			{
				return _failStop;
			}
			set
			{
				if (_failStop != value)
				{
					_failStop = value;
					SetConfig("FailStop", _failStop);
					NotifyPropertyChanged(() => FailStop);
				}
			}
		}

		public bool SaveFinalFlag
		{
			get
			{
				return _saveFinalFlag;
			}
			set
			{
				if (_saveFinalFlag != value)
				{
					_saveFinalFlag = value;
					SetConfig("SaveFinalFlag", _saveFinalFlag);
					NotifyPropertyChanged(() => SaveFinalFlag);
				}
			}
		}

		public int FailRetryCount
		{
			get
			{
				return _failRetryCount;
			}
			set
			{
				if (_failRetryCount != value)
				{
					_failRetryCount = value;
					SetConfig("FailRetryCount", _failRetryCount);
					NotifyPropertyChanged(() => FailRetryCount);
				}
			}
		}

		public Privilege Privilege
		{
			get
			{
				return _privilege;
			}
			set
			{
				_privilege = value;
			}
		}

		public bool ShowLogin
		{
			get
			{
				return _showLogin;
			}
			set
			{
				if (_showLogin != value)
				{
					_showLogin = value;
					SetConfig("ShowLogin", _showLogin);
				}
			}
		}

		public bool AlarmFlicker
		{
			get
			{
				return _alarmFlicker;
			}
			set
			{
				if (_alarmFlicker != value)
				{
					_alarmFlicker = value;
					SetConfig("AlarmFlicker", _alarmFlicker);
				}
			}
		}

		public bool SimplifiedCSV
		{
			get
			{
				return _simplifiedCSV;
			}
			set
			{
				if (_simplifiedCSV != value)
				{
					_simplifiedCSV = value;
					SetConfig("SimplifiedCSV", _simplifiedCSV);
				}
			}
		}

		public bool AutoStart
		{
			get
			{
				return _autoStart;
			}

			set
			{
				if (_autoStart != value)
				{
					_autoStart = value;
					SetConfig("AutoStart", _autoStart);
					NotifyPropertyChanged(() => AutoStart);
				}
			}
		}
		
		/// <summary>
		/// In memory only; Init sets it to true when AutoStart is on.
		/// </summary>
		public bool LoopTest
		{
			get
			{
				return _loopTest;
			}

			set
			{
				if (_loopTest != value)
				{
					_loopTest = value;
					NotifyPropertyChanged(() => LoopTest);
				}
			}
		}

		public bool SocketServer
		{
			get
			{
				return _socketServer;
			}
			set
			{
				if (_socketServer != value)
				{
					_socketServer = value;
					SetConfig("SocketServer", _socketServer);
					NotifyPropertyChanged(() => SocketServer);
				}
			}
		}

		public bool SilentMes
		{
			get
			{
				return _silentMes;
			}
			// Also writes the inverse into the ShowLoginUI key of an MES INI file under the base
			// directory, when that file exists: true writes "0" and false writes "1". A missing
			// file is left as it is and not created.
			set
			{
				if (_silentMes != value)
				{
					_silentMes = value;
					SetConfig("SilentMes", _silentMes);
					string pFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "App/MES/AldetixMes.ini");
					if (File.Exists(pFile))
					{
						if (value)
						{
							WritePrivateProfileString("Setting", "ShowLoginUI", "0", pFile);
						}
						else
						{
							WritePrivateProfileString("Setting", "ShowLoginUI", "1", pFile);
						}
					}

				}
			}
		}

		public string NameKey
		{
			get
			{
				return _nameKey;
			}
			set
			{
				if (_nameKey != value)
				{
					_nameKey = value;
					SetConfig("NameKey", _nameKey);
					NotifyPropertyChanged(() => NameKey);
				}
			}
		}

		public string LogPath
		{
			get { return _logPath; }
			set
			{
				if (_logPath != value)
				{
					// An empty or whitespace-only value falls back to "./", the same default Init
					// uses.
					if (value.Trim() == "")
					{
						_logPath = "./";
					}
					else
					{
						_logPath = value;
					}
					SetConfig("LogPath", _logPath);
				}
			}
		}

		/// <summary>
		/// Read-only; it comes from the INI "OCK" section during Init.
		/// </summary>
		public bool OckRemote
		{
			get { return _ockRemote; }
		}

		/// <summary>
		/// In memory only; nothing loads or saves it.
		/// </summary>
		public bool CmdLine
		{
			get { return _cmdline; }
			set
			{
				_cmdline = value;
			}
		}
	}
}
