/*
 * Holder for a library's project item; LibItem only stores and returns it, with no other logic.
 */
using EnvDTE;

namespace AlnoTo.Classes.SandCastle
{
    /// <summary>
    /// Library (.dll) represention
    /// </summary>
    public class Library
    {
        private ProjectItem _pLibItem;

        public EnvDTE.ProjectItem LibItem
        {
            get { return _pLibItem; }
            set { _pLibItem = value; }
        }
    }
}
