/*
 * Modal settings dialog. The constructor fills its controls from the IniData singleton. OK copies
 * every control back into IniData and closes with DialogResult.OK. Cancel closes through its own
 * DialogResult and writes nothing. InitializeComponent runs before LoadSet because LoadSet needs
 * the controls and the CheckedChanged handler to exist.
 */
using System;
using System.Windows.Forms;
using TradeClientApp.Library;

namespace TradeClientApp
{
    /// <summary>
    /// 用户设置：编辑 IniData 的各项设置（保存在 Trade.ini 的 [Set] 节）。
    /// 主窗体每次用到设置时都读 IniData，所以确定后立即生效；语言在下次启动时生效。
    /// </summary>
    public class UserSet : Form
    {
        private System.Windows.Forms.GroupBox groupBoxOrder;
        private System.Windows.Forms.CheckBox checkShowDialog;
        private System.Windows.Forms.CheckBox checkFailShowDialog;
        private System.Windows.Forms.CheckBox checkClearData;
        private System.Windows.Forms.CheckBox checkAutoAddBSPQ;
        private System.Windows.Forms.CheckBox checkSetDoubleClick;
        private System.Windows.Forms.GroupBox groupBoxCloseMode;
        private System.Windows.Forms.RadioButton radioCloseMode1;
        private System.Windows.Forms.RadioButton radioCloseMode2;
        private System.Windows.Forms.RadioButton radioCloseMode3;
        private System.Windows.Forms.GroupBox groupBoxLock;
        private System.Windows.Forms.CheckBox checkLockEnable;
        private System.Windows.Forms.NumericUpDown numericLockTime;
        private System.Windows.Forms.Label labLockTime;
        private System.Windows.Forms.Label labLanguage;
        private System.Windows.Forms.ComboBox comboLanguage;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;

        /// <summary>
        /// form：打开设置的主窗体；style：主窗体的样式（MainForm 为 0），各样式的设置项相同
        /// </summary>
        public UserSet(Form form, int style = 0)
        {
            InitializeComponent();
            this.Owner = form;
            LoadSet();
        }

        /// <summary>
        /// 把当前设置填入界面
        /// </summary>
        private void LoadSet()
        {
            IniData iniData = IniData.GetInstance();
            checkShowDialog.Checked = iniData.ShowDialog;
            checkFailShowDialog.Checked = iniData.FailShowDialog;
            checkClearData.Checked = iniData.ClearData;
            checkAutoAddBSPQ.Checked = iniData.AutoAddBSPQ;
            checkSetDoubleClick.Checked = iniData.SetDoubleClick;
            // Only the stored values 2 and 3 select their own button. Any other value, such as 0,
            // selects the first button and is saved as 1 on OK.
            radioCloseMode2.Checked = iniData.CloseMode == 2;
            radioCloseMode3.Checked = iniData.CloseMode == 3;
            radioCloseMode1.Checked = !radioCloseMode2.Checked && !radioCloseMode3.Checked;
            checkLockEnable.Checked = iniData.LockEnable;
            // Setting NumericUpDown.Value outside Minimum..Maximum throws, so the stored minutes
            // are first clamped into 1..120. For example, 0 becomes 1 and 500 becomes 120.
            numericLockTime.Value = Math.Max(numericLockTime.Minimum, Math.Min(numericLockTime.Maximum, iniData.LockTime));
            // CheckedChanged does not fire when the box stays unchecked, so the enabled state is
            // also set here.
            numericLockTime.Enabled = checkLockEnable.Checked;
            // "0" 或空为中文，其它为英文
            comboLanguage.SelectedIndex = (string.IsNullOrEmpty(iniData.Language) || iniData.Language == "0") ? 0 : 1;
        }

