// Stand-in for Telerik UI for WinForms: RadMessageBox, a small modal form with the text, caption,
// icon and buttons asked for; button captions come from the current RadMessageLocalizationProvider.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.Localization;

namespace Telerik.WinControls
{
    public enum RadMessageIcon { None, Info, Question, Exclamation, Error }

    public static class RadMessageBox
    {
        /// <summary>Accepted: the box draws with the standard colours whatever the theme.</summary>
        public static void SetThemeName(string themeName) { }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons)
        {
            return Show(null, text, caption, buttons, RadMessageIcon.None, MessageBoxDefaultButton.Button1);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, RadMessageIcon icon)
        {
            return Show(null, text, caption, buttons, icon, MessageBoxDefaultButton.Button1);
        }

        public static DialogResult Show(IWin32Window parent, string text, string caption, MessageBoxButtons buttons, RadMessageIcon icon, MessageBoxDefaultButton defaultButton)
        {
            using (var box = new RadMessageBoxForm(text, caption, buttons, icon, defaultButton))
            {
                if (parent == null) box.StartPosition = FormStartPosition.CenterScreen;
                return parent != null ? box.ShowDialog(parent) : box.ShowDialog();
            }
        }
    }

    /// <summary>The form behind RadMessageBox.Show.</summary>
    public class RadMessageBoxForm : Form
    {
        private readonly DialogResult _closeResult;

        public RadMessageBoxForm(string text, string caption, MessageBoxButtons buttons, RadMessageIcon icon, MessageBoxDefaultButton defaultButton)
        {
            Text = caption ?? string.Empty;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            AutoScaleMode = AutoScaleMode.Font;
            Font = new Font("Segoe UI", 9f);
            BackColor = Color.White;

            var results = ResultsFor(buttons);
            _closeResult = results.Contains(DialogResult.Cancel) ? DialogResult.Cancel
                         : results.Count == 1 ? results[0] : DialogResult.None;
            ControlBox = _closeResult != DialogResult.None;

            var picture = new PictureBox { SizeMode = PictureBoxSizeMode.CenterImage, Size = new Size(40, 40), Location = new Point(16, 18) };
            var image = IconFor(icon);
            picture.Image = image;
            picture.Visible = image != null;
            int textLeft = image != null ? 68 : 20;

            // Measured with word breaks: Mono's auto-sized Label does not wrap at MaximumSize.
            var textSize = TextRenderer.MeasureText(text ?? string.Empty, Font, new Size(520, 0), TextFormatFlags.WordBreak);
            textSize = new Size(Math.Min(textSize.Width, 520) + 4, textSize.Height + 4);
            var message = new Label { Text = text ?? string.Empty, AutoSize = false, Size = textSize, Location = new Point(textLeft, 22) };
            Controls.Add(picture);
            Controls.Add(message);

            var strip = new FlowLayoutPanel
            {
                FlowDirection = FlowDirection.RightToLeft,
                Dock = DockStyle.Bottom,
                Height = 46,
                Padding = new Padding(8, 8, 8, 8),
                BackColor = Color.FromArgb(240, 240, 240)
            };
            var created = new List<Button>();
            var provider = LocalizationProvider<RadMessageLocalizationProvider>.CurrentProvider;
            foreach (var result in results)
            {
                var button = new Button
                {
                    Text = provider.GetLocalizedString(IdFor(result)),
                    DialogResult = result,
                    MinimumSize = new Size(80, 26),
                    AutoSize = true
                };
                created.Add(button);
            }
            for (int i = created.Count - 1; i >= 0; i--) strip.Controls.Add(created[i]);
            Controls.Add(strip);

            int defaultIndex = defaultButton == MessageBoxDefaultButton.Button3 ? 2 : defaultButton == MessageBoxDefaultButton.Button2 ? 1 : 0;
            if (defaultIndex >= created.Count) defaultIndex = 0;
            AcceptButton = created[defaultIndex];
            var cancel = created.Find(b => b.DialogResult == _closeResult);
            if (cancel != null) CancelButton = cancel;
            ActiveControl = created[defaultIndex];

            int buttonsWidth = 0;
            foreach (var b in created) buttonsWidth += Math.Max(80, b.PreferredSize.Width) + b.Margin.Horizontal;
            int width = Math.Max(textLeft + textSize.Width + 24, Math.Max(buttonsWidth + 24, 240));
            int height = Math.Max(image != null ? 76 : 0, 22 + textSize.Height + 20) + strip.Height;
            ClientSize = new Size(width, height);
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (DialogResult == DialogResult.None || DialogResult == DialogResult.Cancel && _closeResult != DialogResult.Cancel)
            {
                if (_closeResult == DialogResult.None) e.Cancel = true;
                else DialogResult = _closeResult;
            }
            base.OnFormClosing(e);
        }

        private static List<DialogResult> ResultsFor(MessageBoxButtons buttons)
        {
            switch (buttons)
            {
                case MessageBoxButtons.OKCancel: return new List<DialogResult> { DialogResult.OK, DialogResult.Cancel };
                case MessageBoxButtons.AbortRetryIgnore: return new List<DialogResult> { DialogResult.Abort, DialogResult.Retry, DialogResult.Ignore };
                case MessageBoxButtons.YesNoCancel: return new List<DialogResult> { DialogResult.Yes, DialogResult.No, DialogResult.Cancel };
                case MessageBoxButtons.YesNo: return new List<DialogResult> { DialogResult.Yes, DialogResult.No };
                case MessageBoxButtons.RetryCancel: return new List<DialogResult> { DialogResult.Retry, DialogResult.Cancel };
                default: return new List<DialogResult> { DialogResult.OK };
            }
        }

        private static string IdFor(DialogResult result)
        {
            switch (result)
            {
                case DialogResult.Cancel: return RadMessageControlStringId.Cancel;
                case DialogResult.Abort: return RadMessageControlStringId.Abort;
                case DialogResult.Retry: return RadMessageControlStringId.Retry;
                case DialogResult.Ignore: return RadMessageControlStringId.Ignore;
                case DialogResult.Yes: return RadMessageControlStringId.Yes;
                case DialogResult.No: return RadMessageControlStringId.No;
                default: return RadMessageControlStringId.OK;
            }
        }

        private static Image IconFor(RadMessageIcon icon)
        {
            try
            {
                // The box shows the system's standard icons, and no icon at all if one cannot be
                // loaded. Telerik's RadMessageBox draws its own themed images instead.
                switch (icon)
                {
                    case RadMessageIcon.Info: return SystemIcons.Information.ToBitmap();
                    case RadMessageIcon.Question: return SystemIcons.Question.ToBitmap();
                    case RadMessageIcon.Exclamation: return SystemIcons.Warning.ToBitmap();
                    case RadMessageIcon.Error: return SystemIcons.Error.ToBitmap();
                    default: return null;
                }
            }
            catch (Exception) { return null; }
        }
    }
}
