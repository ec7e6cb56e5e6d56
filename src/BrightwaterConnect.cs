using System;
using Extensibility;
using EnvDTE;
using EnvDTE80;

namespace AlnoTo
{
    /// <summary>The object for implementing an Add-in.</summary>
    /// <seealso class='IDTExtensibility2' />
    public class BrightwaterConnect : IDTExtensibility2, IDTCommandTarget
    {
        private Window m_toolWin;
        private Window _SettingsWin;
        private Window _SandcastleWin;
        private Window _ClassdiagramWin;
        private Window _StatisticsWin;
        private Window _QuicklaunchWin;
        private DTE2 _applicationObject;
        private AddIn _addInInstance;
        private Microsoft.VisualStudio.CommandBars.CommandBarPopup _menu;

        public BrightwaterConnect() { }

        private void CreateMenuItems(ext_ConnectMode connectMode)
        {
            object[] contextGUIDS = new object[] { };
            object oMissing = System.Type.Missing;
            Microsoft.VisualStudio.CommandBars.CommandBar toolsCommandBar = ((Microsoft.VisualStudio.CommandBars.CommandBars)_applicationObject.CommandBars)["Tools"];
            // A new popup is added at position 2 of the Tools bar every time this runs, including
            // in the AfterStartup case where no commands are attached to it, so OnDisconnection
            // removes it again.
            Microsoft.VisualStudio.CommandBars.CommandBarPopup mycommandBarPopup = _menu = (Microsoft.VisualStudio.CommandBars.CommandBarPopup)toolsCommandBar.Controls.Add(Microsoft.VisualStudio.CommandBars.MsoControlType.msoControlPopup, oMissing, oMissing, 2, oMissing);
            mycommandBarPopup.Caption = "brightwater.example";

            if (connectMode == ext_ConnectMode.ext_cm_Startup)
            {
                try
                {
                    Commands2 commands = (Commands2)_applicationObject.Commands;
                    // Named commands persist in the host, so those of an earlier startup are
                    // removed before they are added again.
                    foreach (string name in new string[] { "Settings", "Sandcastle", "Classdiagram", "Statistics", "Quicklaunch", "CodeSnippetsPlus", "Copyright" })
                        try { commands.Item(_addInInstance.ProgID + "." + name, 0).Delete(); }
                        catch (System.ArgumentException) { }
                    // The numeric argument after true selects the built-in icon for the command;
                    // the status flags are added as integers because AddNamedCommand2 takes an
                    // int.
                    Command Settings = commands.AddNamedCommand2(_addInInstance, "Settings",
                    "Brightwater settings", "Used settings",
                    true, 642, ref contextGUIDS,
                    (int)vsCommandStatus.vsCommandStatusSupported + (int)vsCommandStatus.vsCommandStatusEnabled,
                    (int)vsCommandStyle.vsCommandStylePictAndText, vsCommandControlType.vsCommandControlTypeButton);

                    Command Sandcastle = commands.AddNamedCommand2(_addInInstance, "Sandcastle",
                    "Sandcastle", "Create helpfiles from your dll's", true, 591, ref contextGUIDS,
                    (int)vsCommandStatus.vsCommandStatusSupported + (int)vsCommandStatus.vsCommandStatusEnabled,
                    (int)vsCommandStyle.vsCommandStylePictAndText, vsCommandControlType.vsCommandControlTypeButton);

                    Command Classdiagram = commands.AddNamedCommand2(_addInInstance, "Classdiagram",
                    "Classdiagram export", "Create helpfiles from your dll's", true, 43, ref contextGUIDS,
                    (int)vsCommandStatus.vsCommandStatusSupported + (int)vsCommandStatus.vsCommandStatusEnabled,
                    (int)vsCommandStyle.vsCommandStylePictAndText, vsCommandControlType.vsCommandControlTypeButton);

                    Command Statistics = commands.AddNamedCommand2(_addInInstance, "Statistics",
                    "Statistics analyse", "Statistics of you solution", true, 17, ref contextGUIDS,
                    (int)vsCommandStatus.vsCommandStatusSupported + (int)vsCommandStatus.vsCommandStatusEnabled,
                    (int)vsCommandStyle.vsCommandStylePictAndText, vsCommandControlType.vsCommandControlTypeButton);

                    Command Quicklaunch = commands.AddNamedCommand2(_addInInstance, "Quicklaunch",
                    "Quicklaunch", "Quicklaunch solution", true, 144, ref contextGUIDS,
                    (int)vsCommandStatus.vsCommandStatusSupported + (int)vsCommandStatus.vsCommandStatusEnabled,
                    (int)vsCommandStyle.vsCommandStylePictAndText, vsCommandControlType.vsCommandControlTypeButton);

                    Command CodeSnippetsPlus = commands.AddNamedCommand2(_addInInstance, "CodeSnippetsPlus",
                    "CodeSnippets++", "Execute snippet functions on this document", true, 144, ref contextGUIDS,
                    (int)vsCommandStatus.vsCommandStatusSupported + (int)vsCommandStatus.vsCommandStatusEnabled,
                    (int)vsCommandStyle.vsCommandStylePictAndText, vsCommandControlType.vsCommandControlTypeButton);
                    // Bindings set a global keyboard shortcut for the command.
                    CodeSnippetsPlus.Bindings = "Global::Ctrl+Shift+c";

                    Command Copyright = commands.AddNamedCommand2(_addInInstance, "Copyright",
                    "Copyright", "Inserts copyright", true, 144, ref contextGUIDS,
                    (int)vsCommandStatus.vsCommandStatusSupported + (int)vsCommandStatus.vsCommandStatusEnabled,
                    (int)vsCommandStyle.vsCommandStylePictAndText, vsCommandControlType.vsCommandControlTypeButton);
                    Copyright.Bindings = "Global::Ctrl+Shift+f";
                    // Only four commands get menu entries, at positions 1 to 4 of the popup; the
                    // rest are reached by name or shortcut.
                    Settings.AddControl(mycommandBarPopup.CommandBar, 1);
                    Sandcastle.AddControl(mycommandBarPopup.CommandBar, 2);
                    Classdiagram.AddControl(mycommandBarPopup.CommandBar, 3);
                    Statistics.AddControl(mycommandBarPopup.CommandBar, 4);
                }
                catch (System.Exception e)
                {
                    // Any other failure stops the remaining registrations and is only logged.
                    Classes.Debug.DebugLog.Log("Connect", "76", e.Message);
                }
            }
        }

