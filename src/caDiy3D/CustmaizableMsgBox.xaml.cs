/*
 * Shows a modal WPF box that follows the WinForms MessageBox contract. Show builds one button per
 * DialogResult of the chosen button set, labels each from ButtonText or from the result's name,
 * and returns the result of the button that ended the dialog. m_Result is preset to the answer for
 * a close without a click, and each button's handler overwrites it before Close. Buttons are added
 * on every call, and a closed window cannot be shown again, so each message needs a new instance.
 */
using System.Drawing;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using System.Windows.Media.Imaging;
using Forms = System.Windows.Forms;

namespace caDiy3D
{
    /// <summary>
    /// ボタンの文字を変えられるメッセージボックス
    /// </summary>
    public partial class CustmaizableMsgBox : Window
    {
        /// <summary>
        /// ボタンの文字。null のボタンは既定の名前（OK, Yes, ...）のまま。
        /// </summary>
        public class ButtonTexts
        {
            public string OK { get; set; }
            public string Cancel { get; set; }
            public string Abort { get; set; }
            public string Retry { get; set; }
            public string Ignore { get; set; }
            public string Yes { get; set; }
            public string No { get; set; }
        }

        /// <summary>
        /// Set the labels before calling Show; they are read only while the buttons are being
        /// built.
        /// </summary>
        public ButtonTexts ButtonText { get; } = new ButtonTexts();

        private Forms.DialogResult m_Result = Forms.DialogResult.None;

        public CustmaizableMsgBox()
        {
            InitializeComponent();
        }

        /// <summary>
        /// メッセージを表示して、押されたボタンを返す。閉じるボタンは Cancel（無ければ唯一のボタン）と同じ。
        /// </summary>
        public Forms.DialogResult Show(string text, string caption, Forms.MessageBoxButtons buttons, Forms.MessageBoxIcon icon)
        {
            Title = caption;
            txtMessage.Text = text;
            // The active window, if there is one, becomes the owner, so the box stays above it.
            // With no active window the owner stays null.
            Owner = Application.Current?.Windows.OfType<Window>().FirstOrDefault(w => w.IsActive);

            Forms.DialogResult[] results = ButtonResults(buttons);
            foreach (Forms.DialogResult result in results)
            {
                Button button = new Button { Content = TextOf(result), MinWidth = 80, Margin = new Thickness(4, 0, 0, 0) };
                // result is the foreach variable, which C# captures once per iteration, so each
                // button returns its own value.
                button.Click += (s, e) => { m_Result = result; Close(); };
                // The Cancel button also answers the Escape key.
                button.IsCancel = result == Forms.DialogResult.Cancel;
                buttonPanel.Children.Add(button);
            }
            ((Button)buttonPanel.Children[0]).IsDefault = true;
            // This is the answer when the box is closed from its title bar. For example,
            // YesNoCancel gives Cancel and OK gives OK, while YesNo and AbortRetryIgnore give
            // None.
            m_Result = results.Contains(Forms.DialogResult.Cancel) ? Forms.DialogResult.Cancel
                     : results.Length == 1 ? results[0] : Forms.DialogResult.None;

            Icon systemIcon = IconOf(icon);
            if (systemIcon != null)
            {
                // The system icon's handle is turned into a WPF bitmap at its native size.
                imgIcon.Source = Imaging.CreateBitmapSourceFromHIcon(systemIcon.Handle, Int32Rect.Empty, BitmapSizeOptions.FromEmptyOptions());
            }
            else
            {
                // The icon is collapsed rather than hidden, so it takes no room beside the
                // message.
                imgIcon.Visibility = Visibility.Collapsed;
            }

            // This call blocks until a button or the title bar's close ends the dialog.
            ShowDialog();
            return m_Result;
        }

        private static Forms.DialogResult[] ButtonResults(Forms.MessageBoxButtons buttons)
        {
            switch (buttons)
            {
                case Forms.MessageBoxButtons.OKCancel:
                    return new[] { Forms.DialogResult.OK, Forms.DialogResult.Cancel };
                case Forms.MessageBoxButtons.AbortRetryIgnore:
                    return new[] { Forms.DialogResult.Abort, Forms.DialogResult.Retry, Forms.DialogResult.Ignore };
                case Forms.MessageBoxButtons.YesNoCancel:
                    return new[] { Forms.DialogResult.Yes, Forms.DialogResult.No, Forms.DialogResult.Cancel };
                case Forms.MessageBoxButtons.YesNo:
                    return new[] { Forms.DialogResult.Yes, Forms.DialogResult.No };
                case Forms.MessageBoxButtons.RetryCancel:
                    return new[] { Forms.DialogResult.Retry, Forms.DialogResult.Cancel };
                default:
                    // OK and any other value fall back to a single OK button.
                    return new[] { Forms.DialogResult.OK };
            }
        }

        private string TextOf(Forms.DialogResult result)
        {
            string text = null;
            switch (result)
            {
                case Forms.DialogResult.OK: text = ButtonText.OK; break;
                case Forms.DialogResult.Cancel: text = ButtonText.Cancel; break;
                case Forms.DialogResult.Abort: text = ButtonText.Abort; break;
                case Forms.DialogResult.Retry: text = ButtonText.Retry; break;
                case Forms.DialogResult.Ignore: text = ButtonText.Ignore; break;
                case Forms.DialogResult.Yes: text = ButtonText.Yes; break;
                case Forms.DialogResult.No: text = ButtonText.No; break;
            }
            // An unset label shows the enum name; for example, Yes shows "Yes".
            return text ?? result.ToString();
        }

        private static Icon IconOf(Forms.MessageBoxIcon icon)
        {
            // Hand = Error = Stop, Exclamation = Warning, Asterisk = Information は同じ値
            switch (icon)
            {
                case Forms.MessageBoxIcon.Hand: return SystemIcons.Hand;
                case Forms.MessageBoxIcon.Question: return SystemIcons.Question;
                case Forms.MessageBoxIcon.Exclamation: return SystemIcons.Exclamation;
                case Forms.MessageBoxIcon.Asterisk: return SystemIcons.Asterisk;
                // None and any other value give no icon, so the image is collapsed.
                default: return null;
            }
        }
    }
}
