namespace AlnoTo.Classes.Common
{
    /// <summary>
    /// One row of the Files grid: a file extension and how many items have it.
    /// </summary>
    public class SearchResult
    {
        private string _pFile;
        private int _pNumber;

        public string File
        {
            get { return _pFile; }
            set { _pFile = value; }
        }
        public int Number
        {
            get { return _pNumber; }
            set { _pNumber = value; }
        }
    }
}
