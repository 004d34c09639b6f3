/*
 * Edits one alarm definition kept as a row in a per-user XML file, either adding a new row or
 * rewriting an existing one. TYJSZFLAG and TYJSZHH must be set before the form is shown, because
 * the Load handler reads them. On load the form fills its lists and applies defaults, and in
 * change mode it copies the matching row into the controls. Changing the alarm type rebuilds the
 * item and condition lists. On OK the inputs are checked, packed into thirteen column strings and
 * passed to CreateXmlFile as an update or an append.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using TradeClientApp.Library;
using TradeInterface.Zenvovel.DataVO;

namespace TradeClientApp
{
    /// <summary>
    /// 预警设置：新建预警，或修改 ID 为 TYJSZHH 的预警（TYJSZFLAG 为 true 时）。
    /// 预警存在用户目录的 yj{用户}.xml，字段与主窗口预警表相同。
    /// </summary>
    public class TMainYJSZ : Form
    {
        /// <summary>
        /// 要修改的预警 ID
        /// </summary>
        public short TYJSZHH = 0;

        /// <summary>
        /// true 为修改，false 为新建
        /// </summary>
        public bool TYJSZFLAG = false;

        private TMainForm m_MainForm;
        /// <summary>
        /// The relative file name is built once, at construction, from the Global.UserID current at
        /// that time.
        /// </summary>
        private string m_szFileName = "yj" + Global.UserID + ".xml";
        private CreateXmlFile m_oXml = new CreateXmlFile();

        /// <summary>
        /// YJLX, YJTJ and XDSJD are saved as positions in these arrays, so reordering entries
        /// changes the meaning of rows already saved. CFCS is saved as its text instead.
        /// </summary>
        private static readonly string[] YJLXText = { "行情预警", "风险预警", "当前权益预警", "资金预警", "总浮动盈亏预警" };
        private static readonly string[] YJTJText = { "收货价>", "收货价=", "收货价<", "交货价>", "交货价=", "交货价<" };
        private static readonly string[] YJTJOtherText = { ">", "=", "<" };
        private static readonly string[] XDSJDText = { "10sec", "30sec", "60sec", "3min", "5min", "15min", "30min", "1hour" };
        private static readonly string[] CFCSText = { "1", "3", "5", "10", "50", "1000" };

        private ComboBox cbYJLX;
        private ComboBox cbYJX;
        private ComboBox cbGPS;
        private ComboBox cbYJTJ;
        private TextBox tbYJFZ;
        private CheckBox chkWindow;
        private CheckBox chkSound;
        private TextBox tbSYDZ;
        private Button btSYDZ;
        private DateTimePicker dtpStart;
        private DateTimePicker dtpEnd;
        private CheckBox chkSFYX;
        private ComboBox cbXDSJD;
        private ComboBox cbCFCS;
        private Button btOK;
        private Button btCancel;

        public TMainYJSZ(TMainForm mainForm)
        {
            m_MainForm = mainForm;
            InitializeComponent();
        }

        private void TMainYJSZ_Load(object sender, EventArgs e)
        {
            try
            {
                // The file must be prepared before LoadAlarm or NextID read rows from it.
                m_oXml.CreateFile(m_szFileName);
                cbYJLX.Items.AddRange(YJLXText);
                cbXDSJD.Items.AddRange(XDSJDText);
                cbCFCS.Items.AddRange(CFCSText);
                // The "--" entry is a placeholder; OK rejects it for market alarms.
                cbGPS.Items.Add(new CBListItem("--", "--"));
                List<string> members = new List<string>();
                // Keys are copied out and sorted, so the list order does not depend on the
                // enumeration order of AllEspecialMemberList. Each entry is shown as name(id).
                foreach (DictionaryEntry entry in Global.AllEspecialMemberList)
                {
                    members.Add((string)entry.Key);
                }
                members.Sort();
                foreach (string id in members)
                {
                    cbGPS.Items.Add(new CBListItem(id, ((EspecialMemberQuery)Global.AllEspecialMemberList[id]).EspecialMemberName + "(" + id + ")"));
                }
                // This fires cbYJLX_SelectedIndexChanged, which fills cbYJX and cbYJTJ; cbGPS must
                // already hold its items because the handler touches cbGPS.
                cbYJLX.SelectedIndex = 0;
                cbGPS.SelectedIndex = 0;
                cbXDSJD.SelectedIndex = 2;
                cbCFCS.SelectedIndex = 1;
                dtpStart.Value = DateTime.Today;
                // The default validity window covers the whole day, 00:00:00 to 23:59:59.
                dtpEnd.Value = DateTime.Today.AddHours(23).AddMinutes(59).AddSeconds(59);
                if (TYJSZFLAG)
                {
                    this.Text = "修改预警";
                    LoadAlarm();
                }
            }
            catch (Exception ex)
            {
                // Any failure, such as a malformed saved row, is only logged, and the dialog still
                // opens with whatever was already filled in.
                ToolsLibrary.Logger.wirte(ex);
            }
        }

        /// <summary>
        /// 预警类型决定预警项和条件：行情预警选商品与收货价、交货价条件，其余类型的预警项即其本身
        /// </summary>
        private void cbYJLX_SelectedIndexChanged(object sender, EventArgs e)
        {
            cbYJX.Items.Clear();
            cbYJTJ.Items.Clear();
            if (cbYJLX.SelectedIndex == 0)
            {
                Dictionary<string, CommodityInfo> commodities = Global.CommodityData;
                // With no commodity data cbYJX stays empty, and OK then refuses to save.
                if (commodities != null)
                {
                    foreach (CommodityInfo info in commodities.Values)
                    {
                        cbYJX.Items.Add(new CBListItem(info.CommodityID, info.CommodityName));
                    }
                }
                cbYJTJ.Items.AddRange(YJTJText);
                cbGPS.Enabled = true;
            }
            else
            {
                // YJX of the other types is the index of their item (风险值, 当前权益, 可用资金, 总浮动盈亏).
                int item = cbYJLX.SelectedIndex - 1;
                cbYJX.Items.Add(new CBListItem(item.ToString(), YJLXText[cbYJLX.SelectedIndex].Replace("预警", string.Empty)));
                cbYJTJ.Items.AddRange(YJTJOtherText);
                // Other types need no listing side, so the placeholder is forced and the list is
                // locked.
                cbGPS.SelectedIndex = 0;
                cbGPS.Enabled = false;
            }
            if (cbYJX.Items.Count > 0)
            {
                cbYJX.SelectedIndex = 0;
            }
            cbYJTJ.SelectedIndex = 0;
        }

        /// <summary>
        /// This is a linear search on CBListItem.Key that returns -1 when the key is absent;
        /// callers clamp that to 0, so an unknown key falls back to the first entry.
        /// </summary>
        private static int IndexOfKey(ComboBox box, string key)
        {
            for (int i = 0; i < box.Items.Count; i++)
            {
                if (((CBListItem)box.Items[i]).Key == key)
                {
                    return i;
                }
            }
            return -1;
        }

        private void LoadAlarm()
        {
            DataTable table = m_oXml.GetDataByXml(string.Empty, string.Empty);
            foreach (DataRow row in table.Rows)
            {
                // IDs are compared as text; only the first matching row is used, and no match
                // leaves the defaults in place.
                if (Convert.ToString(row["ID"]) != TYJSZHH.ToString())
                {
                    continue;
                }
                // The type must be set first, because its change handler rebuilds the lists that
                // the next lines index into. YJTJ is an index within that rebuilt list: 0 to 5 for
                // market alarms, 0 to 2 otherwise.
                cbYJLX.SelectedIndex = Convert.ToInt32(row["YJLX"]);
                cbYJX.SelectedIndex = Math.Max(0, IndexOfKey(cbYJX, Convert.ToString(row["YJX"])));
                cbGPS.SelectedIndex = Math.Max(0, IndexOfKey(cbGPS, Convert.ToString(row["GPS"])));
                cbYJTJ.SelectedIndex = Convert.ToInt32(row["YJTJ"]);
                tbYJFZ.Text = Convert.ToString(row["YJFZ"]);
                string yjfs = Convert.ToString(row["YJFS"]);
                // A flag counts as on only when it is '0'; a short or empty YJFS leaves the box
                // unchecked.
                chkWindow.Checked = yjfs.Length > 0 && yjfs[0] == '0';
                chkSound.Checked = yjfs.Length > 1 && yjfs[1] == '0';
                tbSYDZ.Text = Convert.ToString(row["SYDZ"]);
                string yjyxsd = Convert.ToString(row["YJYXSD"]);
                // The format is the one written by btOK_Click, e.g. "09:00:00--15:30:00", which is
                // 18 characters: start at 0, end at 10.
                if (yjyxsd.Length >= 18)
                {
                    dtpStart.Value = DateTime.Today.Add(TimeSpan.Parse(yjyxsd.Substring(0, 8)));
                    dtpEnd.Value = DateTime.Today.Add(TimeSpan.Parse(yjyxsd.Substring(10, 8)));
                }
                chkSFYX.Checked = Convert.ToString(row["SFYX"]) == "Y";
                // This is restored directly as an index, so a value outside 0 to 7 throws and is
                // logged by the Load handler.
                cbXDSJD.SelectedIndex = Convert.ToInt32(row["XDSJD"]);
                cbCFCS.SelectedIndex = Math.Max(0, Array.IndexOf(CFCSText, Convert.ToString(row["CFCS"])));
                return;
            }
        }

        private void btSYDZ_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "声音文件(*.wav)|*.wav";
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                tbSYDZ.Text = dialog.FileName;
            }
            // The file dialog can change the process working directory, so it is put back to
            // Global.CurrentDirectory for code that relies on relative paths.
            Environment.CurrentDirectory = Global.CurrentDirectory;
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            try
            {
                decimal value;
                // The value is parsed with the current culture and saved in normalized form, e.g.
                // " 12.50 " is saved as "12.50".
                if (cbYJX.SelectedIndex < 0 || !decimal.TryParse(tbYJFZ.Text.Trim(), out value))
                {
                    MessageBox.Show("请选择预警项并输入预警值", "提示");
                    return;
                }
                if (cbYJLX.SelectedIndex == 0 && ((CBListItem)cbGPS.SelectedItem).Key == "--")
                {
                    MessageBox.Show("行情预警请选择挂牌方", "提示");
                    return;
                }
                // Only the time of day is compared; equal start and end times pass.
                if (dtpStart.Value.TimeOfDay > dtpEnd.Value.TimeOfDay)
                {
                    MessageBox.Show("有效时段的开始时间不能晚于结束时间", "提示");
                    return;
                }
                if (chkSound.Checked && tbSYDZ.Text.Trim().Length == 0)
                {
                    MessageBox.Show("请选择声音文件", "提示");
                    return;
                }
                // Each flag of YJFS is '0' when on: the first for the popup, the second for the sound.
                string yjfs = (chkWindow.Checked ? "0" : "1") + (chkSound.Checked ? "0" : "1");
                // Both times use HH:mm:ss with "--" between them, giving the 18-character layout
                // that LoadAlarm parses.
                string yjyxsd = dtpStart.Value.ToString("HH:mm:ss") + "--" + dtpEnd.Value.ToString("HH:mm:ss");
                string[] fields = { "ID", "YJLX", "YJX", "GPS", "YJTJ", "YJFZ", "YJFS", "SYDZ", "ZJCFSJ", "YJYXSD", "SFYX", "XDSJD", "CFCS" };
                // An existing alarm keeps its ID; a new one takes NextID().
                string id = TYJSZFLAG ? TYJSZHH.ToString() : NextID().ToString();
                string[] values = { id, cbYJLX.SelectedIndex.ToString(), ((CBListItem)cbYJX.SelectedItem).Key,
                    ((CBListItem)cbGPS.SelectedItem).Key, cbYJTJ.SelectedIndex.ToString(), value.ToString(), yjfs, tbSYDZ.Text.Trim(),
                    string.Empty, yjyxsd, chkSFYX.Checked ? "Y" : "N", cbXDSJD.SelectedIndex.ToString(), (string)cbCFCS.SelectedItem };
                bool ok;
                if (TYJSZFLAG)
                {
                    // The last trigger time (ZJCFSJ) of an alarm being changed stays as it was.
                    string[] changed = new string[fields.Length - 2];
                    // Two of the thirteen fields are left out: ID, which is the match key, and
                    // ZJCFSJ. That leaves eleven columns to update.
                    string[] changedValues = new string[fields.Length - 2];
                    int n = 0;
                    for (int i = 1; i < fields.Length; i++)
                    {
                        if (fields[i] != "ZJCFSJ")
                        {
                            changed[n] = fields[i];
                            changedValues[n] = values[i];
                            n++;
                        }
                    }
                    ok = m_oXml.UpdateXmlData(changed, changedValues, "ID", id);
                }
                else
                {
                    // A new row gets an empty ZJCFSJ.
                    ok = m_oXml.WriteXmlData(fields, values, false);
                }
                if (!ok)
                {
                    MessageBox.Show("保存预警信息失败", "提示");
                    return;
                }
                // The caller sees OK only after a successful write; on failure or exception the
                // dialog stays open.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                ToolsLibrary.Logger.wirte(ex);
            }
        }

        /// <summary>
        /// 新预警的 ID：文件中最大的 ID 加 1
        /// </summary>
        private int NextID()
        {
            // For example, IDs 1, 4 and 2 give 5. An empty file gives 1, and non-numeric IDs are
            // skipped.
            int max = 0;
            foreach (DataRow row in m_oXml.GetDataByXml(string.Empty, string.Empty).Rows)
            {
                int id;
                if (int.TryParse(Convert.ToString(row["ID"]), out id) && id > max)
                {
                    max = id;
                }
            }
            return max + 1;
        }

        /// <summary>
        /// Controls sit on 28-pixel rows that match the label captions. Row 8 has no caption
        /// because it holds the SFYX checkbox, and both time pickers share row 7.
        /// </summary>
        private void InitializeComponent()
        {
            string[] captions = { "预警类型：", "预警项：", "挂牌方：", "预警条件：", "预警值：", "预警方式：", "声音文件：", "有效时段：", "", "限定时间段：", "重复次数：" };
            for (int i = 0; i < captions.Length; i++)
            {
                Label label = new Label();
                label.AutoSize = true;
                label.Location = new Point(15, 18 + i * 28);
                label.Text = captions[i];
                this.Controls.Add(label);
            }
            this.cbYJLX = NewCombo(0);
            this.cbYJLX.SelectedIndexChanged += new EventHandler(this.cbYJLX_SelectedIndexChanged);
            this.cbYJX = NewCombo(1);
            this.cbGPS = NewCombo(2);
            this.cbYJTJ = NewCombo(3);
            this.tbYJFZ = new TextBox();
            this.tbYJFZ.Location = new Point(100, 15 + 4 * 28);
            this.tbYJFZ.Size = new Size(180, 21);
            this.chkWindow = new CheckBox();
            this.chkWindow.Text = "弹出窗口";
            this.chkWindow.Checked = true;
            this.chkWindow.Location = new Point(100, 15 + 5 * 28);
            this.chkSound = new CheckBox();
            this.chkSound.Text = "发出声音";
            this.chkSound.Location = new Point(200, 15 + 5 * 28);
            this.tbSYDZ = new TextBox();
            this.tbSYDZ.Location = new Point(100, 15 + 6 * 28);
            this.tbSYDZ.Size = new Size(150, 21);
            this.btSYDZ = new Button();
            this.btSYDZ.Text = "...";
            this.btSYDZ.Location = new Point(255, 14 + 6 * 28);
            this.btSYDZ.Size = new Size(25, 23);
            this.btSYDZ.Click += new EventHandler(this.btSYDZ_Click);
            this.dtpStart = NewTime(7, 100);
            this.dtpEnd = NewTime(7, 195);
            this.chkSFYX = new CheckBox();
            this.chkSFYX.Text = "有效";
            this.chkSFYX.Checked = true;
            this.chkSFYX.Location = new Point(100, 15 + 8 * 28);
            this.cbXDSJD = NewCombo(9);
            this.cbCFCS = NewCombo(10);
            this.btOK = new Button();
            this.btOK.Text = "确定";
            this.btOK.Location = new Point(80, 15 + 11 * 28);
            this.btOK.Click += new EventHandler(this.btOK_Click);
            this.btCancel = new Button();
            this.btCancel.Text = "取消";
            this.btCancel.DialogResult = DialogResult.Cancel;
            this.btCancel.Location = new Point(180, 15 + 11 * 28);
            this.Controls.AddRange(new Control[] { this.tbYJFZ, this.chkWindow, this.chkSound, this.tbSYDZ, this.btSYDZ,
                this.dtpStart, this.dtpEnd, this.chkSFYX, this.btOK, this.btCancel });
            this.AcceptButton = this.btOK;
            this.CancelButton = this.btCancel;
            this.ClientSize = new Size(300, 30 + 12 * 28);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "新建预警";
            this.Load += new EventHandler(this.TMainYJSZ_Load);
        }

        private ComboBox NewCombo(int row)
        {
            ComboBox box = new ComboBox();
            box.DropDownStyle = ComboBoxStyle.DropDownList;
            box.Location = new Point(100, 15 + row * 28);
            box.Size = new Size(180, 20);
            // Combos add themselves to Controls; the time pickers made by NewTime are added later
            // through AddRange.
            this.Controls.Add(box);
            return box;
        }

        private DateTimePicker NewTime(int row, int x)
        {
            DateTimePicker picker = new DateTimePicker();
            picker.Format = DateTimePickerFormat.Time;
            picker.ShowUpDown = true;
            picker.Location = new Point(x, 15 + row * 28);
            picker.Size = new Size(85, 21);
            return picker;
        }
    }
}
