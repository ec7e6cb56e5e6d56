/*
 * Counts the lines of every class file in an EnvDTE project and writes the totals to the
 * statistics log. The project constructor gathers the class files through Analyse and stamps the
 * time. BuildReport then reads each file, sorts its lines into empty, XML doc, comment and code
 * counts, and calls Save, which hands the seven values to XMLWriter with the log path from
 * Setting. The serialization attributes and the parameterless constructor let XmlSerializer read
 * or write the class, and Schema and ToXml expose the log's XSD.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using AlnoTo.Classes.Common;
using System.Xml;
using System.Xml.Schema;
using System.Windows.Forms;
using AlnoTo.Classes.Debug;
using AlnoTo.Classes.XML;
using EnvDTE;
using System.IO;

namespace AlnoTo.Classes.Linecount
{
    [XmlRoot("Report")]
    public class Report
    {        
        private Analyse myAnalyse;
        /// <summary>
        /// Cached schema, loaded on first use of Schema.
        /// </summary>
        private XmlSchema _schema = null;
        private string _value;
        private string _pProject;
        private List<ClassFile> _pClassFiles;
        private int _pNumberOfClassFiles;
        /// <summary>
        /// The four line counters only grow: BuildReport adds to them, so running it twice on one
        /// instance doubles every count.
        /// </summary>
        private int _pNumberOfCommentLines;
        private int _pNumberOfXMLLines;
        private int _pNumberOfCodeLines;
        private int _pNumberOfEmptyLines;
        private DateTime _pAnalysedAt;

        /// <summary>
        /// XmlSerializer needs a public parameterless constructor. On an instance built this way
        /// ClassFiles stays null, so BuildReport throws unless it is set first.
        /// </summary>
        public Report()
        {

            
        }
        /// <summary>
        /// Line counts stay zero until BuildReport runs. AnalysedAt records when the file list was
        /// gathered, not when lines were counted.
        /// </summary>
        public Report(EnvDTE.Project project)
        {
            myAnalyse = new Analyse();
            myAnalyse.ScanItems(project.ProjectItems);
            _pNumberOfClassFiles = myAnalyse.ClassFilesList.Count;
            _pClassFiles = myAnalyse.ClassFilesList;
            _pProject = project.Name;
            _pAnalysedAt = DateTime.Now;

        }
        /// <summary>
        /// Save the report to the log file
        /// </summary>
        public void Save()
        {
            try
            {
                List<XMLStartElement> startElements = new List<XMLStartElement>();
                startElements.Add(new XMLStartElement("Report"));
                List<XMLElement> xmlElements = new List<XMLElement>();
                xmlElements.Add(new XMLElement("NumberOfClassFiles", NumberOfClassFiles.ToString()));
                xmlElements.Add(new XMLElement("NumberOfCodeLines", NumberOfCodeLines.ToString()));
                xmlElements.Add(new XMLElement("NumberOfCommentLines", NumberOfCommentLines.ToString()));
                xmlElements.Add(new XMLElement("NumberOfEmptyLines", NumberOfEmptyLines.ToString()));
                xmlElements.Add(new XMLElement("NumberOfXMLLines", NumberOfXMLLines.ToString()));
                xmlElements.Add(new XMLElement("Project", Project.ToString()));
                // DateTime.ToString uses the current culture, so the stored timestamp's format
                // depends on the machine's regional settings.
                xmlElements.Add(new XMLElement("AnalysedAt", AnalysedAt.ToString()));
                XMLWriter writer = new XMLWriter();
                writer.WriteXML(startElements, xmlElements, Setting.GetLogFile());
            }
            catch (Exception)
            {
                throw;
            }
        }
        public XmlSchema Schema
        {
            get
            {
                

                    // The schema file is read once and reused; if it is missing, the first access
                    // throws.
                    if (_schema != null)
                        return _schema;

                    // The schema ships in the LogFiles folder beside the add-in's assembly.
                    using (XmlTextReader reader = new XmlTextReader(Path.Combine(Path.GetDirectoryName(new Uri(typeof(Report).Assembly.CodeBase).LocalPath), "LogFiles", "StatisticsLog.xsd")))
                        _schema = XmlSchema.Read(reader, null);

                    return _schema;
                    
                
            }
            set
            {

            }
        }

        /// <summary>
        /// Builds a one-element document whose root sits in the schema's target namespace, so
        /// calling it loads the XSD.
        /// </summary>
        public XmlDocument ToXml()
        {
            //Create new Document
            XmlDocument doc = new XmlDocument();

            // Create xml declaration 
            XmlDeclaration xmldecl = doc.CreateXmlDeclaration("1.0", "UTF-8", "yes");

            // Create new element
            XmlElement elem = doc.CreateElement(null, "root", Schema.TargetNamespace);
            elem.InnerText = _value;

            // Append
            doc.AppendChild(xmldecl);
            // The declaration is appended before the root element because an XML declaration must
            // be the document's first node.
            doc.AppendChild(elem);

            //Return the new xmldocument
            return doc;
        }
        /// <summary>
        /// List of ALL the Classfiles in our project
        /// </summary>
        [XmlIgnore]
        public List<ClassFile> ClassFiles
        {

          // Marked XmlIgnore so the per-file list is left out when the report is serialized.
          get { return _pClassFiles; }
          set { _pClassFiles = value; }
        }
        [XmlElement("Project")]
        public string Project
        {
            get { return _pProject; }
            set { _pProject = value; }
        }
        [XmlElement("NumberOfClassFiles")]
        public int NumberOfClassFiles
        {
            get { return _pNumberOfClassFiles; }
            set { _pNumberOfClassFiles = value; }
        }
        [XmlElement("NumberOfCommentLines")]
        public int NumberOfCommentLines
        {
            get { return _pNumberOfCommentLines; }
            set { _pNumberOfCommentLines = value; }
        }
        [XmlElement("NumberOfXMLLines")]
        public int NumberOfXMLLines
        {
            get { return _pNumberOfXMLLines; }
            set { _pNumberOfXMLLines = value; }
        }
        [XmlElement("NumberOfCodeLines")]
        public int NumberOfCodeLines
        {
            get { return _pNumberOfCodeLines; }
            set { _pNumberOfCodeLines = value; }
        }
        [XmlElement("NumberOfEmptyLines")]
        public int NumberOfEmptyLines
        {
            get { return _pNumberOfEmptyLines; }
            set { _pNumberOfEmptyLines = value; }
        }
        [XmlElement("AnalysedAt")]
        public DateTime AnalysedAt
        {
            get { return _pAnalysedAt; }
            set { _pAnalysedAt = value; }
        }
        /// <summary>
        /// Build the report
        /// </summary>
        /// <param name="Bar">Bar to set</param>
        /// <param name="lblStatus">Label to output status</param>
        public void BuildReport(ref ToolStripProgressBar Bar, ref ToolStripStatusLabel lblStatus)
        {
            string sLine = "";

            // ClassFiles must be set, and only the project constructor sets it.
            foreach (ClassFile file in ClassFiles)
            {
                StreamReader reader = new StreamReader(file.File);
                while (!reader.EndOfStream)
                {
                    sLine = reader.ReadLine();
                    sLine = sLine.Trim();
                    if (sLine.Length == 0) NumberOfEmptyLines += 1;
                    else if (sLine.StartsWith("///"))
                        NumberOfXMLLines += 1;
                    else if (sLine.StartsWith("//"))
                        NumberOfCommentLines += 1;
                    else
                        NumberOfCodeLines += 1;

                    sLine = "";
                }
                // Closes the file before the next one is opened.
                reader.Dispose();
            }
            // Totals are saved once, after every file has been counted.
            Save();

        }

    }
    
}
