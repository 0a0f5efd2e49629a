/*
 * Holds the options of one DUT, identified by the index passed to the constructor, and stores
 * TestCount and PassCount in that DUT's DutConfig table through DataBaseHelper. The constructor
 * sets the index and socket port; Init then loads both counts, writing 0 for a missing or
 * unreadable value. Changes to TestCount and ArmLogelEnable are reported through one static event
 * shared by all instances; its arguments carry the index and the property name.
 */
using System;
using System.Windows.Forms;

namespace Renbevia.Option
{
    public class DutOptionHelper
    {
        #region 全局测试配置参数 &项目测试配置参数
        public int TestCount
        {
            get { return _testCount; }
            // Writes to the database and raises the event on every set, even when the value is
            // unchanged.
            set { _testCount = value; SetDutConfig("TestCount", _testCount); NotifyPropertyChanged(() => this.TestCount); }
        }
        private int _testCount;

        public int LoopCount
        {
            get { return _loopCount; }
            // Kept in memory only; it is neither stored nor reported.
            set
            {
                if (_loopCount != value)
                {
                    _loopCount = value;
                }
            }
        }
        private int _loopCount;

        public int PassCount
        {
            get { return _passCount; }
            // Stored on every set, but raises no event.
            set { _passCount = value; SetDutConfig("PassCount", _passCount); }
        }
        private int _passCount;
        #endregion

        #region 主机互联参数
        public uint SocketPort { get { return _socketPort; } set { _socketPort = value; } }
        private uint _socketPort;
        #endregion

        #region 主机运行环境参数
        public bool ArmLogelEnable
        {
            get { return _armLogelEnable; }
            // Not stored; the event fires only when the value actually changes.
            set
            {
                if (_armLogelEnable != value)
                {
                    _armLogelEnable = value;
                    NotifyPropertyChanged(() => this.ArmLogelEnable);
                }
            }
        }
        private bool _armLogelEnable;
        #endregion

        #region PropertyChanged
        public static event DutPropertyChangedEventHandler DutPropertyChanged;
        /// <summary>
        /// Expects a lambda that reads one property, such as () =&gt; this.TestCount, and uses the
        /// member name "TestCount" as the event's property name. Any other expression shape is
        /// ignored.
        /// </summary>
        private void NotifyPropertyChanged<T>(System.Linq.Expressions.Expression<Func<T>> property)
        {
            if (DutPropertyChanged == null)
            {
                return;
            }
            System.Linq.Expressions.MemberExpression memberExpression = property.Body as System.Linq.Expressions.MemberExpression;
            if (memberExpression == null)
            {
                return;
            }
            DutPropertyChanged(this, new DutPropertyChangedEventArgs(_id, memberExpression.Member.Name));
        }
        #endregion

        internal DutOptionHelper(int id)
        {
            _id = id;
            // The port rises with the index; index 2 gives 36672.
            _socketPort = (uint)(36670 + id);
        }

        /// <summary>
        /// 初始化选项
        /// </summary>
        internal bool Init(ref string msg)
        {
            // Assigns the fields directly, so loading fires no event and writes nothing back. The
            // default 0 also fixes the parsed type as int.
            _testCount = (int)GetDutConfig("TestCount", 0);
            _passCount = (int)GetDutConfig("PassCount", 0);

            return true;
        }

        private int _id;

        #region Dut配置
        /// <summary>
        /// 为指定主机设置配置
        /// </summary>
        internal void SetDutConfig(string name, object value)
        {
            DataBaseHelper.Instance.SetDutConfig(_id, name, value);
        }

        /// <summary>
        /// 获得指定主机的配置，如果没有，使用默认值
        /// </summary>
        internal object GetDutConfig(string name, object myDefault)
        {
            string val = DataBaseHelper.Instance.GetDutConfig(_id, name);

            // Null means no row exists yet, so the default is stored and returned.
            if (val == null)
            {
                DataBaseHelper.Instance.SetDutConfig(_id, name, myDefault);
                return myDefault;
            }
            else
            {
                try
                {
                    // Parsing follows the default's type: enums by name through Enum.Parse,
                    // everything else through Convert.ChangeType. For example, a stored "abc" with
                    // default 0 throws FormatException; the row is rewritten to "0" and 0 is
                    // returned.
                    Type type = myDefault.GetType();
                    if (type.IsEnum)
                    {
                        return Enum.Parse(type, val);
                    }
                    return Convert.ChangeType(val, type);
                }
                catch (Exception)
                {
                    DataBaseHelper.Instance.SetDutConfig(_id, name, myDefault);
                    return myDefault;
                }
            }
        }
        #endregion
    }
}
