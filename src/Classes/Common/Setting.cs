/*
 * Reads and writes string values under the current user's Software registry key for one fixed
 * company subkey, with named accessors for the settings-file, log-file and debug-file paths.
 * GetSettingValue opens the XML file named by the SETTINGSFILE value and returns the text of the
 * first element with the requested tag. Registry failures are logged through DebugLog and
 * swallowed rather than raised.
 */
using System;
using System.IO;
using System.Collections.Generic;
using Microsoft.Win32;
using System.Xml;
using System.Drawing;

namespace AlnoTo.Classes.Common
{
    using AlnoTo.Classes.Debug;

    public static class Setting
    {
        private static string GetKey(string Key)
        {
            // Stays "" when the subkey is missing or the value is not a string; becomes null when
            // the subkey exists but lacks the value.
            string ReturnValue = "";
            try
            {
                using (RegistryKey root = Registry.CurrentUser.OpenSubKey("Software", false))
                using (RegistryKey CompanySubKey = root.OpenSubKey("Overnight Software Solutions", false))
                {
                    if (CompanySubKey != null)
                        ReturnValue = (string)CompanySubKey.GetValue(Key);
                }
            }
            catch (Exception ex)
            {
                DebugLog.Log("Setting", "32", ex.Message);
            }

            return ReturnValue;
        }

        private static void SetKey(string Key,string Value)
        {
            try
            {
                using (RegistryKey root = Registry.CurrentUser.OpenSubKey("Software", false))
                using (RegistryKey CompanySubKey = root.OpenSubKey("Overnight Software Solutions", true))
                {
                    CompanySubKey.SetValue(Key, Value);
                    // Flush commits the change to the registry immediately rather than when the
                    // key is closed.
                    CompanySubKey.Flush();
                }

            }
            catch (Exception ex)
            {
                DebugLog.Log("Setting", "50",ex.Message);
            }
        }

        public static string GetSettingFile()
        {
            return Setting.GetKey("SETTINGSFILE");
        }

        public static void SetSettingFile(string FileName)
        {
            Setting.SetKey("SETTINGSFILE", FileName);
        }

        public static string GetLogFile()
        {
            return Setting.GetKey("LOGFILE");
        }

        public static string GetDebugFile()
        {
            return Setting.GetKey("DEBUGFILE");
        }

        public static void SetLogFile(string FileName)
        {
            Setting.SetKey("LOGFILE", FileName);
        }

        public static string GetSettingValue(string Key)
        {
            // file excsists?
            if (File.Exists(Setting.GetKey("SETTINGSFILE")))
            {
                XmlDocument SettingFile = new XmlDocument();
                SettingFile.XmlResolver = null;
                SettingFile.Load(Setting.GetKey("SETTINGSFILE"));
                // The file is parsed anew on every call; if no element has the tag, Item(0) is
                // null and the exception reaches the caller.
                return SettingFile.GetElementsByTagName(Key).Item(0).InnerText;
            }

            return "";
        }

        public static Color Color(int ColorID)
        {
            List<Color> colorList = new List<Color>();


            colorList.Add(System.Drawing.Color.Blue);
            colorList.Add(System.Drawing.Color.Brown);
            colorList.Add(System.Drawing.Color.Black);
            colorList.Add(System.Drawing.Color.Coral);
            colorList.Add(System.Drawing.Color.DarkBlue);
            colorList.Add(System.Drawing.Color.DarkCyan);
            colorList.Add(System.Drawing.Color.DarkGray);
            colorList.Add(System.Drawing.Color.DarkOrange);
            colorList.Add(System.Drawing.Color.DarkRed);
            colorList.Add(System.Drawing.Color.DarkSalmon);
            colorList.Add(System.Drawing.Color.DarkViolet);
            colorList.Add(System.Drawing.Color.DeepPink);
            colorList.Add(System.Drawing.Color.ForestGreen);
            colorList.Add(System.Drawing.Color.Fuchsia);
            colorList.Add(System.Drawing.Color.Indigo);

            // Only the upper bound is checked: Color(15) or Color(20) fall back to Blue at index
            // 0, while a negative ID throws.
            if (ColorID > colorList.Count - 1) ColorID = 0;

            return colorList[ColorID];
        }
    }
}
