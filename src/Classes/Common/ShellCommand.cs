/*
 * Holds the working directory, command text and optional application name for a shell invocation;
 * it only stores them and runs nothing itself.
 */
namespace AlnoTo.Classes.Common
{
    public class ShellCommand
    {
        private string _pWorkingDir, _pCommand;
        /// <summary>
        /// Defaults to "" so the two-argument constructor leaves Application empty rather than
        /// null.
        /// </summary>
        private string _pApplication = "";

        public ShellCommand(string WorkingDir,string Command)
        {
            _pWorkingDir = WorkingDir;
            _pCommand = Command;
        }

        public ShellCommand(string WorkingDir,string Application, string Command)
        {
            _pWorkingDir = WorkingDir;
            _pApplication = Application;
            _pCommand = Command;
        }


        public string WorkingDir
        { 
            get { return _pWorkingDir; }
            set { _pWorkingDir = value; }    
        }
        public string Application
        {
            get { return _pApplication; }
            set { _pApplication = value; }
        }
        public string Command
        {
            get { return _pCommand; }
            set { _pCommand = value; }
        }
    
    }
}
