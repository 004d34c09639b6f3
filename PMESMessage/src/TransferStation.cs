using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace PMESMessage
{
    /// <summary>
    /// 消息服务站
    /// </summary>
    /// <example>
    /// <code>
    /// TransferStation transferStation = TransferStation.ServerSite;
    /// transferStation.MainForm = this;//设置交换站的界面线程上下文元素,必要的
    /// </code>
    /// </example>
    public class TransferStation : Component
    {
        private TerminalCollection m_TerminalList;

        /// <summary>
        /// Used to marshal delivery onto its UI thread; when unset, handlers run on thread-pool
        /// threads.
        /// </summary>
        private Form m_MainForm;

        /// <summary>
        /// 提供消息的服务站,如果做广播或定向通知的服务，应该使用这个对象
        /// </summary>
        public static TransferStation ServerSite
        {
            get
            {
                return m_Site;
            }
        }

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// 初始化 TransferStation 类的新实例
        /// </summary>
        public TransferStation()
        {
            m_TerminalList = new TerminalCollection();
            InitializeComponent();
        }

        /// <summary>
        /// 初始化 TransferStation 类的新实例
        /// </summary>
        /// <param name="container">组件列表</param>
        /// <example>
        /// <code>
        /// TransferStation transferStation = new TransferStation();
        /// transferStation.MainForm = this;//设置交换站的界面线程上下文对象，非常必要的
        /// terminal1.ServiceSite = transferStation;
        /// </code>
        ///　</example>
        public TransferStation(System.ComponentModel.IContainer container)
        {
            if (container == null)
                throw new ArgumentNullException("container");

            m_TerminalList = new TerminalCollection();
            container.Add(this);
            InitializeComponent();
        }

        /// <summary>
        /// 获取终端列表
        /// </summary>
        internal protected TerminalCollection TerminalList
        {
            get
            {
                return m_TerminalList;
            }
        }

        /// <summary>
        /// 获取或设置界面线程上下文元素
        /// </summary>
        [Category("Behavior")]
        [Description("获取或设置界面线程上下文的主窗体")]
        public Form MainForm
        {
            get
            {
                return m_MainForm;
            }
            set
            {
                m_MainForm = value;
            }
        }

        /// <summary>
        /// 获取交换站是否已经存在指定的实例身份终端
        /// </summary>
        /// <param name="identity">终端</param>
        /// <returns>已经存在返回 true,否则返回 false</returns>
        public bool ContainsTerminal(string identity)
        {
            return m_TerminalList.Contains(identity);
        }

        /// <summary>
        /// 投递终端传来的信息
        /// </summary>
        /// <param name="e">消息事件参数</param>
        internal void Cast(MessageEventArgs e)
        {
            if (e == null)
                throw new ArgumentNullException("e");

            //获取此交换站上投递消息的动板
            EventHandler<MessageEventArgs> stub = new EventHandler<MessageEventArgs>(Casting);

            // A broadcast goes to every subscribed terminal on the list, including the sender when
            // it subscribes to its own type code.
            if (e.IsBroadcast)
            {
                // Each delivery is queued separately, so receivers run in no guaranteed order.
                foreach (Terminal item in m_TerminalList)
                {
                    if (item.IsSubscibed(e.Message.TypeCode))
                        stub.BeginInvoke(item, e, new AsyncCallback(CastingCallback), stub);
                }
            }
            else
            {
                // Unknown targets are ignored; a null target throws ArgumentNullException from the
                // keyed lookup.
                if (m_TerminalList.Contains(e.Target))
                {
                    // Waiting runs Casting on the caller's thread; otherwise the delivery is
                    // queued like a broadcast.
                    if (e.IsWaitForEnd)
                        stub(m_TerminalList[e.Target], e);
                    else
                        stub.BeginInvoke(m_TerminalList[e.Target], e, new AsyncCallback(CastingCallback), stub);
                }
            }
        }

        /// <summary>
        /// 将消息投递给目标终端
        /// </summary>
        /// <param name="sender">目标终端</param>
        /// <param name="e">消息事件参数</param>
        private void Casting(object sender, MessageEventArgs e)
        {
            // sender is the receiving terminal, not the one that sent the message.
            Terminal terminal = (Terminal)sender;
            terminal.MessageReceive(e);
        }

        /// <summary>
        /// 异步投递的回调方法
        /// </summary>
        /// <param name="ar"></param>
        internal void CastingCallback(IAsyncResult ar)
        {
            // EndInvoke pairs each BeginInvoke; any exception that Casting, or a terminal's handler
            // run on the pool, raised is traced here so that it fails only this delivery.
            EventHandler<MessageEventArgs> stub = (EventHandler<MessageEventArgs>)ar.AsyncState;
            try
            {
                stub.EndInvoke(ar);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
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

                // Disconnect removes the terminal from this list, so taking index 0 each time
                // moves the loop forward; a foreach would throw on the changed collection.
                while (TerminalList.Count != 0)
                {
                    TerminalList[0].Disconnect();
                }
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        /// <summary>
        /// Shared default station, created when the type initializes; it belongs to no container,
        /// so nothing disposes it automatically.
        /// </summary>
        static TransferStation m_Site = new TransferStation();
    }
}
