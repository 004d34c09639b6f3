/*
 * Shows a modal dialog built at run time that acts like a standard message box but lets the caller
 * set each button's text. Results maps the button set to an ordered array of DialogResult values.
 * Show makes one button per value, lays the buttons out centred under the text, and returns the
 * result of whichever button closed the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TradeClientApp.Library
{
    /// <summary>
    /// 按钮文字可以自定义的消息框
    /// </summary>
    public static class MessageBoxEx
    {
        /// <summary>
        /// 显示消息框；buttonTexts 依次为各按钮的文字（少于按钮数时其余用默认文字）
        /// </summary>
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, string[] buttonTexts, MessageBoxIcon icon)
        {
            // The array order fixes both the left-to-right button order and which buttonTexts
            // entry each button takes; a button value not listed in Results gets a single OK.
            DialogResult[] results = Results(buttons);
            using (Form form = new Form())
            {
                form.Text = caption;
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.StartPosition = FormStartPosition.CenterScreen;
                form.MaximizeBox = false;
                form.MinimizeBox = false;
                // Each button takes a 100-pixel slot: three buttons give a width of 320, while one
                // or two keep the 300 minimum.
                form.ClientSize = new Size(Math.Max(300, results.Length * 100 + 20), 130);

                Label label = new Label();
                label.Text = text;
                label.Location = new Point(12, 12);
                label.Size = new Size(form.ClientSize.Width - 24, 70);
                label.TextAlign = ContentAlignment.MiddleCenter;
                form.Controls.Add(label);

                // With two buttons at width 300: (300 - 200) / 2 + 10 = 60, so the buttons sit at
                // x 60 and 160, each 90 wide.
                int left = (form.ClientSize.Width - results.Length * 100) / 2 + 10;
                for (int i = 0; i < results.Length; i++)
                {
                    Button button = new Button();
                    // When buttonTexts is null or too short, the button shows the enum name, such
                    // as "Cancel".
                    button.Text = (buttonTexts != null && i < buttonTexts.Length) ? buttonTexts[i] : results[i].ToString();
                    button.DialogResult = results[i];
                    button.Size = new Size(90, 25);
                    button.Location = new Point(left + i * 100, 92);
                    form.Controls.Add(button);
                    // Enter presses the first button.
                    if (i == 0)
                    {
                        form.AcceptButton = button;
                    }
                    // Escape goes to the last Cancel or No button: in YesNoCancel, No is set first
                    // and then replaced by Cancel. AbortRetryIgnore and OK alone get no cancel
                    // button.
                    if (results[i] == DialogResult.Cancel || results[i] == DialogResult.No)
                    {
                        form.CancelButton = button;
                    }
                }
                // Only the title-bar icon is set. Hand and Stop share Error's value, and any value
                // other than Error, Warning or Question, None included, shows the information
                // icon.
                if (icon == MessageBoxIcon.Error)
                {
                    form.Icon = SystemIcons.Error;
                }
                else if (icon == MessageBoxIcon.Warning)
                {
                    form.Icon = SystemIcons.Warning;
                }
                else if (icon == MessageBoxIcon.Question)
                {
                    form.Icon = SystemIcons.Question;
                }
                else
                {
                    form.Icon = SystemIcons.Information;
                }
                // Closing with the title-bar close box returns Cancel, even for button sets with
                // no Cancel button; the using block disposes the form after the result is read.
                return form.ShowDialog();
            }
        }

        private static DialogResult[] Results(MessageBoxButtons buttons)
        {
            switch (buttons)
            {
                case MessageBoxButtons.OKCancel:
                    return new DialogResult[] { DialogResult.OK, DialogResult.Cancel };
                case MessageBoxButtons.AbortRetryIgnore:
                    return new DialogResult[] { DialogResult.Abort, DialogResult.Retry, DialogResult.Ignore };
                case MessageBoxButtons.YesNoCancel:
                    return new DialogResult[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel };
                case MessageBoxButtons.YesNo:
                    return new DialogResult[] { DialogResult.Yes, DialogResult.No };
                case MessageBoxButtons.RetryCancel:
                    return new DialogResult[] { DialogResult.Retry, DialogResult.Cancel };
                default:
                    return new DialogResult[] { DialogResult.OK };
            }
        }
    }
}
