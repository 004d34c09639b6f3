/*
 * Tool window that lists triggered alerts from a per-user XML file, newest first. Loading the form
 * sets Global.YuJingFlag and fills the grid, and closing it clears the flag. BindData can be
 * called again while the window is open to reload the grid.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using TradeClientApp.Library;

namespace TradeClientApp
{
    /// <summary>
    /// 预警消息窗口：列出用户目录 yjmessage{用户}.xml 中触发过的预警，最新的在前。
    /// 打开期间 Global.YuJingFlag 为 true，再次触发时主窗口只调用 BindData 刷新它。
    /// </summary>
    public class YuJingMessage : Form
    {
        /// <summary>
        /// The name is built from Global.UserID when the form is constructed, so an open window
        /// keeps the user it was created for.
        /// </summary>
        private string m_szFileName = "yjmessage" + Global.UserID + ".xml";
        private DataGridView dgvMessage;
        private Button btClose;

        public YuJingMessage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 重新读取预警消息
        /// </summary>
        public void BindData()
        {
            try
            {
                CreateXmlFile xml = new CreateXmlFile();
                xml.CreateFile(m_szFileName);
                DataTable table = xml.GetDataByXml(string.Empty, string.Empty);
                DataTable view = new DataTable("yj");
                view.Columns.Add("YJLX", typeof(string));
                view.Columns.Add("YJTJ", typeof(string));
                view.Columns.Add("DQZ", typeof(string));
                view.Columns.Add("CFSJ", typeof(string));
                // Rows are copied in reverse order so the last entries in the file appear at the
                // top.
                for (int i = table.Rows.Count - 1; i >= 0; i--)
                {
                    DataRow row = table.Rows[i];
                    view.Rows.Add(Field(row, "YJLX"), Field(row, "YJTJ"), Field(row, "DQZ"), Field(row, "CFSJ"));
                }
                dgvMessage.DataSource = view;
                // Header texts are set after binding because the grid creates its columns from the
                // table's column names.
                dgvMessage.Columns["YJLX"].HeaderText = "预警类型";
                dgvMessage.Columns["YJTJ"].HeaderText = "预警内容";
                dgvMessage.Columns["DQZ"].HeaderText = "当前值";
                dgvMessage.Columns["CFSJ"].HeaderText = "触发时间";
            }
            catch (Exception ex)
            {
                ToolsLibrary.Logger.wirte(ex);
            }
        }

        /// <summary>
        /// Returns an empty string when the table has no such column, so a record that lacks a
        /// field still produces a row.
        /// </summary>
        private static string Field(DataRow row, string name)
        {
            return row.Table.Columns.Contains(name) ? Convert.ToString(row[name]) : string.Empty;
        }

        private void YuJingMessage_Load(object sender, EventArgs e)
        {
            Global.YuJingFlag = true;
            BindData();
        }

        private void YuJingMessage_FormClosed(object sender, FormClosedEventArgs e)
        {
            Global.YuJingFlag = false;
        }

        private void InitializeComponent()
        {
            this.dgvMessage = new DataGridView();
            this.btClose = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMessage)).BeginInit();
            this.SuspendLayout();
            this.dgvMessage.AllowUserToAddRows = false;
            this.dgvMessage.AllowUserToDeleteRows = false;
            this.dgvMessage.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgvMessage.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgvMessage.BackgroundColor = SystemColors.Window;
            this.dgvMessage.Location = new Point(6, 6);
            this.dgvMessage.ReadOnly = true;
            this.dgvMessage.RowHeadersVisible = false;
            this.dgvMessage.Size = new Size(368, 128);
            this.btClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btClose.DialogResult = DialogResult.Cancel;
            this.btClose.Location = new Point(299, 140);
            this.btClose.Text = "关闭";
            this.btClose.Click += delegate { this.Close(); };
            this.CancelButton = this.btClose;
            this.ClientSize = new Size(380, 170);
            this.Controls.Add(this.dgvMessage);
            this.Controls.Add(this.btClose);
            this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "预警消息";
            this.TopMost = true;
            this.Load += new EventHandler(this.YuJingMessage_Load);
            this.FormClosed += new FormClosedEventHandler(this.YuJingMessage_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.dgvMessage)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
