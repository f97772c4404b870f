// Stand-in for FastReport.Report (FastReport .NET), which no registry here serves: the members the
// report forms call. The layout is this stand-in's own small XML (see ReportLayout.cs). Show() opens
// a modal window titled with the report that lists the rows of the registered data; Print() is the
// printer stand-in: it writes the same rows as text to a file in the folder named by the
// environment variable FENTARIA_PRINTER_DIR (default: the temporary folder) and logs the file's path
// through Trace and the console; Design() opens a window where the layout text can be edited and
// saved to a .frx file, which sets FileName ("" until then).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace FastReport
{
    public class Report : Component
    {
        /// <summary>Environment variable naming the folder the printer stand-in writes to.</summary>
        public const string PrinterFolderVariable = "FENTARIA_PRINTER_DIR";

        private readonly List<KeyValuePair<string, DataSet>> _data = new List<KeyValuePair<string, DataSet>>();
        private readonly Dictionary<string, object> _parameters = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        private ReportLayout _layout = ReportLayout.Empty();

        public Report()
        {
            FileName = string.Empty;
        }

        /// <summary>The .frx file the layout was last saved to from Design(); "" until then.</summary>
        public string FileName { get; private set; }

        public void RegisterData(DataSet data, string name)
        {
            _data.RemoveAll(entry => string.Equals(entry.Key, name, StringComparison.OrdinalIgnoreCase));
            _data.Add(new KeyValuePair<string, DataSet>(name, data));
        }

        public void LoadFromString(string xml)
        {
            _layout = ReportLayout.Parse(xml);
        }

        public string SaveToString()
        {
            return _layout.ToString();
        }

        public void SetParameterValue(string complexName, object value)
        {
            _parameters[complexName] = value;
        }

        public void Show()
        {
            string title = CurrentLayout().Title(_parameters);
            DataTable rows = CurrentLayout().Rows(_data);
            using (var window = new PreviewWindow(title, rows))
                window.ShowDialog();
        }

        public void Print()
        {
            ReportLayout layout = CurrentLayout();
            string title = layout.Title(_parameters);
            DataTable rows = layout.Rows(_data);

            string folder = Environment.GetEnvironmentVariable(PrinterFolderVariable);
            if (string.IsNullOrWhiteSpace(folder))
                folder = Path.GetTempPath();
            Directory.CreateDirectory(folder);
            string path = Path.Combine(folder, string.Format(CultureInfo.InvariantCulture,
                "fentaria-print-{0:yyyyMMdd-HHmmss-fff}-{1}.txt", DateTime.Now, Guid.NewGuid().ToString("N").Substring(0, 6)));
            File.WriteAllText(path, AsText(title, rows), new UTF8Encoding(false));

            string message = "FastReport stand-in printer: \"" + title + "\" (" + rows.Rows.Count.ToString(CultureInfo.InvariantCulture) + " rows) printed to " + path;
            Trace.TraceInformation(message);
            Console.WriteLine(message);
        }

        public void Design()
        {
            ReportLayout start = _layout.IsEmpty ? ReportLayout.For(_data) : _layout;
            using (var window = new DesignerWindow(start.ToString(), FileName))
            {
                window.ShowDialog();
                if (window.LayoutText != null)
                    _layout = ReportLayout.Parse(window.LayoutText);
                // Given with Windows separators, as the program splits FileName at '\\';
                // MONO_IOMAP=all maps such a path back to the saved file.
                if (!string.IsNullOrEmpty(window.SavedFile))
                    FileName = window.SavedFile.Replace('/', '\\');
            }
        }

        private ReportLayout CurrentLayout()
        {
            return _layout.IsEmpty ? ReportLayout.For(_data) : _layout;
        }

        /// <summary>The rows as aligned text under the title, as the printer stand-in writes them.</summary>
        internal static string AsText(string title, DataTable rows)
        {
            int count = rows.Columns.Count;
            var widths = new int[count];
            for (int i = 0; i < count; i++)
            {
                widths[i] = rows.Columns[i].ColumnName.Length;
                foreach (DataRow row in rows.Rows)
                    widths[i] = Math.Max(widths[i], Convert.ToString(row[i], CultureInfo.CurrentCulture).Length);
            }

            var text = new StringBuilder();
            text.AppendLine(title);
            text.AppendLine(DateTime.Now.ToString("G", CultureInfo.CurrentCulture));
            text.AppendLine();
            text.AppendLine(string.Join("  ", rows.Columns.Cast<DataColumn>().Select((c, i) => c.ColumnName.PadRight(widths[i]))).TrimEnd());
            text.AppendLine(string.Join("  ", widths.Select(w => new string('-', w))));
            foreach (DataRow row in rows.Rows)
                text.AppendLine(string.Join("  ", Enumerable.Range(0, count).Select(i => Convert.ToString(row[i], CultureInfo.CurrentCulture).PadRight(widths[i]))).TrimEnd());
            text.AppendLine();
            text.AppendLine(rows.Rows.Count.ToString(CultureInfo.InvariantCulture) + " filas");
            return text.ToString();
        }
    }
}
