/*
 * A component that joins a transfer station under an identity, sends messages through it and
 * raises MessageReceived for messages delivered to it. Connect adds the terminal to the station's
 * list keyed by Identity and Disconnect removes it, and Identity must be set before connecting and
 * cannot change while connected. Broadcast and Notify validate, stamp the document's author and
 * hand routing arguments to the station, which calls MessageReceive on each recipient. Broadcasts
 * reach only terminals whose subscriptions contain the type code, while directed notifications
 * ignore subscriptions. Handlers run asynchronously, on the main form's thread when one is
 * available.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Collections.ObjectModel;
using System.Windows.Forms;

namespace PMESMessage
{
    /// <summary>
    /// 终端类，为广播消息和定向通知提供具有实际功能的对象
    /// </summary>
    [Description("终端类，为广播消息和定向通知提供具有实际功能的对象")]
    [DefaultEvent("MessageReceived")]
    [DefaultProperty("Identity")]
    [DesignerCategory("Component")]
    public class Terminal : Component
    {
        /// <summary>
        /// Shared key into each instance's Component.Events list, while the handlers themselves
        /// stay per instance.
        /// </summary>
        private static readonly object messageReceived = new object();

        private bool m_IsConnected;
        private string m_Info;
        private TransferStation m_Site;
        /// <summary>
        /// Type codes this terminal accepts in broadcasts, matched with Equals, so boxed values
        /// such as enums compare by value.
        /// </summary>
        private Collection<object> m_Subscription;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// 初始化 Terminal 类的新实例
        /// </summary>
        public Terminal()
        {
            this.m_Subscription = new Collection<object>();
            InitializeComponent();
        }

        /// <summary>
        /// 初始化 Terminal 类的新实例
        /// </summary>
        /// <param name="container"></param>
        public Terminal(System.ComponentModel.IContainer container)
        {
            if (container == null)
                throw new ArgumentNullException("container");

            container.Add(this);
            this.m_Subscription = new Collection<object>();
            InitializeComponent();
        }

        /// <summary>
        /// 获取或设置该终端的实例身份(该实例属性位设计器显示出来)
        /// </summary>
        [Description("获取或设置该终端的实例身份")]
        [Category("Behavior")]
        public string Identity
        {
            get
            {
                return m_Info;
            }
            set
            {
                // Identity is the key of the station's terminal list, so changing it while
                // connected would leave the entry under the old key and the setter throws instead,
                // meaning the terminal must disconnect first.
                if (!this.IsConnected)
                    this.m_Info = value;
                else
                    throw new InvalidOperationException();
            }
        }

        /// <summary>
        /// 获取一个值,指示当前终端是否已经连接到一个消息服务站
        /// </summary>
        [Description("获取一个值,指示当前终端是否已经连接到一个消息服务站")]
        [Category("Behavior")]
        public bool IsConnected
        {
            get
            {
                return this.m_IsConnected;
            }
        }

        /// <summary>
        /// 获取或设置连接的消息服务站(该实例属性位设计器显示出来)
        /// </summary>
        [Description("获取或设置连接的消息服务站")]
        [Category("Behavior")]
        public TransferStation ServiceSite
        {
            get
            {
                return m_Site;
            }
            set
            {
                // Assigning null is how a terminal leaves its station, and Disconnect does nothing
                // when the terminal is not connected.
                if (value == null)
                {
                    Disconnect();
                }
                else
                {
                    // Connect stores the terminal by Identity, so a name is required before
                    // joining.
                    if (string.IsNullOrEmpty(m_Info))
                    {
                        throw new NotImplementedException("Identity property is empty");
                    }

                    // Connect returns false and keeps the current station when already connected,
                    // so switching stations needs a null assignment first.
                    Connect(value);
                }
            }
        }

        /// <summary>
        /// 当接收到一个消息时触发
        /// </summary>
        [Description("当接收到一个消息时触发")]
        [Category("Behavior")]
        public event EventHandler<MessageEventArgs> MessageReceived
        {
            add
            {
                Events.AddHandler(messageReceived, value);
            }
            remove
            {
                Events.RemoveHandler(messageReceived, value);
            }
        }

        /// <summary>
        /// 通信前的验证
        /// </summary>
        /// <param name="identity">终端实例身份</param>
        protected virtual void Validate(string identity)
        {
            // Both send methods call this first, so sending before Identity and ServiceSite are
            // set throws before the document is touched.
            if (string.IsNullOrEmpty(identity))
                throw new ArgumentNullException("identity");
            if (m_Site == null)
                throw new NotImplementedException("ServiceSite property is empty");
        }


        /// <summary>
        /// 发送广播消息
        /// </summary>
        /// <param name="messageDocument">消息对象</param>
        public void Broadcast(MessageDocument messageDocument)
        {
            if (messageDocument == null)
            {
                throw new ArgumentNullException("messageDocument");
            }

            //检查消息是否合法
            Validate(m_Info);

            //设置消息对象作者信息
            messageDocument.Author = this.m_Info;

            // Target stays unset, and the station walks all connected terminals, this one
            // included, delivering to each that is subscribed to the type code.
            MessageEventArgs e = new MessageEventArgs(messageDocument);
            e.IsBroadcast = true;
            this.OnBroadcast(e);
        }

        /// <summary>
        /// 引发 Broadcast 函数
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnBroadcast(MessageEventArgs e)
        {
            // An overridable hook that lets a derived terminal inspect or alter the arguments
            // before the station dispatches them.
            m_Site.Cast(e);
        }

        /// <summary>
        /// 发送定向通知
        /// </summary>
        /// <param name="target">通知目标的实例身份</param>
        /// <param name="messageDocument">消息对象</param>
        public void Notify(string target, MessageDocument messageDocument)
        {
            // Defaults to asynchronous delivery by the station.
            Notify(target, messageDocument, false);
        }

        /// <summary>
        /// 发送定向通知
        /// </summary>
        /// <param name="target">通知目标的实例身份</param>
        /// <param name="messageDocument">消息对象</param>
        /// <param name="waitForEnd">是否等待通知的处理结果</param>
        public void Notify(string target, MessageDocument messageDocument, bool waitForEnd)
        {
            if (messageDocument == null)
            {
                throw new ArgumentNullException("messageDocument");
            }

            //检查消息是否合法
            Validate(m_Info);

            //设置消息对象作者信息
            messageDocument.Author = this.m_Info;

            // Subscriptions play no part here, and if no connected terminal has the target
            // identity, the station drops the message without error.
            MessageEventArgs e = new MessageEventArgs(messageDocument);
            e.Target = target;
            // Only the station's own dispatch becomes synchronous, because OnMessageReceive still
            // queues the handlers, so they may finish after Notify returns.
            e.IsWaitForEnd = waitForEnd;
            OnNotify(e);
        }

        /// <summary>
        /// 引发 Notify 函数
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnNotify(MessageEventArgs e)
        {
            m_Site.Cast(e);
        }

        /// <summary>
        /// 为终端内部方法
        /// </summary>
        /// <param name="e"></param>
        internal void MessageReceive(MessageEventArgs e)
        {
            // Entry point used by the station's Casting, so that delivery always passes through
            // the overridable OnMessageReceive.
            OnMessageReceive(e);
        }

        /// <summary>
        /// 引发 MessageReceived 事件
        /// <example>
        /// <code>
        /// TransferStation station = new TransferStation();
        /// station.MainForm = this;//设置交换站的界面线程上下文元素
        /// this.Terminal.ServiceSite = station;
        /// </code>
        /// </example>
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnMessageReceive(MessageEventArgs e)
        {
            // Messages arriving after Disconnect, or after the main form is disposed, are dropped
            // so no handler runs against a closed UI.
            if (ServiceSite == null || (ServiceSite.MainForm != null && ServiceSite.MainForm.IsDisposed))
                return;

            if (Events[messageReceived] != null)
            {
                // Reading the delegate once means that handlers added or removed during dispatch
                // do not affect this delivery.
                EventHandler<MessageEventArgs> temp = (EventHandler<MessageEventArgs>)Events[messageReceived];
                // Handlers are posted to MainForm's UI thread whenever its handle exists. With
                // no MainForm, or no handle yet, they run on thread-pool threads.
                if (IsConnected && ServiceSite != null && ServiceSite.MainForm != null && !ServiceSite.MainForm.IsDisposed && ServiceSite.MainForm.IsHandleCreated)
                {
                    // BeginInvoke queues the whole multicast delegate on the form's message loop,
                    // so handlers run one after another on the UI thread and any exception
                    // surfaces there.
                    ServiceSite.MainForm.BeginInvoke(temp, this, e);
                }
                else
                {
                    // Each handler is started separately so that one failing or slow handler does
                    // not hold up the others, and passing the handler as state lets
                    // CastingCallback call EndInvoke on the right delegate.
                    foreach (EventHandler<MessageEventArgs> handler in temp.GetInvocationList())
                        handler.BeginInvoke(this, e, new AsyncCallback(ServiceSite.CastingCallback), handler);
                }
            }
        }

        /// <summary>
        /// 将终端连接到消息中枢
        /// </summary>
        /// <param name="serviceSite">消息服务站</param>
        /// <returns>连接成功返回 true，否则返回 false</returns>
        public bool Connect(TransferStation serviceSite)
        {
            //如果未连接则连接，返回true，否则返回false
            if (this.m_IsConnected == false)
            {
                if (serviceSite == null)
                    throw new ArgumentNullException("serviceSite");

                m_Site = serviceSite;
                //把终端信息添加到消息服务站的终端列表中
                if (!m_Site.TerminalList.Contains(this.Identity))
                    m_Site.TerminalList.Add(this);
                // From here on, Identity is locked and deliveries from the station are accepted.
                m_IsConnected = true;
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// 断开连接
        /// </summary>
        /// <returns>断开成功返回 true，否则返回 false</returns>
        public bool Disconnect()
        {
            //如果已连接则断开，返回true，否则返回false
            if (IsConnected)
            {
                //将终端信息从消息服务站的终端列表中移除
                if (m_Site.TerminalList.Contains(this))
                    m_Site.TerminalList.Remove(this);
                // Clearing the site makes OnMessageReceive drop any deliveries to this terminal
                // that are still in flight.
                m_Site = null;
                m_IsConnected = false;
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// 订阅信息类别
        /// </summary>
        /// <param name="paraTypeCode">消息类别</param>
        public virtual void Subscibe(params object[] paraTypeCode)
        {
            // Duplicates are skipped, so a code subscribed twice needs only one unsubscribe.
            foreach (object item in paraTypeCode)
            {
                if (!m_Subscription.Contains(item))
                    m_Subscription.Add(item);
            }
        }

        /// <summary>
        /// 订阅信息类别
        /// </summary>
        /// <param name="aryTypeCode">消息类别</param>
        public void Subscibe(IEnumerable<object> aryTypeCode)
        {
            foreach (object typeCode in aryTypeCode)
            {
                // Each item is passed alone, so it binds to the params overload, and an override
                // of that overload also applies here.
                Subscibe(typeCode);
            }
        }

        /// <summary>
        /// 退订信息类别
        /// </summary>
        /// <param name="paraTypeCode">消息类别</param>
        public virtual void Unsubscibe(params object[] paraTypeCode)
        {
            foreach (object item in paraTypeCode)
            {
                // Codes that were never subscribed are ignored rather than raising an error.
                if (m_Subscription.Contains(item))
                    m_Subscription.Remove(item);
            }
        }

        /// <summary>
        /// 退订信息类别
        /// </summary>
        /// <param name="aryTypeCode">消息类别</param>
        public void Unsubscibe(IEnumerable<object> aryTypeCode)
        {
            foreach (object typeCode in aryTypeCode)
            {
                Unsubscibe(typeCode);
            }
        }

        /// <summary>
        /// 清空信息类别列表
        /// </summary>
        public virtual void ClearSubList()
        {
            m_Subscription.Clear();
        }

        /// <summary>
        /// 判断是否订阅了类别
        /// </summary>
        /// <param name="typeCode">消息类别</param>
        /// <returns>是否已订阅</returns>
        public virtual bool IsSubscibed(object typeCode)
        {
            // The station calls this for every connected terminal on each broadcast.
            return m_Subscription.Contains(typeCode);
        }

        /// <summary>
        /// 释放由Component占用的资源,包括所托管和非托管资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components != null)
                {
                    components.Dispose();
                }

                // Clearing subscriptions and leaving the station before base disposal keeps the
                // station from delivering to a disposed terminal.
                ClearSubList();

                if (IsConnected)
                    Disconnect();
            }
            catch
            {
                throw;
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Creates the container that Dispose(true) releases, and both constructors rely on it.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }
}
