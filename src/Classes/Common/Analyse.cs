/*
 * Walks a project's item tree depth-first, sorting items by the text after their last dot into
 * class-diagram ("cd"), library ("dll") and C# ("cs") lists and counting every non-folder item per
 * such suffix. The constructor separately loads the XML settings file whose path Setting reads
 * from the registry, when that file exists. ScanItems never clears its lists or counts, so
 * repeated calls accumulate.
 */
using System;
using System.Collections.Generic;
using EnvDTE;
using System.IO;
using System.Xml;
using AlnoTo.Classes.Debug;
using AlnoTo.Classes.XML;
using AlnoTo.Classes.SandCastle;
using AlnoTo.Classes.Linecount;
using AlnoTo.Classes.Classdiagram;

namespace AlnoTo.Classes.Common
{
    // This class scans the project items
    internal class Analyse
    {
        #region private
        private List<SearchResult> searchResultsObj = new List<SearchResult>();
        #endregion private

        #region public
        /// <summary>
        /// Keys are the case-sensitive suffix text; "Main.cs" and "Form.Designer.cs" both count
        /// under "cs", while a name without a dot counts under the whole name.
        /// </summary>
        public Dictionary<string, int> searchResults = new Dictionary<string, int>();
        #endregion public

        private List<Diagram> ClassDiagrams = new List<Diagram>();
        private List<Library> Libraries = new List<Library>();
        private List<ClassFile> ClassFiles = new List<ClassFile>();

        private XmlDocument SettingFile = new XmlDocument();

        public Analyse()
        {
            // A missing or empty path leaves SettingFile as an empty document.
            if (Setting.GetSettingFile() != null && File.Exists(Setting.GetSettingFile()))
            {
                // A null resolver keeps Load from fetching external DTDs or entities the file
                // refers to.
                SettingFile.XmlResolver = null;
                SettingFile.Load(Setting.GetSettingFile());
            }
        }

        public List<Diagram> DiagramsList
        {
            get { return ClassDiagrams; }
        }
        public List<Library> LibrariesList
        {
            get { return Libraries; }
        }

        public List<ClassFile> ClassFilesList
        {
            get { return ClassFiles; }
        }

        public void ScanItems(ProjectItems myItems)
        {
            if (myItems.Count == 0) return;

            string FilesItem;
            string[] FilesParts;
            char[] splitter = { '.' };
            int cnt = 0;

            Diagram Diagram_;
            Library Library_;
            ClassFile ClassFile_;

            foreach (ProjectItem myItem in myItems)
            {
                // Child items are scanned before the item itself, so nested files appear in the
                // lists ahead of their parent; any exception from one item is logged and the loop
                // moves on to the next.
                try
                {
                    // scan the child items first
                    if (myItem.ProjectItems != null && myItem.ProjectItems.Count > 0) ScanItems(myItem.ProjectItems);
                        
                    // Folders are not counted as files.
                    if (myItem.Kind != Constants.vsProjectItemKindPhysicalFolder) // exclude folders
                    {
                        FilesParts = myItem.Name.Split(splitter);
                        // Last element after splitting on '.', e.g. "Setup.Config.dll" gives
                        // "dll"; upper-case suffixes such as "CS" match no case below but are
                        // still counted.
                        FilesItem = FilesParts[FilesParts.Length - 1];

                        switch (FilesItem)
                        {
                            case "cd":
                                Diagram_ = new Diagram();
                                Diagram_.DiagramItem = myItem;
                                ClassDiagrams.Add(Diagram_);
                                break;
                            case "dll":
                                Library_ = new Library();
                                Library_.LibItem = myItem;
                                Libraries.Add(Library_);
                                break;
                            case "cs":
                                ClassFile_ = new ClassFile();
                                ClassFile_.ClassFileItem = myItem;
                                ClassFiles.Add(ClassFile_);
                                break;
                        }

                        if (searchResults.TryGetValue(FilesItem, out cnt))
                        {
                            searchResults[FilesItem]++;
                        }
                        else
                        {
                            searchResults.Add(FilesItem, 1);
                        }
                    }
                }
                catch (Exception ex)
                {
                    DebugLog.Log("Analyse", "115", ex.Message);
                }
            }
        }
    }
}
