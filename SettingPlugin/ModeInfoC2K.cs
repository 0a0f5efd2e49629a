/*
 * Holds the frequency limits and band table of one radio mode, for a settings screen. The base
 * class keeps the band array, the overall minimum and maximum frequency, the antenna count, and a
 * flag whose changes fire a callback. Each band raises a property-changed event when its selection
 * is set. The CDMA2000 subclass fills these values in its private constructor and exposes one
 * shared instance.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using AppDllHelper;

namespace SettingPlugin
{
    class ModeInfoBase
    {
        protected BandInfo[] _bandInfo;
        protected double _minFreq;
        protected double _maxFreq;

        protected bool _sameTRXLoss = true;
        protected int _antNum = 1;
        /// <summary>
        /// Invoked only when SameTRXLoss actually changes value, and skipped if nothing is
        /// assigned.
        /// </summary>
        public System.Action SameTRXLossChanged;

        protected bool _showFilter = true;

        public class NotifyPropertyChangedImp : INotifyPropertyChanged
        {
            public event PropertyChangedEventHandler PropertyChanged;
            /// <summary>
            /// Reads the property name from a lambda such as () =&gt; Select. Does nothing if there
            /// are no subscribers or the lambda body is not a member access.
            /// </summary>
            public void NotifyPropertyChanged<T>(System.Linq.Expressions.Expression<Func<T>> property)
            {
                if (this.PropertyChanged == null)
                {
                    return;
                }
                var body = property.Body as System.Linq.Expressions.MemberExpression;
                if (body == null)
                {
                    return;
                }

                this.PropertyChanged(this, new PropertyChangedEventArgs(body.Member.Name));
            }
        }
        protected internal class BandInfo : NotifyPropertyChangedImp
        {
            public object Band;
            public string Name;
            public double UpLinkMin;
            public double UpLinkMax;
            public double DownLinkMin;
            public double DownLinkMax;

            private bool _select;
            public bool Select
            {
                get { return _select; }
                set
                {
                    _select = value;
                    // Raises the event even when the new value equals the old one.
                    NotifyPropertyChanged(() => Select);
                }
            }

            public List<int> remark = new List<int>();

            public BandInfo(object band, string name, double upLinkMin, double upLinkMax, double downLinkMin, double downLinkMax)
            {
                this.Band = band;
                this.Name = name;
                this.UpLinkMin = upLinkMin;
                this.UpLinkMax = upLinkMax;
                this.DownLinkMin = downLinkMin;
                this.DownLinkMax = downLinkMax;

                // Sets the field directly, so constructing a band raises no event.
                this._select = false;
            }
        }

        public double MinFreq
        {
            get { return _minFreq; }
        }

        public double MaxFreq
        {
            get { return _maxFreq; }
        }

        internal BandInfo[] MyBandInfo
        {
            get
            {
                return _bandInfo;
            }
        }

        internal bool SameTRXLoss
        {
            get { return _sameTRXLoss; }
            set
            {
                if (_sameTRXLoss != value)
                {
                    _sameTRXLoss = value;
                    if (SameTRXLossChanged != null) SameTRXLossChanged();
                }
            }
        }

        public int AntNum
        {
            get { return _antNum; }
        }
    }

    // CDMA2000

    class ModeInfoC2K : ModeInfoBase
    {
        internal enum Band { BC0, BC1 };

        ModeInfoC2K()
            : base()
        {
            // The overall range runs from BC0's lowest uplink, 815.04, to BC1's highest downlink,
            // 1989.95.
            this._minFreq = 815.04;
            this._maxFreq = 1989.95;

            // Overrides the base default of one antenna.
            this._antNum = 2;

            this._bandInfo = new BandInfo[]{
                new BandInfo(Band.BC0, "BC0",
                    815.04, 848.97,
                    860.04, 893.97
                    ),
                new BandInfo(Band.BC1, "BC1",
                    1850, 1909.95,
                    1930, 1989.95
                    ),

            };
        }

        /// <summary>
        /// The constructor is private, so this is the only ModeInfoC2K object.
        /// </summary>
        internal static readonly ModeInfoC2K Instance = new ModeInfoC2K();
    }
}
