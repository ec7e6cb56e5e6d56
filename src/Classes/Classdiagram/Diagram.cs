using EnvDTE;

namespace AlnoTo.Classes.Classdiagram
{
    /// <summary>
    /// Classdiagram (.cd) represention
    /// </summary>
    public class Diagram
    {
        private string _pName;
        private string _pFile;
        private ProjectItem _pDiagramItem;

        /// <summary>
        /// The name of the diagram
        /// </summary>
        public string Name
        {
            get { return _pName; }
            set { _pName = value; }
        }
        /// <summary>
        /// The full path to the diagram
        /// </summary>
        public string File
        {
            get { return _pFile; }
            set { _pFile = value; }
        }
        /// <summary>
        /// Get or set the project item for the diagram
        /// also set's the name and the file.
        /// </summary>
        public EnvDTE.ProjectItem DiagramItem
        {
            get { return _pDiagramItem; }
            set
            {
                _pDiagramItem = value;
                Name = DiagramItem.Name;
                File = DiagramItem.get_FileNames(0);
            }
        }
    }
}
