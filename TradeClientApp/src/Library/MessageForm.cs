/*
 * A fixed-size modal dialog that shows one message with OK and Cancel, or with OK alone, depending
 * on the type argument. The basic constructor builds the whole layout, and the second constructor
 * runs it first and then only sets the window icon. After the window closes, the caller reads isOK
 * or the dialog result.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TradeInterface.Zenvovel.DataVO;

namespace TradeClientApp.Library
{
    /// <summary>
    /// 消息窗口：类型 0（MessageType.Q）询问，有确定、取消；类型 1（MessageType.OK）提示，只有确定。
    /// 点确定后 isOK 为 true（窗口释放后仍可读取）。文字颜色随窗口 ForeColor。
    /// </summary>
    public class MessageForm : Form
    {
        /// <summary>
        /// Only the OK handler sets this, so closing through Cancel, Esc or the title bar leaves it
        /// false.
        /// </summary>
        public bool isOK = false;

        private Label labelMessage;
        private Button buttonOK;
        private Button buttonCancel;

        public MessageForm(string title, string message, int type)
        {
            this.Text = title;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.ClientSize = new Size(320, 140);

            labelMessage = new Label();
            labelMessage.Text = message;
            labelMessage.Location = new Point(12, 12);
            labelMessage.Size = new Size(296, 80);
            labelMessage.TextAlign = ContentAlignment.MiddleCenter;

            buttonOK = new Button();
            buttonOK.Text = "确定";
            buttonOK.Size = new Size(75, 25);
            buttonOK.Click += new EventHandler(buttonOK_Click);

            buttonCancel = new Button();
            buttonCancel.Text = "取消";
            buttonCancel.Size = new Size(75, 25);
            // Because the Cancel button has its own DialogResult, it closes a modal dialog without
            // needing a click handler.
            buttonCancel.DialogResult = DialogResult.Cancel;

            this.Controls.Add(labelMessage);
            this.Controls.Add(buttonOK);
            // Enter triggers OK in both types, but Esc maps to Cancel only in the question type.
            this.AcceptButton = buttonOK;
            if (type == MessageType.Q)
            {
                // Two 75-pixel buttons at 70 and 175 span 70 to 250, which centres them on the
                // 320-pixel client width.
                buttonOK.Location = new Point(70, 102);
                buttonCancel.Location = new Point(175, 102);
                this.Controls.Add(buttonCancel);
                this.CancelButton = buttonCancel;
            }
            else
            {
                // Any type other than MessageType.Q shows OK alone, and 122 plus half of 75 puts
                // its centre at about 160.
                buttonOK.Location = new Point(122, 102);
            }
        }

        /// <summary>
        /// 带状态类型的消息窗口，类型显示为窗口图标
        /// </summary>
        public MessageForm(string title, string message, int type, StatusBarType statusBarType)
            : this(title, message, type)
        {
            // Only Error and Warning get their own icons, and every other value falls back to
            // Information.
            switch (statusBarType)
            {
                case StatusBarType.Error:
                    this.Icon = SystemIcons.Error;
                    break;
                case StatusBarType.Warning:
                    this.Icon = SystemIcons.Warning;
                    break;
                default:
                    this.Icon = SystemIcons.Information;
                    break;
            }
        }

        /// <summary>
        /// 消息文字区的大小
        /// </summary>
        public Size textSize
        {
            get { return labelMessage.Size; }
            set { labelMessage.Size = value; }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // DialogResult OK makes ShowDialog return OK, and Close then ends the dialog.
            isOK = true;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
