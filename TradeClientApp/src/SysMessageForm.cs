/*
 * A form for querying system notices: the user picks effective or expired notices, publish and
 * expiry date ranges and a title. A search builds a SysMessageReqVO from the controls and stores
 * it. It then runs the trade library's GetSysMessageInfo on a background delegate. While that
 * runs, the toolbar is disabled and the spinner is shown, until the callback returns to the UI
 * thread and restores them. Toggling the effective option rearranges the date rows. Attaching the
 * form to a parent syncs the library's server number with the global selection.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TradeInterface.Zenvovel.Interface;
using ToolsLibrary;
using TradeClientApp.Library;
using HttpTrade.Zenvovel.MEBS.Lib;
using HttpTrade.Zenvovel.MEBS.VO;

namespace TradeClientApp
{
    public partial class SysMessageForm : Form
    {     
        public SysMessageForm(ITradeLibrary tradeLibrary, string sIdentity)
        {            
            InitializeComponent();
            if (tradeLibrary != null)
            {
                m_dpDataProcess.TradeLibrary = tradeLibrary;
                // Enum.Parse throws if sIdentity is null or not an Identity member name.
                Identity eIdentity = (Identity)Enum.Parse(typeof(Identity), sIdentity);
                m_dpDataProcess.sIdentity = eIdentity;
            }
            else
            {
                Logger.wirte(MsgType.Error, "SysMessageForm--->tradeLibrary 为Null");
            }
        }

        internal DataProcess m_dpDataProcess = new DataProcess();
        SysMessageReqVO m_oSysMessageReqVO = new SysMessageReqVO();
        private void SysMessageForm_Load(object sender, EventArgs e)
        {
            // The designer leaves this unchecked, so setting it raises CheckedChanged and applies
            // the effective-mode layout; no search runs on load.
            rb_effective.Checked = true;//系统消息加载     
        }

        private void GetDataFromServer()
        {
            SetControlEnamble(true);
            // Passes an empty sort column and "1" as IsDesc.
            SysMessageReqVO reqVO = GetReqVO("", 1.ToString());
            if (reqVO != null)
            {
                m_oSysMessageReqVO = reqVO;//暂时记住请求参数
                Del_GetData evFun = new Del_GetData(Del_Methd);
                // The delegate itself is passed as state so the callback can call EndInvoke on it.
                evFun.BeginInvoke(m_oSysMessageReqVO, Del_Methd_CallBack, evFun);
            }
        }
        private delegate void Del_GetData(SysMessageReqVO data);
        private void Del_Methd(SysMessageReqVO data)
        {
            TradeLibrary libra = m_dpDataProcess.TradeLibrary as TradeLibrary;
            if (libra != null)
            {
                libra.GetSysMessageInfo(data);
                // Keeps the worker busy ten more seconds, so the spinner stays up at least that
                // long after the call returns.
                System.Threading.Thread.Sleep(10000);
            }
        }
        private void Del_Methd_CallBack(IAsyncResult async)
        {
            Del_GetData evFun = (Del_GetData)async.AsyncState;
            // EndInvoke rethrows any exception raised in Del_Methd. The form must then be updated
            // through BeginInvoke, because this runs on a pool thread.
            evFun.EndInvoke(async);
            this.BeginInvoke(new MethodInvoker(GetDataFromServer_Back));
        }

        private void GetDataFromServer_Back()
        {
            SetControlEnamble(false);
           
        }

        private void SetControlEnamble(bool flag)
        {
            // True means busy: the toolbar is locked and the spinner is visible and animating.
            p_tool.Enabled = !flag;
            lc_wait.Visible = flag;
            lc_wait.Active = flag;
        }

        #region  窗体操作
        private void SysMessageForm_FormClosing(object sender, FormClosingEventArgs e)
        {
        }
        #endregion
        private void b_search_Click(object sender, EventArgs e)
        {
            GetDataFromServer();
        }
        private void rb_effective_CheckedChanged(object sender, EventArgs e)
        {
            // Expired mode shows two date rows, so the publish row returns to the top at its
            // designer position. Effective mode moves it down to the middle and hides the expiry
            // row.
            if (!rb_effective.Checked)
            {
                l_fabu_1.Location = new Point(106, 13);
                dtp_fb_begin.Location = new Point(187, 9);
                l_fubu_2.Location = new Point(296, 13);
                dtp_fb_end.Location = new Point(316, 9);
            }
            else
            {
                l_fabu_1.Location = new Point(106, 28);
                dtp_fb_begin.Location = new Point(187, 25);
                l_fubu_2.Location = new Point(296, 28);
                dtp_fb_end.Location = new Point(316, 25);
            }
            l_shixiao_1.Visible = !rb_effective.Checked;
            dtp_sx_begin.Visible = !rb_effective.Checked;
            l_shixiao_2.Visible = !rb_effective.Checked;
            dtp_sx_end.Visible = !rb_effective.Checked;
        }
        private void SysMessageForm_ParentChanged(object sender, EventArgs e)
        {
            // Only acts once hosted, and only when the library's server differs from the global
            // selection.
            if (this.Parent != null
                && m_dpDataProcess != null
                && m_dpDataProcess.TradeLibrary != null
                && m_dpDataProcess.TradeLibrary.GetCurrentServerNo() != ToolsLibrary.GlobalInfo.g_iTradeSelServerIndex)
            {
                m_dpDataProcess.TradeLibrary.SetCurrentServerNo(ToolsLibrary.GlobalInfo.g_iTradeSelServerIndex);
            }
        }
        private SysMessageReqVO GetReqVO(string sortcolname, string strdesc)
        {
            SysMessageReqVO param = new SysMessageReqVO();
            param.UserID = Global.UserID;
            if (rb_effective.Checked)
            {
                // "1" requests effective notices and "2" expired ones. Expiry bounds are sent only
                // for expired.
                param.EffectiveType = 1.ToString();
            }
            else
            {
                param.EffectiveType = 2.ToString();
                // Widens picked dates to whole days: the begin is set to 00:00:00 and the end to
                // 23:59:59, so equal begin and end dates cover that full day.
                param.ExpireBeginTime = dtp_sx_begin.Value.ToString("yyyy-MM-dd 00:00:00");
                param.ExpireEndTime = dtp_sx_end.Value.ToString("yyyy-MM-dd 23:59:59");
            }

            param.BeginTime = dtp_fb_begin.Value.ToString("yyyy-MM-dd 00:00:00");
            param.EndTime = dtp_fb_end.Value.ToString("yyyy-MM-dd 23:59:59");
            param.Title = tb_title.Text;
            param.SortColName = sortcolname;
            param.IsDesc = strdesc;
            return param;
        }
    }


}
