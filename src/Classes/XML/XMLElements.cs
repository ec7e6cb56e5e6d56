/*
 * Two plain holders for XML output: XMLStartElement carries only an element name, XMLElement a
 * name and a text value. Both take their values in the constructor, expose them as settable
 * properties and store the strings as given, without checks.
 */
using System.Xml.XPath;
using AlnoTo.Classes.Debug;

namespace AlnoTo.Classes.XML
{
    public class XMLStartElement
    {
        private string _pName;

        public XMLStartElement(string Name) 
        {
            this._pName = Name;
        }


        public string Name
        {
            get { return _pName; }
            set { _pName = value;}
        }
    }

    public class XMLElement
    {
        private string _pName;
        private string _pValue;

        public XMLElement(string Name, string Value)
        {
            this._pName = Name;
            this._pValue = Value;
        }

        public string Name
        {
            get { return _pName; }
            set { _pName = value; }
        }


        public string Value
        {
            get { return _pValue; }
            set { _pValue = value; }
        }
    }




}
