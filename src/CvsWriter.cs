/*
 * Writes the CSV export. The header row holds the two fixed columns, then the names of the ticked
 * client and body properties. Each measurement row follows in that same column order, with all
 * fields joined by semicolons.
 */
using System.Collections.Generic;
using System.Reflection;
using telmeren.Ikelo.Data;

namespace telmeren.Ikelo.DataExport
{
    /// <summary>
    /// The CSV (.txt) export: the same columns as HtmlWriter, separated by ";"; a ";" inside a client
    /// value becomes "," so the value stays one field.
    /// </summary>
    class CvsWriter : Writer
    {
        internal CvsWriter(string path, PropertyInfo[] properties) : base(path, properties)
        {
        }

        internal override void WriteHeader()
        {
            List<string> fields = new List<string> { "FileName", "Date Measurement" };
            foreach (PropertyInfo prop in clientParameters)
                fields.Add(prop.Name);
            foreach (PropertyInfo prop in bodyParameters)
                fields.Add(prop.Name);
            writer.WriteLine(string.Join(";", fields));
        }

        internal override void Write(Measurement m)
        {
            List<string> fields = new List<string> { m.FileName, m.DateCreated.ToShortDateString() };
            // Line breaks become spaces and ';' becomes ',', so each client value stays one field
            // on one line.
            foreach (PropertyInfo prop in clientParameters)
                fields.Add(prop.GetValue(m.Client, null).ToString().Replace("\r", " ").Replace("\n", " ").Replace(";", ","));
            // Each body value is cast to double and shown with one decimal in the current culture,
            // so 1685 becomes 1685.0.
            foreach (PropertyInfo prop in bodyParameters)
                fields.Add(((double)prop.GetValue(m.BodyDimensions, null)).ToString("F1"));
            writer.WriteLine(string.Join(";", fields));
        }
    }
}
