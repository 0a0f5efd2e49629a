/*
 * A borderless dialog where each Cellular, WLAN, BT and GPS slot is assigned to a numbered port or
 * to None. The constructor gathers the slot combo boxes into one array per category. PortCount
 * fills each of them with "None" followed by Port1..PortN. InitData selects each box from the task
 * picked by Id, using row 0–3 of that task's InsPortMapping, one row per category. OK copies the
 * selected indexes back into the same table, while Cancel closes without writing. MappingString
 * renders the current choices as text, so the expected order is Id, PortCount, InitData, then
 * showing the form.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Renbevia.Framework;

namespace SettingPlugin
{
    public partial class PortMapping : Form
    {
        //*************************************************************************************
        #region 參數

        //流水號，代表第幾個工程軟體，起始值為0
        int _id = 0;
        /// <summary>
        /// Task entry loaded by InitData; button_OK_Click writes through it, so InitData must run
        /// before OK can be pressed.
        /// </summary>
        FrameworkTaskConfig _data;

        //記錄滑鼠按下時的點(X, Y)
        private Point _mouseDownPoint;

        /// <summary>
        /// Number of ports offered; starts at 0, so until a different value is assigned the boxes
        /// keep the items loaded by InitializeComponent.
        /// </summary>
        int _portCount = 0;
        /// <summary>
        /// Array position i is slot i+1 of the category and column i of its InsPortMapping row; the
        /// order here defines both.
        /// </summary>
        ComboBox[] _arrCellularComboBox = null;
        ComboBox[] _arrWLANComboBox = null;
        ComboBox[] _arrBTComboBox = null;
        ComboBox[] _arrGPSComboBox = null;

        #endregion
        //*************************************************************************************



        //*************************************************************************************
        #region 公用函數

        /// <summary>
        /// 取得 Port Mapping 字串
        /// </summary>
        public string MappingString
        {
            // Emits "category,slot-Pport; " for each box whose index is above 0 (index 0 is None),
            // with Cellular=1, WLAN=2, BT=3, GPS=4. Example: Cellular slot 3 on Port2 and GPS slot
            // 1 on Port1 give "1,3-P2; 4,1-P1; ", trailing separator included; all None gives "".
            get
            {
                StringBuilder sb = new StringBuilder();

                for (int i = 0; i < _arrCellularComboBox.Length; i++)
                {
                    if (_arrCellularComboBox[i].SelectedIndex > 0)
                    {
                        sb.AppendFormat("1,{0}-P{1}; ", i + 1, _arrCellularComboBox[i].SelectedIndex);
                    }
                }

                for (int i = 0; i < _arrWLANComboBox.Length; i++)
                {
                    if (_arrWLANComboBox[i].SelectedIndex > 0)
                    {
                        sb.AppendFormat("2,{0}-P{1}; ", i + 1, _arrWLANComboBox[i].SelectedIndex);
                    }
                }

                for (int i = 0; i < _arrBTComboBox.Length; i++)
                {
                    if (_arrBTComboBox[i].SelectedIndex > 0)
                    {
                        sb.AppendFormat("3,{0}-P{1}; ", i + 1, _arrBTComboBox[i].SelectedIndex);
                    }
                }

                for (int i = 0; i < _arrGPSComboBox.Length; i++)
                {
                    if (_arrGPSComboBox[i].SelectedIndex > 0)
                    {
                        sb.AppendFormat("4,{0}-P{1}; ", i + 1, _arrGPSComboBox[i].SelectedIndex);
                    }
                }

                return sb.ToString();
            }
        }

        /// <summary>
        /// Index into FrameworkConfig.TaskConfig; set it before calling InitData.
        /// </summary>
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        public int PortCount
        {
            get { return _portCount; }
            set
            {
                // Assigning the current value is a no-op, so boxes are only rebound when the count
                // really changes.
                if (_portCount != value)
                {
                    _portCount = value;

                    // Selected index equals port number: for a value of 3 the list is None, Port1,
                    // Port2, Port3, so index 2 means Port2.
                    string[] arrItems = new string[_portCount + 1];
                    arrItems[0] = "None";
                    for (int i = 1; i < _portCount + 1; i++)
                    {
                        arrItems[i] = string.Format("Port{0}", i);
                    }


                    for (int i = 0; i < _arrCellularComboBox.Length; i++)
                    {
                        // Each box gets its own copy because controls bound to one list object in
                        // the same binding context share one current position, which would make
                        // every box show the same choice.
                        _arrCellularComboBox[i].DataSource = arrItems.Clone();
                    }

                    for (int i = 0; i < _arrWLANComboBox.Length; i++)
                    {
                        _arrWLANComboBox[i].DataSource = arrItems.Clone();
                    }

                    for (int i = 0; i < _arrBTComboBox.Length; i++)
                    {
                        _arrBTComboBox[i].DataSource = arrItems.Clone();
                    }

                    for (int i = 0; i < _arrGPSComboBox.Length; i++)
                    {
                        _arrGPSComboBox[i].DataSource = arrItems.Clone();
                    }
                }
            }
        }
        #endregion
        //*************************************************************************************



        //*************************************************************************************
        #region 初始函數
        public PortMapping()
        {
            InitializeComponent();

            // With no title bar, dragging the panel is the only way provided to move the form.
            panel1.MouseDown += new MouseEventHandler(MyMouseDown);
            panel1.MouseMove += new MouseEventHandler(MyMouseMove);

            _arrCellularComboBox = new ComboBox[] { 
                comboBox_Cellular_1,
                comboBox_Cellular_2,
                comboBox_Cellular_3,
                comboBox_Cellular_4,
                comboBox_Cellular_5,
                comboBox_Cellular_6,
                comboBox_Cellular_7,
                comboBox_Cellular_8
            };

            _arrWLANComboBox = new ComboBox[] { 
                comboBox_WLAN_1,
                comboBox_WLAN_2
            };

            _arrBTComboBox = new ComboBox[] { 
                comboBox_BT_1,
                comboBox_BT_2
            };

            _arrGPSComboBox = new ComboBox[] { 
                comboBox_GPS_1
            };
        }
        #endregion
        //*************************************************************************************



        //*************************************************************************************

        /// <summary>
        /// 初始化 Port mapping 資料
        /// </summary>
        public void InitData()
        {
            // Every stored value must be a valid index for the current list, so PortCount has to
            // be set first; an index beyond the item count makes the SelectedIndex assignment
            // throw.
            _data = FrameworkConfig.TaskConfig[_id];

            for (int i = 0; i < _arrCellularComboBox.Length; i++)
            {
                _arrCellularComboBox[i].SelectedIndex = _data.InsPortMapping[0, i];
            }

            for (int i = 0; i < _arrWLANComboBox.Length; i++)
            {
                _arrWLANComboBox[i].SelectedIndex = _data.InsPortMapping[1, i];
            }

            for (int i = 0; i < _arrBTComboBox.Length; i++)
            {
                _arrBTComboBox[i].SelectedIndex = _data.InsPortMapping[2, i];
            }

            for (int i = 0; i < _arrGPSComboBox.Length; i++)
            {
                _arrGPSComboBox[i].SelectedIndex = _data.InsPortMapping[3, i];
            }
        }

        /// <summary>
        /// 顯示每一個選項
        /// </summary>
        private void comboBox_DrawItem(object sender, DrawItemEventArgs e)
        {
            // Index is -1 when there is no item to paint, so nothing is drawn.
            if (e.Index == -1) return;

            e.DrawBackground();
            e.DrawFocusRectangle();

            // Owner-draw mode means the box shows no text unless this handler paints it; both GDI
            // objects are disposed after each item.
            using (StringFormat stringFormat = new System.Drawing.StringFormat())
            using (SolidBrush brush = new SolidBrush(e.ForeColor))
            {
                stringFormat.Alignment = StringAlignment.Near;
                stringFormat.LineAlignment = StringAlignment.Center;

                // Text is left-aligned and vertically centred inside the item bounds, in the
                // colour supplied by the event.
                e.Graphics.DrawString(((ComboBox)sender).Items[e.Index].ToString(), e.Font, brush, e.Bounds, stringFormat);
            }
        }

        private void button_OK_Click(object sender, EventArgs e)
        {
            //保存資料
            for (int i = 0; i < _arrCellularComboBox.Length; i++)
            {
                // Row and column layout mirrors InitData, so reopening the dialog restores exactly
                // these selections.
                _data.InsPortMapping[0, i] = _arrCellularComboBox[i].SelectedIndex;
            }
            for (int i = 0; i < _arrWLANComboBox.Length; i++)
            {
                _data.InsPortMapping[1, i] = _arrWLANComboBox[i].SelectedIndex;
            }
            for (int i = 0; i < _arrBTComboBox.Length; i++)
            {
                _data.InsPortMapping[2, i] = _arrBTComboBox[i].SelectedIndex;
            }
            for (int i = 0; i < _arrGPSComboBox.Length; i++)
            {
                _data.InsPortMapping[3, i] = _arrGPSComboBox[i].SelectedIndex;
            }

            // Setting DialogResult closes a form shown with ShowDialog and returns this value to
            // the caller.
            this.DialogResult = DialogResult.OK;
        }

        private void button_Cancel_Click(object sender, EventArgs e)
        {
            // Nothing is written back, so the task's InsPortMapping keeps its earlier values.
            this.DialogResult = DialogResult.Cancel;
        }

        //************************************************************************************************************************
        #region 改變視窗位置使用
        //滑鼠程式校正(起拖點位置)
        private void MyMouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Remembers where inside the panel the left button went down, so the drag keeps
                // that point under the cursor.
                _mouseDownPoint.X = e.X;
                _mouseDownPoint.Y = e.Y;
            }
        }
        //滑鼠程式校正(拖移形成左上座標)
        private void MyMouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                int left, top;
                // e.X is relative to the panel, which moves with the form, so the difference from
                // the press point is the step still to move. Example: pressed at (10,5) and now at
                // (14,8), the form moves 4 right and 3 down.
                left = this.Location.X + e.X - _mouseDownPoint.X;
                top = this.Location.Y + e.Y - _mouseDownPoint.Y;
                this.Location = new Point(left, top);
            }
        }
        #endregion


        private void PortMapping_Shown(object sender, EventArgs e)
        {
            panel1.Focus();
        }
    }
}
