/*
 * Declares constant key names for option settings as strings, plus one integer Version constant.
 * Public keys can be referenced from other assemblies, while internal ones stay inside this
 * assembly. Every string matches its constant's name except CW.
 */
using System;

namespace Renbevia.Option
{
	public static class KeyName
	{
		/// <summary>
		/// The only int member; every other constant here is a string.
		/// </summary>
		internal const int Version = 7;
		/// <summary>
		/// Public constants are copied into calling assemblies when they compile, so changing a
		/// value requires rebuilding those callers.
		/// </summary>
		public const string LossTable = "LossTable";
		internal const string GSM = "GSM";
		internal const string WCDMA = "WCDMA";
		internal const string LTE = "LTE";
		internal const string NR = "NR";
		internal const string TD = "TD";
		internal const string C2K = "C2K";
		internal const string WLAN = "WLAN";
		internal const string BT = "BT";
		internal const string GPS = "GPS";
		/// <summary>
		/// Code using KeyName.CW reads and writes under the text DMR, not CW.
		/// </summary>
		internal const string CW = "DMR";
		internal const string DatabaseVersion = "DatabaseVersion";
		internal const string ExitNoQuestion = "ExitNoQuestion";
		internal const string SupportEncryptSeq = "SupportEncryptSeq";
		internal const string Animate = "Animate";
		internal const string PackageLogs = "PackageLogs";
		internal const string DeleteLogs = "DeleteLogs";
		//RF工具相关
		internal const string DutCount = "DutCount";
		/// <summary>
		/// A separate key from DutCount; no relation between the two values is enforced here.
		/// </summary>
		internal const string MaxDutCount = "MaxDutCount";
		internal const string SeqPath = "SeqPath";
		internal const string Language = "Language";
		internal const string TestCount = "TestCount";//应该测试的次数
		internal const string PassCount = "PassCount";//成功测试的次数
        internal const string AssertDump = "AssertDump";//是否开启AssertDump
		internal const string LoopInterval = "LoopInterval";//测试间隔
		/// <summary>
		/// A different key from LoopBreak further down.
		/// </summary>
		internal const string LoopBreakErrorCode = "LoopBreakErrorCode";//循环测试的断点错误码
		public const string SaveDataToFile = "SaveDataToFile";
		public const string SaveDataToDatabase = "SaveDataToDatabase";
		public const string LoopBreak = "LoopBreak";
		/// <summary>
		/// 每次失败后重复验证的最大次数,成功时不重复测试
		/// </summary>
		public const string LoopMaxTimes = "LoopMaxTimes";
		/// <summary>
		/// A separate key from LogPath; each string is its own name.
		/// </summary>
		public const string LogelPath = "LogelPath";
		public const string MesAddress = "MesAddress";
		public const string MesDatabase = "MesDatabase";
		public const string MesUID = "MesUID";
		public const string MesPassword = "MesPassword";
		public const string MesAutoSave = "MesAutoSave";
		public const string FailStop = "FailStop";
		public const string SaveFinalFlag = "SaveFinalFlag";
		/// <summary>
		/// 指定重链次数,当次数大于0，不管成功或者失败都继续测试
		/// </summary>
		public const string FailRetryCount = "FailRetryCount";
		public const string ShowLogin = "ShowLogin";
		public const string AlarmFlicker = "AlarmFlicker";
		/// <summary>
		/// 在机器人模式下,是否显示外部装置的条码
		/// </summary>
		public const string SnFromRobot = "SnFromRobot";
		public const string SimplifiedCSV = "SimplifiedCSV";//启动简化的csv报表
		public const string SocketServer = "SocketServer";
		/// <summary>
		/// 没有SN时,自动启动
		/// </summary>
		public const string AutoStart = "AutoStart";
		public const string SilentMes = "SilentMes";//不点击排队也会过站
		public const string NameKey = "NameKey";
		public const string LogPath = "LogPath";
		public const string ConcernedInfo = "ConcernedInfo";
	}

}
