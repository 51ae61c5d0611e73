using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Zenvitor.ScreenCapture
{
    /// <summary>
    /// The program's message box in the FrameForm style: the text beside the icon, an optional
    /// check box, and the buttons in the bottom strip. Show returns the clicked button.
    /// </summary>
    public class MessageBoxForm : FrameForm
    {
        private readonly Label lblText;
        private readonly PictureBox picIcon;
        private readonly CheckBox chkOption;
        private readonly List<Button> buttons = new List<Button>();

        internal IList<Button> Buttons { get { return buttons; } }

        internal CheckBox CheckBox { get { return chkOption; } }

        internal MessageBoxForm(string text, string caption, string checkText, MessageBoxButtons msgButtons, MessageBoxIcon icon)
        {
            Text = caption;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            TopMost = true;
            BottomPanel = true;

            int margin = DpiProcessor.GetScaledValue(20, ScaleXY.X);
            int x = margin;
            int y = HeaderHeight + margin;
            Icon sysIcon = GetIcon(icon);
            picIcon = new PictureBox { Size = new Size(32, 32), Location = new Point(x, y), Image = sysIcon?.ToBitmap(), Visible = sysIcon != null };
            if (sysIcon != null)
            {
                x += picIcon.Width + margin / 2;
            }
            lblText = new Label
            {
                AutoSize = true,
                MaximumSize = new Size(DpiProcessor.GetScaledValue(420, ScaleXY.X), 0),
                Location = new Point(x, y),
                Font = Fonts.Font12,
                Text = text
            };
            Controls.Add(picIcon);
            Controls.Add(lblText);
            int bottom = Math.Max(picIcon.Visible ? picIcon.Bottom : y, y + lblText.PreferredHeight);
            int width = x + lblText.PreferredWidth + margin;

            chkOption = new CheckBox { AutoSize = true, Font = Fonts.Font12, Text = checkText, Visible = checkText != null, Location = new Point(x, bottom + margin / 2) };
            Controls.Add(chkOption);
            if (chkOption.Visible)
            {
                bottom = chkOption.Bottom;
                width = Math.Max(width, x + chkOption.PreferredSize.Width + margin);
            }

            foreach (DialogResult result in GetResults(msgButtons))
            {
                Button btn = new Button
                {
                    DialogResult = result,
                    Font = Fonts.Font12,
                    Text = GetButtonText(result)
                };
                Size minSize = DpiProcessor.GetScaledSize(88, 28);
                btn.Size = new Size(Math.Max(minSize.Width, btn.PreferredSize.Width), minSize.Height);
                buttons.Add(btn);
                Controls.Add(btn);
            }
            int buttonsWidth = margin;
            foreach (Button btn in buttons)
            {
                buttonsWidth += btn.Width + margin / 2;
            }
            ClientSize = new Size(Math.Max(Math.Max(width, buttonsWidth), DpiProcessor.GetScaledValue(320, ScaleXY.X)),
                bottom + margin + BOTTOM_HEIGHT);

            int bx = ClientSize.Width - margin;
            for (int i = buttons.Count - 1; i >= 0; i--)
            {
                bx -= buttons[i].Width;
                buttons[i].Location = new Point(bx, ClientSize.Height - (BOTTOM_HEIGHT + buttons[i].Height) / 2);
                bx -= margin / 2;
            }
            AcceptButton = buttons[0];
            CancelButton = buttons[buttons.Count - 1];
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            bool unused = false;
            return ShowCore(null, text, caption, null, buttons, icon, ref unused);
        }

        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            bool unused = false;
            return ShowCore(owner, text, caption, null, buttons, icon, ref unused);
        }

        /// <summary>
        /// With showCheck a "don't show again" box is offered; isChecked gives its first state and
        /// receives the last one.
        /// </summary>
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, bool showCheck, ref bool isChecked)
        {
            return ShowCore(null, text, caption, showCheck ? LangEx.Get("CommDontShowAgain") : null, buttons, icon, ref isChecked);
        }

        internal static DialogResult ShowCore(IWin32Window owner, string text, string caption, string checkText, MessageBoxButtons buttons, MessageBoxIcon icon, ref bool isChecked)
        {
            using (MessageBoxForm form = new MessageBoxForm(text, caption, checkText, buttons, icon))
            {
                form.chkOption.Checked = isChecked;
                if (owner != null)
                {
                    form.StartPosition = FormStartPosition.CenterParent;
                }
                DialogResult result = form.ShowDialog(owner);
                if (checkText != null)
                {
                    isChecked = form.chkOption.Checked;
                }
                return result;
            }
        }

        private static DialogResult[] GetResults(MessageBoxButtons buttons)
        {
            switch (buttons)
            {
                case MessageBoxButtons.OKCancel:
                    return new[] { DialogResult.OK, DialogResult.Cancel };
                case MessageBoxButtons.YesNo:
                    return new[] { DialogResult.Yes, DialogResult.No };
                case MessageBoxButtons.YesNoCancel:
                    return new[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel };
                default:
                    return new[] { DialogResult.OK };
            }
        }

        private static string GetButtonText(DialogResult result)
        {
            return LangEx.Get(result == DialogResult.OK ? "ButtonOK" : "Button" + result);
        }

        private static Icon GetIcon(MessageBoxIcon icon)
        {
            switch (icon)
            {
                case MessageBoxIcon.Error:
                    return SystemIcons.Error;
                case MessageBoxIcon.Warning:
                    return SystemIcons.Warning;
                case MessageBoxIcon.Information:
                    return SystemIcons.Information;
                case MessageBoxIcon.Question:
                    return SystemIcons.Question;
                default:
                    return null;
            }
        }
    }

    /// <summary>
    /// The message box with a check box of the caller's text (for example "delete from disk").
    /// </summary>
    public static class MessageBoxFormNew
    {
        public static DialogResult Show(IWin32Window owner, string text, string caption, string checkText, MessageBoxButtons buttons, MessageBoxIcon icon, bool showCheck, ref bool isChecked)
        {
            return MessageBoxForm.ShowCore(owner, text, caption, showCheck ? checkText : null, buttons, icon, ref isChecked);
        }
    }
}
