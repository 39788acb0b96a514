// Stand-in for the DotNetBar message box (MessageBoxEx) and its button-text localisation (LocalizationKeys, LocalizeEventArgs), built on a Windows Forms dialog.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public delegate void LocalizeStringEventHandler(object sender, LocalizeEventArgs e);

    public class LocalizeEventArgs : EventArgs
    {
        public string Key { get; set; }
        public string LocalizedValue { get; set; }
        public bool Handled { get; set; }
    }

    /// <summary>Keys of the localisable texts; LocalizeString lets the program supply each text.</summary>
    public static class LocalizationKeys
    {
        public const string MessageBoxOkButton = "messagebox_ok";
        public const string MessageBoxCancelButton = "messagebox_cancel";
        public const string MessageBoxAbortButton = "messagebox_abort";
        public const string MessageBoxRetryButton = "messagebox_retry";
        public const string MessageBoxIgnoreButton = "messagebox_ignore";
        public const string MessageBoxYesButton = "messagebox_yes";
        public const string MessageBoxNoButton = "messagebox_no";
        public const string MessageBoxCloseButton = "messagebox_close";
        public const string MessageBoxHelpButton = "messagebox_help";
        public const string MessageBoxTryAgainButton = "messagebox_tryagain";
        public const string MessageBoxContinueButton = "messagebox_continue";

        public static event LocalizeStringEventHandler LocalizeString;

        /// <summary>The text for key from the LocalizeString handlers, or fallback when none handles it.</summary>
        internal static string Localize(string key, string fallback)
        {
            LocalizeStringEventHandler handler = LocalizeString;
            if (handler == null) return fallback;
            LocalizeEventArgs e = new LocalizeEventArgs { Key = key, LocalizedValue = fallback };
            handler(null, e);
            return e.Handled && e.LocalizedValue != null ? e.LocalizedValue : fallback;
        }
    }

    /// <summary>Shows a message in a modal dialog and returns the button the user chose.</summary>
    public static class MessageBoxEx
    {
        /// <summary>When set, Show returns its answer (text, caption, buttons) and shows nothing.</summary>
        public static Func<string, string, MessageBoxButtons, DialogResult> AutoAnswer;

        public static DialogResult Show(string text) { return Show(text, "", MessageBoxButtons.OK, MessageBoxIcon.None); }
        public static DialogResult Show(string text, string caption) { return Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.None); }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            Func<string, string, MessageBoxButtons, DialogResult> auto = AutoAnswer;
            if (auto != null) return auto(text, caption, buttons);
            using (MessageForm form = new MessageForm(text ?? "", caption ?? "", buttons, icon))
                return form.ShowDialog();
        }

        sealed class MessageForm : Form
        {
            static readonly Dictionary<DialogResult, string[]> Keys = new Dictionary<DialogResult, string[]>
            {
                { DialogResult.OK, new[] { LocalizationKeys.MessageBoxOkButton, "OK" } },
                { DialogResult.Cancel, new[] { LocalizationKeys.MessageBoxCancelButton, "Cancel" } },
                { DialogResult.Abort, new[] { LocalizationKeys.MessageBoxAbortButton, "Abort" } },
                { DialogResult.Retry, new[] { LocalizationKeys.MessageBoxRetryButton, "Retry" } },
                { DialogResult.Ignore, new[] { LocalizationKeys.MessageBoxIgnoreButton, "Ignore" } },
                { DialogResult.Yes, new[] { LocalizationKeys.MessageBoxYesButton, "Yes" } },
                { DialogResult.No, new[] { LocalizationKeys.MessageBoxNoButton, "No" } },
            };

            internal MessageForm(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
            {
                Text = caption;
                FormBorderStyle = FormBorderStyle.FixedDialog;
                MaximizeBox = MinimizeBox = ShowInTaskbar = false;
                StartPosition = FormStartPosition.CenterScreen;

                DialogResult[] results =
                    buttons == MessageBoxButtons.OKCancel ? new[] { DialogResult.OK, DialogResult.Cancel }
                    : buttons == MessageBoxButtons.AbortRetryIgnore ? new[] { DialogResult.Abort, DialogResult.Retry, DialogResult.Ignore }
                    : buttons == MessageBoxButtons.YesNoCancel ? new[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel }
                    : buttons == MessageBoxButtons.YesNo ? new[] { DialogResult.Yes, DialogResult.No }
                    : buttons == MessageBoxButtons.RetryCancel ? new[] { DialogResult.Retry, DialogResult.Cancel }
                    : new[] { DialogResult.OK };

                Icon symbol = icon == MessageBoxIcon.Error ? SystemIcons.Error
                    : icon == MessageBoxIcon.Question ? SystemIcons.Question
                    : icon == MessageBoxIcon.Warning ? SystemIcons.Warning
                    : icon == MessageBoxIcon.Information ? SystemIcons.Information : null;
                int left = 12;
                if (symbol != null)
                {
                    Controls.Add(new PictureBox { Image = symbol.ToBitmap(), Bounds = new Rectangle(12, 12, 32, 32) });
                    left = 56;
                }

                Size textSize = TextRenderer.MeasureText(text, Font, new Size(420, 0), TextFormatFlags.WordBreak);
                Label label = new Label { Text = text, Bounds = new Rectangle(left, 12, textSize.Width + 4, Math.Max(32, textSize.Height + 4)) };
                Controls.Add(label);

                int top = label.Bottom + 12, width = 0;
                List<Button> list = new List<Button>();
                foreach (DialogResult result in results)
                {
                    string[] key = Keys[result];
                    Button b = new Button { Text = LocalizationKeys.Localize(key[0], key[1]), DialogResult = result, Height = 26 };
                    b.Width = Math.Max(80, TextRenderer.MeasureText(b.Text, Font).Width + 20);
                    list.Add(b);
                    width += b.Width + 6;
                }
                int clientWidth = Math.Max(label.Right + 12, width + 18);
                int x = clientWidth - width - 6;
                foreach (Button b in list) { b.Location = new Point(x, top); x += b.Width + 6; Controls.Add(b); }
                ClientSize = new Size(clientWidth, top + 26 + 12);

                AcceptButton = list[0];
                Button cancel = list.Find(b => b.DialogResult == DialogResult.Cancel) ?? (results.Length == 1 ? list[0] : null);
                if (cancel != null) CancelButton = cancel;
                else ControlBox = false;
            }
        }
    }
}
