// Stand-in for ComponentOne's report engine (C1.C1Report), which is not served here. It is no
// renderer: Load reads a plain report-definition XML (its format is in README.md), and a report
// renders as plain lines: its fields' text, then its recordset's rows.
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace C1.C1Report
{
    public enum FileFormatEnum
    {
        Excel
    }

    public class DataSource
    {
        public string ConnectionString { get; set; }
        public object Recordset { get; set; }
    }

    public class Field
    {
        public string Name { get; set; }
        public string Text { get; set; }
        public object Tag { get; set; }
        public C1Report Subreport { get; set; }
    }

    public class Section
    {
        public List<Field> Fields { get; } = new List<Field>();
    }

    public class C1Report
    {
        public object Tag { get; set; }
        public DataSource DataSource { get; } = new DataSource();
        public List<Section> Sections { get; } = new List<Section>();

        public void Load(string fileName, string reportName)
        {
            Load(XDocument.Load(fileName).Root, reportName);
        }

        private void Load(XElement reports, string reportName)
        {
            XElement report = reports.Elements("Report").FirstOrDefault(r => (string)r.Attribute("Name") == reportName);
            if (report == null)
                throw new KeyNotFoundException("No report '" + reportName + "' in the report definition.");
            Tag = (string)report.Attribute("Tag");
            Sections.Clear();
            foreach (XElement section in report.Elements("Section"))
            {
                Section objSection = new Section();
                foreach (XElement field in section.Elements("Field"))
                {
                    Field objField = new Field { Name = (string)field.Attribute("Name"), Text = field.Value, Tag = (string)field.Attribute("Tag") };
                    if (field.Attribute("Subreport") != null)
                    {
                        objField.Subreport = new C1Report();
                        objField.Subreport.Load(reports, (string)field.Attribute("Subreport"));
                    }
                    objSection.Fields.Add(objField);
                }
                Sections.Add(objSection);
            }
        }

        /// <summary>
        /// Fields whose names start with "__" carry settings, not text, and are not shown.
        /// </summary>
        internal IEnumerable<string> RenderLines()
        {
            foreach (Field field in Sections.SelectMany(s => s.Fields).Where(f => !f.Name.StartsWith("__")))
            {
                if (field.Text != "")
                    yield return field.Text;
                if (field.Subreport != null)
                    foreach (string line in field.Subreport.RenderLines())
                        yield return "    " + line;
            }
            DataTable table = DataSource.Recordset as DataTable;
            if (table == null)
                yield break;
            yield return string.Join("\t", table.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
            foreach (DataRow row in table.Rows)
                yield return string.Join("\t", row.ItemArray);
        }

        /// <summary>
        /// Writes the rendered lines as tab-separated text, which Excel opens as a sheet.
        /// </summary>
        public void RenderToFile(string fileName, FileFormatEnum format)
        {
            File.WriteAllLines(fileName, RenderLines());
        }
    }
}