        /// <summary>
        /// The minutes box is editable only while auto-lock is on, but its value is still saved on
        /// OK when it is disabled.
        /// </summary>
        private void checkLockEnable_CheckedChanged(object sender, EventArgs e)
        {
            numericLockTime.Enabled = checkLockEnable.Checked;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // IniData 的每次赋值都写回 Trade.ini
            IniData iniData = IniData.GetInstance();
            iniData.ShowDialog = checkShowDialog.Checked;
            iniData.FailShowDialog = checkFailShowDialog.Checked;
            iniData.ClearData = checkClearData.Checked;
            iniData.AutoAddBSPQ = checkAutoAddBSPQ.Checked;
            iniData.SetDoubleClick = checkSetDoubleClick.Checked;
            iniData.CloseMode = radioCloseMode3.Checked ? 3 : (radioCloseMode2.Checked ? 2 : 1);
            iniData.LockEnable = checkLockEnable.Checked;
            iniData.LockTime = (int)numericLockTime.Value;
            // The combo index is stored as "0" or "1". A stored value such as "2" was shown as
            // English and is written back as "1".
            iniData.Language = comboLanguage.SelectedIndex.ToString();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Lock minutes are limited to 1..120 with 10 as the default. The order of the language
        /// items must match the 0/1 index kept in IniData.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBoxOrder = new System.Windows.Forms.GroupBox();
            this.checkShowDialog = new System.Windows.Forms.CheckBox();
            this.checkFailShowDialog = new System.Windows.Forms.CheckBox();
            this.checkClearData = new System.Windows.Forms.CheckBox();
            this.checkAutoAddBSPQ = new System.Windows.Forms.CheckBox();
            this.checkSetDoubleClick = new System.Windows.Forms.CheckBox();
            this.groupBoxCloseMode = new System.Windows.Forms.GroupBox();
            this.radioCloseMode1 = new System.Windows.Forms.RadioButton();
            this.radioCloseMode2 = new System.Windows.Forms.RadioButton();
            this.radioCloseMode3 = new System.Windows.Forms.RadioButton();
            this.groupBoxLock = new System.Windows.Forms.GroupBox();
            this.checkLockEnable = new System.Windows.Forms.CheckBox();
            this.numericLockTime = new System.Windows.Forms.NumericUpDown();
            this.labLockTime = new System.Windows.Forms.Label();
            this.labLanguage = new System.Windows.Forms.Label();
            this.comboLanguage = new System.Windows.Forms.ComboBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.groupBoxOrder.SuspendLayout();
            this.groupBoxCloseMode.SuspendLayout();
            this.groupBoxLock.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericLockTime)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxOrder
            // 
            this.groupBoxOrder.Controls.Add(this.checkShowDialog);
            this.groupBoxOrder.Controls.Add(this.checkFailShowDialog);
            this.groupBoxOrder.Controls.Add(this.checkClearData);
            this.groupBoxOrder.Controls.Add(this.checkAutoAddBSPQ);
            this.groupBoxOrder.Controls.Add(this.checkSetDoubleClick);
            this.groupBoxOrder.Location = new System.Drawing.Point(12, 12);
            this.groupBoxOrder.Name = "groupBoxOrder";
            this.groupBoxOrder.Size = new System.Drawing.Size(300, 145);
            this.groupBoxOrder.TabIndex = 0;
            this.groupBoxOrder.TabStop = false;
            this.groupBoxOrder.Text = "下单";
            // 
            // checkShowDialog
            // 
            this.checkShowDialog.Location = new System.Drawing.Point(15, 20);
            this.checkShowDialog.Name = "checkShowDialog";
            this.checkShowDialog.Size = new System.Drawing.Size(270, 22);
            this.checkShowDialog.TabIndex = 0;
            this.checkShowDialog.Text = "下单前确认";
            // 
            // checkFailShowDialog
            // 
            this.checkFailShowDialog.Location = new System.Drawing.Point(15, 44);
            this.checkFailShowDialog.Name = "checkFailShowDialog";
            this.checkFailShowDialog.Size = new System.Drawing.Size(270, 22);
            this.checkFailShowDialog.TabIndex = 1;
            this.checkFailShowDialog.Text = "下单失败时弹出提示";
            // 
            // checkClearData
            // 
            this.checkClearData.Location = new System.Drawing.Point(15, 68);
            this.checkClearData.Name = "checkClearData";
            this.checkClearData.Size = new System.Drawing.Size(270, 22);
            this.checkClearData.TabIndex = 2;
            this.checkClearData.Text = "下单后清空价格和数量";
            // 
            // checkAutoAddBSPQ
            // 
            this.checkAutoAddBSPQ.Location = new System.Drawing.Point(15, 92);
            this.checkAutoAddBSPQ.Name = "checkAutoAddBSPQ";
            this.checkAutoAddBSPQ.Size = new System.Drawing.Size(270, 22);
            this.checkAutoAddBSPQ.TabIndex = 3;
            this.checkAutoAddBSPQ.Text = "自动填入买卖价格";
            // 
            // checkSetDoubleClick
            // 
            this.checkSetDoubleClick.Location = new System.Drawing.Point(15, 116);
            this.checkSetDoubleClick.Name = "checkSetDoubleClick";
            this.checkSetDoubleClick.Size = new System.Drawing.Size(270, 22);
            this.checkSetDoubleClick.TabIndex = 4;
            this.checkSetDoubleClick.Text = "双击价格标签切换自动填价";
            // 
            // groupBoxCloseMode
            // 
            this.groupBoxCloseMode.Controls.Add(this.radioCloseMode1);
            this.groupBoxCloseMode.Controls.Add(this.radioCloseMode2);
            this.groupBoxCloseMode.Controls.Add(this.radioCloseMode3);
            this.groupBoxCloseMode.Location = new System.Drawing.Point(12, 163);
            this.groupBoxCloseMode.Name = "groupBoxCloseMode";
            this.groupBoxCloseMode.Size = new System.Drawing.Size(300, 50);
            this.groupBoxCloseMode.TabIndex = 1;
            this.groupBoxCloseMode.TabStop = false;
            this.groupBoxCloseMode.Text = "平仓方式";
            // 
            // radioCloseMode1
            // 
            this.radioCloseMode1.Location = new System.Drawing.Point(15, 20);
            this.radioCloseMode1.Name = "radioCloseMode1";
            this.radioCloseMode1.Size = new System.Drawing.Size(85, 22);
            this.radioCloseMode1.TabIndex = 0;
            this.radioCloseMode1.Text = "一般平仓";
            // 
            // radioCloseMode2
            // 
            this.radioCloseMode2.Location = new System.Drawing.Point(105, 20);
            this.radioCloseMode2.Name = "radioCloseMode2";
            this.radioCloseMode2.Size = new System.Drawing.Size(90, 22);
            this.radioCloseMode2.TabIndex = 1;
            this.radioCloseMode2.Text = "按时间平仓";
            // 
            // radioCloseMode3
            // 
            this.radioCloseMode3.Location = new System.Drawing.Point(200, 20);
            this.radioCloseMode3.Name = "radioCloseMode3";
            this.radioCloseMode3.Size = new System.Drawing.Size(90, 22);
            this.radioCloseMode3.TabIndex = 2;
            this.radioCloseMode3.Text = "指定价平仓";
            // 
            // groupBoxLock
            // 
            this.groupBoxLock.Controls.Add(this.checkLockEnable);
            this.groupBoxLock.Controls.Add(this.numericLockTime);
            this.groupBoxLock.Controls.Add(this.labLockTime);
            this.groupBoxLock.Location = new System.Drawing.Point(12, 219);
            this.groupBoxLock.Name = "groupBoxLock";
            this.groupBoxLock.Size = new System.Drawing.Size(300, 50);
            this.groupBoxLock.TabIndex = 2;
            this.groupBoxLock.TabStop = false;
            this.groupBoxLock.Text = "锁屏";
            // 
            // checkLockEnable
            // 
            this.checkLockEnable.Location = new System.Drawing.Point(15, 20);
            this.checkLockEnable.Name = "checkLockEnable";
            this.checkLockEnable.Size = new System.Drawing.Size(140, 22);
            this.checkLockEnable.TabIndex = 0;
            this.checkLockEnable.Text = "空闲时自动锁屏，空闲";
            this.checkLockEnable.CheckedChanged += new System.EventHandler(this.checkLockEnable_CheckedChanged);
            // 
            // numericLockTime
            // 
            this.numericLockTime.Location = new System.Drawing.Point(160, 20);
            this.numericLockTime.Maximum = new decimal(new int[] { 120, 0, 0, 0 });
            this.numericLockTime.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericLockTime.Name = "numericLockTime";
            this.numericLockTime.Size = new System.Drawing.Size(60, 21);
            this.numericLockTime.TabIndex = 1;
            this.numericLockTime.Value = new decimal(new int[] { 10, 0, 0, 0 });
            // 
            // labLockTime
            // 
            this.labLockTime.Location = new System.Drawing.Point(225, 22);
            this.labLockTime.Name = "labLockTime";
            this.labLockTime.Size = new System.Drawing.Size(60, 18);
            this.labLockTime.TabIndex = 2;
            this.labLockTime.Text = "分钟";
            // 
            // labLanguage
            // 
            this.labLanguage.Location = new System.Drawing.Point(12, 281);
            this.labLanguage.Name = "labLanguage";
            this.labLanguage.Size = new System.Drawing.Size(140, 18);
            this.labLanguage.TabIndex = 3;
            this.labLanguage.Text = "语言（重新启动后生效）";
            // 
            // comboLanguage
            // 
            this.comboLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboLanguage.Items.AddRange(new object[] { "中文", "English" });
            this.comboLanguage.Location = new System.Drawing.Point(160, 278);
            this.comboLanguage.Name = "comboLanguage";
            this.comboLanguage.Size = new System.Drawing.Size(100, 20);
            this.comboLanguage.TabIndex = 4;
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(150, 312);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 25);
            this.buttonOK.TabIndex = 5;
            this.buttonOK.Text = "确定";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(237, 312);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 25);
            this.buttonCancel.TabIndex = 6;
            this.buttonCancel.Text = "取消";
            // 
            // UserSet
            // 
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(324, 349);
            this.Controls.Add(this.groupBoxOrder);
            this.Controls.Add(this.groupBoxCloseMode);
            this.Controls.Add(this.groupBoxLock);
            this.Controls.Add(this.labLanguage);
            this.Controls.Add(this.comboLanguage);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UserSet";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "设置";
            this.groupBoxOrder.ResumeLayout(false);
            this.groupBoxCloseMode.ResumeLayout(false);
            this.groupBoxLock.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericLockTime)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
