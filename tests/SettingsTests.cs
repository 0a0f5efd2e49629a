/*
 * Checks the settings pages and the configuration they save, using probes run in a fresh install's
 * domain through Install.Run, a launched Station for checks against the running main window, and
 * one control tested directly. ConfigProbe.Load initialises OptionHelper, sets the resource path
 * to the domain's base folder and reads FrameworkConfig; LossProbe and RowProbe derive from it, so
 * their tests call Load first. Round-trip tests edit and apply in one Run and compare after a Load
 * in a second Run, so the comparison reads what ApplyData kept rather than values still in memory.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using AppDllHelper;
using Renbevia.Framework;
using Renbevia.Instrument;
using Renbevia.Option;
using Xunit;

namespace Renbevia.Tests
{
    public class SettingsTests
    {
        /// <summary>
        /// Runs inside the domain Install.Run makes; Load must precede the other calls, which all
        /// read FrameworkConfig.TaskConfig.
        /// </summary>
        public class ConfigProbe : MarshalByRefObject
        {
            public void Load()
            {
                string msg = string.Empty;
                // Options are initialised first; a failure stops the test with OptionHelper's
                // message.
                Assert.True(OptionHelper.Instance.Init(ref msg), msg);
                // ResPath is set to this domain's own UI/_res folder before InitData runs.
                Global.GUIHelp.App.ResPath = AppDomain.CurrentDomain.BaseDirectory + "/UI/_res";
                FrameworkConfig.InitData();
            }

            /// <summary>
            /// Every setting of DUT 2 changed, and a frequency added to its LTE loss table.
            /// </summary>
            public void EditAndApply()
            {
                // TaskConfig is indexed from 0, so index 1 is DUT 2.
                FrameworkTaskConfig task = FrameworkConfig.TaskConfig[1];
                task.PortType = PortType.UART;
                task.PortUartId = "COM7";
                task.PortBaudrate = 921600;
                task.PsDriverType = DriverType.GpibVisa;
                task.PsGpibId = 1;
                task.PsGpibAddr = 6;
                task.PsVoltage = 4.2;
                // PsIp and InsIp are held as unsigned integers, and Describe prints them in
                // decimal, hence 3232235781 and 3232235782 in the expected text.
                task.PsIp = 0xC0A80105;
                task.InsDriverType = DriverType.LAN;
                task.InsIp = 0xC0A80106;
                task.InsLanType = LanType.Socket;
                task.InsSubAddr = 5025;
                // InsPortMapping is two-dimensional; only [0,0] and [3,0] are set here and read
                // back.
                task.InsPortMapping[0, 0] = 3;
                task.InsPortMapping[3, 0] = 2;
                // The new LTE row is 2140.0 followed by sixteen losses i/10 for i = 1 to 16, 17
                // cells in all; Describe later reads cell 2 (0.2) and cell 16 (1.6).
                task.ArrLoss[(int)AppFrameworkImporter.LOSS_MODE_E.LTE].Rows.Add(new object[] { 2140.0 }.Concat(Enumerable.Range(1, 16).Select(i => (object)(i / 10.0))).ToArray());
                // ApplyData commits the edited TaskConfig; the next Run's fresh Load sees only
                // what it kept.
                FrameworkConfig.ApplyData();
            }

            public string Describe(int dut)
            {
                FrameworkTaskConfig task = FrameworkConfig.TaskConfig[dut];
                DataTable lte = task.ArrLoss[(int)AppFrameworkImporter.LOSS_MODE_E.LTE];
                // The last LTE row is the one EditAndApply appended; an empty table would make
                // this index throw.
                DataRow last = lte.Rows[lte.Rows.Count - 1];
                // Values are joined with single spaces using each value's own text, so the doubles
                // appear as 4.2, 2140, 0.2 and 1.6.
                return string.Join(" ", task.PortType, task.PortUartId, task.PortBaudrate, task.PsDriverType, task.PsGpibId, task.PsGpibAddr,
                    task.PsVoltage, task.PsIp, task.InsDriverType, task.InsIp, task.InsLanType, task.InsSubAddr, task.InsPortMapping[0, 0],
                    task.InsPortMapping[3, 0], last[0], last[2], last[16]);
            }
        }

        [Fact]
        public void ApplyThenAFreshLoadGivesBackEveryValue()
        {
            string dir = Install.New(4);
            string applied = null;
            Install.Run<ConfigProbe>(dir, probe =>
            {
                probe.Load();
                probe.EditAndApply();
                // The text leaves the first domain through the closure and is compared inside the
                // second.
                applied = probe.Describe(1);
            });
            Install.Run<ConfigProbe>(dir, probe =>
            {
                probe.Load();
                Assert.Equal(applied, probe.Describe(1));
            });
            // Pins the exact values too, so the test fails if the edits never reached TaskConfig
            // even when both Runs agree.
            Assert.Equal("UART COM7 921600 GpibVisa 1 6 4.2 3232235781 LAN 3232235782 Socket 5025 3 2 2140 0.2 1.6", applied);
        }

        public class AddProbe : MarshalByRefObject
        {
            /// <summary>
            /// Adds a frequency through FrmAdd with antenna 1's TX and RX loss: the grid row's
            /// frequency, TX and RX cells.
            /// </summary>
            public string Add(string freq, string tx, string rx)
            {
                string msg = string.Empty;
                Assert.True(OptionHelper.Instance.Init(ref msg), msg);
                // Seventeen columns fit a frequency plus sixteen losses; with AllowUserToAddRows
                // off, Rows[0] can only be the row FrmAdd adds.
                DataGridView grid = new DataGridView { AllowUserToAddRows = false };
                for (int i = 0; i < 17; i++)
                {
                    grid.Columns.Add("c" + i, "c" + i);
                }
                // FrmAdd is used through its Instance: Init, then the grid, then
                // UpdateDisplay(false), all before any text is typed.
                SettingPlugin.FrmAdd add = SettingPlugin.FrmAdd.Instance;
                add.Init();
                add.DataGridView = grid;
                add.UpdateDisplay(false);
                add.Controls.Find("textbox_freq", true)[0].Text = freq;
                add.Controls.Find("textbox_ant1", true)[0].Text = tx;
                add.Controls.Find("textbox_ant1_rx", true)[0].Text = rx;
                // The OK handler is private, so it is called by reflection with a null sender.
                typeof(SettingPlugin.FrmAdd).GetMethod("button_OK_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(add, new object[] { null, EventArgs.Empty });
                // Cells 0, 1 and 2 hold frequency, TX and RX; RX must keep its own 2.5 rather than
                // take the TX value.
                return string.Join(" ", grid.Rows[0].Cells[0].Value, grid.Rows[0].Cells[1].Value, grid.Rows[0].Cells[2].Value);
            }
        }

        [Fact]
        public void AFrequencyAddedInFrmAddKeepsItsOwnRxLoss()
        {
            Install.Run<AddProbe>(Install.New(4), probe => Assert.Equal("2140 1.5 2.5", probe.Add("2140", "1.5", "2.5")));
        }

        public class LossProbe : ConfigProbe
        {
            /// <summary>
            /// One editor per probe, made on the first Tick and reused, so later ticks see the
            /// earlier ones.
            /// </summary>
            private SettingPlugin.FrmCableLoss _form;

            /// <summary>
            /// Sets a band box on a mode's tab of DUT 1's cable-loss editor: the frequencies then
            /// shown.
            /// </summary>
            public double[] Tick(int tab, string box, bool check)
            {
                if (_form == null)
                {
                    _form = new SettingPlugin.FrmCableLoss();
                    _form.Init();
                    _form.InitData();
                    _form.Show();
                }
                TabControl tabs = (TabControl)_form.Controls.Find("tabControl_mode", true)[0];
                tabs.SelectedIndex = tab;
                Control page = tabs.TabPages[tab];
                ((CheckBox)page.Controls.Find(box, true)[0]).Checked = check;
                // Reads the first grid on the page and keeps only visible rows; cell 0 is cast to
                // double, so frequencies must be stored as doubles.
                return page.Controls.OfType<DataGridView>().First().Rows.Cast<DataGridViewRow>().Where(r => r.Visible).Select(r => (double)r.Cells[0].Value).ToArray();
            }

            public void OkThenApply()
            {
                ((Button)_form.Controls.Find("button_ok", true)[0]).PerformClick();
                FrameworkConfig.ApplyData();
            }

            public string Tables()
            {
                // Every row of every DUT 1 loss table, cells space-joined and rows joined by ';',
                // so any lost or changed row alters the text.
                return string.Join(";", FrameworkConfig.TaskConfig[0].ArrLoss.SelectMany(t => t.Rows.Cast<DataRow>()).Select(r => string.Join(" ", r.ItemArray)));
            }
        }

        [Fact]
        public void UntickingABandHidesItsLossRowsTickingShowsThemAndTheSaveKeepsThem()
        {
            string dir = Install.New(4);
            string before = null;
            // The frequencies shown under band 5 on tab 1.
            double[] band5 = { 826.4, 832.4, 834.4, 837.6, 842.6, 846.6 };
            Install.Run<LossProbe>(dir, probe =>
            {
                probe.Load();
                before = probe.Tables();
                // Unticking band 5 hides all six rows; ticking it shows all six again, in this
                // order.
                Assert.Empty(probe.Tick(1, "_checkbox_5", false).Intersect(band5));
                Assert.Equal(band5, probe.Tick(1, "_checkbox_5", true).Intersect(band5));
                // On tab 2, unticking BandA leaves exactly these two frequencies visible.
                Assert.Equal(new[] { 1880.8, 1919.2 }, probe.Tick(2, "_checkbox_BandA", false));
                // Band 5 is left unticked when OK and Apply run, so the save happens with rows
                // hidden; the second Run still requires the tables to equal the ones read before
                // editing.
                probe.Tick(1, "_checkbox_5", false);
                probe.OkThenApply();
            });
            Install.Run<LossProbe>(dir, probe =>
            {
                probe.Load();
                Assert.Equal(before, probe.Tables());
            });
        }

        /// <summary>
        /// Launches the program on the install with Project/demo.seq and waits up to 60 s for the
        /// main window; the false flag is the one the socket-server start test passes as true.
        /// </summary>
        private static Station Start(string dir)
        {
            Thread main;
            Station station = Station.Launch(dir, Path.Combine(dir, "Project", "demo.seq"), false, out main);
            Assert.True(station.WaitMainWindow(60000));
            return station;
        }

        [Fact]
        public void TheRowChecksRefuseAConflictingUsbIdOrGpibAddress()
        {
            Station station = Start(Install.New(4));
            station.ShowSettings(2);

            // Rows 0 and 1 share port 3 with GPIB addresses 5 and 6: only the port clashes,
            // flagged on the first row with the DUT Port toast.
            station.SetDut(0, 3, DriverType.GpibNi, 5);
            station.SetDut(1, 3, DriverType.GpibNi, 6);
            Assert.Equal(new[] { false, true }, station.CheckRows());
            Assert.Contains("DUT Port 1 2 setting conflict", station.Toasts);

            // Now ports 3 and 4 differ but both addresses are 5, so the power-supply check fails
            // on the second row instead.
            station.SetDut(1, 4, DriverType.GpibNi, 5);
            Assert.Equal(new[] { true, false }, station.CheckRows());
            Assert.Contains("Power Supply 1 2 setting conflict", station.Toasts);
        }

        [Fact]
        public void ASubAddressIsCheckedAgainstTheModelsPattern()
        {
            Station station = Start(Install.New(4));
            station.ShowSettings(1);
            station.SelectModel("CTP3308C");

            // TypeSubAddress returns the value kept: 5 does not fit CTP3308C's pattern, leaving 0
            // and an Invalid value toast, while 1 is kept.
            Assert.Equal(0u, station.TypeSubAddress(LanType.SubInstr, "5"));
            Assert.Contains("Invalid value.", station.Toasts);
            Assert.Equal(1u, station.TypeSubAddress(LanType.SubInstr, "1"));
        }

        public class RowProbe : ConfigProbe
        {
            /// <summary>
            /// DUT 1's power-supply and instrument rows on LAN, made for a user holding privilege:
            /// whether each row's IP box can be edited.
            /// </summary>
            public bool[] IpEditable(Privilege privilege)
            {
                // DUT 1 is TaskConfig[0] and row Id 1; privilege and LAN drivers are set before
                // either row is built.
                OptionHelper.Instance.Privilege = privilege;
                FrameworkConfig.TaskConfig[0].PsDriverType = DriverType.LAN;
                FrameworkConfig.TaskConfig[0].InsDriverType = DriverType.LAN;
                SettingPlugin.PowerSupply supply = new SettingPlugin.PowerSupply { Id = 1 };
                supply.Init();
                supply.InitData();
                SettingPlugin.Instrument instrument = new SettingPlugin.Instrument { Id = 1 };
                instrument.Init();
                instrument.InitData();
                return new Control[] { supply, instrument }.Select(row => row.Controls.Find("ipControl_ip", true)[0].Enabled).ToArray();
            }

            /// <summary>
            /// The SETTINGS page made for a user holding privilege, after a run's end with no DUT
            /// running: whether Apply can be pressed.
            /// </summary>
            public bool ApplyEnabledAfterARunEnds(Privilege privilege)
            {
                OptionHelper.Instance.Privilege = privilege;
                SettingPlugin.FrmSetting page = new SettingPlugin.FrmSetting();
                page.Init();
                // Raises the setting-finish event with Success as the end of a run does, then
                // reads whether Apply came back.
                Global.GUIHelp.App.Instance.AppEvent[(int)Global.GUIHelp.DataLayerEvent.Type_Setting].CallEvent(null,
                    new Global.GUIHelp.AppEventArgs(Renbevia.ServerHelp.EventId.Event_Id_APPLICATION_FINISH_SETTING, 0, Global.GUIHelp.EventState.Success));
                return page.Controls.Find("button_apply", true)[0].Enabled;
            }

            /// <summary>
            /// DUT 1's port row on UART port COM3, with COM4 and COM3 listed by the system (in a
            /// registry under registryPath): the port shown, then the port shown once its list has
            /// been opened and closed without a choice.
            /// </summary>
            public string OpenAndCloseThePortList(string registryPath)
            {
                // Mono's registry emulation is pointed at a folder inside the install only while
                // the two ports are written, and cleared in finally so later registry use in this
                // domain is not redirected.
                Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", registryPath);
                try
                {
                    using (Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@"HARDWARE\DEVICEMAP\SERIALCOMM"))
                    {
                        // COM4 is listed before COM3, so a list that fell back to its first entry
                        // would show COM4 instead of the chosen COM3.
                        key.SetValue(@"\Device\Serial0", "COM4");
                        key.SetValue(@"\Device\Serial1", "COM3");
                    }
                }
                finally
                {
                    Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", null);
                }
                // StaticInit runs after the keys are written and before the row is built.
                SettingPlugin.Port.StaticInit();
                FrameworkConfig.TaskConfig[0].PortType = PortType.UART;
                FrameworkConfig.TaskConfig[0].PortUartId = "COM3";
                SettingPlugin.Port row = new SettingPlugin.Port { Id = 1 };
                row.Init();
                row.InitData();
                Control list = row.Controls.Find("comboBox_uart", true)[0];
                string before = list.Text;
                // The DropDown handler is private and invoked by reflection; no item is chosen
                // afterwards, so the text must stay unchanged.
                typeof(SettingPlugin.Port).GetMethod("comboBox_uart_DropDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(row, new object[] { list, EventArgs.Empty });
                return before + " " + list.Text;
            }
        }

        [Fact]
        public void AUserWithoutTheSettingPrivilegeCannotEditTheIpOfALanRowNorGetApplyBackAfterARun()
        {
            Install.Run<RowProbe>(Install.New(4), probe =>
            {
                probe.Load();
                // SeqLoad alone leaves both IP boxes locked, while All unlocks both.
                Assert.Equal(new[] { false, false }, probe.IpEditable(Privilege.SeqLoad));
                Assert.Equal(new[] { true, true }, probe.IpEditable(Privilege.All));
                Assert.False(probe.ApplyEnabledAfterARunEnds(Privilege.SeqLoad));
            });
        }

        [Fact]
        public void PastedTextInAnIpFieldIsTakenWithoutFailing()
        {
            using (InsSettingPlugin.IpControl ip = new InsSettingPlugin.IpControl { IP = 0xC0A80105 })
            {
                Control field = ip.Controls.Find("textBoxIp4", true)[0];
                // A field that does not parse makes the whole IP read 0 rather than throwing.
                field.Text = "5a";
                Assert.Equal(0u, ip.IP);
                // An over-long number is clamped to 255 in the field; the value rebuilt from the
                // four fields then ends in FF, and the first three bytes of 0xC0A80105 are still
                // there.
                field.Text = "12345678901";
                Assert.Equal("255", field.Text);
                Assert.Equal(0xC0A801FFu, ip.IP);
            }
        }

        [Fact]
        public void OpeningThePortListAndClosingItKeepsThePortChosen()
        {
            string dir = Install.New(4);
            Install.Run<RowProbe>(dir, probe =>
            {
                probe.Load();
                // The port shown before opening the list and the port shown after closing it must
                // both be COM3.
                Assert.Equal("COM3 COM3", probe.OpenAndCloseThePortList(Path.Combine(dir, "registry")));
            });
        }

        [Fact]
        public void AModelChangeResetsThePortMappingToTheModelsDefault()
        {
            Station station = Start(Install.New(4));
            station.ShowSettings(1);
            // SelectModel returns the model's port mapping: for IQ201X entries 8 and 9 are 1 and 2
            // and the first two are 0, and switching to CMU200 resets the first two to 2 and 3.
            int[] mapping = station.SelectModel("IQ201X");
            Assert.Equal(new[] { 1, 2 }, mapping.Skip(8).Take(2));
            Assert.Equal(new[] { 0, 0 }, mapping.Take(2));
            Assert.Equal(new[] { 2, 3 }, station.SelectModel("CMU200").Take(2));
        }
    }
}