        /// <summary>Implements the OnConnection method of the IDTExtensibility2 interface. Receives notification that the Add-in is being loaded.</summary>
        /// <param term='application'>Root object of the host application.</param>
        /// <param term='connectMode'>Describes how the Add-in is being loaded.</param>
        /// <param term='addInInst'>Object representing this Add-in.</param>
        /// <seealso class='IDTExtensibility2' />
        public void OnConnection(object application, ext_ConnectMode connectMode, object addInInst, ref Array custom)
        {
            _applicationObject = (DTE2)application;
            _addInInstance = (AddIn)addInInst;

            object[] contextGUIDS;

            // In UISetup the Tools menu is only looked up by its localized caption; the result is
            // not used further.
            if (connectMode == ext_ConnectMode.ext_cm_UISetup)
            {
                contextGUIDS = new object[] { };

                string resourceName;
                System.Resources.ResourceManager resourceManager;
                System.Globalization.CultureInfo cultureInfo;
                string resourceName2;

                try
                {
                    resourceManager = new System.Resources.ResourceManager("AlnoTo.CommandBar", System.Reflection.Assembly.GetExecutingAssembly());
                    cultureInfo = new System.Globalization.CultureInfo(_applicationObject.LocaleID);
                    // The resource key is the two-letter language code followed by "Tools", for
                    // example "de" gives "deTools".
                    resourceName2 = cultureInfo.TwoLetterISOLanguageName + "Tools";
                    resourceName = resourceManager.GetString(resourceName2);
                }
                catch
                {
                    //We tried to find a localized version of the word Tools, but one was not found.
                    //  Default to the en-US word, which may work for the current culture.
                    resourceName = "Tools";
                }

                Microsoft.VisualStudio.CommandBars.CommandBar commandBar = ((Microsoft.VisualStudio.CommandBars.CommandBars)_applicationObject.CommandBars)["MenuBar"];
                Microsoft.VisualStudio.CommandBars.CommandBarControl commandBarControl = commandBar.Controls[resourceName];
                Microsoft.VisualStudio.CommandBars.CommandBarPopup commandBarPopup = (Microsoft.VisualStudio.CommandBars.CommandBarPopup)commandBarControl;
            }

            // Menu commands and tool windows are built on both normal startup and later loading,
            // but CreateMenuItems only registers named commands in the Startup case.
            if (connectMode == ext_ConnectMode.ext_cm_AfterStartup || connectMode == ext_ConnectMode.ext_cm_Startup)
            {
                try
                {
                    CreateMenuItems(connectMode);
                }
                catch (System.ArgumentException theException)
                {
                    Classes.Debug.DebugLog.Log("connect", "154", theException.Message);
                }
                contextGUIDS = new object[] { };

                try
                {
                    // objTemp is reused for every window; CreateToolWindow2 fills it with the
                    // hosted control. A window that failed leaves objTemp null or the previous
                    // control, so its cast below gives null and that window is skipped.
                    object objTemp = null;
                    //Settings
                    PrepareAddInControl(ref _SettingsWin, "01", "Settings", ref objTemp);
                    Settings _SettingsCTRL = objTemp as Settings;
                    if (_SettingsCTRL != null) _SettingsCTRL.DTE = _applicationObject;

                    //Sandcastle
                    PrepareAddInControl(ref _SandcastleWin, "02", "Sandcastle", ref objTemp);
                    Sandcastle _SandcastleCTRL = objTemp as Sandcastle;
                    if (_SandcastleCTRL != null) _SandcastleCTRL.DTE = _applicationObject;

                    //Classdiagram
                    PrepareAddInControl(ref _ClassdiagramWin, "03", "Classdiagrams", ref objTemp);
                    Classdiagrams _ClassdiagramCTRL = objTemp as Classdiagrams;
                    if (_ClassdiagramCTRL != null) _ClassdiagramCTRL.DTE = _applicationObject;

                    //Statistics
                    PrepareAddInControl(ref _StatisticsWin, "04", "Statistics", ref objTemp);
                    Statistics _StatisticsCTRL = objTemp as Statistics;
                    if (_StatisticsCTRL != null) _StatisticsCTRL.DTE = _applicationObject;

                    //Quicklaunch
                    PrepareAddInControl(ref _QuicklaunchWin, "05", "Quicklaunch", ref objTemp);
                    Quicklaunch _QuicklaunchCTRL = objTemp as Quicklaunch;
                    if (_QuicklaunchCTRL != null) _QuicklaunchCTRL.DTE = _applicationObject;
                }
                catch (System.ArgumentException theException)
                {
                    Classes.Debug.DebugLog.Log("connect", "140", theException.Message);
                }
            }
        }

