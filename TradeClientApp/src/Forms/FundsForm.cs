/*
 * Builds a tabbed account panel: funds and goods-info pages are filled at load with MainFormPageF6
 * and MainFormPageF7, a read-only holding-detail grid is fed by HoldingService, and a fourth page
 * changes the login password. A holding query is started through the service, and the service's
 * completion event hands its DataSet back to the UI thread through a cached delegate and Invoke;
 * the grid fill, totals, sorting and alignment are then done by service methods. A password change
 * is checked locally against Global.Password before it goes to Global.TradeLibrary.ChangePwd, and
 * Global.Password is replaced only when the server accepts it. The tab strip is owner-drawn.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using System.Xml.XPath;

using TradeInterface.Zenvovel.DataVO;

using TradeClientApp.Library;
using TradeClientApp.MyControl;
using TradeClientApp.TradeClientAppBLL;
using ToolsLibrary.util;

namespace TradeClientApp.Forms
{
    public partial class FundsForm : Form
    {
        /// <summary>
        /// One service instance per form holds the holding query state, the last DataSet and the
        /// current sort column, so every grid handler below goes through this same object.
        /// </summary>
        private HoldingService holdingServiceBll = new TradeClientAppBLL.HoldingService();
        private string All = Global.M_ResourceManager.GetString("TradeStr_RadioAllF3");//"显示全部";

        //内置组合面板
        public MainFormPageF7 MFF7;
        public MainFormPageF6 MFF6;

        /// <summary>
        /// Matches the signature of DgHoldDetailFill so the fill can be passed to Control.Invoke
        /// with the DataSet as its only argument.
        /// </summary>
        private delegate void DateSetCallback(DataSet DataSet);

        /// <summary>
        /// Created once in the constructor and reused for every completed query instead of building
        /// a new delegate per call.
        /// </summary>
        private DateSetCallback dgHoldingDetailFill;

        public FundsForm()
        {
            InitializeComponent();

            dgHoldingDetailFill = new DateSetCallback(DgHoldDetailFill);
            // Subscribed in the constructor, before any query can be started, so the first
            // completion is not missed.
            holdingServiceBll.CompleteQueryHoldingDetail += new HoldingService.OverHoldingDetailEventHander(holdingServiceBll_CompleteQueryHoldingDetail);
        }

        private void FundsForm_Load(object sender, EventArgs e)
        {
            // Replaces the designer's fixed tab and label captions with resource strings; it must
            // run before the pages are shown.
            SetControlText();

            // The embedded pages get this form's parent form, not this form, and are docked to
            // fill their tab page.
            MFF7 = new MainFormPageF7(this.ParentForm);
            MFF7.Dock = DockStyle.Fill;
            tabPageGoodInfo.Controls.Add(MFF7);

            MFF6 = new MainFormPageF6(this.ParentForm);
            tabPageFunds.Controls.Add(MFF6);
            MFF6.Dock = DockStyle.Fill;
        }

        private void SetControlText()
        {
            tabPageFunds.Text = Global.M_ResourceManager.GetString("TradeStr_T1_tabPageFunds");
            tabPageGoodInfo.Text = Global.M_ResourceManager.GetString("TradeStr_T1_tabPageGoodInfo");
            tabPageHoldingDetail.Text = Global.M_ResourceManager.GetString("TradeStr_T1_tabPageHoldingDetail");
            tabPagePwd.Text = Global.M_ResourceManager.GetString("TradeStr_UptatePwd");
            labelOldPwd.Text = Global.M_ResourceManager.GetString("TradeStr_labOldPwd");
            labelNewPwd.Text = Global.M_ResourceManager.GetString("TradeStr_labNewPwd");
            labelNewNext.Text = Global.M_ResourceManager.GetString("TradeStr_labConfirmPwd");
            buttonUpdate.Text = Global.M_ResourceManager.GetString("TradeStr_buttonUpdate");
        }

        public void QueryHoldingDetailInfoLoad()
        {
            // The flag is set on the service just before each query starts.
            holdingServiceBll.IsFTime = true;
            holdingServiceBll.QueryHoldingDetailInfoLoad();
        }

        private void holdingServiceBll_CompleteQueryHoldingDetail(object sender, EventArgs e)
        {
            // Blocks until a window handle exists or the form is gone; the check below then drops
            // the result if the form was disposed in the meantime.
            HandleCreated();
            if (this.IsDisposed || !this.IsHandleCreated)
                return;

            // Invoke is synchronous, so the thread that raised the completion event waits here
            // until the grid has been filled on the UI thread.
            this.Invoke(this.dgHoldingDetailFill, holdingServiceBll.holdingDetailDataSet);
        }

        private void HandleCreated()
        {
            // Invoke needs a window handle, so this waits in 100 ms steps until the handle exists
            // or the form is disposed. The wait blocks whichever thread raised the completion
            // event.
            while (!this.IsHandleCreated && !this.IsDisposed)
            {
                //线程休眠100毫秒
                System.Threading.Thread.Sleep(100);
            }
        }

        //将查询的数据绑定到数据表
        public void DgHoldDetailFill(DataSet ds)
        {
            // All binding work is delegated to the service; once the grid rebinds,
            // dgHoldingDetail_DataBindingComplete runs and applies totals and alignment.
            holdingServiceBll.DgHoldDetailFill(ds, dgHoldingDetail, null, null, 0);
        }

        //持仓合计
        private void QueryDetailF4()
        {
            // An always-true filter clears any earlier RowFilter, so the total added next covers
            // every row.
            string viewFilter = " 1=1 ";

            // Works only when the grid is bound to a DataView; with no data bound yet the method
            // does nothing.
            DataView detailDataView = (DataView)dgHoldingDetail.DataSource;

            if (detailDataView != null)
            {
                detailDataView.RowFilter = viewFilter;

                holdingServiceBll.DataViewAddDetailHoldingSum(detailDataView, dgHoldingDetail);
            }
        }


        private void dgHoldingDetail_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
        }

        private void dgHoldingDetail_CellClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        private void dgHoldingDetail_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Runs after every rebind, including one from a refresh or a sort, so totals and cell
            // alignment are applied again each time.
            holdingServiceBll.HjF5(dgHoldingDetail);
            Global.BSAlign(dgHoldingDetail);
        }

        private void dgHoldingDetail_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // The service sorts first; the column name is then stored so the sort column is known
            // later. The comparison only skips a redundant assignment.
            holdingServiceBll.columnHeaderClickSort(dgHoldingDetail, e);
            if (holdingServiceBll.DgHoldingSortFld !=
                        dgHoldingDetail.Columns[e.ColumnIndex].Name.ToString())
            {
                holdingServiceBll.DgHoldingSortFld =
                    dgHoldingDetail.Columns[e.ColumnIndex].Name.ToString();
            }
        }

        //修改密码面板
        private void buttonUpdate_Click(object sender, EventArgs e)
        {
            string info = string.Empty;

            // The three empty-field checks run in screen order, so only the first empty box is
            // reported and receives focus, and no request is sent.
            if (textOldPW.Text.Length == 0)
            {
                string dialogCaption = Global.M_ResourceManager.GetString("TradeStr_ChangePW_ModifyResults");
                string message = Global.M_ResourceManager.GetString("TradeStr_ChangePW_OldPWEmpty");
                MessageBox.Show(message, dialogCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                textOldPW.Focus();
            }
            else if (textNewPW.Text.Length == 0)
            {
                string dialogCaption = Global.M_ResourceManager.GetString("TradeStr_ChangePW_ModifyResults");
                string message = Global.M_ResourceManager.GetString("TradeStr_ChangePW_NewPWEmpty");
                MessageBox.Show(message, dialogCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                textNewPW.Focus();
            }
            else if (textConfirmPW.Text.Length == 0)
            {
                string dialogCaption = Global.M_ResourceManager.GetString("TradeStr_ChangePW_ModifyResults");
                string message = Global.M_ResourceManager.GetString("TradeStr_ChangePW_RepeatPWEmpty");
                MessageBox.Show(message, dialogCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                textConfirmPW.Focus();
            }
            else
            {
                // Only one rule is reported: a wrong old password, then a mismatch with the
                // confirmation, then a new password equal to an old one that is the literal shown.
                // The length rule applies only when the IsModifyPassword setting is true.
                if (!textOldPW.Text.Equals(Global.Password))
                {
                    string res = Global.M_ResourceManager.GetString("TradeStr_ChangePW_OldPWError");
                    info += res;
                }
                else if (!textNewPW.Text.Equals(textConfirmPW.Text))
                {
                    string res = Global.M_ResourceManager.GetString("TradeStr_ChangePW_PWDifferError");
                    info += res;
                }
                else if (textNewPW.Text.Equals(textOldPW.Text) && textOldPW.Text.Equals("111111"))
                {
                    string res = Global.M_ResourceManager.GetString("TradeStr_ChangePW_PWSameError");
                    info += res;
                }
                else if (Tools.StrToBool((string)Global.HTConfig["IsModifyPassword"], false))
                {
                    // Under that setting the new password needs at least 8 characters; for
                    // example, 7 characters gives the build error and no request is sent.
                    if (textNewPW.Text.Length < 8)
                    {
                        string res = Global.M_ResourceManager.GetString("TradeStr_ChangePW_PWBuildError");
                            info += res;
                    }
                    else
                    {
                        bool blChanged = chgPWD(textNewPW.Text, textOldPW.Text, ref info);
                        if (blChanged) 
                        {
                            // Storing the new password keeps later old-password checks on this
                            // page in step with the server.
                            Global.Password = textNewPW.Text;
                        }
                    }
                }
                else
                {
                    bool blChanged = chgPWD(textNewPW.Text, textOldPW.Text, ref info);
                    if (blChanged)
                    {
                        Global.Password = textNewPW.Text;
                    }
                }

                // All three boxes are cleared after every attempt past the empty-field checks,
                // whether it failed or succeeded.
                textOldPW.Text = "";
                textNewPW.Text = "";
                textConfirmPW.Text = "";
            }

            // The message from a validation rule or from chgPWD is shown once, here, under a
            // common caption.
            if (info != "")
            {
                string dialogCaption = Global.M_ResourceManager.GetString("TradeStr_ChangePW_ModifyResults");
                MessageBox.Show(info, dialogCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private static bool IsNumeric(string str)
        {
            if (str == null || str.Length == 0)    //验证这个参数是否为空
                return false;                           //是，就返回False
            // Characters outside ASCII are encoded as '?' (63), so any such character makes this
            // method return false.
            ASCIIEncoding ascii = new ASCIIEncoding();//new ASCIIEncoding 的实例
            byte[] bytestr = ascii.GetBytes(str);         //把string类型的参数保存到数组里

            foreach (byte c in bytestr)                   //遍历这个数组里的内容
            {
                // Bytes 48 to 57 are the ASCII digits '0' to '9'.
                if (c < 48 || c > 57)                          //判断是否为数字
                {
                    return false;                              //不是，就返回False
                }
            }

            return true;
        }

        private static bool IsAlphabet(string str)
        {
            if (str == null || str.Length == 0)    //验证这个参数是否为空
                return false;                           //是，就返回False
            ASCIIEncoding ascii = new ASCIIEncoding();//new ASCIIEncoding 的实例
            byte[] bytestr = ascii.GetBytes(str);         //把string类型的参数保存到数组里

            foreach (byte c in bytestr)                   //遍历这个数组里的内容
            {
                // Bytes 65 to 122 run from 'A' to 'z'; the gap from 91 to 96 holds punctuation, so
                // it is rejected below.
                if (c < 65 || c > 122)                          //判断是否为字母
                    return false;                              //不是，就返回False

                if (c > 90 && c < 97)
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Shared by the new and confirmation boxes. Letters, digits and backspace (char 8) pass;
        /// any other key shows a message and is swallowed. Char.IsLetterOrDigit also accepts
        /// non-ASCII letters.
        /// </summary>
        private void textNewPW_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsLetterOrDigit(e.KeyChar) &&
                 e.KeyChar != (char)8)
            {
                string strMsg = Global.M_ResourceManager.GetString("TradeStr_ChangePW_OnlyNumLetter"); //"只能是数字或者字母";
                MessageBox.Show(strMsg);
                e.Handled = true;
            }
        }

        //修改交易用户登录密码
        public bool chgPWD(string newPWD, string oldPWD, ref string info)
        {
            // Stays false unless the server returns code 0; info always receives a success text, a
            // failure text with the server message, or an exception message.
            bool succeed = false;

            try
            {
                ChgPwdRequestVO reqVO = new ChgPwdRequestVO();
                reqVO.UserID = Global.UserID;
                reqVO.OldPassword = oldPWD;
                reqVO.NewPassword = newPWD;

                ResponseVO respVO = Global.TradeLibrary.ChangePwd(reqVO);
                if (respVO.RetCode == 0)
                {
                    succeed = true;
                    info = Global.M_ResourceManager.GetString("PluginStr_PwdSuccess");
                }
                else
                {
                    info = Global.M_ResourceManager.GetString("PluginStr_PwdFails") + respVO.RetMessage;
                }
            }
            catch (Exception err)
            {
                // A failing call is reported through info as the exception message and is not
                // rethrown.
                info = err.Message;
            }

            return succeed;
        }

        /// <summary>
        /// Shows the mismatch warning when focus leaves the confirmation box; the button handler
        /// checks the same rule again on its own.
        /// </summary>
        private void textConfirmPW_Leave(object sender, EventArgs e)
        {
            if (!textNewPW.Text.Equals(textConfirmPW.Text))
            {
                labelNewPW2.Visible = true;
                labelNewPW2.Text = Global.M_ResourceManager.GetString("TradeStr_ChangePW_PWDifferError");
            }
            else
            {
                labelNewPW2.Visible = false;
            }
        }

        private void textNewPW_Leave(object sender, EventArgs e)
        {
            // Warns, without blocking, when the new password is the same as the current one typed
            // above.
            if (textOldPW.Text.Equals(textNewPW.Text))
            {
                labelNewPW.Visible = true;
                labelNewPW.Text = Global.M_ResourceManager.GetString("TradeStr_ChangePW_Prompt");
            }
            else
            {
                labelNewPW.Visible = false;
            }
        }

        private void tabControlSelect_DrawItem(object sender, DrawItemEventArgs e)
        {
            Rectangle rec = this.tabControlSelect.ClientRectangle;

            StringFormat sStringFormat = new StringFormat();
            sStringFormat.LineAlignment = StringAlignment.Center;
            sStringFormat.Alignment = StringAlignment.Center;

            SolidBrush sbrush = new SolidBrush(Color.White);
            SolidBrush fbruseh = new SolidBrush(Color.Black);
            Font tFont = new Font("宋体", 10);

            //绘画选项卡顶端横线
            e.Graphics.FillRectangle(Brushes.White, 0, 0, this.tabControlSelect.Width, this.tabControlSelect.Height);

            //填充背景颜色和画边框
            for (int i = 0; i < this.tabControlSelect.TabPages.Count; i++)
            {
                Rectangle rect = this.tabControlSelect.GetTabRect(i);
                e.Graphics.FillRectangle(sbrush, rect);

                // The selected tab gets a solid border and the others a dash-dot one, which is how
                // the current page is shown.
                if (tabControlSelect.SelectedIndex == i)
                {
                    e.Graphics.DrawRectangle(Pens.Black, rect);
                }
                else
                {
                    Pen p = new Pen(Color.Black, 1);
                    p.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDot;

                    e.Graphics.DrawRectangle(p, rect);
                }

                e.Graphics.DrawString(this.tabControlSelect.TabPages[i].Text,
                    tFont, fbruseh, rect, sStringFormat);
            }
        }

        private void ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            IMainformBase MB = null;

            if (this.ParentForm is IMainformBase)
                MB = this.ParentForm as IMainformBase;

            // Refreshes only when the parent form's idle counter is above MaxIdleRefreshButton
            // (default 5 passed); with that limit a counter of 6 refreshes and 5 does nothing. The
            // counter then goes back to 0.
            if (MB != null && MB.IdleRefreshButton >
                Tools.StrToInt((string)Global.HTConfig["MaxIdleRefreshButton"], 5))
            {
                QueryHoldingDetailInfoLoad();
                MB.IdleRefreshButton = 0;
            }
        }

    }
}
