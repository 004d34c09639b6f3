/*
 * Runs the alarm (预警) feature of the main form: it exports and imports alarm definition XML files,
 * handles the right-click menu and double-click on the alarm grid, and checks each alarm against
 * server time, quotes and account figures. A check pass is queued onto the UI thread by
 * YuJingNotifier. YuJingRealNotifier then reads the alarm rows from the alarm file and keeps those
 * inside their active time window. It sends each one by alarm type to the price comparisons or to
 * YuJingTypeOfOther. A matched alarm goes through YuJingCfcs, which limits how often it fires,
 * then to YuJingUpdateZJCFSJ and YuJingShowMessage for the popup, message file and sound. These
 * steps pass data through shared fields (_YuJingCurrentRow, _ServerTime, _DateTime, _dqz,
 * _YuJingMessage, _YuJingHH, YuJingCs, _CreateXml) rather than parameters, so they must run in
 * this order on one thread.
 */
using System;
using System.Data;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Xml;

using TradeClientApp.Library;
using ToolsLibrary;
using TradeInterface.Zenvovel.DataVO;
using static Win32.User32;
using static Win32.Winmm;


namespace TradeClientApp
{
    public partial class TMainForm
    {
        /// <summary>
        /// 解析预警XML文件
        /// </summary>
        /// <param name="strFile">XML文件</param>
        /// <returns>0表示正常导入；1表示出现异常；2表示文件非会员端导出文件</returns>
        private int loadAlarmFileExp(string strFile)
        {
            int iResult = 0;

            try
            {
                XmlDocument xmlDocment = new XmlDocument();
                // A null resolver stops XmlDocument from fetching external resources such as DTDs
                // named in the file the user picked.
                xmlDocment.XmlResolver = null;
                xmlDocment.Load(strFile);
               
                #region   读XML

                XmlElement xmlRoot = null;
                xmlRoot = (XmlElement)xmlDocment.SelectSingleNode("Context");

                XmlNode xmlAttrNode = null;
                xmlAttrNode = xmlRoot.SelectSingleNode("acctype");

                // A missing Context root, a missing acctype element or an empty acctype element
                // gives a null reference here. That lands in the catch, which shows the
                // damaged-file message and returns 1.
                string acctype = xmlAttrNode.FirstChild.Value;

                // "0" is the marker that writeAlarmAcctType appends to exported copies. Any other
                // value returns 2 without reading a single yj entry.
                if (acctype != "0")
                {
                    iResult = 2;
                }

                if (iResult != 2)
                {
                    XmlNodeList xmlNodeList = null;
                    xmlNodeList = xmlRoot.SelectNodes("yj");
                    // m_alarmInfoList is cleared so it holds only the entries added by this
                    // import, while m_alarmInfoListOrig keeps everything. Keys continue after the
                    // existing count: with 3 entries already in Orig, new ones are stored under 4,
                    // 5, and so on.
                    m_alarmInfoList.Clear();
                    int iSeq = m_alarmInfoListOrig.Count + 1;
                    AlarmInfo alarminfo;
                    foreach (XmlNode xml in xmlNodeList)
                    {
                        alarminfo = new AlarmInfo();
                        // The ID comes from the separate alarm_seq counter, not from iSeq. Both
                        // counters advance only when an entry is actually added, so a skipped
                        // entry uses up no number.
                        alarminfo.ID = (alarm_seq + 1).ToString();
                        // Every child element is required. If one is missing, InnerText throws and
                        // the rest of the import is abandoned with result 1, but entries already
                        // added stay in both collections.
                        alarminfo.YJLX = xml.SelectSingleNode("YJLX").InnerText;
                        alarminfo.YJX = xml.SelectSingleNode("YJX").InnerText;
                        alarminfo.GPS = xml.SelectSingleNode("GPS").InnerText;
                        alarminfo.YJTJ = xml.SelectSingleNode("YJTJ").InnerText;
                        alarminfo.YJFZ = xml.SelectSingleNode("YJFZ").InnerText;
                        alarminfo.YJFS = xml.SelectSingleNode("YJFS").InnerText;
                        alarminfo.SYDZ = xml.SelectSingleNode("SYDZ").InnerText;
                        alarminfo.ZJCFSJ = xml.SelectSingleNode("ZJCFSJ").InnerText;
                        alarminfo.YJYXSD = xml.SelectSingleNode("YJYXSD").InnerText;
                        alarminfo.SFYX = xml.SelectSingleNode("SFYX").InnerText;
                        alarminfo.XDSJD = xml.SelectSingleNode("XDSJD").InnerText;
                        alarminfo.CFCS = xml.SelectSingleNode("CFCS").InnerText;

                        // Price alarms (YJLX "0") are kept only if their commodity YJX is in the
                        // commodity table for this kind of login: the agency table when IsAgency,
                        // the regular table otherwise. A null table drops every price alarm. Other
                        // alarm types are never filtered here.
                        if (dataProcess.IsAgency)
                        {
                            if (alarminfo.YJLX == "0")
                            {
                                if (Global.AgencyCommodityData == null)
                                {
                                    continue;
                                }
                                else if (!Global.AgencyCommodityData.ContainsKey(alarminfo.YJX))
                                {
                                    continue;
                                }
                            }
                        }
                        else
                        {
                            if ((alarminfo.YJLX == "0") && ((Global.CommodityData == null) || (!Global.CommodityData.ContainsKey(alarminfo.YJX))))
                            {
                                continue;
                            }
                        }

                        // filterAlarm compares the new entry against everything already loaded. A
                        // true result means an equivalent alarm exists, so the duplicate is
                        // skipped.
                        bool IsExistSameInfo = FilterAlarm.filterAlarm(alarminfo,m_alarmInfoListOrig);

                        if (!IsExistSameInfo)
                        {
                            // The same object goes under the same key in both collections, so the
                            // new-only list and the full list stay in step.
                            m_alarmInfoList[iSeq] = alarminfo;
                            m_alarmInfoListOrig[iSeq] = alarminfo;
                            iSeq++;
                            alarm_seq++;
                        }

                    }
                }
                
                #endregion
            }
            catch (Exception e)
            {
                // Any parse or lookup failure ends up here, so the caller sees 1 and the user sees
                // one message, whichever step failed.
                Logger.wirte(e);

                MessageBox.Show("文件损坏，导入失败", "提示");

                iResult = 1;
            }

            return iResult;
        }