        private void PrepareAddInControl(ref EnvDTE.Window theWindow, string WinID, string WinName, ref object objTemp)
        {
            try
            {
                string p_WinName = "AlnoTo." + WinName;
                // The last two hex digits of the tool window GUID come from WinID, so "01" to "05"
                // give each window a distinct fixed GUID; reusing a WinID would make two windows
                // share one GUID.
                string p_WinID = "{2C73C576-6153-4a2d-82FE-9D54F4B6AD" + WinID + "}";

                //Get DLL
                System.Reflection.Assembly oAssembly = System.Reflection.Assembly.GetExecutingAssembly();
                Windows2 windows = (Windows2)_applicationObject.Windows;
                // The control type is loaded by full name "AlnoTo." + WinName from this
                // assembly's file, so WinName must equal the class name of the hosted control.
                theWindow = windows.CreateToolWindow2(_addInInstance, oAssembly.Location, p_WinName, WinName, p_WinID, ref objTemp);
                // Windows are created hidden at load; Exec only makes them visible on demand.
                theWindow.Visible = false;
            }
            catch (System.Exception e)
            {
                Classes.Debug.DebugLog.Log("Connect", "190", e.Message);
            }
        }

        /// <summary>Implements the OnDisconnection method of the IDTExtensibility2 interface. Receives notification that the Add-in is being unloaded.</summary>
        /// <param term='disconnectMode'>Describes how the Add-in is being unloaded.</param>
        /// <param term='custom'>Array of parameters that are host application specific.</param>
        /// <seealso class='IDTExtensibility2' />
        public void OnDisconnection(ext_DisconnectMode disconnectMode, ref Array custom)
        {
            if (_menu != null)
                _menu.Delete(System.Type.Missing);
        }

