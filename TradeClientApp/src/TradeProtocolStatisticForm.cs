/*
 * Shows protocol call statistics in a read-only grid, either live from the shared HTTPCommunicate
 * container or from a saved statistics file chosen in the combo box. Item 0 of the combo is the
 * live view, refreshed each second by a System.Timers.Timer whose Elapsed runs off the UI thread
 * and marshals BindData back with BeginInvoke. Other items map through _FileInfo to files in
 * StorageController.DirectoryPath, and choosing one stops the timer and loads that file once. The
 * scroll position and selected row are kept in fields and re-applied after every rebind. Closing
 * clears the static IsShowOnly flag and stops the timer.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Timers;
using System.Threading;
using ToolsLibrary;

using TradeClientApp.Library;
using HttpTrade.Zenvovel.MEBS.Lib;
using HttpTrade.Zenvovel.MEBS;
using System.IO;

namespace TradeClientApp
{
    public partial class TradeProtocolStatisticForm : Form
    {
        /// <summary>
        /// 记录界面是否已经打开
        /// </summary>
        public static bool IsShowOnly = false;
        /// <summary>
        /// 更新当前通讯数据
        /// </summary>
        private System.Timers.Timer UpdataTime = new System.Timers.Timer();
        /// <summary>
        /// Refresh interval in milliseconds, so 1000 gives one live rebind per second.
        /// </summary>
        private int time = 1000;

        /// <summary>
        /// -1 means no scroll has been recorded yet; otherwise it is the first visible row,
        /// re-applied after each rebind so the view stays where the user left it.
        /// </summary>
        private int ScrollRowIndex = -1;
        /// <summary>
        /// -1 means no row has been clicked; otherwise it is the row re-selected after each rebind.
        /// </summary>
        private int SelectIndex = -1;

        /// <summary>
        /// 0 selects the live statistics; any higher value is a key into _FileInfo.
        /// </summary>
        private int SelectIndexCombox = -1;

        /// <summary>
        /// Keyed by combo position, starting at 1, so the selected index can be used directly to
        /// find the file to load.
        /// </summary>
        private Dictionary<int, FileInfo> _FileInfo = new Dictionary<int, FileInfo>();

        public TradeProtocolStatisticForm()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 绑定当前通讯统计信息
        /// </summary>
        private void BindData()
        {
            try
            {
                // 锁定
                lock (HTTPCommunicate.LockTradeProtocolStatistic)
                {
                    // With no live entries the method returns early, leaving the previous binding
                    // and the EndTime label as they were.
                    if (HTTPCommunicate._TradeProtocolStatisticContainer.TradeProtocolStatistic.Count == 0)
                    {
                        return;
                    }
                    // A new BindingSource over the dictionary's Values replaces the grid's data on
                    // every tick, rebuilding all rows; this happens inside the lock so the
                    // collection is not read while it is being changed.
                    BindingSource Bind = new BindingSource();
                    Bind.DataSource = HTTPCommunicate._TradeProtocolStatisticContainer.TradeProtocolStatistic.Values;
                    TradeProtocolStatisticGridView.DataSource = Bind;
                    // In the live view the end time is simply the moment of the last refresh.
                    EndTime.Text = DateTime.Now.ToString();
                    if (ScrollRowIndex != -1)
                    {
                        TradeProtocolStatisticGridView.FirstDisplayedScrollingRowIndex = ScrollRowIndex;
                    }
                    // The Rows indexer needs SelectIndex below the current row count; if it is
                    // not, the exception goes to the catch below and is logged.
                    if (SelectIndex != -1)
                    {
                        TradeProtocolStatisticGridView.Rows[SelectIndex].Selected = true;
                    }
                }
            }
            catch (Exception e)
            {
                // Exceptions are logged and swallowed, so a failed refresh leaves the form open
                // and the timer running.
                Logger.wirte(e);
            }
        }

        /// <summary>
        /// 绑定文件信息
        /// </summary>
        private void BindFileData()
        {
            try
            {
                // Needs SelectIndexCombox of at least 1 so the key exists in _FileInfo; a missing
                // key, an unreadable file or a failed cast all end in the catch below.
                TradeProtocolStatisticContainer FileTradeProtocolStatistic = (TradeProtocolStatisticContainer)StorageController.LoadFile(_FileInfo[SelectIndexCombox].FullName);
                // Unlike the live view, both labels show the begin and end times stored in the
                // file.
                BeginTime.Text = FileTradeProtocolStatistic.BeginTime.ToString();
                EndTime.Text = FileTradeProtocolStatistic.EndTime.ToString();
                BindingSource Bind = new BindingSource();
                Bind.DataSource = FileTradeProtocolStatistic.TradeProtocolStatistic.Values;
                TradeProtocolStatisticGridView.DataSource = Bind;
                // Scroll and selection indexes carry over from whatever view was shown before, so
                // the same positions are applied to the file's rows.
                if (ScrollRowIndex != -1)
                {
                    TradeProtocolStatisticGridView.FirstDisplayedScrollingRowIndex = ScrollRowIndex;
                }
                if (SelectIndex != -1)
                {
                    TradeProtocolStatisticGridView.Rows[SelectIndex].Selected = true;
                }
            }
            catch (Exception e)
            {
                Logger.wirte(e);
            }
        }
        
       

        /// <summary>
        /// 打开界面显示数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TradeProtocolStatisticForm_Load(object sender, EventArgs e)
        {
            try
            {
                Icon = Global.SystamIcon;
                // The handler is attached and the timer stopped here; it is started by the
                // SelectedIndex = 0 assignment below, and Start at the end does nothing more on a
                // timer that is already running.
                UpdataTime.Interval = time;
                UpdataTime.Enabled = true;
                UpdataTime.Elapsed += timerUpdata_Tick;
                UpdataTime.Stop();
                //绑定文件名称
                int IndexNumber = 0;
                // Creates the directory if absent, so GetFiles below does not fail on a first run.
                Directory.CreateDirectory(StorageController.DirectoryPath);
                DirectoryInfo DirectorInfo = new DirectoryInfo(StorageController.DirectoryPath);
                // Position 0 is always the live ("当前") entry, added before any file.
                TradeInterface.Zenvovel.DataVO.CBListItem Item = new TradeInterface.Zenvovel.DataVO.CBListItem(IndexNumber.ToString(), "当前");
                FileNameComBox.Items.Add(Item);
                IndexNumber++;
                foreach (FileInfo fi in DirectorInfo.GetFiles())
                {
                    // Empty files are skipped and use no index, so for files A (0 bytes), B and C,
                    // B becomes item 1 and C item 2, matching their combo positions.
                    if (fi.Length != 0)
                    {
                        string FileName = fi.Name;
                        string IndexString = IndexNumber.ToString();
                        _FileInfo[IndexNumber] = fi;
                        TradeInterface.Zenvovel.DataVO.CBListItem _Item = new TradeInterface.Zenvovel.DataVO.CBListItem(IndexString, FileName);
                        FileNameComBox.Items.Add(_Item);
                        IndexNumber++;
                    }
                }
                // Raises SelectedIndexChanged, which takes the live branch: a queued refresh and
                // the timer started.
                FileNameComBox.SelectedIndex = 0;
                // 锁定
                lock (HTTPCommunicate.LockTradeProtocolStatistic)
                {
                    //绑定Label
                    BeginTime.Text = HTTPCommunicate._TradeProtocolStatisticContainer.BeginTime.ToString();
                    EndTime.Text = DateTime.Now.ToString();
                }
                BindData();
                // Columns are generated by the data binding, so this must follow BindData; with an
                // empty live container there are no columns, the lookups fail and the error is
                // logged.
                InitTradeProtocolColumn();
                UpdataTime.Start();
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }

        /// <summary>
        /// 初始化表格列首
        /// </summary>
        private void InitTradeProtocolColumn()
        {
            try
            {
                // Adds up the text widths plus margins of every fixed column so the address column
                // can take whatever is left of the form's width.
                int grWidth = 0;
                //协议名称
                TradeProtocolStatisticGridView.Columns["ProtocolName"].HeaderText = "协议名称";
                Graphics g = Graphics.FromHwnd(TradeProtocolStatisticGridView.Handle);
                // The protocol name column's width is taken from this fixed sample string measured
                // in the grid's font.
                SizeF siF = g.MeasureString("directfirmbreed_query", TradeProtocolStatisticGridView.Font);
                TradeProtocolStatisticGridView.Columns["ProtocolName"].Width = (int)siF.Width;
                grWidth = grWidth + (int)siF.Width + 10;
                //交易服务器名称
                TradeProtocolStatisticGridView.Columns["ServerName"].HeaderText = "服务器名称";
                siF = g.MeasureString("服务器名称", TradeProtocolStatisticGridView.Font);
                TradeProtocolStatisticGridView.Columns["ServerName"].Width = (int)siF.Width + 15;
                // The running total adds 50 here while the column itself is given 15 over its text
                // width.
                grWidth = grWidth + (int)siF.Width + 50;
                //协议地址名称
                TradeProtocolStatisticGridView.Columns["ProtocolAddress"].HeaderText = "地址";
                //最快响应时间
                TradeProtocolStatisticGridView.Columns["FastestTime"].HeaderText = "最快响应";
                siF = g.MeasureString("最快响应", TradeProtocolStatisticGridView.Font);
                TradeProtocolStatisticGridView.Columns["FastestTime"].Width = (int)siF.Width+10;
                grWidth = grWidth + (int)siF.Width + 10;
                //最慢响应时间
                TradeProtocolStatisticGridView.Columns["SlowestTime"].HeaderText = "最慢响应";
                siF = g.MeasureString("最慢响应", TradeProtocolStatisticGridView.Font);
                TradeProtocolStatisticGridView.Columns["SlowestTime"].Width = (int)siF.Width + 10;
                grWidth = grWidth + (int)siF.Width + 10;
                //平均响应时间
                TradeProtocolStatisticGridView.Columns["AverageTime"].HeaderText = "平均响应";
                siF = g.MeasureString("平均响应", TradeProtocolStatisticGridView.Font);
                TradeProtocolStatisticGridView.Columns["AverageTime"].Width = (int)siF.Width + 10;
                grWidth = grWidth + (int)siF.Width+10;
                //成功次数
                TradeProtocolStatisticGridView.Columns["SuccessCount"].HeaderText = "成功";
                siF = g.MeasureString("成功", TradeProtocolStatisticGridView.Font);
                TradeProtocolStatisticGridView.Columns["SuccessCount"].Width = (int)siF.Width + 10;
                grWidth = grWidth + (int)siF.Width + 10;
                //失败次数
                TradeProtocolStatisticGridView.Columns["FailCount"].HeaderText = "失败";
                siF = g.MeasureString("失败", TradeProtocolStatisticGridView.Font);
                TradeProtocolStatisticGridView.Columns["FailCount"].Width = (int)siF.Width + 10;
                grWidth = grWidth + (int)siF.Width + 10;
                //总访问次数
                TradeProtocolStatisticGridView.Columns["AccessCount"].HeaderText = "访问";
                siF = g.MeasureString("访问", TradeProtocolStatisticGridView.Font);
                TradeProtocolStatisticGridView.Columns["AccessCount"].Width = (int)siF.Width + 10;
                grWidth = grWidth + (int)siF.Width + 10;
                //最后一次响应时间
                TradeProtocolStatisticGridView.Columns["LastTime"].HeaderText = "最后一次更新时间";
                siF = g.MeasureString("最后一次更新时间", TradeProtocolStatisticGridView.Font);
                TradeProtocolStatisticGridView.Columns["LastTime"].Width = (int)siF.Width + 10;
                // After this step the address column gets this.Width minus the total; for a total
                // of 700 on a form 1023 wide it would be 323.
                grWidth = grWidth + (int)siF.Width + 10;
                //交易地址自适应
                TradeProtocolStatisticGridView.Columns["ProtocolAddress"].Width = this.Width - grWidth;
            }
            catch (Exception e)
            {
                Logger.wirte(e);
            }
        }

       /// <summary>
        /// 窗口句柄未创建,则等待窗口句柄创建完成
       /// </summary>
        private void HandleCreated()
        {
            // Blocks the calling thread, polling every 100 ms, until the handle is created or the
            // form is disposed.
            while (!IsHandleCreated && !IsDisposed)
            {
                System.Threading.Thread.Sleep(100);
            }
        }

        /// <summary>
        /// 更新显示
        /// </summary>
        /// <param name="sender">The source of the event</param>
        /// <param name="e">An EventArgs that contains no event data</param>
        private void timerUpdata_Tick(object sender, EventArgs e)
        {
            try
            {
                // BeginInvoke needs a window handle, so the timer thread waits for it; on the UI
                // thread, where the handle already exists, this returns at once.
                HandleCreated();
                EnableControl Update = BindData;
                // Queues BindData on the UI thread without waiting for it; once the form is
                // disposed this throws and the catch logs it.
                this.BeginInvoke(Update);
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }
        /// <summary>
        /// 记录表格滚动位置
        /// </summary>
        /// <param name="sender">The source of the event</param>
        /// <param name="e">A ScrollEventArgs that contains the event data</param>
        private void TradeProtocolStatisticGridView_Scroll(object sender, ScrollEventArgs e)
        {
            // Saved so the next rebind can scroll back to the same row.
            ScrollRowIndex = TradeProtocolStatisticGridView.FirstDisplayedScrollingRowIndex;
        }

        /// <summary>
        /// 记录表格选中行
        /// </summary>
        /// <param name="sender">The source of the event</param>
        /// <param name="e">A DataGridViewCellMouseEventArgs that contains the event data</param>
        private void TradeProtocolStatisticGridView_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // RowIndex -1 is a column-header click, which must not change the remembered
            // selection.
            if (e.RowIndex != -1)
            {
                SelectIndex = e.RowIndex;
            }
        }

        /// <summary>
        /// 文件名称选中
        /// </summary>
        /// <param name="sender">The source of the event</param>
        /// <param name="e">An EventArgs that contains no event data</param>
        private void FileNameComBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                SelectIndexCombox = FileNameComBox.SelectedIndex;
                if (SelectIndexCombox == 0)
                {
                    // Queues one live refresh at once instead of waiting for the first tick.
                    timerUpdata_Tick(this,new EventArgs());
                    //更新当前协议信息
                    UpdataTime.Start();
                }
                else
                {
                    //停止更新
                    UpdataTime.Stop();
                    // The timer is stopped first so no later tick overwrites the file's rows with
                    // live data.
                    BindFileData();
                }
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
            
        }

        /// <summary>
        /// 关闭时界面只显示为false
        /// </summary>
        /// <param name="sender">The source of the event</param>
        /// <param name="e">A FormClosedEventArgs that contains the event data</param>
        private void TradeProtocolStatisticForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Clears the static open flag and stops the timer so no further ticks run against the
            // closed form.
            IsShowOnly = false;
            UpdataTime.Stop();
        }

        /// <summary>
        /// Parameterless void signature matching BindData, used to pass it to BeginInvoke.
        /// </summary>
        private delegate void EnableControl();
    }
}