        /// <summary>
        /// 导出数据
        /// </summary>
        private void ExpDataYJ()
        {
            try
            {
                // The export source is the live alarm file, named YJFileName, inside the user
                // output folder.
                string OutputFileName = Global.UserOutPath;
                string strFileName = YJFileName;
                string sFileName = "";
                // The grid row count is used to tell whether any alarms exist. With none, nothing
                // is copied.
                if (dvgYJInfoF9.RowCount == 0)
                {
                    MessageBox.Show("无预警信息", "提示");
                    return;
                }
                FolderBrowserDialog ofdlg = new FolderBrowserDialog();
                DialogResult OKorNO = ofdlg.ShowDialog();
                if (OKorNO == DialogResult.OK)
                {
                    sFileName = ofdlg.SelectedPath;
                    string FromPath = Path.Combine(OutputFileName, strFileName);

                    // The folder chosen in the dialog is created if it does not exist yet.
                    if (!Directory.Exists(sFileName))
                    {
                        Directory.CreateDirectory(sFileName);
                    }

                    // Exporting needs the live alarm file to exist on disk. Without it the export
                    // stops before any copy is made.
                    if (!File.Exists(FromPath))
                    {
                        MessageBox.Show("预警信息数据损坏", "提示");
                        return;
                    }

                    // Overwrite is true, so exporting again to the same folder replaces the
                    // earlier copy of that file name.
                    File.Copy(FromPath, Path.Combine(sFileName, strFileName), true);

                   

                    // Only the copy gets the acctype marker, so the live file keeps its own
                    // layout. If marking fails, writeAlarmAcctType has already deleted the copy.
                    if (!writeAlarmAcctType(Path.Combine(sFileName, strFileName)))
                    {
                        MessageBox.Show("预警信息导出失败", "提示");
                        return;
                    }

                    MessageBox.Show("预警信息导出成功", "提示");
                }
                else
                {
                    return;
                }
            }
            catch (Exception ex)
            {
                // Copy, directory and load errors, including those thrown from
                // writeAlarmAcctType's Load, are all reported as one export failure.
                ToolsLibrary.Logger.wirte(ex);
                MessageBox.Show("预警信息导出失败", "提示");
            }
        }

        /// <summary>
        /// 为文件添加用户账户类型节点“acctype”
        /// </summary>
        /// <param name="FileName"></param>
        /// <returns></returns>
        private bool writeAlarmAcctType(string FileName)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            // Load is outside the try, so an unreadable file throws to the caller and is not
            // deleted here.
            xmlDoc.Load(FileName);                                                //加载XML文件

            XmlNode xmlRoot = xmlDoc.SelectSingleNode("Context");                //获取根节点    
            try
            {
                //新增节点到FileName
                XmlElement xmlEle = xmlDoc.CreateElement("acctype");
                xmlEle.InnerText = "";
                // "0" is exactly the value loadAlarmFileExp accepts. If a file is marked twice it
                // gets a second acctype element, and import reads only the first.
                xmlEle.InnerText = "0";
                // The marker is appended as the last child of Context. A file without that root
                // gives a null xmlRoot, so this throws and the catch removes the file.
                xmlRoot.AppendChild(xmlEle);
                xmlDoc.Save(FileName);
                return true;
            }
            catch (Exception ee)
            {
                Logger.wirte(ee);
                // Deleting the copy means a file without the marker is not left in the chosen
                // folder, where importing it would fail.
                System.IO.File.Delete(FileName);
                return false;
            }

            
            
        }

        #region 右键菜单移除、修改、启用预警

