/*
 * Appends one line per call, formatted "time:class:line:message", to the debug file path held in
 * the registry, reopening the file each time; any failure is rethrown to the caller.
 */
using System;
using AlnoTo.Classes.Common;
using System.IO;

namespace AlnoTo.Classes.Debug
{
    public static class DebugLog
    {
        public static void Log(string sClass, string sLine, string sLogLine)
        {
            try
            {
                StreamWriter sw = new StreamWriter(Setting.GetDebugFile(), true);
                sw.WriteLine(string.Format("{0}:{1}:{2}:{3}",DateTime.Now.ToString(),sClass,sLine,sLogLine));
                sw.Dispose();
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
