/*
 * Provides a click-only on-screen keyboard bound to one text box. The constructor builds staggered
 * rows of character keys plus Caps, backspace, clear and close buttons; each key edits the text
 * box's Text directly and moves the caret to the end. A user close only hides the form, so one
 * instance can be repositioned with SoftKeyLocation and shown again.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SoftKeyboard
{
    /// <summary>
    /// 软键盘：用鼠标点击按键向绑定的文本框（解锁密码框）输入，不经过实体键盘。
    /// 关闭只隐藏窗口，调用方可以反复 Show/Hide 同一个对象。
    /// </summary>
    public class SoftKey : Form
    {
        private static readonly string[] m_strRows = { "1234567890", "qwertyuiop", "asdfghjkl", "zxcvbnm" };
        private const int m_iKeySize = 30;

        private TextBox m_TextBox;
        private bool m_bCaps = false;
        private Button buttonCaps;

        /// <summary>
        /// textBox：按键输入的目标
        /// </summary>
        public SoftKey(TextBox textBox)
        {
            m_TextBox = textBox;
            InitializeComponent();
        }

        /// <summary>
        /// 把键盘放在文本框下方，超出屏幕工作区时移回屏幕内
        /// </summary>
        public void SoftKeyLocation()
        {
            Point point = m_TextBox.PointToScreen(new Point(0, m_TextBox.Height));
            Rectangle rect = Screen.FromControl(m_TextBox).WorkingArea;
            // Clamps the keyboard into the working area horizontally: a text box at x=1800 and a
            // keyboard 330 wide on a 1920-wide area give x=1590.
            int x = Math.Max(rect.Left, Math.Min(point.X, rect.Right - this.Width));
            // If there is no room below the text box, the keyboard goes above it instead; the Max
            // on the next line stops it from going past the top.
            int y = point.Y + this.Height > rect.Bottom ? m_TextBox.PointToScreen(Point.Empty).Y - this.Height : point.Y;
            this.Location = new Point(x, Math.Max(rect.Top, y));
        }

        // 显示时不抢走密码框所在窗体的焦点
        protected override bool ShowWithoutActivation
        {
            get { return true; }
        }

        private void key_Click(object sender, EventArgs e)
        {
            string strKey = ((Button)sender).Text;
            // A MaxLength of 0 disables the check; once the box is full, further key clicks are
            // ignored.
            if (m_TextBox.MaxLength > 0 && m_TextBox.TextLength >= m_TextBox.MaxLength)
            {
                return;
            }
            m_TextBox.Text += strKey;
            m_TextBox.SelectionStart = m_TextBox.TextLength;
        }

        private void buttonBack_Click(object sender, EventArgs e)
        {
            if (m_TextBox.TextLength > 0)
            {
                m_TextBox.Text = m_TextBox.Text.Substring(0, m_TextBox.TextLength - 1);
                m_TextBox.SelectionStart = m_TextBox.TextLength;
            }
        }

        private void buttonClear_Click(object sender, EventArgs e)
        {
            m_TextBox.Text = string.Empty;
        }

        private void buttonCaps_Click(object sender, EventArgs e)
        {
            m_bCaps = !m_bCaps;
            buttonCaps.FlatStyle = m_bCaps ? FlatStyle.Flat : FlatStyle.Standard;
            foreach (Control control in this.Controls)
            {
                if (control.Tag != null)
                {
                    // Only buttons with a Tag change case, so Caps and the command buttons keep
                    // their labels.
                    control.Text = m_bCaps ? control.Text.ToUpper() : control.Text.ToLower();
                }
            }
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            this.Hide();
        }

        private void SoftKey_FormClosing(object sender, FormClosingEventArgs e)
        {
            // 用户关闭时只隐藏，窗体对象留给下次显示
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                this.Hide();
            }
        }

        private Button AddButton(string text, int x, int y, int width, EventHandler click)
        {
            Button button = new Button();
            button.Location = new Point(x, y);
            button.Size = new Size(width, m_iKeySize);
            button.Text = text;
            button.TabStop = false;
            button.Click += click;
            this.Controls.Add(button);
            return button;
        }

        /// <summary>
        /// Row r is shifted right by r*15 and key c sits 30 further per column: row 2, column 0
        /// lands at (35, 65), and the command row starts at y = 5 + 4*30 = 125.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 字符键按行排列，每行向右错开半个键；Tag 标记字符键，供大小写切换
            for (int row = 0; row < m_strRows.Length; row++)
            {
                for (int col = 0; col < m_strRows[row].Length; col++)
                {
                    Button key = AddButton(m_strRows[row][col].ToString(), 5 + row * m_iKeySize / 2 + col * m_iKeySize, 5 + row * m_iKeySize, m_iKeySize, new EventHandler(this.key_Click));
                    key.Tag = "key";
                }
            }
            int yBottom = 5 + m_strRows.Length * m_iKeySize;
            this.buttonCaps = AddButton("Caps", 5, yBottom, 60, new EventHandler(this.buttonCaps_Click));
            AddButton("←", 65, yBottom, 60, new EventHandler(this.buttonBack_Click));
            AddButton("清空", 125, yBottom, 60, new EventHandler(this.buttonClear_Click));
            AddButton("关闭", 260, yBottom, 60, new EventHandler(this.buttonClose_Click));
            // 
            // SoftKey
            // 
            this.ClientSize = new System.Drawing.Size(325, yBottom + m_iKeySize + 5);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SoftKey";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "软键盘";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SoftKey_FormClosing);
            this.ResumeLayout(false);
        }
    }
}