        /// <summary>
        /// //点击鼠标右键
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dvgYJInfoF9_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // RowIndex is -1 for the header row, so the menu opens from this handler only over
                // data rows.
                if (e.Button == MouseButtons.Right && e.RowIndex >= 0)
                {
                    // Selection is cleared first so that only the clicked row is highlighted,
                    // whatever was selected before.
                    dvgYJInfoF9.ClearSelection();
                    dvgYJInfoF9.Rows[e.RowIndex].Selected = true;
                    MODToolStripMenuItemYJF9.Enabled = true;
                    DELToolStripMenuItemYJF9.Enabled = true;
                    ONOFFToolStripMenuItemYJF9.Enabled = true;
                    // _YJGridContextMenuRowIndex controls the menu items and is reset when the
                    // menu closes. _YuJingNum keeps the row afterwards and is also set by the
                    // double-click handler.
                    _YJGridContextMenuRowIndex = e.RowIndex;
                    _YuJingNum = e.RowIndex;

                    // Cursor.Position is in screen coordinates. PointToClient turns it into grid
                    // coordinates, which Show(control, point) expects.
                    System.Drawing.Point clickPoint = this.dvgYJInfoF9.PointToClient(System.Windows.Forms.Cursor.Position);
                    this.contextMenuStripF9YJ.Show(this.dvgYJInfoF9, clickPoint);
                }
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }
        /// <summary>
        /// 鼠标点击右击空白处
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dvgYJInfoF9_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Right)
                {
                    this.dvgYJInfoF9.ClearSelection();
                    // Over empty space the items are enabled only while a row index recorded by
                    // the cell handler is still set (>= 0).
                    this.MODToolStripMenuItemYJF9.Enabled = _YJGridContextMenuRowIndex >= 0;
                    this.DELToolStripMenuItemYJF9.Enabled = _YJGridContextMenuRowIndex >= 0;
                    this.ONOFFToolStripMenuItemYJF9.Enabled = _YJGridContextMenuRowIndex >= 0;
                    System.Drawing.Point clickPoint = this.dvgYJInfoF9.PointToClient(System.Windows.Forms.Cursor.Position);
                    this.contextMenuStripF9YJ.Show(this.dvgYJInfoF9, clickPoint);
                }
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }
        /// <summary>
        /// After every close the row index is reset to -1, so a later right-click on empty grid
        /// space shows the items disabled.
        /// </summary>
        private void contextMenuStripF9YJ_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            _YJGridContextMenuRowIndex = -1;
        }
        /// <summary>
        /// 预警实时通知
        /// </summary>
        private void YuJingRealNotifier()
        {
            try
            {
                // With an empty alarm grid nothing is read or evaluated.
                if (dvgYJInfoF9.Rows.Count == 0) { return; }
                _ServerTime = ServerTime.ToLongTimeString();

                // Single-digit hours are padded so the time is always 8 characters, e.g. "9:05:03"
                // becomes "09:05:03", which matches the 8-character slices used for the windows.
                if (_ServerTime.Length == 7)
                {
                    _ServerTime = '0' + _ServerTime;
                }
                // _DateTime is the single timestamp of this pass. It is written to the grid, the
                // alarm file and the message file for every alarm that fires.
                _DateTime = ServerTime.ToShortDateString() + " " + _ServerTime;

                // The rows are read through the current _CreateXml before it is replaced. The new
                // instance, set to YJFileName, is the one that YuJingUpdateZJCFSJ later writes
                // through.
                DataTable table = _CreateXml.GetDataByXml("", "ID");
                int YuJingHH = 0;
                _CreateXml = new CreateXmlFile();
                _CreateXml.CreateFile(YJFileName);
                CardHQInfo cardHQ = null;
                CardInfo cardinfo = null;
                EspecialMemberQuery especialQuery = null;
                string ID = "";
                int iPrecision = 0;
                foreach (DataRow rrr in table.Rows)
                {
                    // A table not named "yj" ends the whole pass, not just this row.
                    if (table.TableName != "yj") return;
                    DateTime _dq = Convert.ToDateTime(_ServerTime);
                    // YJYXSD holds two 8-character times, at positions 0–7 and 10–17, e.g.
                    // "09:00:00" and "15:30:00". Both bounds are inclusive. If the start is after
                    // the end, no time satisfies both checks, so the alarm never fires.
                    DateTime _yxsd1 = Convert.ToDateTime(rrr["YJYXSD"].ToString().Substring(0, 8));
                    DateTime _yxsd2 = Convert.ToDateTime(rrr["YJYXSD"].ToString().Substring(10, 8));
                    if ((DateTime.Compare(_dq, _yxsd1) >= 0 && DateTime.Compare(_dq, _yxsd2) <= 0 && rrr["SFYX"].ToString() == "Y"))
                    {
                        // The row is stored in a field because YuJingCfcs, YuJingUpdateZJCFSJ,
                        // YuJingShowMessage and YuJingTypeOfOther read it from there instead of
                        // taking it as a parameter.
                        _YuJingCurrentRow = rrr;
                        string YuJingFZ = rrr["YJFZ"].ToString();
                        switch (rrr["YJLX"].ToString())
                        {
                            case "0":
                                #region 商品收货价、交货价
                                // A break here, before the inner switch, leaves the outer switch.
                                // The row then gets no alert, but the row counters below still
                                // advance.
                                cardHQ = GetCardHQInfo(rrr["GPS"].ToString(), rrr["YJX"].ToString(), int.Parse(rrr["YJTJ"].ToString()));
                                if (cardHQ == null) break;
                                cardinfo = GetCardInfo(cardHQ.Listing_ID);
                                // When the member lookup gives null, an empty member object is
                                // used, so the message can still be built without an ID.
                                especialQuery = (EspecialMemberQuery)Global.AllEspecialMemberList[rrr["GPS"].ToString()];
                                if (especialQuery == null)
                                    especialQuery = new EspecialMemberQuery();
                                if (cardinfo == null) break;
                                // YJTJ picks the test: 0, 1 and 2 compare BuyPrice (收货价) by >, ==
                                // and <; 3, 4 and 5 compare SellPrice (交货价) the same way. Any
                                // other value produces no alert.
                                switch (rrr["YJTJ"].ToString())
                                {
                                    case "0":
                                        if (cardHQ.BuyPrice > Convert.ToDecimal(YuJingFZ))
                                        {
                                            _dqz = cardHQ.BuyPrice.ToString();
                                            ID = cardinfo.COMMODITY_ID;
                                            // With zero precision the price becomes a whole
                                            // number; Convert.ToInt64 rounds halves to even, so
                                            // 1234.5 gives "1234". With any other precision it is
                                            // always shown with two decimals and group separators,
                                            // e.g. "1,234.50".
                                            iPrecision = BizController.GetMinSpreadPriceCount(Global.CommodityData[ID]);
                                            if (iPrecision == 0)
                                                _dqz = System.Convert.ToInt64(Convert.ToDecimal(_dqz)).ToString();
                                            else
                                                _dqz = String.Format("{0:N2}", Convert.ToDecimal(_dqz));
                                            // The commodity name comes from the alarm's YJX, while
                                            // the precision comes from the quote's own commodity
                                            // ID.
                                            _YuJingMessage = "挂牌方" + especialQuery.EspecialMemberID + Global.CommodityData[rrr["YJX"].ToString()].CommodityName + "收货价大于" + YuJingFZ.ToString();
                                            // A match does not alert directly. YuJingCfcs decides,
                                            // from the interval and repeat count, whether this
                                            // trigger counts.
                                            YuJingCfcs(YuJingHH);
                                        }
                                        break;
                                    case "1":
                                        if (cardHQ.BuyPrice == Convert.ToDecimal(YuJingFZ))
                                        {
                                            _dqz = cardHQ.BuyPrice.ToString();

                                            ID = cardinfo.COMMODITY_ID;
                                            iPrecision = BizController.GetMinSpreadPriceCount(Global.CommodityData[ID]);
                                            if (iPrecision == 0)
                                                _dqz = System.Convert.ToInt64(Convert.ToDecimal(_dqz)).ToString();
                                            else
                                                _dqz = String.Format("{0:N2}", Convert.ToDecimal(_dqz));
                                            _YuJingMessage = "挂牌方" + especialQuery.EspecialMemberID + Global.CommodityData[rrr["YJX"].ToString()].CommodityName + "收货价等于" + YuJingFZ.ToString();
                                            YuJingCfcs(YuJingHH);
                                        }
                                        break;
                                    case "2":
                                        if (cardHQ.BuyPrice < Convert.ToDecimal(YuJingFZ))
                                        {
                                            _dqz = cardHQ.BuyPrice.ToString();

                                            ID = cardinfo.COMMODITY_ID;
                                            iPrecision = BizController.GetMinSpreadPriceCount(Global.CommodityData[ID]);
                                            if (iPrecision == 0)
                                                _dqz = System.Convert.ToInt64(Convert.ToDecimal(_dqz)).ToString();
                                            else
                                                _dqz = String.Format("{0:N2}", Convert.ToDecimal(_dqz));
                                            _YuJingMessage = "挂牌方" + especialQuery.EspecialMemberID + Global.CommodityData[rrr["YJX"].ToString()].CommodityName + "收货价小于" + YuJingFZ.ToString();
                                            YuJingCfcs(YuJingHH);
                                        }
                                        break;
                                    case "3":
                                        // Cases 3–5 repeat the BuyPrice logic against SellPrice,
                                        // with the delivery-price wording in the message.
                                        if (cardHQ.SellPrice > Convert.ToDecimal(YuJingFZ))
                                        {
                                            _dqz = cardHQ.SellPrice.ToString();

                                            ID = cardinfo.COMMODITY_ID;
                                            iPrecision = BizController.GetMinSpreadPriceCount(Global.CommodityData[ID]);
                                            if (iPrecision == 0)
                                                _dqz = System.Convert.ToInt64(Convert.ToDecimal(_dqz)).ToString();
                                            else
                                                _dqz = String.Format("{0:N2}", Convert.ToDecimal(_dqz));
                                            _YuJingMessage = "挂牌方" + especialQuery.EspecialMemberID + Global.CommodityData[rrr["YJX"].ToString()].CommodityName + "交货价大于" + YuJingFZ.ToString();
                                            YuJingCfcs(YuJingHH);
                                        }
                                        break;
                                    case "4":
                                        if (cardHQ.SellPrice == Convert.ToDecimal(YuJingFZ))
                                        {
                                            _dqz = cardHQ.SellPrice.ToString();

                                            ID = cardinfo.COMMODITY_ID;
                                            iPrecision = BizController.GetMinSpreadPriceCount(Global.CommodityData[ID]);
                                            if (iPrecision == 0)
                                                _dqz = System.Convert.ToInt64(Convert.ToDecimal(_dqz)).ToString();
                                            else
                                                _dqz = String.Format("{0:N2}", Convert.ToDecimal(_dqz));
                                            _YuJingMessage = "挂牌方" + especialQuery.EspecialMemberID + Global.CommodityData[rrr["YJX"].ToString()].CommodityName + "交货价等于" + YuJingFZ.ToString();
                                            YuJingCfcs(YuJingHH);
                                        }
                                        break;
                                    case "5":
                                        if (cardHQ.SellPrice < Convert.ToDecimal(YuJingFZ))
                                        {
                                            _dqz = cardHQ.SellPrice.ToString();

                                            ID = cardinfo.COMMODITY_ID;
                                            iPrecision = BizController.GetMinSpreadPriceCount(Global.CommodityData[ID]);
                                            if (iPrecision == 0)
                                                _dqz = System.Convert.ToInt64(Convert.ToDecimal(_dqz)).ToString();
                                            else
                                                _dqz = String.Format("{0:N2}", Convert.ToDecimal(_dqz));
                                            _YuJingMessage = "挂牌方" + especialQuery.EspecialMemberID + Global.CommodityData[rrr["YJX"].ToString()].CommodityName + "交货价小于" + YuJingFZ.ToString();
                                            YuJingCfcs(YuJingHH);
                                        }
                                        break;
                                    default:
                                        break;
                                }
                                #endregion
                                break;
                            case "1":
                                // Types 1–4 are account-figure alarms. The first argument chooses
                                // which figure YuJingTypeOfOther reads from the firm-info grid.
                                YuJingTypeOfOther("FundRisk", YuJingFZ, "风险", YuJingHH);
                                break;
                            case "2":
                                YuJingTypeOfOther("InitFund", YuJingFZ, "当前权益", YuJingHH);
                                break;
                            case "3":
                                YuJingTypeOfOther("RealFund", YuJingFZ, "可用资金", YuJingHH);
                                break;
                            case "4":
                                YuJingTypeOfOther("CurrentFL", YuJingFZ, "浮动盈亏", YuJingHH);
                                break;
                        }
                    }
                    // YuJingHH is the 0-based index of the row just handled. _YuJingHH is set to
                    // the 1-based number of the next row and wraps to 1 after the last. With 3
                    // rows it goes 2, 3, then 1, so during row k it equals k+1, which WriteMessage
                    // relies on.
                    YuJingHH = YuJingHH + 1;
                    if (YuJingHH >= dvgYJInfoF9.Rows.Count)
                    {
                        _YuJingHH = 1;
                    }
                    else
                    {
                        _YuJingHH = YuJingHH + 1;
                    }
                }
            }
            catch (Exception ee)
            {
                ToolsLibrary.Logger.wirte(ee);
            }
        }
        private void YuJingNotifier()
        {
            try
            {
                if (this != null)
                {
                    // The working directory is reset before the pass is queued, so relative paths
                    // used in the pass resolve against Global.CurrentDirectory.
                    Environment.CurrentDirectory = Global.CurrentDirectory;
                    this.HandleCreated();
                    CallbackYuJingInfo callback = new CallbackYuJingInfo(YuJingRealNotifier);
                    // BeginInvoke posts the check to the form's UI thread and returns at once, so
                    // the grid is read and updated only on that thread.
                    this.BeginInvoke(callback);
                }
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }
        private void YuJingBind()
        {
            try
            {
                // The popup object is created only when missing; BindData then refreshes whatever
                // instance exists.
                if (yujingmessage == null)
                {
                    yujingmessage = new YuJingMessage();
                }
                yujingmessage.BindData();
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }
        private void CallbackYuJingMessage(object state)
        {
            AutoResetEvent Semaphores = null;
            try
            {
                // The flag is set while a refresh is being posted. finally clears it on every
                // exit, including this early return.
                if (YuJingMessageflag) return;
                YuJingMessageflag = true;
                ThreadPoolParameter threadparameter = (ThreadPoolParameter)state;
                Semaphores = threadparameter.Semaphores;
                // The event is reset while the call is posted and set again in finally. Because
                // BeginInvoke does not wait, it is signalled as soon as the call is queued, before
                // YuJingBind has run.
                Semaphores.Reset();
                this.HandleCreated();
                // callbackyujing is assigned to YuJingBind in YuJingShowMessage before this work
                // item is queued.
                this.BeginInvoke(callbackyujing);
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
                
            }
            finally{
                if (Semaphores != null)
                { 
                    Semaphores.Set(); 
                }
                YuJingMessageflag = false; 
                }
        }
        private void YuJingShowMessage()
        {
            try
            {
                // The first character of YJFS switches the popup and the second switches the
                // sound; "0" means on for each. A YJFS shorter than 2 characters throws at the
                // sound check and is only logged.
                if (_YuJingCurrentRow["YJFS"].ToString().Substring(0,1) == "0")
                {
                    // The alert is logged to the message file before any window is shown, so it is
                    // recorded even if showing the window fails.
                    WriteMessage();
                
                    // When Global.YuJingFlag is false, a new popup is created. When it is true,
                    // the existing one is refreshed by a pool thread that posts YuJingBind back to
                    // the UI thread.
                    if (!Global.YuJingFlag)
                     {
                        yujingmessage = new YuJingMessage();
                        yujingmessage.Font = SysFont;
                        System.Drawing.Rectangle scrRect = new System.Drawing.Rectangle();
                        // The desktop work area, which excludes the taskbar, is read so that x and
                        // y place the popup against its bottom-right corner.
                        SystemParametersInfo(SPI_GETWORKAREA, 0, ref scrRect, 0); //获得桌面的有效区域     
                        System.Drawing.Rectangle rect = yujingmessage.Bounds;
                        int x = scrRect.Width - rect.Width;
                        int y = scrRect.Height - rect.Height;
                        yujingmessage.Show();
                         // The window is moved after Show, once its handle exists, and is widened
                         // by 20 pixels.
                         MoveWindow(yujingmessage.Handle.ToInt32(), x, y, yujingmessage.Width + 20, yujingmessage.Height, 1);

                    }
                    else
                    {
                        callbackyujing = new CallbackYuJing(YuJingBind);
                        ThreadPoolParameter threadparameter = new ThreadPoolParameter();
                        if (DictionarySemaphore.ContainsKey("YuJingShowMessage"))
                        {
                            threadparameter.Semaphores = (AutoResetEvent)DictionarySemaphore["YuJingShowMessage"];
                            threadparameter.obj = null;
                        }
                        else
                        {
                            // One event per key is kept in DictionarySemaphore. It is created
                            // signalled and reused on every later alert.
                            DictionarySemaphore.Add("YuJingShowMessage", new AutoResetEvent(true));
                            threadparameter.Semaphores = (AutoResetEvent)DictionarySemaphore["YuJingShowMessage"];
                            threadparameter.obj = null;
                        }
                        WaitCallback callbackNoBlock = new WaitCallback(CallbackYuJingMessage);
                        ThreadPool.QueueUserWorkItem(callbackNoBlock, threadparameter);

                    }
                }
                // SYDZ holds the sound file path that is played for this alarm.
                if (_YuJingCurrentRow["YJFS"].ToString().Substring(1, 1) == "0")
                {
                    //播放wav
                    PlaySound(_YuJingCurrentRow["SYDZ"].ToString(), 0, 0x00020001);
                }
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }
        private void YuJingUpdateZJCFSJ(int YuJingHH)
        {
            try
            {
                // Both the grid cell and the file are updated. The next pass reads ZJCFSJ from the
                // file, so the throttling in YuJingCfcs depends on this write.
                dvgYJInfoF9.Rows[YuJingHH].Cells["ZJCFSJ"].Value = _DateTime;
                string[] _fields = new string[] { "ZJCFSJ" };
                string[] _values = new string[] { _DateTime };
                // The trigger time goes into the alarm file.
                _CreateXml.CreateFile(YJFileName);
                // The file row is found by the alarm's ID. A failed update opens a modal error box
                // but does not stop the alert that follows.
                if (!_CreateXml.UpdateXmlData(_fields, _values, "ID", _YuJingCurrentRow["ID"].ToString()))
                {
                    MessageForm mf = new MessageForm("提示信息", "更新预警信息最近触发时间失败", 1, StatusBarType.error);
                    mf.ShowDialog();
                    mf.Dispose();
                }
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }
        private void YuJingCfcs(int YuJingHH)
        {
            try
            {
                string cfcs = _YuJingCurrentRow["CFCS"].ToString();
                // XDSJD is an index into these intervals in seconds: "2" gives 60. An index
                // outside 0–7 throws, and the catch suppresses the alert.
                string[] xdsjd = { "10", "30", "60", "180", "300", "900", "1800", "3600" };
                string xdsj = xdsjd[Convert.ToInt16(_YuJingCurrentRow["XDSJD"])].ToString();
                string zjcfsj = _YuJingCurrentRow["ZJCFSJ"].ToString();
                // An empty last-trigger time means the alarm has never fired, so it fires now
                // without any interval check.
                if (zjcfsj == "")
                {
                    YuJingCs = YuJingCs + 1;
                    YuJingUpdateZJCFSJ(YuJingHH);
                    YuJingShowMessage();
                }
                else
                {
                    // Only the time of day of last trigger plus interval is kept, e.g. 10:15:20
                    // plus 60 gives "10:16:20". An end past midnight wraps: 23:59:30 plus 60 gives
                    // "00:00:30".
                    string cz = Convert.ToDateTime(zjcfsj).AddSeconds(Convert.ToInt16(xdsj)).TimeOfDay.ToString().Substring(0, 8);

                    if (DateTime.Compare(Convert.ToDateTime(_ServerTime), Convert.ToDateTime(cz)) >= 0)
                    {
                        // Once the interval has passed, the repeat counter restarts at 1 and the
                        // alarm fires.
                        YuJingCs = 0;
                        YuJingCs = YuJingCs + 1;
                        YuJingUpdateZJCFSJ(YuJingHH);
                        YuJingShowMessage();
                    }
                    else
                    {
                        // Inside the interval the alarm fires only while YuJingCs is below CFCS.
                        // YuJingCs is one field shared by all alarm rows, not kept per row.
                        if (YuJingCs < Convert.ToInt16(cfcs))
                        {
                            YuJingCs = YuJingCs + 1;
                            YuJingUpdateZJCFSJ(YuJingHH);
                            YuJingShowMessage();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }
        private void YuJingTypeOfOther(string dgvFirmInfoCol, string YuJingFZ, string ShowText, int YuJingHH)
        {
            try
            {
                if (dgv_firminfo.RowCount != 0)
                {
                    // If the key cell is never found, the value stays "0" and is compared as zero.
                    string CustomerCredit = "0";

                    if (dgvFirmInfoCol == "FundRisk")//风险度
                    {
                        int iTotalRows = 0;
                        foreach (DataGridViewRow r in dgv_firminfo.Rows)
                        {
                            // The firm grid holds label/value pairs, and only odd rows (1, 3, 5…)
                            // are searched. The value is the cell just left of the matching key; a
                            // key in column 0 throws on i-1. If the key appears more than once,
                            // the last match wins.
                            if (iTotalRows % 2 != 0)
                            {
                                for (int i = 0; i < dgv_firminfo.Columns.Count; i++)
                                {
                                    string sColumnName = dgv_firminfo.Rows[iTotalRows].Cells[i].Value.ToString();
                                    if (sColumnName.Equals("FUNDS_RISK"))
                                    {
                                        CustomerCredit = dgv_firminfo.Rows[iTotalRows].Cells[i - 1].Value.ToString();
                                    }
                                }
                            }
                            iTotalRows = iTotalRows + 1;
                        }
                    }
                    else if (dgvFirmInfoCol == "InitFund")//当前权益
                    {
                        int iTotalRows = 0;
                        foreach (DataGridViewRow r in dgv_firminfo.Rows)
                        {
                            if (iTotalRows % 2 != 0)
                            {
                                for (int i = 0; i < dgv_firminfo.Columns.Count; i++)
                                {
                                    string sColumnName = dgv_firminfo.Rows[iTotalRows].Cells[i].Value.ToString();
                                    if (sColumnName.Equals("EQT"))
                                    {
                                        CustomerCredit = dgv_firminfo.Rows[iTotalRows].Cells[i - 1].Value.ToString();
                                    }
                                }
                            }
                            iTotalRows = iTotalRows + 1;
                        }
                    }
                    else if (dgvFirmInfoCol == "RealFund")//可用资金
                    {
                        int iTotalRows = 0;
                        foreach (DataGridViewRow r in dgv_firminfo.Rows)
                        {
                            if (iTotalRows % 2 != 0)
                            {
                                for (int i = 0; i < dgv_firminfo.Columns.Count; i++)
                                {
                                    string sColumnName = dgv_firminfo.Rows[iTotalRows].Cells[i].Value.ToString();
                                    if (sColumnName.Equals("UF"))
                                    {
                                        CustomerCredit = dgv_firminfo.Rows[iTotalRows].Cells[i - 1].Value.ToString();
                                    }
                                }
                            }
                            iTotalRows = iTotalRows + 1;
                        }
                    }
                    else if (dgvFirmInfoCol == "CurrentFL")//浮动盈亏
                    {
                        int iTotalRows = 0;
                        foreach (DataGridViewRow r in dgv_firminfo.Rows)
                        {
                            if (iTotalRows % 2 != 0)
                            {
                                for (int i = 0; i < dgv_firminfo.Columns.Count; i++)
                                {
                                    string sColumnName = dgv_firminfo.Rows[iTotalRows].Cells[i].Value.ToString();
                                    if (sColumnName.Equals("RF"))
                                    {
                                        CustomerCredit = dgv_firminfo.Rows[iTotalRows].Cells[i - 1].Value.ToString();
                                    }
                                }
                            }
                            iTotalRows = iTotalRows + 1;
                        }
                    }
                    if (dgvFirmInfoCol == "FundRisk")
                    {
                        // Risk is shown as a percentage, e.g. "35.2%" becomes "35.2". A value
                        // without "%" makes Substring throw, so no alert is raised.
                        CustomerCredit = CustomerCredit.Substring(0, CustomerCredit.IndexOf("%"));
                    }
                    // YJTJ 0, 1 and 2 mean the figure is above, numerically equal to, or below the
                    // threshold. Other values raise nothing.
                    switch (_YuJingCurrentRow["YJTJ"].ToString())
                    {
                        case "0":
                            if (Convert.ToDecimal(YuJingFZ) < Convert.ToDecimal(CustomerCredit))
                            {
                                _dqz = CustomerCredit;
                                _YuJingMessage = dvgYJInfoF9.Rows[YuJingHH].Cells["YJX"].Value.ToString() + "大于" + YuJingFZ.ToString();
                                YuJingCfcs(YuJingHH);
                            }
                            break;
                        case "1":
                            if (Convert.ToDecimal(YuJingFZ) == Convert.ToDecimal(CustomerCredit))
                            {
                                _dqz = CustomerCredit;
                                _YuJingMessage = dvgYJInfoF9.Rows[YuJingHH].Cells["YJX"].Value.ToString() + "等于" + YuJingFZ.ToString();
                                YuJingCfcs(YuJingHH);
                            }
                            break;
                        case "2":
                            if (Convert.ToDecimal(YuJingFZ) > Convert.ToDecimal(CustomerCredit))
                            {
                                _dqz = CustomerCredit;
                                _YuJingMessage = dvgYJInfoF9.Rows[YuJingHH].Cells["YJX"].Value.ToString() + "小于" + YuJingFZ.ToString();
                                YuJingCfcs(YuJingHH);
                            }
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }

        private void YuJingTypeOfOtherMember(int rownum, int colnum, string YuJingFZ, int YuJingHH)
        {
            try
            {
                if (dgv_firminfo.RowCount != 0)
                {
                    // Unlike YuJingTypeOfOther, the caller gives the exact cell here, so no label
                    // search is done.
                    string CustomerCredit = dgv_firminfo.Rows[rownum].Cells[colnum].Value.ToString();
                    if (CustomerCredit != null)
                    {
                        // The value is cut only when "%" comes after the first character, e.g.
                        // "12%" becomes "12".
                        if (CustomerCredit.IndexOf("%") > 0)
                        {
                            CustomerCredit = CustomerCredit.Substring(0, CustomerCredit.IndexOf("%"));
                        }
                        switch (_YuJingCurrentRow["YJTJ"].ToString())
                        {
                            case "0":
                                if (Convert.ToDecimal(YuJingFZ) < Convert.ToDecimal(CustomerCredit))
                                {
                                    _dqz = CustomerCredit;
                                    _YuJingMessage = dvgYJInfoF9.Rows[YuJingHH].Cells["YJX"].Value.ToString() + "大于" + YuJingFZ.ToString();
                                    YuJingCfcs(YuJingHH);
                                }
                                break;
                            case "1":
                                // Equality here compares strings, not numbers, so "100" and
                                // "100.00" do not match, unlike the == test in YuJingTypeOfOther.
                                if (YuJingFZ.Equals(CustomerCredit))
                                {
                                        _dqz = CustomerCredit;
                                        _YuJingMessage = dvgYJInfoF9.Rows[YuJingHH].Cells["YJX"].Value.ToString() + "等于" + YuJingFZ.ToString();
                                        YuJingCfcs(YuJingHH);
                                   }
                                
                                break;
                            case "2":
                                if (Convert.ToDecimal(YuJingFZ) > Convert.ToDecimal(CustomerCredit))
                                {
                                    _dqz = CustomerCredit;
                                    _YuJingMessage = dvgYJInfoF9.Rows[YuJingHH].Cells["YJX"].Value.ToString() + "小于" + YuJingFZ.ToString();
                                    YuJingCfcs(YuJingHH);
                                }
                                break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }
        private void WriteMessage()
        {
            try
            {
                // One record is appended per alert. The message text goes under YJTJ, YJX is left
                // blank, and DQZ holds the formatted current value.
                string[] _fileds = { "ID", "YJLX", "YJX", "YJTJ", "DQZ", "CFSJ" };
                // _YuJingHH is 1-based (see YuJingRealNotifier), so subtracting 1 gives the grid
                // row of the alarm that fired. A non-string cell value makes the cast throw, and
                // nothing is written.
                string[] _values = { _YuJingHH.ToString(), (string)dvgYJInfoF9.Rows[_YuJingHH - 1].Cells["YJLX"].Value, "", _YuJingMessage, _dqz, _DateTime };

                CreateXmlFile xmlfile = new CreateXmlFile();
                xmlfile.CreateFile(YJMessageFileName);
                xmlfile.WriteXmlData(_fileds, _values, false);
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }

        private void dvgYJInfoF9_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Only data rows react. The row is recorded in _YuJingNum, the same field the
            // right-click handler sets, before UPDateYJ is called.
            if (e.RowIndex >= 0)
            {
                _YuJingNum = e.RowIndex;
                UPDateYJ();
            }
        }
        #endregion
    }
}
