/*
 * Shows a protocol document from a URL in a browser control and lets the user agree or refuse it,
 * sending the choice as message 45009 through a Terminal opened when the form loads. The
 * Terminal's identity is built from the form and its window handle and is also the Sender of
 * outgoing messages. Replies are marshalled with BeginInvoke to MsgResponse, which closes the form
 * once a 45009 reply comes back, showing the error first if it failed. ProtocalType "N" hides
 * Refuse and "A" hides both buttons.
 */
using System;
using System.Windows.Forms;
using TradeClientApp.Library;
using TradeInterface;
using TradeInterface.Zenvovel.DataVO;
using PMESMessage;
using ToolsLibrary;
using System.Collections.Generic;

namespace TradeClientApp
{
    public class ProtocalForm : Form
    {
        /// <summary>
        /// Stores the request before InitializeComponent; Load reads ProtocalContent and
        /// ProtocalType from it, and PostMsg reads ProtocalID.
        /// </summary>
        public ProtocalForm(ProtocalQ obj)
        {
            m_oProtocalQ = obj;
            InitializeComponent();
        }

        #region 事件处理

        private void bn_Agree_Click(object sender, EventArgs e)
        {
            //确认
            try
            {
                // "1" is sent as PROTOCAL_S; the form stays open until the 45009 reply arrives.
                PostMsg("1");
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }

        private void bn_Refuse_Click(object sender, EventArgs e)
        {
            //拒绝
            try
            {
                // Refusing needs a second confirmation; only OK sends "0", and Cancel leaves the
                // form unchanged.
                DialogResult dResult = MessageBox.Show("是否确认此操作？", "提示信息",
                    MessageBoxButtons.OKCancel,
                    MessageBoxIcon.Asterisk);
                if (dResult == DialogResult.OK)
                {
                    PostMsg("0");
                }
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }

        private void wb_ProtocalView_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {

            // Hides the spinner once the page has finished loading.
            loadingCircle.Visible = false;

        }

        #endregion

        #region 全局变量
        private System.ComponentModel.IContainer components;
        private ProtocalQ m_oProtocalQ;

        /// <summary>
        /// Filled in by Load; PostMsg sends it as the Sender so replies can find this form's
        /// Terminal.
        /// </summary>
        private String m_szIdentity = String.Empty;
        private Terminal m_oTerminal;
        #endregion

        #region 方法
        #region 加载
        private void ProtocalForm_Load(object sender, EventArgs e)
        {
            try
            {
                this.Icon = Global.SystamIcon;
                // Reading Handle forces the window handle to exist, so the identity pairs the
                // form's type text with its live handle.
                m_szIdentity = this.ToString() + "_" + this.Handle.ToString();

                m_oTerminal = new Terminal();
                m_oTerminal.Identity = m_szIdentity;
                m_oTerminal.ServiceSite = TransferStation.ServerSite;
                m_oTerminal.MessageReceived += Message_MessageReceived;
                // The Terminal must be connected before PostMsg calls Notify; any exception in
                // this block logs the URL and closes the form.
                m_oTerminal.Connect(TransferStation.ServerSite);

                // ProtocalContent must be an absolute URI string, otherwise the Uri constructor
                // throws and the catch closes the form.
                this.wb_ProtocalView.Url = new Uri(this.m_oProtocalQ.ProtocalContent);

                // Any type other than "N" or "A" keeps both buttons at their designer positions.
                if (m_oProtocalQ.ProtocalType.Equals("N"))
                {
                    //不需要确认
                    this.bn_Refuse.Visible = false;
                    // Moves Agree into the slot Refuse would occupy, so the lone button sits at
                    // the right edge.
                    this.bn_Agree.Location = new System.Drawing.Point(413, 399);
                }
                else if (m_oProtocalQ.ProtocalType.Equals("A"))
                {
                    //仅需阅读即可
                    this.bn_Refuse.Visible = false;
                    this.bn_Agree.Visible = false;
                }
                loadingCircle.Visible = false;
            }
            catch (Exception ex)
            {
                Logger.wirte(MsgType.ERROR, "url:" + m_oProtocalQ.ProtocalContent + "----" + ex.ToString());
                this.Close();
            }
        }


        /// <summary>
        /// 终端接收消息处理事件
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">PMESMessage.MessageEventArgs</param>
        private void Message_MessageReceived(object sender, MessageEventArgs e)
        {
            try
            {
                // Annex must be a MessageStruct; any other type throws here and is only logged.
                MessageStruct oMsg = (MessageStruct)e.Message.Annex;
                ToolsLibrary.GlobalInfo.Del_MessageResponse del_MsgResponse =
                    MsgResponse;

                // Queues MsgResponse on the UI thread; if the handle isn't created yet or is gone,
                // the message is silently dropped.
                if (this.IsHandleCreated) this.BeginInvoke(del_MsgResponse, oMsg);
            }
            catch (Exception er)
            {
                Logger.wirte(MsgType.ERROR, er.Message);
            }
        }

        void MsgResponse(MessageStruct msg)
        {
            try
            {
                int iMsgId = msg.MsgId;
                // Only 45009 is acted on; every other message id is ignored.
                switch (iMsgId)
                {
                    //确认和取消
                    case 45009:
                        if (msg.MsgType == enClientMessageType.SUCCESS)
                        {
                            this.Close();
                            
                        }
                        else
                        {
                            // A failure may carry a ServiceMsgHead with code and text; otherwise
                            // the content's ToString is shown, and both paths close the form.
                            ServiceMsgHead oContent = msg.Content as ServiceMsgHead;
                            if (oContent != null)
                            {
                                MessageBox.Show("操作失败！" + oContent.RetMessage + "[" + oContent.RetCode + "]","系统提示");
                            }
                            else
                            {
                                MessageBox.Show("操作失败！" + msg.Content.ToString(),"系统提示");
                            }
                            this.Close();
                        }
                        break;
                }
            }
            catch (Exception er)
            {
                Logger.wirte(MsgType.ERROR, er.Message);
            }

        }

        /// <summary>
        /// 发送消息
        /// </summary>
        /// <param name="sign">发送命令</param>
        private void PostMsg(string sign)
        {

            try
            {
                // The spinner covers the form while waiting for the reply, blocking further
                // clicks.
                loadingCircle.Visible = true;
                Dictionary<string, Object> dicRoot = new Dictionary<string, object>();
                dicRoot.Add("USER_ID", Global.UserID);
                dicRoot.Add("SESSION_ID", ToolsLibrary.GlobalInfo.g_szSessionID);
                dicRoot.Add("PROTOCAL_ID", m_oProtocalQ.ProtocalID);
                dicRoot.Add("PROTOCAL_S", sign);

                MessageStruct oMsg = new MessageStruct();
                // Sign is built from g_MsgFormat with the message id 45009, a 0, and the current
                // tick count.
                oMsg.Sign = String.Format(ToolsLibrary.GlobalInfo.g_MsgFormat, 45009, 0, DateTime.Now.Ticks);
                oMsg.Sender = m_szIdentity;
                oMsg.Receiver = ToolsLibrary.GlobalInfo.g_szBizServiceIdentity;
                oMsg.Content = dicRoot;
                // Sent to the business service identity; its reply returns through
                // Message_MessageReceived.
                m_oTerminal.Notify(oMsg.Receiver, oMsg.oMessageDocument);
            }
            catch (Exception er)
            {
                Logger.wirte(er);
            }
        }

        /// <summary>
        /// bn_Cancel is hidden by the designer; its DialogResult of Cancel, not this empty handler,
        /// is what would close a modal form.
        /// </summary>
        private void bn_Cancel_Click(object sender, System.EventArgs e)
        {

        }
        #endregion

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.wb_ProtocalView = new System.Windows.Forms.WebBrowser();
            this.bn_Cancel = new System.Windows.Forms.Button();
            this.bn_Refuse = new System.Windows.Forms.Button();
            this.bn_Agree = new System.Windows.Forms.Button();
            this.loadingCircle = new ToolsLibrary.LoadingCircle();
            this.SuspendLayout();
            // 
            // wb_ProtocalView
            // 
            this.wb_ProtocalView.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.wb_ProtocalView.IsWebBrowserContextMenuEnabled = false;
            this.wb_ProtocalView.Location = new System.Drawing.Point(-2, -1);
            this.wb_ProtocalView.MinimumSize = new System.Drawing.Size(20, 20);
            this.wb_ProtocalView.Name = "wb_ProtocalView";
            this.wb_ProtocalView.Size = new System.Drawing.Size(502, 391);
            this.wb_ProtocalView.TabIndex = 0;
            this.wb_ProtocalView.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.wb_ProtocalView_DocumentCompleted);
            // 
            // bn_Cancel
            // 
            this.bn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bn_Cancel.Location = new System.Drawing.Point(12, 397);
            this.bn_Cancel.Name = "bn_Cancel";
            this.bn_Cancel.Size = new System.Drawing.Size(75, 23);
            this.bn_Cancel.TabIndex = 1;
            this.bn_Cancel.Text = "关闭";
            this.bn_Cancel.UseVisualStyleBackColor = true;
            this.bn_Cancel.Visible = false;
            this.bn_Cancel.Click += new System.EventHandler(this.bn_Cancel_Click);
            // 
            // bn_Refuse
            // 
            this.bn_Refuse.Location = new System.Drawing.Point(413, 399);
            this.bn_Refuse.Name = "bn_Refuse";
            this.bn_Refuse.Size = new System.Drawing.Size(75, 23);
            this.bn_Refuse.TabIndex = 2;
            this.bn_Refuse.Text = "拒绝";
            this.bn_Refuse.UseVisualStyleBackColor = true;
            this.bn_Refuse.Click += new System.EventHandler(this.bn_Refuse_Click);
            // 
            // bn_Agree
            // 
            this.bn_Agree.Location = new System.Drawing.Point(334, 399);
            this.bn_Agree.Name = "bn_Agree";
            this.bn_Agree.Size = new System.Drawing.Size(75, 23);
            this.bn_Agree.TabIndex = 3;
            this.bn_Agree.Text = "确认";
            this.bn_Agree.UseVisualStyleBackColor = true;
            this.bn_Agree.Click += new System.EventHandler(this.bn_Agree_Click);
            // 
            // loadingCircle
            // 
            this.loadingCircle.Active = true;
            this.loadingCircle.Color = System.Drawing.Color.DarkGray;
            this.loadingCircle.InnerCircleRadius = 5;
            this.loadingCircle.Location = new System.Drawing.Point(3, 1);
            this.loadingCircle.Name = "loadingCircle";
            this.loadingCircle.NumberSpoke = 12;
            this.loadingCircle.OuterCircleRadius = 11;
            this.loadingCircle.RotationSpeed = 100;
            this.loadingCircle.Size = new System.Drawing.Size(497, 424);
            this.loadingCircle.SpokeThickness = 2;
            this.loadingCircle.StylePreset = ToolsLibrary.LoadingCircle.StylePresets.MacOSX;
            this.loadingCircle.TabIndex = 13;
            this.loadingCircle.Visible = false;
            // 
            // ProtocalForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(500, 430);
            this.Controls.Add(this.bn_Agree);
            this.Controls.Add(this.bn_Refuse);
            this.Controls.Add(this.bn_Cancel);
            this.Controls.Add(this.loadingCircle);
            this.Controls.Add(this.wb_ProtocalView);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(506, 458);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(506, 458);
            this.Name = "ProtocalForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "信息提示";
            this.Load += new System.EventHandler(this.ProtocalForm_Load);
            this.ResumeLayout(false);

        }

        #endregion
        private WebBrowser wb_ProtocalView;
        private Button bn_Cancel;
        private Button bn_Refuse;
        private Button bn_Agree;
        private ToolsLibrary.LoadingCircle loadingCircle;

        #endregion
    }
}