        /// <summary>Implements the OnAddInsUpdate method of the IDTExtensibility2 interface. Receives notification when the collection of Add-ins has changed.</summary>
        /// <param term='custom'>Array of parameters that are host application specific.</param>
        /// <seealso class='IDTExtensibility2' />		
        public void OnAddInsUpdate(ref Array custom)
        {
        }

        /// <summary>Implements the OnStartupComplete method of the IDTExtensibility2 interface. Receives notification that the host application has completed loading.</summary>
        /// <param term='custom'>Array of parameters that are host application specific.</param>
        /// <seealso class='IDTExtensibility2' />
        public void OnStartupComplete(ref Array custom)
        {
        }

        /// <summary>Implements the OnBeginShutdown method of the IDTExtensibility2 interface. Receives notification that the host application is being unloaded.</summary>
        /// <param term='custom'>Array of parameters that are host application specific.</param>
        /// <seealso class='IDTExtensibility2' />
        public void OnBeginShutdown(ref Array custom)
        {
        }

        /// <summary>Implements the QueryStatus method of the IDTCommandTarget interface. This is called when the command's availability is updated</summary>
        /// <param term='commandName'>The name of the command to determine state for.</param>
        /// <param term='neededText'>Text that is needed for the command.</param>
        /// <param term='status'>The state of the command in the user interface.</param>
        /// <param term='commandText'>Text requested by the neededText parameter.</param>
        /// <seealso class='Exec' />
        public void QueryStatus(string commandName, vsCommandStatusTextWanted neededText, ref vsCommandStatus status, ref object commandText)
        {
            // Only status queries that want no text are answered; every other command name leaves
            // status untouched.
            if (neededText == vsCommandStatusTextWanted.vsCommandStatusTextWantedNone)
            {
                if (commandName == "AlnoTo.Connect.Settings")
                {
                    status = vsCommandStatus.vsCommandStatusSupported | vsCommandStatus.vsCommandStatusEnabled;
                }
                else if (commandName == "AlnoTo.Connect.AlnoTo")
                {
                    status = vsCommandStatus.vsCommandStatusSupported | vsCommandStatus.vsCommandStatusEnabled;
                }
                else if (commandName == "AlnoTo.Connect.Sandcastle")
                {
                    status = vsCommandStatus.vsCommandStatusSupported | vsCommandStatus.vsCommandStatusEnabled;
                }
                else if (commandName == "AlnoTo.Connect.Classdiagram")
                {
                    status = vsCommandStatus.vsCommandStatusSupported | vsCommandStatus.vsCommandStatusEnabled;
                }
                else if (commandName == "AlnoTo.Connect.Statistics")
                {
                    status = vsCommandStatus.vsCommandStatusSupported | vsCommandStatus.vsCommandStatusEnabled;
                }
                else if (commandName == "AlnoTo.Connect.Quicklaunch")
                {
                    status = vsCommandStatus.vsCommandStatusSupported | vsCommandStatus.vsCommandStatusEnabled;
                }
                else if (commandName == "AlnoTo.Connect.CodeSnippetsPlus")
                {
                    // These two branches only answer the status; Exec runs their action.
                    status = vsCommandStatus.vsCommandStatusSupported | vsCommandStatus.vsCommandStatusEnabled;
                }
                else if (commandName == "AlnoTo.Connect.Copyright")
                {
                    status = vsCommandStatus.vsCommandStatusSupported | vsCommandStatus.vsCommandStatusEnabled;
                }

                else
                {
                }
            }
        }

