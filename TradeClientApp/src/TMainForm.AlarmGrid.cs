/*
 * Builds and fills the alarm (预警) grid on the main form and handles the actions on its rows.
 * dataviewcolset defines the columns of the shared table dtyj and binds it to dvgYJInfoF9. It must
 * run before getdataview, which fills rows by column name. getdataview reloads dtyj from the
 * user's alarm XML file, turning stored codes into display text through getcolview, and removes
 * price alarms whose commodity is no longer known. Delete, edit and on/off work on grid row
 * _YuJingNum, find the alarm by its hidden ID, change the file and reload through
 * DelegateLoadCIF9; import appends alarms from a chosen XML file through writeAlarmFile.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Collections.Generic;
using ToolsLibrary;
using HttpTrade;
using TradeClientApp.Library;
using TradeControlLib;
using TradeInterface.Zenvovel.DataVO;
using System.Xml;

namespace TradeClientApp
{
    public partial class TMainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Adds the 14 columns to dtyj before binding, so the grid generates its columns from the
        /// table and each one can then be styled by name.
        /// </summary>
        private void dataviewcolset() 
        {
            try
            {
                // HH and YJX are given no type, so they default to string; ID is the only Int32
                // column.
                System.Data.DataColumn dc1 = new System.Data.DataColumn("HH");
                System.Data.DataColumn dc2 = new System.Data.DataColumn("ID", typeof(System.Int32));
                System.Data.DataColumn dc3 = new System.Data.DataColumn("YJLX", typeof(string));
                System.Data.DataColumn dc4 = new System.Data.DataColumn("ZJZH", typeof(string));
                System.Data.DataColumn dc5 = new System.Data.DataColumn("YJX");
                System.Data.DataColumn dc6 = new System.Data.DataColumn("GPS", typeof(string));
                System.Data.DataColumn dc7 = new System.Data.DataColumn("YJTJ", typeof(string));
                System.Data.DataColumn dc8 = new System.Data.DataColumn("YJFS", typeof(string));
                System.Data.DataColumn dc9 = new System.Data.DataColumn("ZJCFSJ", typeof(string));
                System.Data.DataColumn dc10 = new System.Data.DataColumn("YJYXSD", typeof(string));
                System.Data.DataColumn dc11 = new System.Data.DataColumn("SFYX", typeof(string));
                System.Data.DataColumn dc12 = new System.Data.DataColumn("XDSJD", typeof(string));
                System.Data.DataColumn dc13 = new System.Data.DataColumn("CFCS", typeof(string));
                System.Data.DataColumn dc14 = new System.Data.DataColumn("SFYXVALUE", typeof(string));

                dtyj.Columns.Add(dc1);
                dtyj.Columns.Add(dc2);
                dtyj.Columns.Add(dc3);
                dtyj.Columns.Add(dc4);
                dtyj.Columns.Add(dc5);
                dtyj.Columns.Add(dc6);
                dtyj.Columns.Add(dc7);
                dtyj.Columns.Add(dc8);
                dtyj.Columns.Add(dc9);
                dtyj.Columns.Add(dc10);
                dtyj.Columns.Add(dc11);
                dtyj.Columns.Add(dc12);
                dtyj.Columns.Add(dc13);
                dtyj.Columns.Add(dc14);

                // Binding has to follow all the Columns.Add calls, because the lookups by name
                // below need the grid columns that binding generates from dtyj.
                dvgYJInfoF9.DataSource = dtyj;
                System.Windows.Forms.DataGridViewCellStyle dvgCstyle;
                // The cell style is read, changed and set back, and the same pattern repeats for
                // each shown column. Every column is NotSortable, so the grid keeps the order in
                // which getdataview adds the rows.
                dvgCstyle = dvgYJInfoF9.Columns["HH"].DefaultCellStyle;
                dvgCstyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
                dvgYJInfoF9.Columns["HH"].DefaultCellStyle = dvgCstyle;
                dvgYJInfoF9.Columns["HH"].HeaderText = "序号";
                dvgYJInfoF9.Columns["HH"].AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
                dvgYJInfoF9.Columns["HH"].SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;

                // ID is hidden but stays in the grid; GetYJFileIndex, UPDateYJ and OnOffYJ read
                // this cell to find the alarm in the file.
                dvgYJInfoF9.Columns["ID"].Visible = false;

                dvgCstyle = dvgYJInfoF9.Columns["YJLX"].DefaultCellStyle;
                dvgCstyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
                dvgYJInfoF9.Columns["YJLX"].DefaultCellStyle = dvgCstyle;
                dvgYJInfoF9.Columns["YJLX"].HeaderText = "预警类型";
                dvgYJInfoF9.Columns["YJLX"].AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
                dvgYJInfoF9.Columns["YJLX"].SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;

                dvgCstyle = dvgYJInfoF9.Columns["ZJZH"].DefaultCellStyle;
                dvgCstyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
                dvgYJInfoF9.Columns["ZJZH"].DefaultCellStyle = dvgCstyle;
                dvgYJInfoF9.Columns["ZJZH"].HeaderText = "资金账号";
                dvgYJInfoF9.Columns["ZJZH"].AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
                dvgYJInfoF9.Columns["ZJZH"].SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
                // Hidden, since getdataview puts the same fixed account label in every row.
                dvgYJInfoF9.Columns["ZJZH"].Visible = false;

                dvgCstyle = dvgYJInfoF9.Columns["YJX"].DefaultCellStyle;
                dvgCstyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
                dvgYJInfoF9.Columns["YJX"].DefaultCellStyle = dvgCstyle;
                dvgYJInfoF9.Columns["YJX"].HeaderText = "预警项";
                dvgYJInfoF9.Columns["YJX"].AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
                dvgYJInfoF9.Columns["YJX"].SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;

                dvgCstyle = dvgYJInfoF9.Columns["GPS"].DefaultCellStyle;
                dvgCstyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
                dvgYJInfoF9.Columns["GPS"].DefaultCellStyle = dvgCstyle;
                dvgYJInfoF9.Columns["GPS"].HeaderText = "挂牌方";
                dvgYJInfoF9.Columns["GPS"].AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
                dvgYJInfoF9.Columns["GPS"].SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;

                dvgCstyle = dvgYJInfoF9.Columns["YJTJ"].DefaultCellStyle;
                dvgCstyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
                dvgYJInfoF9.Columns["YJTJ"].DefaultCellStyle = dvgCstyle;
                dvgYJInfoF9.Columns["YJTJ"].HeaderText = "预警条件";
                dvgYJInfoF9.Columns["YJTJ"].AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
                dvgYJInfoF9.Columns["YJTJ"].SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;

                dvgCstyle = dvgYJInfoF9.Columns["YJFS"].DefaultCellStyle;
                dvgCstyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
                dvgYJInfoF9.Columns["YJFS"].DefaultCellStyle = dvgCstyle;
                dvgYJInfoF9.Columns["YJFS"].HeaderText = "预警方式";
                dvgYJInfoF9.Columns["YJFS"].AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
                dvgYJInfoF9.Columns["YJFS"].SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;

                dvgCstyle = dvgYJInfoF9.Columns["ZJCFSJ"].DefaultCellStyle;
                dvgCstyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
                dvgYJInfoF9.Columns["ZJCFSJ"].DefaultCellStyle = dvgCstyle;
                dvgYJInfoF9.Columns["ZJCFSJ"].HeaderText = "最近触发时间";
                dvgYJInfoF9.Columns["ZJCFSJ"].AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
                dvgYJInfoF9.Columns["ZJCFSJ"].SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;

                dvgCstyle = dvgYJInfoF9.Columns["YJYXSD"].DefaultCellStyle;
                dvgCstyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
                dvgYJInfoF9.Columns["YJYXSD"].DefaultCellStyle = dvgCstyle;
                dvgYJInfoF9.Columns["YJYXSD"].HeaderText = "预警有效时段";
                dvgYJInfoF9.Columns["YJYXSD"].AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
                dvgYJInfoF9.Columns["YJYXSD"].SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;

                dvgCstyle = dvgYJInfoF9.Columns["SFYX"].DefaultCellStyle;
                dvgCstyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
                dvgYJInfoF9.Columns["SFYX"].DefaultCellStyle = dvgCstyle;
                dvgYJInfoF9.Columns["SFYX"].HeaderText = "是否有效";
                // The flag and code columns size to their header text rather than to all cells.
                dvgYJInfoF9.Columns["SFYX"].AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
                dvgYJInfoF9.Columns["SFYX"].SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;

                dvgCstyle = dvgYJInfoF9.Columns["XDSJD"].DefaultCellStyle;
                dvgCstyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
                dvgYJInfoF9.Columns["XDSJD"].DefaultCellStyle = dvgCstyle;
                dvgYJInfoF9.Columns["XDSJD"].HeaderText = "限定时间段";
                dvgYJInfoF9.Columns["XDSJD"].AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
                dvgYJInfoF9.Columns["XDSJD"].SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;

                dvgCstyle = dvgYJInfoF9.Columns["CFCS"].DefaultCellStyle;
                dvgCstyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
                dvgYJInfoF9.Columns["CFCS"].DefaultCellStyle = dvgCstyle;
                dvgYJInfoF9.Columns["CFCS"].HeaderText = "重复次数";
                dvgYJInfoF9.Columns["CFCS"].AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
                dvgYJInfoF9.Columns["CFCS"].SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;

                // SFYXVALUE holds the raw Y/N flag behind the 是/否 text; OnOffYJ reads it to choose
                // the new value.
                dvgYJInfoF9.Columns["SFYXVALUE"].Visible = false;
            }
            catch (Exception ex)
            {
                // A second call makes Columns.Add throw on the duplicate name; the error is only
                // logged and the styling after that point is skipped.
                Logger.wirte(ex);
            }
        }

        /// <summary>
        /// 获取预警数据
        /// </summary>
        private void getdataview()
        {
            // Rebuilds dtyj from scratch on each call. A new CreateXmlFile is opened on YJFileName
            // and kept in _CreateXml, which the delete, lookup and on/off actions use afterwards.
            try
            {
                _CreateXml = new CreateXmlFile();
                _CreateXml.CreateFile(YJFileName);
                // The list of listing IDs watched by price alarms is emptied here and filled again
                // only in the non-agency loop.
                GlobalInfo.g_YJGetCardList.ClearLock();

                System.Data.DataTable mydtYj = new System.Data.DataTable();
                dtyj.Clear();
                // The whole file is read with two empty arguments, and the loop treats row i of
                // mydtYj as row i of the file when it deletes.
                mydtYj = _CreateXml.GetDataByXml("", "");
                System.Data.DataRow dr;
                // intTemp is fixed before the loop starts; intDel counts the file rows deleted
                // during this pass.
                int intTemp = mydtYj.Rows.Count;
                int intDel = 0;

                // Agency sessions check price alarms against AgencyCommodityData; other sessions
                // check them against CommodityData.
                if (dataProcess.IsAgency)
                {
                    for (int i = 0; i < intTemp; i++)
                    {
                        // YJLX "0" is the first YJLX entry, 行情预警. When no commodity table is
                        // loaded, such an alarm is neither shown nor deleted and stays in the
                        // file.
                        if (mydtYj.Rows[i]["YJLX"].ToString() == "0" && TradeClientApp.Library.Global.AgencyCommodityData == null)
                        {
                            continue;
                        }
                        else if (mydtYj.Rows[i]["YJLX"].ToString() == "0" && !TradeClientApp.Library.Global.AgencyCommodityData.ContainsKey(mydtYj.Rows[i]["YJX"].ToString()))
                        {
                            // Each delete moves the later file rows up by one, so the file index
                            // is i minus the rows already removed. Example: rows 1 and 3 are
                            // stale; row 1 deletes index 1, intDel becomes 1, and row 3 then
                            // deletes index 2. intDel grows only when the delete succeeds.
                            if (_CreateXml.DeleteXmlRowByIndex(i - intDel))
                            {
                                intDel++;
                            }
                            continue;
                        }
                        dr = dtyj.NewRow();
                        // HH is the row's position in the file plus one, not its position in the
                        // grid, so skipped or deleted alarms leave gaps in the numbering.
                        dr["HH"] = (i + 1).ToString();
                        dr["ID"] = mydtYj.Rows[i]["ID"].ToString();
                        dr["YJLX"] = getcolview("YJLX", mydtYj.Rows[i]["YJLX"].ToString());                        
                        // The account column gets the same fixed label for every alarm.
                        dr["ZJZH"] = "贵金属账户";
                        //判定是否是委托系统，现在应该都是的，所以判定时可以忽略
                        if (dataProcess.IsAgency)
                        {
                            if (mydtYj.Rows[i]["YJLX"].ToString() == "0")
                            {
                                // Price alarms show the commodity name, looked up with the trimmed
                                // key, and the condition text followed by the threshold YJFZ.
                                // Example: YJTJ "0" with YJFZ "350" gives "收货价>350".
                                dr["YJX"] = TradeClientApp.Library.Global.AgencyCommodityData[mydtYj.Rows[i]["YJX"].ToString().Trim()].CommodityName.ToString();
                                dr["YJTJ"] = getcolview("YJTJ", mydtYj.Rows[i]["YJTJ"].ToString()) + mydtYj.Rows[i]["YJFZ"].ToString();
                            }
                            else
                            {
                                // Other alarm types store YJX as an index into the YJX list and
                                // YJTJ as 0 to 2; adding 6 moves it onto the plain ">", "=", "<"
                                // entries. Example: YJTJ 1 with YJFZ 5000 gives "=5000".
                                dr["YJX"] = getcolview("YJX", System.Convert.ToInt16(mydtYj.Rows[i]["YJX"]).ToString());
                                dr["YJTJ"] = getcolview("YJTJ", (System.Convert.ToInt16(mydtYj.Rows[i]["YJTJ"]) + 6).ToString()) + mydtYj.Rows[i]["YJFZ"].ToString();
                            }
                        }
                        else
                        {
                            if (mydtYj.Rows[i]["YJLX"].ToString() == "0")
                            {
                                dr["YJX"] = TradeClientApp.Library.Global.CommodityData[mydtYj.Rows[i]["YJX"].ToString().Trim()].CommodityName.ToString();
                                dr["YJTJ"] = getcolview("YJTJ", mydtYj.Rows[i]["YJTJ"].ToString()) + mydtYj.Rows[i]["YJFZ"].ToString();
                            }
                            else
                            {
                                dr["YJX"] = getcolview("YJX", System.Convert.ToInt16(mydtYj.Rows[i]["YJX"]).ToString());
                                dr["YJTJ"] = getcolview("YJTJ", (System.Convert.ToInt16(mydtYj.Rows[i]["YJTJ"]) + 6).ToString()) + mydtYj.Rows[i]["YJFZ"].ToString();
                            }
                        }
                        // "--" is shown as stored. Any other GPS value is looked up in
                        // AllEspecialMemberList and shown as the member's EspecialMemberID, or as
                        // the stored value when the lookup gives no EspecialMemberQuery.
                        if (mydtYj.Rows[i]["GPS"].ToString().Trim().Equals("--"))
                        {
                            dr["GPS"] = mydtYj.Rows[i]["GPS"].ToString().Trim();
                        }
                        else
                        {
                            EspecialMemberQuery especialMember = TradeClientApp.Library.Global.AllEspecialMemberList[mydtYj.Rows[i]["GPS"].ToString().Trim()] as EspecialMemberQuery;
                            dr["GPS"] = especialMember != null ? especialMember.EspecialMemberID : mydtYj.Rows[i]["GPS"].ToString().Trim();
                        }
                        dr["YJFS"] = getcolview("YJFS", mydtYj.Rows[i]["YJFS"].ToString());
                        dr["YJYXSD"] = mydtYj.Rows[i]["YJYXSD"].ToString();
                        dr["SFYXVALUE"] = mydtYj.Rows[i]["SFYX"].ToString();
                        // Only the exact value "Y" shows as 是; any other value, including empty,
                        // shows as 否.
                        if (mydtYj.Rows[i]["SFYX"].ToString() == "Y")
                        {
                            dr["SFYX"] = "是";
                        }
                        else
                        {
                            dr["SFYX"] = "否";
                        }
                        // XDSJD is turned into text through getcolview, while CFCS and ZJCFSJ are
                        // copied as stored.
                        dr["XDSJD"] = getcolview("XDSJD", mydtYj.Rows[i]["XDSJD"].ToString());
                        dr["CFCS"] = mydtYj.Rows[i]["CFCS"].ToString();
                        dr["ZJCFSJ"] = mydtYj.Rows[i]["ZJCFSJ"].ToString(); 
                        dtyj.Rows.Add(dr);

                    }
                }
                else
                {
                    #region 根据预警项查询是否存在，不存在，则删除当前相应预警设置
                    for (int i = 0; i < intTemp; i++)
                    {
                        // As in the agency loop, price alarms are left in the file but not shown
                        // while CommodityData is null.
                        if (mydtYj.Rows[i]["YJLX"].ToString() == "0" && Library.Global.CommodityData == null)
                        {
                            continue;
                        }
                        else
                        {
                            // A price alarm whose commodity key is no longer in CommodityData is
                            // removed from the XML file, not only hidden. The removal uses its row
                            // index in the file, allowing for rows already removed in this load.
                            if (mydtYj.Rows[i]["YJLX"].ToString() == "0" && !Library.Global.CommodityData.ContainsKey(mydtYj.Rows[i]["YJX"].ToString()))
                            {
                                if (_CreateXml.DeleteXmlRowByIndex(i - intDel))
                                {
                                    intDel++;
                                }
                                continue;
                            }
                        }
                        
                        dr = dtyj.NewRow();
                        dr["HH"] = (i + 1).ToString();
                        dr["ID"] = mydtYj.Rows[i]["ID"].ToString();
                        dr["YJLX"] = getcolview("YJLX", mydtYj.Rows[i]["YJLX"].ToString());                        
                        dr["ZJZH"] = "贵金属账户";
                        //判定是否是委托系统，现在应该都是的，所以判定时可以忽略
                        if (dataProcess.IsAgency)
                        {
                            if (mydtYj.Rows[i]["YJLX"].ToString() == "0")
                            {
                                dr["YJX"] = TradeClientApp.Library.Global.CommodityData[mydtYj.Rows[i]["YJX"].ToString().Trim()].CommodityName.ToString();
                                dr["YJTJ"] = getcolview("YJTJ", mydtYj.Rows[i]["YJTJ"].ToString()) + mydtYj.Rows[i]["YJFZ"].ToString();
                            }
                            else
                            {
                                dr["YJX"] = getcolview("YJX", System.Convert.ToInt16(mydtYj.Rows[i]["YJX"]).ToString());
                                dr["YJTJ"] = getcolview("YJTJ", (System.Convert.ToInt16(mydtYj.Rows[i]["YJTJ"]) + 6).ToString()) + mydtYj.Rows[i]["YJFZ"].ToString();
                            }
                        }
                        else
                        {
                            if (mydtYj.Rows[i]["YJLX"].ToString() == "0")
                            {
                                // Besides filling the display columns, a non-agency price alarm is
                                // matched to a listing so that its ID can be watched.
                                dr["YJX"] = TradeClientApp.Library.Global.CommodityData[mydtYj.Rows[i]["YJX"].ToString().Trim()].CommodityName.ToString();
                                dr["YJTJ"] = getcolview("YJTJ", mydtYj.Rows[i]["YJTJ"].ToString()) + mydtYj.Rows[i]["YJFZ"].ToString();
                                CardInfo cardInfo;
                                // Conditions 0 to 2, the 收货价 entries, are matched against buy
                                // listings and 3 to 5, the 交货价 entries, against sell listings.
                                // Example: YJTJ 4 looks up enSell. GPS and YJX are passed
                                // untrimmed.
                                if (System.Convert.ToInt32(mydtYj.Rows[i]["YJTJ"]) < 3)
                                {
                                    cardInfo = GlobalInfo.g_cCardInfoList.GetLock(mydtYj.Rows[i]["GPS"].ToString(), mydtYj.Rows[i]["YJX"].ToString(), enDirection.enBuy);
                                }
                                else
                                {
                                    cardInfo = GlobalInfo.g_cCardInfoList.GetLock(mydtYj.Rows[i]["GPS"].ToString(), mydtYj.Rows[i]["YJX"].ToString(), enDirection.enSell);
                                }
                                // Only a found listing adds its LISTING_ID to g_YJGetCardList; an
                                // alarm with no matching listing adds nothing.
                                if (cardInfo != null)
                                {
                                    GlobalInfo.g_YJGetCardList.AddLock(cardInfo.LISTING_ID);
                                }
                            }
                            else
                            {
                                dr["YJX"] = getcolview("YJX", System.Convert.ToInt16(mydtYj.Rows[i]["YJX"]).ToString());
                                dr["YJTJ"] = getcolview("YJTJ", (System.Convert.ToInt16(mydtYj.Rows[i]["YJTJ"]) + 6).ToString()) + mydtYj.Rows[i]["YJFZ"].ToString();
                            }
                        }
                        if (mydtYj.Rows[i]["GPS"].ToString().Trim().Equals("--"))
                        {
                            dr["GPS"] = mydtYj.Rows[i]["GPS"].ToString().Trim();
                        }
                        else
                        {
                            EspecialMemberQuery especialMember = TradeClientApp.Library.Global.AllEspecialMemberList[mydtYj.Rows[i]["GPS"].ToString().Trim()] as EspecialMemberQuery;
                            dr["GPS"] = especialMember != null ? especialMember.EspecialMemberID : mydtYj.Rows[i]["GPS"].ToString().Trim();
                        }
                        dr["YJFS"] = getcolview("YJFS", mydtYj.Rows[i]["YJFS"].ToString());
                        dr["YJYXSD"] = mydtYj.Rows[i]["YJYXSD"].ToString();
                        // The raw flag is kept beside the 是/否 text, as in the agency loop.
                        dr["SFYXVALUE"] = mydtYj.Rows[i]["SFYX"].ToString();
                        if (mydtYj.Rows[i]["SFYX"].ToString() == "Y")
                        {
                            dr["SFYX"] = "是";
                        }
                        else
                        {
                            dr["SFYX"] = "否";
                        }
                        dr["XDSJD"] = getcolview("XDSJD", mydtYj.Rows[i]["XDSJD"].ToString());
                        dr["CFCS"] = mydtYj.Rows[i]["CFCS"].ToString();
                        dr["ZJCFSJ"] = mydtYj.Rows[i]["ZJCFSJ"].ToString(); 
                        dtyj.Rows.Add(dr);
                    }
                    #endregion
                }
            }
            catch (Exception ex)
            {
                // An exception on any row ends the load there. Rows already added stay in dtyj,
                // and the error is only logged.
                Logger.wirte(ex);
            }
        }

        /// <summary>
        /// Maps a stored code to display text for the column named by colint. The list cases use
        /// the code as an array index, so a non-numeric or out-of-range code throws inside the try
        /// and the method returns the empty string. An unknown column name also returns empty.
        /// </summary>
        private string getcolview(string colint, string colvalue)
        {
            string valuestr = "";
            string[] valuestrlist = new string[] { };
            try
            {
                switch (colint)
                {
                    case "YJLX":
                        valuestrlist = new string[] { "行情预警", "风险预警", "当前权益预警", "资金预警", "总浮动盈亏预警" };
                        // Example: "2" gives 当前权益预警, and "5" is out of range, so the result is
                        // empty.
                        valuestr = valuestrlist[System.Convert.ToInt16(colvalue)];
                        break;
                    case "YJX":
                        valuestrlist = new string[] { "风险值", "当前权益", "可用资金", "总浮动盈亏" };
                        valuestr = valuestrlist[System.Convert.ToInt16(colvalue)];
                        break;
                    case "YJTJ":
                        // Indexes 0 to 5 are the price-alarm conditions; 6 to 8 are reached only
                        // through the +6 offset that getdataview adds for other alarm types.
                        valuestrlist = new string[] { "收货价>", "收货价=", "收货价<", "交货价>", "交货价=", "交货价<", ">", "=", "<" };
                        valuestr = valuestrlist[System.Convert.ToInt16(colvalue)];
                        break;
                    case "YJFS":
                        // YJFS is a two-character flag string: "0" in the first place means popup
                        // and "0" in the second means sound. "00" gives both, "01" popup only,
                        // "10" sound only and "11" empty. For the one-character value "0",
                        // Substring(1, 1) throws, but 弹出窗口 is already set and is returned.
                        if (colvalue.Substring(0, 1) == "0")
                        {
                            valuestr = "弹出窗口";
                        }
                        // The combined case is checked after the popup check, so it overwrites
                        // that text, and it breaks before the sound-only check can replace it.
                        if (colvalue.Substring(1, 1) == "0" && colvalue.Substring(0, 1) == "0")
                        {
                            valuestr = "弹出窗口/发出声音";
                            break;
                        }
                        if (colvalue.Substring(1, 1) == "0")
                        {
                            valuestr = "发出声音";
                        }

                        break;
                    case "XDSJD":
                        // Example: code "3" gives "3min"; the list has eight entries, so valid
                        // codes are 0 to 7.
                        valuestrlist = new string[] { "10sec", "30sec", "60sec", "3min", "5min", "15min", "30min", "1hour" };
                        valuestr = valuestrlist[System.Convert.ToInt16(colvalue)];
                        break;
                    case "CFCS":
                        // The code is an index, not the count itself. Example: "4" gives "50".
                        valuestrlist = new string[] { "1", "3", "5", "10", "50", "1000" };
                        valuestr = valuestrlist[System.Convert.ToInt16(colvalue)];
                        break;
                }
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
            return valuestr;
        }

        /// <summary>
        /// Asks for confirmation, then removes the alarm at grid row _YuJingNum from the XML file
        /// and reloads the grid.
        /// </summary>
        private void DelDataYJ()
        {
            try
            {
                MessageForm frm = new MessageForm("提示信息", "您确定要删除当前设置吗", 0, StatusBarType.Information);
                frm.ShowDialog();
                frm.Dispose();

                if (frm.isOK)
                {
                    // The selected grid row is located in the XML file by its alarm ID, and that
                    // file row index is passed for deletion.
                    if (!_CreateXml.DeleteXmlRowByIndex(GetYJFileIndex(_YuJingNum)))
                    {
                        MessageForm frma = new MessageForm("提示信息", "删除数据失败", 1, StatusBarType.Error);
                        frma.ShowDialog();
                        frma.Dispose();
                    }
                    // The reload also runs after a failed delete, so the grid always shows the
                    // file as it now is.
                    DelegateLoadCIF9();
                }
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }
        
        /// <summary>
        /// Grid rows and file rows can differ because getdataview skips some alarms, so the alarm
        /// is found by its hidden ID. The file is read again and the first row with that ID wins;
        /// IDs are compared as strings.
        /// </summary>
        private int GetYJFileIndex(int gridRow)
        {
            string id = dvgYJInfoF9.Rows[gridRow].Cells["ID"].Value.ToString();
            System.Data.DataTable dtFile = _CreateXml.GetDataByXml("", "");
            for (int k = 0; k < dtFile.Rows.Count; k++)
            {
                if (dtFile.Rows[k]["ID"].ToString() == id)
                {
                    return k;
                }
            }
            // An alarm no longer in the file gives -1, which DeleteXmlRowByIndex refuses.
            return -1;
        }

        /// <summary>
        /// Opens the settings dialog for the selected alarm, reloads after it closes and reselects
        /// the same grid position. It has no try block, so any exception here goes to the caller.
        /// </summary>
        private void UPDateYJ()
        {

            FromYJSZ = new TMainYJSZ(this);
            // Convert.ToInt16 throws OverflowException for an ID outside the Int16 range.
            FromYJSZ.TYJSZHH = System.Convert.ToInt16(dvgYJInfoF9.Rows[_YuJingNum].Cells["ID"].Value);
            FromYJSZ.TYJSZFLAG = true;
            FromYJSZ.ShowDialog();
            DelegateLoadCIF9();
            if (dvgYJInfoF9 != null)
            {
                if (dvgYJInfoF9.RowCount != 0)
                {
                    // Selection is restored by row position _YuJingNum, not by alarm ID.
                    dvgYJInfoF9.Rows[_YuJingNum].Selected = true;
                }
            }
        }

        /// <summary>
        /// Flips the selected alarm's SFYX flag in the file: "Y" becomes "N" and any other value
        /// becomes "Y". UpdateXmlData receives parallel arrays of field names and new values and
        /// finds the row by its ID column.
        /// </summary>
        private void OnOffYJ()
        {
            try
            {
                string[] aval,bval;
                aval = new string[] { "SFYX" };
                bval = new string[] { };
                if (dvgYJInfoF9.Rows[_YuJingNum].Cells["SFYXVALUE"].Value.ToString() == "Y")
                {
                    bval = new string[] { "N" };
                }
                else
                {
                    bval = new string[] { "Y" };
                }
                if (_CreateXml.UpdateXmlData( aval,bval, "ID", dvgYJInfoF9.Rows[_YuJingNum].Cells["ID"].Value.ToString()))
                {
                    DelegateLoadCIF9();
                }
                else
                {
                    MessageForm frm = new MessageForm("提示信息", "更新预警信息失败", 1, StatusBarType.Error);
                    frm.ShowDialog();
                    frm.Dispose();
                }
                // The row is selected again by position after the reload. If the reload leaves
                // fewer rows, the index throws and the catch logs it.
                dvgYJInfoF9.Rows[_YuJingNum].Selected = true;

            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }

        /// <summary>
        /// Imports alarms from an XML file that the user picks. The steps run in a fixed order, and
        /// a failure at any step stops the import before the user's file is written.
        /// </summary>
        private void ImpDataYJ()
        {
            try
            {
                string importFile = "";
                OpenFileDialog openDialog = new OpenFileDialog();
                DialogResult result = openDialog.ShowDialog();
                if (result != DialogResult.OK)
                {
                    return;
                }

                importFile = openDialog.FileName;
                if (!System.IO.File.Exists(importFile))
                {
                    MessageBox.Show("数据文件错误,请重新选择", "提示");
                    return;
                }
                // Only the last four characters are compared, and without regard to case, so
                // "a.XML" passes.
                string extension = importFile.Substring(importFile.Length - 4);
                if (extension.ToLower() != ".xml")
                {
                    MessageBox.Show("请导入xml文件", "提示");
                    return;
                }

                // loadAlarmFileOrig runs on m_alarmInfoListOrig, with alarm_seq passed by
                // reference, and it has to succeed before the chosen file is read.
                bool isOk = FilterAlarm.loadAlarmFileOrig(m_alarmInfoListOrig, ref alarm_seq);
                if (!isOk)
                {
                    MessageBox.Show("预警信息导入失败", "提示");
                    return;
                }

                // loadAlarmFileExp returns 1 for failure and 2 for a file of another user type;
                // any other value goes on to the write.
                int loadResult = loadAlarmFileExp(importFile);
                if (loadResult == 1)
                {
                    MessageBox.Show("预警信息导入失败", "提示");
                    return;
                }
                if (loadResult == 2)
                {
                    MessageBox.Show("所选的预警信息文件与当前用户类型不匹配", "提示");
                    return;
                }

                // Writing comes last, after both loads have succeeded, and the grid is reloaded
                // only if the write succeeds.
                isOk = writeAlarmFile();
                if (!isOk)
                {
                    MessageBox.Show("预警信息导入失败", "提示");
                    return;
                }
                DelegateLoadCIF9();
                MessageBox.Show("预警信息导入成功", "提示");
            }
            catch (Exception ex)
            {
                // This also catches exceptions thrown by the loaders and by the Load in
                // writeAlarmFile, which is outside that method's own try.
                Logger.wirte(ex);
                MessageBox.Show("预警信息导入失败", "提示");
            }
        }

        /// <summary>
        /// Appends one yj element per entry of m_alarmInfoList under the Context root of the user's
        /// alarm file, then saves the file. Existing yj elements are kept. With an empty list the
        /// file is saved unchanged and the method returns true.
        /// </summary>
        private bool writeAlarmFile()
        {
            XmlDocument xmlDoc = new XmlDocument();
            // With no resolver, external resources that the file refers to, such as an external
            // DTD, are not fetched during the load.
            xmlDoc.XmlResolver = null;
            string filePath = System.IO.Path.Combine(TradeClientApp.Library.Global.UserOutPath, YJFileName);
            // Load is outside the try, so a missing or malformed file throws to ImpDataYJ, which
            // logs the error and shows the failure message.
            xmlDoc.Load(filePath);
            // Without a Context element rootNode is null, and the first AppendChild throws inside
            // the try, so the method returns false.
            XmlNode rootNode = xmlDoc.SelectSingleNode("Context");
            try
            {
                foreach (KeyValuePair<int, AlarmInfo> item in m_alarmInfoList)
                {
                    XmlElement alarmNode = xmlDoc.CreateElement("yj");
                    // The helper is created for each alarm so that it captures that alarm's own yj
                    // element. Every value is written with ToString, so a null field throws and
                    // the method returns false.
                    Action<string, object> appendValue = (nodeName, nodeValue) =>
                    {
                        XmlElement child = xmlDoc.CreateElement(nodeName);
                        child.InnerText = nodeValue.ToString();
                        alarmNode.AppendChild(child);
                    };
                    AlarmInfo alarm = item.Value;
                    // The children are written in this fixed order and include SYDZ, which the
                    // grid does not show.
                    appendValue("ID", alarm.ID);
                    appendValue("YJLX", alarm.YJLX);
                    appendValue("YJX", alarm.YJX);
                    appendValue("GPS", alarm.GPS);
                    appendValue("YJTJ", alarm.YJTJ);
                    appendValue("YJFZ", alarm.YJFZ);
                    appendValue("YJFS", alarm.YJFS);
                    appendValue("SYDZ", alarm.SYDZ);
                    appendValue("ZJCFSJ", alarm.ZJCFSJ);
                    appendValue("YJYXSD", alarm.YJYXSD);
                    appendValue("SFYX", alarm.SFYX);
                    appendValue("XDSJD", alarm.XDSJD);
                    appendValue("CFCS", alarm.CFCS);
                    rootNode.AppendChild(alarmNode);
                }
                // Save runs only after every element has been built, so a failure partway through
                // leaves the file on disk as it was.
                xmlDoc.Save(filePath);
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
                MessageBox.Show("信息异常，导入失败", "提示");
                return false;
            }
            return true;
        }
    }
}
