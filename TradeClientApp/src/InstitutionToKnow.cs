/*
 * Shows a list of exchange rules one page at a time and, once the user accepts the last page,
 * reports every rule ID back to the business service. Load connects a PMESMessage terminal under
 * an identity built from the window handle, then fills the controls from the first entry. The two
 * buttons move a 1-based page counter that InitFormControl turns into a 0-based list index. Flag
 * decides whether FormClosing lets the window go quietly or first warns the user and signals the
 * main window. Replies arrive on the terminal's event, are queued onto the UI thread with
 * BeginInvoke and are handled in MsgResponse.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using static Win32.User32;

namespace TradeClientApp
{
    public class InstitutionToKnow : Form
    {
        private string m_szIdentity = string.Empty;
        /// <summary>
        /// Created and connected in Load, so SetInstitution relies on Load having run before any
        /// submit.
        /// </summary>
        private PMESMessage.Terminal m_oTerminal;
        // 制度key值
        private List<ToolsLibrary.Institution> l_Institution = new List<ToolsLibrary.Institution>();
        // 制度索引
        int i_index = 1;
        /// <summary>
        /// When true, FormClosing closes without asking; it is set on acceptance and in every catch
        /// block, so those paths never reach the exit prompt.
        /// </summary>
        public bool Flag = false;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label l_publish;
        private System.Windows.Forms.Label l_time;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label l_title;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button b_ok;
        private System.Windows.Forms.TextBox tb_content;
        private System.Windows.Forms.Label lbBroker;

        public InstitutionToKnow(List<ToolsLibrary.Institution> institution)
        {
            try
            {
                InitializeComponent();

                // The caller's list is kept by reference and is first read in Load.
                this.l_Institution = institution;
            }
            catch (Exception ex)
            {
                ToolsLibrary.Logger.wirte(ToolsLibrary.MsgType.ERROR, "新制度窗口构造错误！" + ex.Message);
                // Flag is raised before Close so the closing handler skips the exit confirmation.
                this.Flag = true;
                this.Close();
            }
        }

        private void InstitutionToKnow_Load(object sender, EventArgs e)
        {
            try
            {
                // The notice under the content box is shown only when the client runs as a broker.
                if (ToolsLibrary.GlobalInfo.g_bIsBroker)
                {
                    this.lbBroker.Visible = true;
                }
                else
                {
                    this.lbBroker.Visible = false;
                }
                // Combining the type name with the window handle gives an identity tied to this
                // window; SetInstitution sends it as the Sender so replies come back to this
                // terminal.
                this.m_szIdentity = this.ToString() + "_" + this.Handle.ToString();
                this.m_oTerminal = new PMESMessage.Terminal();
                this.m_oTerminal.Identity = this.m_szIdentity;
                this.m_oTerminal.ServiceSite = PMESMessage.TransferStation.ServerSite;
                this.m_oTerminal.MessageReceived += new EventHandler<PMESMessage.MessageEventArgs>(this.Message_MessageReceived);
                this.m_oTerminal.Connect(PMESMessage.TransferStation.ServerSite);
                this.Icon = TradeClientApp.Library.Global.SystamIcon;


                this.i_index = 1;

                // Shows the first entry. With an empty list the indexer throws inside
                // InitFormControl, which logs, sets Flag and closes the form, and neither branch
                // below applies.
                InitFormControl(i_index - 1);
                // Several pages: b_ok becomes the next-page button and the previous-page button
                // stays disabled on page 1. A single page: b_ok is the accept button at once,
                // except for brokers, who see neither button.
                if (l_Institution.Count > 1)
                {
                    this.b_ok.Visible = true;
                    this.button1.Visible = true;
                    this.b_ok.Text = "下一页";
                    this.button1.Enabled = false;
                }
                else if (l_Institution.Count == 1)
                {
                    if (ToolsLibrary.GlobalInfo.g_bIsBroker)
                    {
                        this.b_ok.Visible = false;
                        this.button1.Visible = false;
                        this.b_ok.Text = "已阅读并认可";
                    }
                    else
                    {
                        this.b_ok.Visible = true;
                        this.button1.Visible = false;
                        this.b_ok.Text = "已阅读并认可";
                    }
                }
                b_ok.Focus();

            }
            catch (Exception ex)
            {
                ToolsLibrary.Logger.wirte(ToolsLibrary.MsgType.ERROR, "新制度窗口打开错误！" + ex.Message);
                this.Flag = true;
                this.Close();
            }
        }

        /// <summary>
        /// 按钮：事件处理函数
        /// 翻到下一页；最后一页时向服务器提交已阅读的制度并关闭界面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void b_ok_Click(object sender, EventArgs e)
        {
            try
            {
                // On the last page this click is the acceptance: Flag is set first so the Close
                // below does not prompt, then all IDs are submitted. With 3 entries, clicks at
                // i_index 1 and 2 move to pages 2 and 3, and the click at 3 submits.
                if (this.i_index == l_Institution.Count)
                {
                    this.Flag = true;
                    SetInstitution();
                    this.Close();
                }
                else
                {
                    // Leaving page 1 re-enables the previous-page button.
                    i_index++;
                    button1.Enabled = true;
                    InitFormControl(i_index - 1);
                }
                // Runs after either branch and relabels b_ok: on the last page it becomes the
                // accept button (hidden for brokers), otherwise a next-page button. For 3 entries,
                // reaching i_index 3 switches the text, while i_index 2 keeps "next page".
                if (i_index == l_Institution.Count)
                {
                    if (ToolsLibrary.GlobalInfo.g_bIsBroker)
                    {
                        this.b_ok.Visible = false;
                        this.b_ok.Text = "已阅读并认可";
                    }
                    else
                    {
                        this.b_ok.Visible = true;
                        this.b_ok.Text = "已阅读并认可";
                    }
                }
                else
                {
                    this.b_ok.Visible = true;
                    this.b_ok.Text = "下一页";
                }
            }
            catch (Exception ex)
            {
                ToolsLibrary.Logger.wirte(ToolsLibrary.MsgType.ERROR, "新制度窗口同意按钮失败！" + ex.Message);
                this.Flag = true;
                this.Close();
            }
        }

        /// <summary>
        /// 窗口关闭：事件处理函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void InstitutionToKnow_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Flag false means the user is closing without accepting. OK lets the close go
                // ahead after calling SendMessage on the window handle stored in
                // GlobalInfo.g_intptr; Cancel sets e.Cancel and keeps the form open.
                if (this.Flag == false)
                {
                    if (MessageBox.Show("关闭此制度将导致本账号自动退出交易系统!", "提示信息",
                   MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
                    {
                        SendMessage(ToolsLibrary.GlobalInfo.g_intptr, 1020 + 88 + 17, 0, 0);
                    }
                    else
                    {
                        e.Cancel = true;
                    }
                }
            }
            catch (Exception ex)
            {
                ToolsLibrary.Logger.wirte(ToolsLibrary.MsgType.ERROR, "新制度窗口窗口关闭失败！" + ex.Message);
                this.Flag = true;
                this.Close();
            }
        }

        /// <summary>
        /// 上一页：事件处理函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                // Page 1 is the floor; a click there changes nothing.
                if (i_index > 1)
                {
                    i_index--;
                    InitFormControl(i_index - 1);
                    // Any page before the last restores b_ok as a visible next-page button, which
                    // also undoes the broker hiding applied on the last page.
                    if (i_index < l_Institution.Count)
                    {
                        this.b_ok.Visible = true;
                        this.b_ok.Text = "下一页";
                    }
                    // Back on page 1 there is nowhere earlier to go, so the previous-page button
                    // is disabled again.
                    if (i_index <= 1)
                    {
                        button1.Enabled = false;
                    }
                }
            }
            catch (Exception ex)
            {
                ToolsLibrary.Logger.wirte(ToolsLibrary.MsgType.ERROR, "新制度上一页按钮失败！" + ex.Message);
                this.Flag = true;
                this.Close();
            }
        }

        /// <summary>
        /// 根据序号显示制度列表中的制度
        /// </summary>
        /// <param name="index"></param>
        private void InitFormControl(int index)
        {
            try
            {
                // index is 0-based, one less than i_index; an out-of-range index throws here and
                // lands in the catch below.
                this.l_title.Text = l_Institution[index].Title;
                this.tb_content.Text = l_Institution[index].InstitutionContent;
                this.l_publish.Text = l_Institution[index].Publish;
                this.l_time.Text = l_Institution[index].SendTime;
                b_ok.Focus();
            }
            catch (Exception ex)
            {
                ToolsLibrary.Logger.wirte(ToolsLibrary.MsgType.ERROR, "根据序号展示制度列表中的类！" + ex.Message);
                this.Flag = true;
                this.Close();
            }
        }

        /// <summary>
        /// 回显制度给服务端
        /// </summary>
        private void SetInstitution()
        {
            try
            {
                Dictionary<string, object> ldic_institution = new Dictionary<string, object>();//识别发往服务的类

                // Collects the ID of every entry in list order.
                List<string> l_InstitutionID = new List<string>();
                for (int index = 0; index < l_Institution.Count; index++)
                {
                    l_InstitutionID.Add(l_Institution[index].InstitutionID);
                }

                // The request carries the user ID, the session ID and the ID list under keys taken
                // from SystemKey.
                ldic_institution.Add(ToolsLibrary.SystemKey.Key_Bulletin_req_UserID, TradeClientApp.Library.Global.UserID);
                ldic_institution.Add(ToolsLibrary.SystemKey.Key_Bulletin_req_sessionid, ToolsLibrary.GlobalInfo.g_szSessionID);
                ldic_institution.Add(ToolsLibrary.SystemKey.Key_InstitutionSet_Req_ID, l_InstitutionID);

                ToolsLibrary.MessageStruct msg = new ToolsLibrary.MessageStruct();
                // The Sign is built from the InstitutionSet message id, 0 and the current tick
                // count through the shared g_MsgFormat template.
                msg.Sign = string.Format(ToolsLibrary.GlobalInfo.g_MsgFormat, (int)ToolsLibrary.enClientMessageID.InstitutionSet, 0, DateTime.Now.Ticks);
                msg.Sender = this.m_szIdentity;
                // The sender is this window's identity, so the reply from g_szBizServiceIdentity
                // is routed back to this terminal and ends up in MsgResponse.
                msg.Receiver = ToolsLibrary.GlobalInfo.g_szBizServiceIdentity;
                msg.Content = ldic_institution;
                
                this.m_oTerminal.Notify(msg.Receiver, msg.oMessageDocument); 
            }
            catch (Exception ex)
            {
                ToolsLibrary.Logger.wirte(ToolsLibrary.MsgType.ERROR, "回写服务端已阅读！" + ex.Message);
                this.Flag = true;
                this.Close();
            }
        }

        /// <summary>
        /// 事件处理函数
        /// 收到消息后的处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Message_MessageReceived(object sender, PMESMessage.MessageEventArgs e)
        {
            try
            {
                // Annex is cast to MessageStruct; any other type throws and is only logged.
                ToolsLibrary.MessageStruct msg = (ToolsLibrary.MessageStruct)e.Message.Annex;
                ToolsLibrary.GlobalInfo.Del_MessageResponse handler = this.MsgResponse;
                // BeginInvoke needs a window handle, so messages arriving while no handle exists
                // are dropped. Otherwise MsgResponse runs later on the form's UI thread.
                if (this.IsHandleCreated)
                {
                    this.BeginInvoke(handler, new object[] { msg });
                }
            }
            catch (Exception myE)
            {
                ToolsLibrary.Logger.wirte(ToolsLibrary.MsgType.ERROR, myE.Message);
            }
        }

        /// <summary>
        /// 模拟消息队列,处理不同的消息
        /// </summary>
        /// <param name="msg"></param>
        private void MsgResponse(ToolsLibrary.MessageStruct msg)
        {
            try
            {
                // Only InstitutionSet replies are acted on; other message ids pass through with no
                // effect.
                switch (msg.MsgId)
                {
                    case (int)ToolsLibrary.enClientMessageID.InstitutionSet:
                        switch (msg.MsgType)
                        {
                            case ToolsLibrary.enClientMessageType.Receive:
                                ToolsLibrary.MyDictionary<string, object> ldic_Rsp = msg.Content as ToolsLibrary.MyDictionary<string, object>;
                                if (ldic_Rsp != null)
                                {
                                }
                                break;
                            // A timeout tells the user and closes; Flag was already set by the
                            // accept click that sent the request, so no exit prompt follows.
                            case ToolsLibrary.enClientMessageType.TimeOut:
                                MessageBox.Show("提交数据超时，请您下次重试！", "提示");
                                this.Close();
                                break;
                            // Any other type counts as a failure: the text uses RetMessage and
                            // RetCode when Content is a ServiceMsgHead, and Content.ToString()
                            // otherwise.
                            default:
                                string szInfo = "操作失败";
                                ToolsLibrary.ServiceMsgHead pRsp = msg.Content as ToolsLibrary.ServiceMsgHead;
                                if (pRsp != null)
                                {
                                    szInfo = string.Format("操作失败: {0} [{1}]", pRsp.RetMessage, pRsp.RetCode);
                                }
                                else
                                {
                                    szInfo = string.Format("操作失败: {0}", msg.Content.ToString());
                                }
                                MessageBox.Show(szInfo, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                this.Close();
                                break;
                        }
                        break;
                }
            }
            catch (Exception myE)
            {
                ToolsLibrary.Logger.wirte(ToolsLibrary.MsgType.ERROR, myE.Message);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-style layout: both buttons share the row at y=482 with the broker notice to
        /// their left, and tb_content is a read-only multiline box. The Load and FormClosing
        /// handlers and both click handlers are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.l_publish = new System.Windows.Forms.Label();
            this.l_time = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.l_title = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.b_ok = new System.Windows.Forms.Button();
            this.tb_content = new System.Windows.Forms.TextBox();
            this.lbBroker = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // l_publish
            // 
            this.l_publish.AutoSize = true;
            this.l_publish.Location = new System.Drawing.Point(87, 16);
            this.l_publish.Name = "l_publish";
            this.l_publish.Size = new System.Drawing.Size(0, 12);
            this.l_publish.TabIndex = 25;
            // 
            // l_time
            // 
            this.l_time.AutoSize = true;
            this.l_time.Location = new System.Drawing.Point(81, 49);
            this.l_time.Name = "l_time";
            this.l_time.Size = new System.Drawing.Size(0, 12);
            this.l_time.TabIndex = 24;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(16, 119);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(41, 12);
            this.label4.TabIndex = 23;
            this.label4.Text = "内容：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(16, 49);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 12);
            this.label3.TabIndex = 22;
            this.label3.Text = "发布时间：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(16, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 21;
            this.label2.Text = "发布机构：";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(372, 482);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(113, 23);
            this.button1.TabIndex = 20;
            this.button1.Text = "上一页";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // l_title
            // 
            this.l_title.AutoSize = true;
            this.l_title.Location = new System.Drawing.Point(59, 81);
            this.l_title.Name = "l_title";
            this.l_title.Size = new System.Drawing.Size(0, 12);
            this.l_title.TabIndex = 19;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 81);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 18;
            this.label1.Text = "主题：";
            // 
            // b_ok
            // 
            this.b_ok.Location = new System.Drawing.Point(486, 482);
            this.b_ok.Name = "b_ok";
            this.b_ok.Size = new System.Drawing.Size(113, 23);
            this.b_ok.TabIndex = 16;
            this.b_ok.Text = "下一页";
            this.b_ok.UseVisualStyleBackColor = true;
            this.b_ok.Click += new System.EventHandler(this.b_ok_Click);
            // 
            // tb_content
            // 
            this.tb_content.BackColor = System.Drawing.Color.White;
            this.tb_content.Location = new System.Drawing.Point(14, 144);
            this.tb_content.Multiline = true;
            this.tb_content.Name = "tb_content";
            this.tb_content.ReadOnly = true;
            this.tb_content.Size = new System.Drawing.Size(593, 322);
            this.tb_content.TabIndex = 21;
            // 
            // lbBroker
            // 
            this.lbBroker.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbBroker.Location = new System.Drawing.Point(12, 482);
            this.lbBroker.Name = "lbBroker";
            this.lbBroker.Size = new System.Drawing.Size(355, 23);
            this.lbBroker.TabIndex = 26;
            this.lbBroker.Text = " 客户须认真阅读并认可后，才可进行交易交收。";
            // 
            // InstitutionToKnow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(617, 511);
            this.Controls.Add(this.lbBroker);
            this.Controls.Add(this.l_publish);
            this.Controls.Add(this.l_time);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.l_title);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.b_ok);
            this.Controls.Add(this.tb_content);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "InstitutionToKnow";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "交易所制度";
            this.Load += new System.EventHandler(this.InstitutionToKnow_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.InstitutionToKnow_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