        /// <summary>Implements the Exec method of the IDTCommandTarget interface. This is called when the command is invoked.</summary>
        /// <param term='commandName'>The name of the command to execute.</param>
        /// <param term='executeOption'>Describes how the command should be run.</param>
        /// <param term='varIn'>Parameters passed from the caller to the command handler.</param>
        /// <param term='varOut'>Parameters passed from the command handler to the caller.</param>
        /// <param term='handled'>Informs the caller if the command was handled or not.</param>
        /// <seealso class='Exec' />
        public void Exec(string commandName, vsCommandExecOption executeOption, ref object varIn, ref object varOut, ref bool handled)
        {
            // handled starts false so that only the DoDefault option reports the command as
            // handled.
            handled = false;
            if (executeOption == vsCommandExecOption.vsCommandExecOptionDoDefault)
            {
                switch (commandName)
                {
                    case "AlnoTo.Connect.Settings":
                        bool _visib;
                        // When the window is null the flag is set to true so the next line skips
                        // it, avoiding a null dereference if creating the window failed.
                        if (_SettingsWin != null) _visib = _SettingsWin.Visible; else _visib = true;
                        if (!_visib) _SettingsWin.Visible = true;
                        handled = true;
                        break;
                    case "AlnoTo.Connect.Sandcastle":
                        bool _visib_Sandcastle;
                        if (_SandcastleWin != null) _visib_Sandcastle = _SandcastleWin.Visible; else _visib_Sandcastle = true;
                        if (!_visib_Sandcastle) _SandcastleWin.Visible = true;
                        handled = true;
                        break;
                    case "AlnoTo.Connect.Classdiagram":
                        bool _visib_Classdiagrams;
                        if (_ClassdiagramWin != null) _visib_Classdiagrams = _ClassdiagramWin.Visible; else _visib_Classdiagrams = true;
                        if (!_visib_Classdiagrams) _ClassdiagramWin.Visible = true;
                        handled = true;
                        break;
                    case "AlnoTo.Connect.Statistics":
                        bool _visib_Statistics;
                        if (_StatisticsWin != null) _visib_Statistics = _StatisticsWin.Visible; else _visib_Statistics = true;
                        if (!_visib_Statistics) _StatisticsWin.Visible = true;
                        handled = true;
                        break;
                    case "AlnoTo.Connect.Quicklaunch":
                        bool _visib_Quicklaunch;
                        if (_QuicklaunchWin != null) _visib_Quicklaunch = _QuicklaunchWin.Visible; else _visib_Quicklaunch = true;
                        if (!_visib_Quicklaunch) _QuicklaunchWin.Visible = true;
                        handled = true;
                        break;
                    case "AlnoTo.Connect.CodeSnippetsPlus":
                        TranslatePowerSnippetsFunctions();
                        handled = true;
                        break;
                    case "AlnoTo.Connect.Copyright":
                        InsertCopyright();
                        handled = true;
                        break;
                    // Unknown command names are still reported as handled.
                    default:
                        handled = true;
                        break;
                }
            }
        }
        public void InsertCopyright()
        {
            // With no active document nothing is inserted; otherwise the configured
            // "CodeCopyright" setting replaces the current selection.
            if (_applicationObject.ActiveDocument != null)
                ((TextSelection)_applicationObject.ActiveDocument.Selection).Text = Classes.Common.Setting.GetSettingValue("CodeCopyright");
        }
        public void TranslatePowerSnippetsFunctions()
        {
            //Get active document, if one is open
            if (_applicationObject.ActiveDocument == null)
                return;
            string file = _applicationObject.ActiveDocument.FullName;

            //Save the document
            _applicationObject.ActiveDocument.Save(file);

            //Load in document for replacing snippet functions
            string filedata = "";
            try
            {
                using (System.IO.StreamReader sr = new System.IO.StreamReader(file))
                    filedata = sr.ReadToEnd();

                //Change now
                filedata = filedata.Replace("$Now$", System.DateTime.Now.ToString());

                filedata = filedata.Replace("$Me$", "John Doe");
                filedata = filedata.Replace("$MeID$", "1");

                //Save doc
                using (System.IO.StreamWriter sw = new System.IO.StreamWriter(file))
                    sw.Write(filedata);
            }
            catch (System.Exception e)
            {
                Classes.Debug.DebugLog.Log("connect", "391", e.Message);
            }
        }
        public void WriteToTaskFile()
        {
            string file = "";
        }
    }
}
