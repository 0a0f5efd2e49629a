/*
 * Shows the program's options in an editable grid and writes edited values back through
 * reflection. Init sets the captions and registers OnShowOption; that handler moves to the owner's
 * UI thread when needed, then ShowOption rebuilds the rows from OptionHelper.Instance and opens
 * the form modally. Each row keeps its PropertyInfo in Tag, which buttonOk_Click reads back to
 * convert the cell to the property's type.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Windows.Forms;
using Global.GUIHelp;
using Renbevia.IUI;
using Renbevia.Option;

namespace Renbevia.UiSpace
{
    /// <summary>
    /// The program's options as a grid of name and value, read from OptionHelper.Instance's
    /// properties of the same names. OK checks every value first and refuses them all if one is
    /// bad; otherwise it writes the changed ones through the property setters, which save them.
    /// Shown modally on EvtShowOption.
    /// </summary>
    public partial class FrmOption : Form, IUi
    {
        /// <summary>
        /// The options OptionHelper keeps in its database, without DutCount (the SETTINGS page
        /// edits it) and SupportEncryptSeq (a protection setting).
        /// </summary>
        private static readonly string[] OptionNames = new string[]
        {
            "ExitNoQuestion", "AssertDump", "PackageLogs", "DeleteLogs", "SeqPath", "Language",
            "LoopInterval", "LoopBreakErrorCode", "SaveDataToFile", "SimplifiedCSV",
            "SaveDataToDatabase", "LoopBreak", "LoopMaxTimes", "LogelPath", "MesAddress",
            "MesDatabase", "MesUID", "MesPassword", "MesAutoSave", "FailStop", "SaveFinalFlag",
            "FailRetryCount", "ShowLogin", "AlarmFlicker", "SocketServer", "AutoStart", "SilentMes",
            "NameKey", "LogPath", "ConcernedInfo",
        };

        public FrmOption()
        {
            InitializeComponent();
        }

        public void Init()
        {
            this.Text = LanguageHelp.GetString("menu_settings");
            this.columnName.HeaderText = LanguageHelp.GetString("option");
            this.columnValue.HeaderText = LanguageHelp.GetString("value");
            this.buttonOk.Text = LanguageHelp.GetString("ok");
            this.buttonCancel.Text = LanguageHelp.GetString("cancel");

            // OnShowOption is reached only through this registration, so Init must run before
            // EvtShowOption is raised.
            App.Instance.AppEvent[(int)AppEventType.WindowsOperate].RegistEvent(Renbevia.IUI.EventId.EvtShowOption, this.OnShowOption);
        }

        private void OnShowOption(object sender, AppEventArgs e)
        {
            Control owner = sender as Control;
            // The sender is taken as the owner window; when it belongs to another thread, the
            // showing is posted to that thread without waiting. A sender that is not a Control
            // gives no owner, and the form opens on the calling thread.
            if (owner != null && owner.InvokeRequired)
            {
                owner.BeginInvoke(new Action(() => ShowOption(owner)));
            }
            else
            {
                ShowOption(owner);
            }
        }

        private void ShowOption(Control owner)
        {
            // A second request while the dialog is open is ignored, since ShowDialog on a visible
            // form throws and a reload would drop edits in progress.
            if (this.Visible)
            {
                return;
            }
            LoadOptions();
            if (owner != null)
            {
                this.ShowDialog(owner);
            }
            else
            {
                this.ShowDialog();
            }
        }

        private void LoadOptions()
        {
            this.dataGridView.Rows.Clear();
            foreach (string name in OptionNames)
            {
                PropertyInfo property = typeof(OptionHelper).GetProperty(name);
                // A name with no public property of that name is skipped, so it gets no row.
                if (property == null)
                {
                    continue;
                }
                object value = property.GetValue(OptionHelper.Instance, null);

                DataGridViewCell cell;
                // Bool gets a check box, an enum a drop-down of its names, and anything else
                // invariant-culture text, so 0.5 reads the same on every locale and converts back
                // the same way.
                if (property.PropertyType == typeof(bool))
                {
                    cell = new DataGridViewCheckBoxCell();
                    cell.Value = value;
                }
                else if (property.PropertyType.IsEnum)
                {
                    DataGridViewComboBoxCell comboBox = new DataGridViewComboBoxCell();
                    comboBox.Items.AddRange(Enum.GetNames(property.PropertyType));
                    comboBox.Value = value.ToString();
                    cell = comboBox;
                }
                else
                {
                    cell = new DataGridViewTextBoxCell();
                    cell.Value = Convert.ToString(value, CultureInfo.InvariantCulture);
                }

                // The cells are made here, not by CreateCells, so that the value cell can be of
                // its own kind in each row.
                DataGridViewRow row = new DataGridViewRow();
                row.Tag = property;
                row.Cells.Add(new DataGridViewTextBoxCell() { Value = name });
                row.Cells.Add(cell);
                this.dataGridView.Rows.Add(row);
            }
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            // Commits the cell being edited, so its typed value is in Cells[1].Value before the
            // rows are read.
            this.dataGridView.EndEdit();

            Dictionary<PropertyInfo, object> values = new Dictionary<PropertyInfo, object>();
            foreach (DataGridViewRow row in this.dataGridView.Rows)
            {
                PropertyInfo property = (PropertyInfo)row.Tag;
                object value = row.Cells[1].Value;
                try
                {
                    if (property.PropertyType.IsEnum)
                    {
                        // Parse ignores case and also accepts numbers, so "7" parses even when no
                        // member is 7; IsDefined rejects such values.
                        value = Enum.Parse(property.PropertyType, Convert.ToString(value, CultureInfo.InvariantCulture), true);
                        if (!Enum.IsDefined(property.PropertyType, value))
                        {
                            throw new ArgumentException();
                        }
                    }
                    else
                    {
                        // A blank cell becomes an empty string, so a blank number fails here and
                        // is reported instead of becoming zero.
                        value = Convert.ChangeType(value ?? string.Empty, property.PropertyType, CultureInfo.InvariantCulture);
                    }
                }
                catch (Exception)
                {
                    // Returns before anything is written, so no option changes unless every row
                    // converts.
                    this.dataGridView.CurrentCell = row.Cells[1];
                    MessageBox.Show(this, string.Format("{0}: {1}", property.Name, LanguageHelp.GetString("invalid_var")), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                values[property] = value;
            }

            foreach (KeyValuePair<PropertyInfo, object> pair in values)
            {
                // Only differing values reach the setters; object.Equals compares boxed values, so
                // two boxed 5s count as equal.
                if (!object.Equals(pair.Key.GetValue(OptionHelper.Instance, null), pair.Value))
                {
                    pair.Key.SetValue(OptionHelper.Instance, pair.Value, null);
                }
            }
            // Closes the modal form, and ShowDialog returns OK.
            this.DialogResult = DialogResult.OK;
        }
    }
}
