/*
 * Round-trips the sample .seq file through SeqParserHelper inside a fresh copy of the program.
 * Each test makes a new install with Install.New and runs a SeqProbe inside it through
 * Install.Run. Load must come first in each probe, because Actions, Voltage and SaveAs all read
 * the model it fills. The save test uses two separate Run calls, so the second Load reads the
 * written copy instead of the edited model still in memory.
 */
using System;
using System.IO;
using System.Linq;
using Renbevia.XmlParse;
using Xunit;

namespace Renbevia.Tests
{
    /// <summary>
    /// .seq files read and written through SeqParserHelper and the LibEncrypt stand-in.
    /// </summary>
    public class SeqFileTests
    {
        /// <summary>
        /// Derives from MarshalByRefObject so the test can call it across the AppDomain boundary,
        /// and only strings and string arrays travel back.
        /// </summary>
        public class SeqProbe : MarshalByRefObject
        {
            public string Load(string path)
            {
                string msg = string.Empty;
                SeqParserHelper.Instance.Init();
                // Returns null on success and LoadSeq's message on failure, so a test asserts Null
                // for success and compares the text otherwise.
                return SeqParserHelper.Instance.LoadSeq(path, ref msg) ? null : msg;
            }

            public string[] Actions { get { return SeqParserHelper.Instance.ActionList.ToArray(); } }

            public string Voltage
            {
                // Reads the Voltage child of the PowerOn action's Option parameters; First throws
                // if no loaded action is named PowerOn.
                get { return PowerOn.Option.Children["Voltage"].Value; }
                set { PowerOn.Option.Children["Voltage"].Value = value; }
            }

            private static SeqAction PowerOn { get { return SeqAction.ActionList.First(a => a.Name == "PowerOn"); } }

            public string SaveAs(string path)
            {
                string msg = string.Empty;
                // Same convention as Load: null on success, otherwise the message SaveSeqAs filled
                // in.
                return SeqParserHelper.Instance.SaveSeqAs(path, ref msg) ? null : msg;
            }
        }

        private static readonly string[] SampleActions = { "PowerOn", "TxPower", "PowerOff" };

        [Fact]
        public void LoadSeqListsTheEnabledActions()
        {
            string dir = Install.New(4);
            Install.Run<SeqProbe>(dir, probe =>
            {
                Assert.Null(probe.Load(Path.Combine(dir, "data", "sample.seq")));
                Assert.Equal(SampleActions, probe.Actions);
            });
        }

        [Fact]
        public void SaveSeqAsThenLoadGivesTheSameActionsAndTheEditedValue()
        {
            string dir = Install.New(4);
            string copy = Path.Combine(dir, "Project", "copy.seq");
            Install.Run<SeqProbe>(dir, probe =>
            {
                Assert.Null(probe.Load(Path.Combine(dir, "data", "sample.seq")));
                probe.Voltage = "4.2";
                Assert.Null(probe.SaveAs(copy));
            });
            // A second Run, so the copy is parsed from disk in a new domain rather than taken from
            // the model the edit left behind.
            Install.Run<SeqProbe>(dir, probe =>
            {
                Assert.Null(probe.Load(copy));
                Assert.Equal(SampleActions, probe.Actions);
                Assert.Equal("4.2", probe.Voltage);
            });
        }

        [Fact]
        public void LoadSeqOfAMissingFileFailsWithItsMessage()
        {
            string dir = Install.New(4);
            string missing = Path.Combine(dir, "none.seq");
            // The expected message ends with the full path that was handed to Load.
            Install.Run<SeqProbe>(dir, probe => Assert.Equal("File not found: " + missing, probe.Load(missing)));
        }
    }
}
