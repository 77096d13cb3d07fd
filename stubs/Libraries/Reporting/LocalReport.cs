// Stand-in for Microsoft.Reporting.WinForms' LocalReport and its parameter types (ReportViewer's
// local processing). It reads the parameters a .rdlc (RDL XML, any RDL namespace) declares, keeps
// their values, refuses names the report does not declare, and renders the values as a plain PDF.
// The report's layout (tables, text boxes, expressions) is not processed.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Microsoft.Reporting.WinForms
{
    public class ReportParameter
    {
        public ReportParameter()
        {
            Values = new StringCollection();
        }

        public ReportParameter(string name)
            : this()
        {
            Name = name;
        }

        public string Name { get; set; }

        public StringCollection Values { get; }
    }

    public class ReportParameterInfo
    {
        internal ReportParameterInfo(string name, IList<string> values)
        {
            Name = name;
            Values = values;
        }

        public string Name { get; }

        public IList<string> Values { get; }
    }

    public class ReportParameterInfoCollection : ReadOnlyCollection<ReportParameterInfo>
    {
        internal ReportParameterInfoCollection(IList<ReportParameterInfo> list)
            : base(list)
        {
        }
    }

    public class LocalReport
    {
        private string reportPath;

        // Declared names in the order of the .rdlc, and their current values; null until the
        // definition is read.
        private List<string> names;
        private Dictionary<string, List<string>> values;

        public string ReportPath
        {
            get
            {
                return reportPath;
            }
            set
            {
                // The file is read when parameters are first needed, not here. Setting the same
                // path again keeps the values.
                if (value == reportPath)
                {
                    return;
                }
                reportPath = value;
                names = null;
                values = null;
            }
        }

        public bool EnableExternalImages { get; set; }

        // Returns a snapshot: later changes to the report do not show in a collection already
        // returned.
        public ReportParameterInfoCollection GetParameters()
        {
            Load();
            var list = names.Select(n => new ReportParameterInfo(n, values[n].ToList().AsReadOnly())).ToList();
            return new ReportParameterInfoCollection(list);
        }

        public void SetParameters(ReportParameter parameter)
        {
            SetParameters(new[] { parameter });
        }

        public void SetParameters(IEnumerable<ReportParameter> parameters)
        {
            Load();
            var list = parameters.ToList();
            foreach (var parameter in list)
            {
                if (parameter.Name == null || !values.ContainsKey(parameter.Name))
                {
                    throw new ArgumentException("An attempt was made to set a report parameter '" + parameter.Name + "' that is not defined in this report.");
                }
            }
            foreach (var parameter in list)
            {
                values[parameter.Name] = parameter.Values.Cast<string>().ToList();
            }
        }

        public byte[] Render(string format)
        {
            if (!string.Equals(format, "PDF", StringComparison.OrdinalIgnoreCase))
            {
                throw new NotSupportedException("This stand-in renders only PDF, not " + format + ".");
            }
            return PdfText.Write(GetLines());
        }

        // The report's file name, then one "Name: value" line per parameter (several values joined
        // with ", "); values holding line breaks go on several lines. Shared by the viewer, its
        // printout and the PDF.
        internal List<string> GetLines()
        {
            Load();
            var lines = new List<string> { Path.GetFileName(reportPath) };
            foreach (var name in names)
            {
                string line = name + ": " + string.Join(", ", values[name]);
                lines.AddRange(line.Replace("\r\n", "\n").Split('\n'));
            }
            return lines;
        }

        private void Load()
        {
            if (values != null)
            {
                return;
            }
            if (string.IsNullOrEmpty(reportPath))
            {
                throw new InvalidOperationException("The report definition for the local report has not been specified.");
            }

            // A relative path is taken from the program's folder; a missing file throws
            // FileNotFoundException here.
            string fullPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, reportPath);
            XDocument document = XDocument.Load(fullPath);

            var loadedNames = new List<string>();
            var loadedValues = new Dictionary<string, List<string>>();
            var declared = Children(Children(new[] { document.Root }, "ReportParameters"), "ReportParameter");
            foreach (XElement parameter in declared)
            {
                string name = (string)parameter.Attribute("Name");
                var defaults = Children(Children(Children(new[] { parameter }, "DefaultValue"), "Values"), "Value");
                loadedNames.Add(name);
                loadedValues[name] = defaults.Select(v => v.Value).ToList();
            }
            names = loadedNames;
            values = loadedValues;
        }

        // Child elements by local name, whatever the RDL namespace.
        private static IEnumerable<XElement> Children(IEnumerable<XElement> parents, string localName)
        {
            return parents.SelectMany(p => p.Elements()).Where(e => e.Name.LocalName == localName);
        }
    }
}
