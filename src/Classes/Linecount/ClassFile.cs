using System.Xml.Serialization;
using System.Xml.Schema;
using EnvDTE;

namespace AlnoTo.Classes.Linecount
{
    /// <summary>
    /// Classfile represention
    /// </summary>
    public class ClassFile
    {
        private string _pName;
        private string _pFile;
        private ProjectItem _pClassFileItem;

        /// <summary>
        /// The name of the ClassFile
        /// </summary>
        public string Name
        {
            get { return _pName; }
            set { _pName = value; }
        }
        /// <summary>
        /// The full path to the ClassFile
        /// </summary>
        public string File
        {
            get { return _pFile; }
            set { _pFile = value;}
        }
        /// <summary>
        /// Get or set the project item for the classfile
        /// also set's the name and the file.
        /// </summary>
        public EnvDTE.ProjectItem ClassFileItem
        {
            get { return _pClassFileItem; }
            // Setting the item also overwrites Name and File. The value must not be null. File
            // takes the entry returned by get_FileNames(0).
            set{
                _pClassFileItem = value;
                Name =ClassFileItem.Name;
                File = ClassFileItem.get_FileNames(0);
            }
        }
    }
}
