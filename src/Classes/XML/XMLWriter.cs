/*
 * Appends one block of ASCII XML, indented by three spaces, to a file. The block holds the nested
 * start elements, then the name/value elements inside them, then one closing tag per start
 * element.
 */
using System.Text;
using System.IO;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

namespace AlnoTo.Classes.XML
{
	public class XMLWriter
	{
		public void WriteXML (List<XMLStartElement> StartElements, List<XMLElement> Elements, string sFile)
		{
			bool bNew = !File.Exists(sFile);

			FileStream oFile = File.Open(sFile, FileMode.Append, FileAccess.Write, FileShare.Read);
			XmlTextWriter oXml = new XmlTextWriter(oFile, ASCIIEncoding.ASCII);

			try {
				oXml.Formatting = Formatting.Indented;
				oXml.Indentation = 3;
				// The XML declaration is written only when the file did not exist before opening.
				if (bNew) {
					oXml.WriteStartDocument();
				}

				foreach (XMLStartElement oStart in StartElements) {
					oXml.WriteStartElement(oStart.Name);
				}
				foreach (XMLElement oElement in Elements) {
					oXml.WriteElementString(oElement.Name, oElement.Value);
				}
				foreach (XMLStartElement oStart in StartElements) {
					oXml.WriteEndElement();
				}
			} finally {
				oXml.Close();
			}
		}
	}
}
