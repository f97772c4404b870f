// Part of the stand-in for the FastReport .NET report engine: the stand-in's own small layout XML
// and the table of rows it produces from the registered data. A layout looks like
//   <Report Title="Marcajes desde [Desde]" DataSource="ds1">
//     <Column Name="Nombre" Header="Trabajador" />
//     <Column Name="Fecha" Header="Fecha" Format="dd/MM/yyyy HH:mm" />
//   </Report>
// Title may name report parameters in brackets; DataSource names a registered data set, optionally
// with a table ("ds1.Marcajes"), and defaults to the first one registered; with no Column elements
// every column of the table is listed. Other elements and attributes are kept as they are.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

namespace FastReport
{
    internal sealed class ReportColumn
    {
        public string Name;
        public string Header;
        public string Format;
    }

    internal sealed class ReportLayout
    {
        public const string RootName = "Report";

        private readonly XDocument _document;

        private ReportLayout(XDocument document)
        {
            _document = document;
        }

        public static ReportLayout Empty()
        {
            return new ReportLayout(new XDocument(new XElement(RootName)));
        }

        /// <summary>Reads a layout; an empty text gives an empty layout. Throws FormatException when the
        /// text is not a layout of this stand-in.</summary>
        public static ReportLayout Parse(string text)
        {
            if (string.IsNullOrWhiteSpace(text))
                return Empty();
            XDocument document;
            try
            {
                document = XDocument.Parse(text);
            }
            catch (System.Xml.XmlException ex)
            {
                throw new FormatException("The report layout is not valid XML: " + ex.Message, ex);
            }
            if (document.Root == null || document.Root.Name.LocalName != RootName)
                throw new FormatException("The report layout must have a <" + RootName + "> root element.");
            return new ReportLayout(document);
        }

        /// <summary>A layout listing every column of the first registered table.</summary>
        public static ReportLayout For(IList<KeyValuePair<string, DataSet>> data)
        {
            var root = new XElement(RootName, new XAttribute("Title", "Reporte"));
            if (data.Count > 0)
            {
                root.Add(new XAttribute("DataSource", data[0].Key));
                if (data[0].Value.Tables.Count > 0)
                    foreach (DataColumn column in data[0].Value.Tables[0].Columns)
                        root.Add(new XElement("Column", new XAttribute("Name", column.ColumnName), new XAttribute("Header", column.ColumnName)));
            }
            return new ReportLayout(new XDocument(root));
        }

        public bool IsEmpty
        {
            get { return !_document.Root.HasAttributes && !_document.Root.HasElements; }
        }

        public override string ToString()
        {
            return _document.ToString(SaveOptions.None);
        }

        public string Title(IDictionary<string, object> parameters)
        {
            string title = (string)_document.Root.Attribute("Title");
            if (string.IsNullOrWhiteSpace(title))
                return "Reporte";
            foreach (var parameter in parameters)
                title = title.Replace("[" + parameter.Key + "]", Convert.ToString(parameter.Value, CultureInfo.CurrentCulture));
            return title;
        }

        /// <summary>The rows the report lists: the layout's columns (or all) of its data source's table.</summary>
        public DataTable Rows(IList<KeyValuePair<string, DataSet>> data)
        {
            DataTable source = SourceTable(data);
            var columns = _document.Root.Elements("Column")
                .Select(e => new ReportColumn { Name = (string)e.Attribute("Name"), Header = (string)e.Attribute("Header"), Format = (string)e.Attribute("Format") })
                .Where(c => !string.IsNullOrEmpty(c.Name))
                .ToList();
            if (columns.Count == 0 && source != null)
                columns = source.Columns.Cast<DataColumn>().Select(c => new ReportColumn { Name = c.ColumnName }).ToList();

            var result = new DataTable(source == null ? "Reporte" : source.TableName) { Locale = CultureInfo.CurrentCulture };
            foreach (var column in columns)
            {
                string header = string.IsNullOrEmpty(column.Header) ? column.Name : column.Header;
                string unique = header;
                for (int n = 2; result.Columns.Contains(unique); n++)
                    unique = header + " " + n.ToString(CultureInfo.InvariantCulture);
                result.Columns.Add(unique, typeof(string));
            }
            if (source == null)
                return result;

            foreach (var column in columns)
                if (!source.Columns.Contains(column.Name))
                    throw new InvalidOperationException("The report column '" + column.Name + "' is not in the data source '" + source.TableName + "'.");

            foreach (DataRow row in source.Rows)
            {
                if (row.RowState == DataRowState.Deleted)
                    continue;
                var values = new object[columns.Count];
                for (int i = 0; i < columns.Count; i++)
                    values[i] = Text(row[columns[i].Name], columns[i].Format);
                result.Rows.Add(values);
            }
            return result;
        }

        private DataTable SourceTable(IList<KeyValuePair<string, DataSet>> data)
        {
            if (data.Count == 0)
                return null;
            string source = (string)_document.Root.Attribute("DataSource");
            if (string.IsNullOrWhiteSpace(source))
                return data[0].Value.Tables.Count > 0 ? data[0].Value.Tables[0] : null;

            string dataName = source;
            string tableName = null;
            int dot = source.IndexOf('.');
            if (dot > 0)
            {
                dataName = source.Substring(0, dot);
                tableName = source.Substring(dot + 1);
            }
            foreach (var entry in data)
            {
                if (!string.Equals(entry.Key, dataName, StringComparison.OrdinalIgnoreCase))
                    continue;
                if (tableName == null)
                    return entry.Value.Tables.Count > 0 ? entry.Value.Tables[0] : null;
                if (entry.Value.Tables.Contains(tableName))
                    return entry.Value.Tables[tableName];
                throw new InvalidOperationException("The data set '" + dataName + "' has no table '" + tableName + "'.");
            }
            throw new InvalidOperationException("No data is registered under the name '" + dataName + "'.");
        }

        private static string Text(object value, string format)
        {
            if (value == null || value == DBNull.Value)
                return string.Empty;
            var formattable = value as IFormattable;
            if (formattable != null)
                return formattable.ToString(string.IsNullOrEmpty(format) ? null : format, CultureInfo.CurrentCulture);
            return value.ToString();
        }
    }
}
