/*
 * Shows and edits the connection settings of one instrument row, reading from and writing into the
 * FrameworkConfig.TaskConfig entry picked by _id, and opens a cable-loss dialog and a port-mapping
 * dialog for that row. Callers set Id, then call Init, then InitData. Field edits are checked when
 * focus leaves, written into _data only when the value differs, and then SettingChanged is raised.
 * The type combo decides which field groups are visible; the LAN subtype combo is filled only with
 * subtypes that SubLanData enables. Every constructed row is kept in a static list, so
 * CheckVersion and CheckValid can examine all visible rows together.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Renbevia.Framework;
using Renbevia.Option;
using Renbevia.Instrument;
using Global.GUIHelp;
using InsSettingPlugin;

namespace SettingPlugin
{
  public partial class Instrument : UserControl
  {
    #region 控件事件
    /// <summary>
    /// The constructor subscribes OnInsTypeChanged here, so invoking this delegate resets the row's
    /// port mapping to the defaults and rebuilds the LAN subtype list.
    /// </summary>
    public Action InsTypeChanged;
    /// <summary>
    /// Raised, after a null check, when a stored value really changes, when a type or subtype is
    /// selected, and when the mapping dialog closes with OK.
    /// </summary>
    internal Action SettingChanged;
    #endregion

    #region 私有变量
    /// <summary>
    /// Zero-based index into FrameworkConfig.TaskConfig; Init also hands it to both child forms.
    /// </summary>
    private int _id;
    /// <summary>
    /// 仪器IP和子网地址输入时的提示框
    /// </summary>
    private ToolTip _toolTip;
    /// <summary>
    /// 仪器IP和子网地址输入时的提示内容
    /// </summary>
    private string _toolTipText;
    private FrmCableLoss _frmLoss;
    private PortMapping _frmMapping;
    /// <summary>
    /// Reference to this row's TaskConfig entry, assigned in InitData before any combo index is
    /// set, because the selection handlers write through it.
    /// </summary>
    private FrameworkTaskConfig _data;
    /// <summary>
    /// 对于某种仪器类型，支持的LanType和在ComboBox中的Index的对应表，
    /// 由于枚举LanType都带序号，如Instr的序号是0，子地址是1，
    /// 而对于URX，Socket是不支持的，所以Socket无法对于ComboBox的序号0
    /// </summary>
    private Dictionary<LanType, int> _lanTypeIndexDict;
    /// <summary>
    /// Every constructed row is appended here, so the static checks walk the rows in creation
    /// order.
    /// </summary>
    private static List<Instrument> _collection = new List<Instrument>();
    #endregion

    #region 成员变量
    /// <summary>
    /// Id is one-based for display while _id stays zero-based for indexing TaskConfig. Setting Id =
    /// 1 stores _id = 0 and shades the row 245, Id = 2 gives 240. Values above 50 make shade negative,
    /// and Color.FromArgb throws.
    /// </summary>
    public int Id
    {
      get
      {
        return _id + 1;
      }
      set
      {
        _id = value - 1;
        label_id.Text = value.ToString();
        int shade = 255 - 5 * (value + 1);
        BackColor = Color.FromArgb(shade, shade, shade);
      }
    }

    internal FrmCableLoss FrmLoss
    {
      get
      {
        return _frmLoss;
      }
    }
    #endregion

    #region 构造函数
    public Instrument()
    {
      InitializeComponent();

      // Each row creates its own loss and mapping forms once; later dialogs reuse these same
      // instances.
      _frmLoss = new FrmCableLoss();
      _frmMapping = new PortMapping();
      InsTypeChanged += OnInsTypeChanged;
      _collection.Add(this);
    }
    #endregion

    #region 私有方法
    /// <summary>
    /// Copies the 4 x 8 default mapping into _data and re-initialises the mapping form so that
    /// MappingString shows the defaults before the display is rebuilt.
    /// </summary>
    private void OnInsTypeChanged()
    {
      for (int i = 0; i < 4; ++i)
      {
        for (int j = 0; j < 8; ++j)
        {
          _data.InsPortMapping[i, j] = FrameworkConfig.InstrumentData.DefaultPortMapping[i, j];
        }
      }
      //切换之后各仪器的端口映射自动切换成默认
      _frmMapping.PortCount = FrameworkConfig.InstrumentData.PortCount;
      _frmMapping.InitData();

      DisplayInstrumentSetting();
    }
    /// <summary>
    /// 根据已知的LanType，更改界面显示的内容
    /// </summary>
    private void DisplayInstrumentSetting()
    {
      textBox_sudaddress.Text = "";
      _toolTipText = "";
      // Clearing the selection fires comboBox_lantype_SelectedIndexChanged; on a LAN row this
      // hides every group until a subtype is selected again below.
      comboBox_lantype.SelectedIndex = -1;
      comboBox_lantype.Items.Clear();
      _lanTypeIndexDict.Clear();

      // Relies on SubLanData being indexed in the same order as the LanType values. For example,
      // if value 0 is disabled and values 1, 2 and 3 are enabled, the dictionary maps 1→0, 2→1 and
      // 3→2.
      string[] lan = Enum.GetNames(typeof(LanType));
      for (int i = 0; i < lan.Length; ++i)
      {
        if (FrameworkConfig.InstrumentData.SubLanData[i].Enable)
        {
          comboBox_lantype.Items.Add(lan[i]);
          _lanTypeIndexDict.Add((LanType)i, _lanTypeIndexDict.Count);
        }
      }
      // A stored subtype that is still enabled keeps its position; otherwise the first enabled
      // subtype (combo index 0) is written back into _data and selected.
      if (FrameworkConfig.InstrumentData.SubLanData[(int)_data.InsLanType].Enable)
      {
        comboBox_lantype.SelectedIndex = _lanTypeIndexDict[_data.InsLanType];
      }
      else if (comboBox_lantype.Items.Count == 0)
      {
        comboBox_lantype.SelectedIndex = -1;
      }
      else
      {
        foreach (KeyValuePair<LanType, int> kv in _lanTypeIndexDict)
        {
          if (kv.Value == 0)
          {
            _data.InsLanType = kv.Key;
          }
        }
        comboBox_lantype.SelectedIndex = 0;
      }

      textBox_portmapping.Text = _frmMapping.MappingString;
    }
    #endregion

    #region 公共方法
    /// <summary>
    /// Call after Id is set and before InitData. The child forms take _id here, and the dictionary
    /// created here is used by DisplayInstrumentSetting.
    /// </summary>
    public void Init()
    {
      _frmLoss.Id = _id;
      _frmMapping.Id = _id;
      _frmLoss.Init();

      _lanTypeIndexDict = new Dictionary<LanType, int>();

      // Without the Setting privilege every editing control is disabled and the input panels are
      // greyed, leaving the Loss button as the only active control.
      if ((OptionHelper.Instance.Privilege & Privilege.Setting) != Privilege.Setting)
      {
        comboBox_type.Enabled = false;
        comboBox_lantype.Enabled = false;
        panel_address.Enabled = false;
        panel_gpibid.Enabled = false;
        panel1.Enabled = false;
        button_portmapping.Enabled = false;
        ipControl_ip.Enabled = false;

        panel_address.BackColor = Color.FromArgb(240, 240, 240);
        panel_gpibid.BackColor = Color.FromArgb(240, 240, 240);
        panel1.BackColor = Color.FromArgb(240, 240, 240);
      }

      // Registers each control under an option key so that font and colour changes reach it; the
      // IP control takes its My* properties, and the port-mapping button passes no background
      // property.
      OptionHelper.Instance.RegisterFontEvent(Page.UI, "Label: All", label_gpibid, "Font", "ForeColor", "BackColor");
      OptionHelper.Instance.RegisterFontEvent(Page.UI, "Label: All", label_address, "Font", "ForeColor", "BackColor");
      OptionHelper.Instance.RegisterFontEvent(Page.UI, "Label: All", label_lantype, "Font", "ForeColor", "BackColor");
      OptionHelper.Instance.RegisterFontEvent(Page.UI, "Label: All", label_ip, "Font", "ForeColor", "BackColor");
      OptionHelper.Instance.RegisterFontEvent(Page.UI, "Label: All", label_subAddress, "Font", "ForeColor", "BackColor");

      OptionHelper.Instance.RegisterFontEvent(Page.UI, "Label: Row Header", label_id, "Font", "ForeColor", "BackColor");

      OptionHelper.Instance.RegisterFontEvent(Page.UI, "ComBo: All", comboBox_type, "Font", "ForeColor", "BackColor");
      OptionHelper.Instance.RegisterFontEvent(Page.UI, "ComBo: All", comboBox_lantype, "Font", "ForeColor", "BackColor");

      OptionHelper.Instance.RegisterFontEvent(Page.UI, "Text: All", textBox_gpibid, "Font", "ForeColor", "BackColor");
      OptionHelper.Instance.RegisterFontEvent(Page.UI, "Text: All", textBox_address, "Font", "ForeColor", "BackColor");
      OptionHelper.Instance.RegisterFontEvent(Page.UI, "Text: All", textBox_sudaddress, "Font", "ForeColor", "BackColor");
      OptionHelper.Instance.RegisterFontEvent(Page.UI, "Text: IP", ipControl_ip, "MyFont", "MyForeColor", "MyBackColor");
      OptionHelper.Instance.RegisterFontEvent(Page.UI, "Text: Port Mapping", textBox_portmapping, "Font", "ForeColor", "BackColor");
      OptionHelper.Instance.RegisterFontEvent(Page.UI, "Button: Port Mapping", button_portmapping, "Font", "ForeColor", "");
    }
    /// <summary>
    /// Compares the suggested and current version strings exactly; both warning panels appear only
    /// on a mismatch, and the method returns true when the strings match.
    /// </summary>
    private bool CheckVersionInternal()
    {
      label_suggest.Text = FrameworkConfig.TaskConfig[_id].SuggestVersion;
      label_current.Text = FrameworkConfig.TaskConfig[_id].CurrenVersion;
      panel2.Visible = label_suggest.Text != label_current.Text;
      panel3.Visible = label_suggest.Text != label_current.Text;

      return label_suggest.Text == label_current.Text;
    }
    /// <summary>
    /// Must run after Init, because DisplayInstrumentSetting uses the dictionary that Init creates.
    /// </summary>
    public void InitData()
    {
      _data = FrameworkConfig.TaskConfig[_id];

      // The type combo items must stay in the same order as the DriverType values. Assigning the
      // index raises SelectedIndexChanged only when it differs from the current one.
      comboBox_type.SelectedIndex = (int)_data.InsDriverType;
      textBox_gpibid.Text = _data.InsGpibId.ToString();
      textBox_address.Text = _data.InsGpibAddr.ToString();
      ipControl_ip.IP = _data.InsIp;

      CheckVersionInternal();

      DisplayInstrumentSetting();

      // The mapping form is re-initialised after DisplayInstrumentSetting already copied its
      // string, so the text box is refreshed again below.
      _frmMapping.PortCount = FrameworkConfig.InstrumentData.PortCount;
      _frmMapping.InitData();

      _frmLoss.InitData();

      textBox_portmapping.Text = _frmMapping.MappingString;
    }
    #endregion

    #region 控件事件
    /// <summary>
    /// Index -1 means there is no item to paint. Otherwise the item text is drawn left-aligned and
    /// vertically centred in the item's foreground colour.
    /// </summary>
    private void comboBox_DrawItem(object sender, DrawItemEventArgs e)
    {
      if (e.Index == -1) return;
      e.DrawBackground();
      e.DrawFocusRectangle();
      using (System.Drawing.StringFormat sf = new System.Drawing.StringFormat())
      using (SolidBrush brush = new SolidBrush(e.ForeColor))
      {
        sf.Alignment = System.Drawing.StringAlignment.Near;//按字符串呈现，靠字符串的左边对齐
        sf.LineAlignment = System.Drawing.StringAlignment.Center;
        e.Graphics.DrawString(((ComboBox)sender).Items[e.Index].ToString(), e.Font, brush, e.Bounds, sf);//呈现字符串
      }
    }
    private void comboBox_type_SelectedIndexChanged(object sender, EventArgs e)
    {
      _data.InsDriverType = (DriverType)comboBox_type.SelectedIndex;

      // Indexes 0 and 1 show the GPIB groups, 2 lets the LAN subtype handler decide the layout,
      // and 3 hides every group. For index 2 that handler also raises SettingChanged, so the event
      // fires twice.
      switch (comboBox_type.SelectedIndex)
      {
        case 0:
        case 1:
          {
            flowLayoutPanel_gpibid.Visible = true;
            flowLayoutPanel_gpibaddress.Visible = true;
            flowLayoutPanel_gpibempty.Visible = true;
            flowLayoutPanel_lansubtype.Visible = false;
            flowLayoutPanel_lanip.Visible = false;
            flowLayoutPanel_lansubaddress.Visible = false;
            button_loss.Visible = true;
            flowLayoutPanel_portmapping.Visible = true;
            break;
          }
        case 2:
          {
            comboBox_lantype_SelectedIndexChanged(null, null);
            break;
          }
        case 3:
          {
            flowLayoutPanel_gpibid.Visible = false;
            flowLayoutPanel_gpibaddress.Visible = false;
            flowLayoutPanel_gpibempty.Visible = false;
            flowLayoutPanel_lansubtype.Visible = false;
            flowLayoutPanel_lanip.Visible = false;
            flowLayoutPanel_lansubaddress.Visible = false;
            button_loss.Visible = false;
            flowLayoutPanel_portmapping.Visible = false;
            break;
          }
      }
      if (SettingChanged != null) SettingChanged();
    }
    private void flowLayoutPanel1_Resize(object sender, EventArgs e)
    {
      // Keeps the row exactly as tall as the auto-sized flow panel, so rows stacked in a parent do
      // not overlap or leave gaps.
      Height = flowLayoutPanel1.Height;
    }
    private void textBox_sudaddress_Enter(object sender, EventArgs e)
    {
      // A new balloon is made on each entry, centred over the box and 40 px above it. It shows the
      // prompt of the current LAN subtype.
      if (_toolTip != null) _toolTip.Dispose();
      _toolTip = new ToolTip();
      _toolTip.IsBalloon = true;
      _toolTip.SetToolTip(textBox_sudaddress, "");
      _toolTip.Show(_toolTipText, textBox_sudaddress, textBox_sudaddress.Location.X + textBox_sudaddress.Size.Width / 2,
        textBox_sudaddress.Location.Y - 40);
    }
    private void textBox_sudaddress_Leave(object sender, EventArgs e)
    {
      _toolTip.Hide(textBox_sudaddress);

      // Each LAN subtype has its own pattern. A failed match shows a toast and restores the stored
      // value. The pattern must accept only digits that fit a uint, because the text is parsed
      // next.
      if (!Regex.IsMatch(textBox_sudaddress.Text, FrameworkConfig.InstrumentData.SubLanData[(int)_data.InsLanType].Regular))
      {
        Toast.MakeText(Global.GUIHelp.LanguageHelp.GetString("invalid_var"));
        textBox_sudaddress.Text = _data.InsSubAddr.ToString();
        return;
      }
      uint subaddress = uint.Parse(textBox_sudaddress.Text);
      if (_data.InsSubAddr != subaddress)
      {
        _data.InsSubAddr = subaddress;
        if (SettingChanged != null) SettingChanged();
      }
    }
    private void comboBox_lantype_SelectedIndexChanged(object sender, EventArgs e)
    {
      // Does nothing unless the row's type is LAN (index 2), so selections made during
      // DisplayInstrumentSetting on other types change no layout.
      if (comboBox_type.SelectedIndex == 2)
      {
        flowLayoutPanel_gpibid.Visible = false;
        flowLayoutPanel_gpibaddress.Visible = false;
        flowLayoutPanel_gpibempty.Visible = false;
        flowLayoutPanel_lansubtype.Visible = true;
        flowLayoutPanel_lanip.Visible = true;
        flowLayoutPanel_lansubaddress.Visible = true;
        button_loss.Visible = true;
        flowLayoutPanel_portmapping.Visible = true;

        if (comboBox_lantype.SelectedIndex == -1)
        {
          flowLayoutPanel_gpibid.Visible = false;
          flowLayoutPanel_gpibaddress.Visible = false;
          flowLayoutPanel_gpibempty.Visible = false;
          flowLayoutPanel_lansubtype.Visible = false;
          flowLayoutPanel_lanip.Visible = false;
          flowLayoutPanel_lansubaddress.Visible = false;
          button_loss.Visible = false;
          flowLayoutPanel_portmapping.Visible = false;
        }
        else
        {
          // The combo text must be a LanType name; DisplayInstrumentSetting fills the combo with
          // exactly those names.
          _data.InsLanType = (LanType)Enum.Parse(typeof(LanType), comboBox_lantype.Text);
          _toolTipText = FrameworkConfig.InstrumentData.SubLanData[(int)_data.InsLanType].Prompt;
          uint subaddress = _data.InsSubAddr;
          // A stored subaddress that breaks the new subtype's pattern is replaced by that
          // subtype's default before it is shown.
          if (!Regex.IsMatch(subaddress.ToString(), FrameworkConfig.InstrumentData.SubLanData[(int)_data.InsLanType].Regular))
          {
            _data.InsSubAddr = FrameworkConfig.InstrumentData.SubLanData[(int)_data.InsLanType].Default;
          }
          textBox_sudaddress.Text = _data.InsSubAddr.ToString();

          // The Instr subtype has no subaddress, so the empty filler panel takes its place to keep
          // the layout's columns aligned.
          if (comboBox_lantype.Text == "Instr")
          {
            flowLayoutPanel_lansubaddress.Visible = false;
            flowLayoutPanel_gpibempty.Visible = true;
          }
          else
          {
            flowLayoutPanel_lansubaddress.Visible = true;
            flowLayoutPanel_gpibempty.Visible = false;
          }
        }

        if (SettingChanged != null) SettingChanged();
      }
    }
    private void button_loss_Click(object sender, EventArgs e)
    {
      // Shown modally with this row as owner; the loss form keeps its own data, so nothing here is
      // refreshed afterwards.
      _frmLoss.ShowDialog(this);
    }
    private void button_portmapping_Click(object sender, EventArgs e)
    {
      // Only OK updates the text box and raises SettingChanged; a cancelled dialog leaves the row
      // unchanged.
      if (_frmMapping.ShowDialog() == DialogResult.OK)
      {
        textBox_portmapping.Text = _frmMapping.MappingString;
        if (SettingChanged != null) SettingChanged();
      }
    }
    private void textBox_gpibid_Leave(object sender, EventArgs e)
    {
      // Accepts one or two digits, so 0–99, including a leading zero such as "05".
      if (!Regex.IsMatch(textBox_gpibid.Text, @"^\d{1,2}$"))
      {
        Toast.MakeText(Global.GUIHelp.LanguageHelp.GetString("invalid_var"));
        textBox_gpibid.Text = _data.InsGpibId.ToString();
        return;
      }
      uint gpibid = uint.Parse(textBox_gpibid.Text);
      if (_data.InsGpibId != gpibid)
      {
        _data.InsGpibId = gpibid;
        if (SettingChanged != null) SettingChanged();
      }
    }
    private void textBox_address_Leave(object sender, EventArgs e)
    {
      // Accepts a single digit 0–9 or two digits whose first digit is 0–2, so 00–29. For example
      // "29" passes and "30" fails.
      if (!Regex.IsMatch(textBox_address.Text, @"^[0-9]$|^[0-2]\d$"))
      {
        Toast.MakeText(Global.GUIHelp.LanguageHelp.GetString("invalid_var"));
        textBox_address.Text = _data.InsGpibAddr.ToString();
        return;
      }
      uint address = uint.Parse(textBox_address.Text);
      if (_data.InsGpibAddr != address)
      {
        _data.InsGpibAddr = address;
        if (SettingChanged != null) SettingChanged();
      }
    }
    private void ipControl_ip_Leave(object sender, EventArgs e)
    {
      // An address of 0 is treated as invalid and the stored IP is restored.
      if (ipControl_ip.IP == 0)
      {
        Toast.MakeText(Global.GUIHelp.LanguageHelp.GetString("invalid_var"));
        ipControl_ip.IP = _data.InsIp;
        return;
      }
      if (_data.InsIp != ipControl_ip.IP)
      {
        _data.InsIp = ipControl_ip.IP;
        if (SettingChanged != null) SettingChanged();
      }
    }
    #endregion

    #region 公共静态方法
    /// <summary>
    /// 检查版本号
    /// </summary>
    internal static void CheckVersion()
    {
      // Only visible rows are examined. The warning shows the suggested version of the last
      // visible row, and it appears once if any row differs.
      bool allMatch = true;
      string suggestVersion = "";
      foreach (Instrument ins in _collection)
      {
        if (ins.Visible)
        {
          // Every visible row is checked, so each one's version labels are refreshed in this
          // pass.
          allMatch = ins.CheckVersionInternal() && allMatch;
          suggestVersion = FrameworkConfig.TaskConfig[ins._id].SuggestVersion;
        }
      }
      if (!allMatch)
      {
        MessageBox.Show(LanguageHelp.GetString("ins_ver_warn") + "\r\n" +
                    LanguageHelp.GetString("suggest_version") + suggestVersion, LanguageHelp.GetString("warn"));
      }
    }
    /// <summary>
    /// 检查配置是否有效
    /// </summary>
    internal static bool CheckValid()
    {
      foreach (Instrument ins in _collection)
      {
        // A visible LAN row with no enabled subtype blocks saving. The toast shows the one-based
        // Id, and checking stops at the first such row.
        if (ins.Visible && ins.comboBox_type.SelectedIndex == 2 && ins.comboBox_lantype.SelectedIndex == -1)
        {
          Toast.MakeText(LanguageHelp.GetString("Instrument") + " " + ins.Id + " " + LanguageHelp.GetString("NotSupport") +
                         " Lan");
          return false;
        }
      }
      return true;
    }
    #endregion
  }
}
