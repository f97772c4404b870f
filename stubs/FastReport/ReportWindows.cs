// Part of the stand-in for the FastReport .NET report engine: the preview window of Report.Show()
// (the report's rows in a read-only grid, titled with the report) and the designer window of
// Report.Design() (the layout text, editable, with save to a .frx file).
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace FastReport
{
    /// <summary>
    /// Unlike FastReport's preview, which renders report pages, this stub's preview only lists the
    /// rows it is handed in a read-only grid with a row count, and unlike FastReport's visual
    /// designer, its designer is a plain text box holding the layout XML. The designer checks the
    /// text with ReportLayout.Parse before accepting or saving it. After a save to a .frx file it
    /// keeps the saved path and text, so Report.Design() can still take them when the window is
    /// then cancelled.
    /// </summary>
    internal sealed class PreviewWindow : Form
    {
        public PreviewWindow(string title, DataTable rows)
        {
            Text = title;
            Name = "ReportPreview";
            StartPosition = FormStartPosition.CenterScreen;
            Size = new Size(900, 600);
            ShowInTaskbar = false;

            var grid = new DataGridView
            {
                Name = "Rows",
                Dock = DockStyle.Fill,
                ReadOnly = true,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                RowHeadersVisible = false,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells,
                DataSource = rows
            };
            var footer = new Panel { Dock = DockStyle.Bottom, Height = 36 };
            var count = new Label
            {
                Name = "RowCount",
                Text = rows.Rows.Count + " filas",
                AutoSize = true,
                Location = new Point(8, 10)
            };
            var close = new Button { Name = "Close", Text = "Cerrar", DialogResult = DialogResult.OK, Anchor = AnchorStyles.Top | AnchorStyles.Right };
            close.Location = new Point(footer.Width - close.Width - 8, 6);
            footer.Controls.Add(count);
            footer.Controls.Add(close);
            Controls.Add(grid);
            Controls.Add(footer);
            AcceptButton = close;
            CancelButton = close;
        }
    }

    internal sealed class DesignerWindow : Form
    {
        private readonly TextBox _text;

        public DesignerWindow(string layout, string fileName)
        {
            SavedFile = fileName;
            Text = "Diseñador de reporte" + (string.IsNullOrEmpty(fileName) ? string.Empty : " - " + fileName);
            Name = "ReportDesigner";
            StartPosition = FormStartPosition.CenterScreen;
            Size = new Size(800, 600);
            ShowInTaskbar = false;

            _text = new TextBox
            {
                Name = "Layout",
                Dock = DockStyle.Fill,
                Multiline = true,
                AcceptsReturn = true,
                AcceptsTab = true,
                ScrollBars = ScrollBars.Both,
                WordWrap = false,
                Font = new Font(FontFamily.GenericMonospace, 10f),
                Text = layout.Replace("\r\n", "\n").Replace("\n", Environment.NewLine)
            };

            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 40, FlowDirection = FlowDirection.RightToLeft, Padding = new Padding(4) };
            var cancel = new Button { Name = "Cancel", Text = "Cancelar", DialogResult = DialogResult.Cancel };
            var accept = new Button { Name = "Accept", Text = "Aceptar" };
            var save = new Button { Name = "Save", Text = "Guardar .frx...", AutoSize = true };
            accept.Click += (s, e) => { if (IsValid(out string text)) { LayoutText = text; DialogResult = DialogResult.OK; } };
            save.Click += (s, e) => SaveToFile();
            buttons.Controls.AddRange(new Control[] { cancel, accept, save });

            Controls.Add(_text);
            Controls.Add(buttons);
            CancelButton = cancel;
        }

        /// <summary>The accepted (or last saved) layout text; null when the window was cancelled unsaved.</summary>
        public string LayoutText { get; private set; }

        /// <summary>The .frx file the layout was saved to.</summary>
        public string SavedFile { get; private set; }

        private void SaveToFile()
        {
            if (!IsValid(out string text))
                return;
            using (var dialog = new SaveFileDialog { Filter = "Reporte (*.frx)|*.frx", DefaultExt = "frx", AddExtension = true, OverwritePrompt = true })
            {
                if (!string.IsNullOrEmpty(SavedFile))
                {
                    dialog.InitialDirectory = Path.GetDirectoryName(SavedFile);
                    dialog.FileName = Path.GetFileName(SavedFile);
                }
                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return;
                if (Run(() => File.WriteAllText(dialog.FileName, text, Encoding.UTF8)))
                {
                    SavedFile = dialog.FileName;
                    LayoutText = text;
                    Text = "Diseñador de reporte - " + SavedFile;
                }
            }
        }

        private bool IsValid(out string text)
        {
            text = _text.Text;
            try
            {
                ReportLayout.Parse(text);
                return true;
            }
            catch (FormatException ex)
            {
                MessageBox.Show(this, ex.Message, "Diseñador de reporte", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
        }

        private bool Run(Action action)
        {
            try
            {
                action();
                return true;
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
            {
                MessageBox.Show(this, ex.Message, "Diseñador de reporte", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
        }
    }
}
