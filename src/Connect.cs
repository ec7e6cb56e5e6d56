using System;
using System.Xml;
using System.Xml.XPath;
using System.Diagnostics;
using System.IO;
using System.Reflection;

using Microsoft.VisualStudio.CommandBars;

using Extensibility;

using EnvDTE;
using EnvDTE80;


namespace AlnoTo
{
    using AlnoTo.Classes.Classdiagram;
    using AlnoTo.Classes.Common;
    using AlnoTo.Classes.Debug;
    using AlnoTo.Classes.Linecount;
    using AlnoTo.Classes.SandCastle;
    using AlnoTo.Classes.XML;

        /// <summary>The object for implementing an Add-in.</summary>
        /// <seealso class='IDTExtensibility2' />
        public class Connect : IDTExtensibility2, IDTCommandTarget
        {
            /// <summary>Implements the constructor for the Add-in object. Place your initialization code within this method.</summary>
            public Connect()
            {
            }

            /// <summary>Implements the OnConnection method of the IDTExtensibility2 interface. Receives notification that the Add-in is being loaded.</summary>
            /// <param term='application'>Root object of the host application.</param>
            /// <param term='connectMode'>Describes how the Add-in is being loaded.</param>
            /// <param term='addInInst'>Object representing this Add-in.</param>
            /// <seealso class='IDTExtensibility2' />
            public void OnConnection(object application, ext_ConnectMode connectMode, object addInInst, ref Array custom)
            {
                // Both casts are required before anything else runs; every later step reads these
                // two fields, so a failure here stops the add-in from loading.
                _applicationObject = (DTE2)application;
                _addInInstance = (AddIn)addInInst;

                // Tool windows are created only on a normal or late load. During UI setup these
                // fields stay null, which is why Exec checks each window for null before showing
                // it.
                if (connectMode == ext_ConnectMode.ext_cm_AfterStartup || connectMode == ext_ConnectMode.ext_cm_Startup)
                {
                    try
                    {
                        // CreateToolWindow2 hands back the hosted control through this ref
                        // argument. It is reset to null after each window so the next cast never
                        // picks up the previous control.
                        object Init = null;
                        Assembly asm = Assembly.GetExecutingAssembly();

                        Windows2 windows2 = (Windows2)_applicationObject.Windows;

                        // The ProgID string must match the control's COM registration, and the
                        // GUID must stay stable and unique per window, because the host remembers
                        // window layout by that GUID.
                        _SettingsWin = windows2.CreateToolWindow2(_addInInstance, asm.Location, "AlnoTo.Settings", "Settings", "{2FAC27C7-2DD7-48ed-A30D-6E8C9CA062AE}",  ref Init);

                        // assign the DTE instance to the window
                        Settings SettingsContainer = (Settings)Init;
                        // The control has no other way to reach the IDE, so DTE must be set before
                        // the window is shown.
                        SettingsContainer.DTE = _applicationObject;
                        Init = null;

                        _SandcastleWin = windows2.CreateToolWindow2(_addInInstance, asm.Location, "AlnoTo.Sandcastle", "Sandcastle", "{3BB1F764-9090-4928-867A-73DFAB99E873}",  ref Init);

                        // assign the DTE instance to the window
                        Sandcastle SandcastleContainer = (Sandcastle)Init;
                        SandcastleContainer.DTE = _applicationObject;
                        Init = null;

                        _ClassdiagramWin = windows2.CreateToolWindow2(_addInInstance, asm.Location, "AlnoTo.Classdiagrams", "Classdiagrams", "{E00EDFC7-5D67-4906-BAFD-6933DC6A21FA}",  ref Init);

                        Classdiagrams Classdiagramcontainer = (Classdiagrams)Init;
                        Classdiagramcontainer.DTE = _applicationObject;
                        Init = null;

                        _StatisticsWin = windows2.CreateToolWindow2(_addInInstance, asm.Location, "AlnoTo.Statistics", "Statistics", "{8C973762-B00E-43d4-B6B6-05427FB6089F}",  ref Init);

                        Statistics Statisticscontainer = (Statistics)Init;
                        Statisticscontainer.DTE = _applicationObject;
                        Init = null;

                        _QuicklaunchWin = windows2.CreateToolWindow2(_addInInstance, asm.Location, "AlnoTo.Quicklaunch", "Quicklaunch", "{16CBE46D-1775-41c1-832A-8C3DE0A55EC6}",  ref Init);

                        Quicklaunch Quicklaunchcontainer = (Quicklaunch)Init;
                        Quicklaunchcontainer.DTE = _applicationObject;
                        Init = null;
                    }
                    catch (Exception ex)
                    {
                        // Any failure here is only written to the debug output. Windows created
                        // before the failure keep working, the rest stay null, and menu setup
                        // below still runs.
                        System.Diagnostics.Debug.WriteLine(ex.Message);
                        System.Diagnostics.Debug.WriteLine(ex.StackTrace);
                    }
                }

                // An empty context array means the commands have no context restriction.
                object []contextGUIDS = new object[] { };

                object missing = System.Type.Missing;

                // The lookup is by the command bar's name. If no bar named "Tools" exists, this
                // throws and the rest of the menu setup does not run.
                CommandBar menuBarCommandBar = ((CommandBars)_applicationObject.CommandBars)["Tools"];
                Commands2 commands = (Commands2)_applicationObject.Commands;

                //
                // Create a title for your plugin. 
                CommandBarPopup menu = (CommandBarPopup)menuBarCommandBar.Controls.Add
                    (MsoControlType.msoControlPopup, missing, missing, 2, missing);
                // This popup is added again on every connect, so OnDisconnection removes it.
                _menu = menu;
                menu.Caption = "Contoso.example";
                //
                // Add commands on UI setup, otherwise look up the existing ones
                Command SettingsCommand;
                Command SandcastleCommand;
                Command ClassdiagramCommand;
                Command StatisticsCommand;
                Command QuicklaunchCommand;
                Command GenSnippetsFunctionsCommand;
                Command GenCopyrightFunctionsCommand;

                // Named commands persist in the host once they are created, so they are added only
                // during UI setup. Adding them again on later loads would fail because the names
                // already exist.
                if (connectMode == ext_ConnectMode.ext_cm_UISetup)
                {
                    // The integer is an icon index into the host's built-in bitmaps. The status
                    // flags are added together, which equals OR-ing them because they are distinct
                    // bits.
                    SettingsCommand = commands.AddNamedCommand2(_addInInstance, "Settings", "Contoso settings", "Used settings", true, 642, ref contextGUIDS, (int)vsCommandStatus.vsCommandStatusSupported + (int)vsCommandStatus.vsCommandStatusEnabled, (int)vsCommandStyle.vsCommandStylePictAndText, vsCommandControlType.vsCommandControlTypeButton);
                    SandcastleCommand = commands.AddNamedCommand2(_addInInstance, "Sandcastle", "Sandcastle", "Create helpfiles from your dll's", true, 591, ref contextGUIDS, (int)vsCommandStatus.vsCommandStatusSupported + (int)vsCommandStatus.vsCommandStatusEnabled, (int)vsCommandStyle.vsCommandStylePictAndText, vsCommandControlType.vsCommandControlTypeButton);
                    ClassdiagramCommand = commands.AddNamedCommand2(_addInInstance, "Classdiagram", "Classdiagram export", "Create helpfiles from your dll's", true, 43, ref contextGUIDS, (int)vsCommandStatus.vsCommandStatusSupported + (int)vsCommandStatus.vsCommandStatusEnabled, (int)vsCommandStyle.vsCommandStylePictAndText, vsCommandControlType.vsCommandControlTypeButton);
                    StatisticsCommand = commands.AddNamedCommand2(_addInInstance, "Statistics", "Statistics analyse", "Statistics of you solution", true, 17, ref contextGUIDS, (int)vsCommandStatus.vsCommandStatusSupported + (int)vsCommandStatus.vsCommandStatusEnabled, (int)vsCommandStyle.vsCommandStylePictAndText, vsCommandControlType.vsCommandControlTypeButton);
                    QuicklaunchCommand = commands.AddNamedCommand2(_addInInstance, "Quicklaunch", "Quicklaunch", "Quicklaunch solution", true, 144, ref contextGUIDS, (int)vsCommandStatus.vsCommandStatusSupported + (int)vsCommandStatus.vsCommandStatusEnabled, (int)vsCommandStyle.vsCommandStylePictAndText, vsCommandControlType.vsCommandControlTypeButton);
                    GenSnippetsFunctionsCommand = commands.AddNamedCommand2(_addInInstance, "CodeSnippetsPlus", "CodeSnippets++", "Execute snippet functions on this document", true, 144, ref contextGUIDS, (int)vsCommandStatus.vsCommandStatusSupported + (int)vsCommandStatus.vsCommandStatusEnabled, (int)vsCommandStyle.vsCommandStylePictAndText, vsCommandControlType.vsCommandControlTypeButton);
                    GenCopyrightFunctionsCommand = commands.AddNamedCommand2(_addInInstance, "Copyright", "Copyright", "Inserts copyright", true, 144, ref contextGUIDS, (int)vsCommandStatus.vsCommandStatusSupported + (int)vsCommandStatus.vsCommandStatusEnabled, (int)vsCommandStyle.vsCommandStylePictAndText, vsCommandControlType.vsCommandControlTypeButton);
                }
                else
                {
                    // Full names follow the pattern "<namespace>.Connect.<command name>", so each
                    // lookup string has to match the short names passed to AddNamedCommand2.
                    SettingsCommand = _applicationObject.Commands.Item("AlnoTo.Connect.Settings", 0);
                    SandcastleCommand = _applicationObject.Commands.Item("AlnoTo.Connect.Sandcastle", 0);
                    ClassdiagramCommand = _applicationObject.Commands.Item("AlnoTo.Connect.Classdiagram", 0);
                    StatisticsCommand = _applicationObject.Commands.Item("AlnoTo.Connect.Statistics", 0);
                    QuicklaunchCommand = _applicationObject.Commands.Item("AlnoTo.Connect.Quicklaunch", 0);
                    GenSnippetsFunctionsCommand = _applicationObject.Commands.Item("AlnoTo.Connect.CodeSnippetsPlus", 0);
                    GenCopyrightFunctionsCommand = _applicationObject.Commands.Item("AlnoTo.Connect.Copyright", 0);

                }

                // Add a control for the commands to the menu
                SettingsCommand.AddControl(menu.CommandBar, 1);
                // The second argument is the 1-based position inside the popup. Quicklaunch and
                // the two shortcut commands get no menu control here.
                SandcastleCommand.AddControl(menu.CommandBar, 2);
                ClassdiagramCommand.AddControl(menu.CommandBar, 3);
                StatisticsCommand.AddControl(menu.CommandBar, 4);
                // These bindings make the shortcut commands reachable without a menu entry. The
                // binding string has the form "scope::keys".
                GenSnippetsFunctionsCommand.Bindings = "Global::Ctrl+Shift+c";
                GenCopyrightFunctionsCommand.Bindings = "Global::Ctrl+Shift+f";
            }

            /// <summary>Add a new command bar</summary>
            /// <param name="name">The name of the command bar</param>
            /// <param name="position">The position of the command bar</param>
            /// <returns>Returns the new command bar object or null if not succeeded.</returns>
            private CommandBar AddCommandBar(string name,
                MsoBarPosition position)
            {

                // If a bar with this name already exists, Add throws ArgumentException and the
                // existing bar is returned instead. Any other failure returns null.
                CommandBars cmdBars = (CommandBars)_applicationObject.CommandBars;
                CommandBar cmdBar;

                try
                {
                    try
                    {
                        // Create a new command bar
                        cmdBar = cmdBars.Add(name, position,
                            false, false);
                    }
                    catch (System.ArgumentException)
                    {
                        cmdBar = cmdBars[name];
                    }
                }
                catch
                {
                    cmdBar = null;
                }

                return cmdBar;
            }

            /// <summary>Add a new command bar to the command bar collection of the given menu</summary>
            /// <param name="name">The command bar's name</param>
            /// <returns>The created command bar popup object or null if not succeeded.</returns>
            private CommandBar AddCommandMenu(string name)
            {
                // Same pattern as AddCommandBar, but the bar is always created as a popup.
                CommandBars cmdBars = (CommandBars)_applicationObject.CommandBars;
                CommandBar cmdBar;

                try
                {
                    try
                    {
                        cmdBar = cmdBars.Add(name, MsoBarPosition.msoBarPopup,
                            false, false);
                    }
                    catch (System.ArgumentException)
                    {
                        cmdBar = cmdBars[name];
                    }
                }
                catch
                {
                    cmdBar = null;
                }

                return cmdBar;
            }

            /// <summary>Adds a command to a menu bar</summary>
            /// <param name="name">The command name</param>
            /// <param name="label">The command's label appearing in the command bar</param>
            /// <param name="ttip">The tool tip text</param>
            /// <param name="iconIdx">The icon index, only valid if you want to use some
            /// of the VS internal icons (BM id = 1632+iconIdx)</param>
            private void AddPopupCommand(CommandBarPopup popup, string name,
                string label, string ttip, int iconIdx)
            {
                // The null check guards callers that pass the result of AddCommandMenu, which can
                // be null.
                if (popup == null)
                    return;

                Commands2 commandsObj = (Commands2) _applicationObject.Commands;
                object[] contextGUIDS = new object[] { };

                try
                {
                    // The fifth argument is false, so the icon index refers to the host's built-in
                    // bitmaps rather than to a satellite resource.
                    Command command = commandsObj.AddNamedCommand2(_addInInstance
                        , name, label, ttip, false,
                        iconIdx, ref contextGUIDS, 
                        (int)vsCommandStatus.vsCommandStatusSupported +
                        (int)vsCommandStatus.vsCommandStatusEnabled,
                        (int)vsCommandStyle.vsCommandStylePictAndText,
                        vsCommandControlType.vsCommandControlTypeButton);
                    // Add a control for the command
                    if (command != null && popup != null)
                    {
                        command.AddControl(popup.CommandBar, 1);
                    }
                }
                catch (System.ArgumentException)
                {
                    // If we are here, then the exception is probably because a command with that name
                    //  already exists. If so there is no need to recreate the command and we can 
                    //  safely ignore the exception.
                }
            }

            /// <summary>Adds a command to a command bar</summary>
            /// <param name="name">The command name</param>
            /// <param name="label">The command's label appearing in the command bar</param>
            /// <param name="ttip">The tool tip text</param>
            /// <param name="iconIdx">The icon index, only valid if you want to use some
            /// of the VS internal icons (BM id = 1632+iconIdx)</param>
            private void AddToolbarCommand(CommandBar bar, string name,
                string label, string ttip, int iconIdx)
            {
                if (bar == null)
                    return;

                Commands2 commandsObj = (Commands2)_applicationObject.Commands;
                object[] contextGUIDS = new object[] { };

                try
                {
                    // Text-only style, unlike AddPopupCommand, so the icon index has no visible
                    // effect here.
                    Command command = commandsObj.AddNamedCommand2(_addInInstance
                        , name, label, ttip, false,
                        iconIdx, ref contextGUIDS,
                        (int)vsCommandStatus.vsCommandStatusSupported +
                        (int)vsCommandStatus.vsCommandStatusEnabled,
                        (int)vsCommandStyle.vsCommandStyleText,
                        vsCommandControlType.vsCommandControlTypeButton);
                    // Add a control for the command
                    if (command != null && bar != null)
                    {
                        command.AddControl(bar, 1);
                    }
                }
                catch (System.ArgumentException)
                {
                    // If we are here, then the exception is probably because a command with that name
                    //  already exists. If so there is no need to recreate the command and we can 
                    //  safely ignore the exception.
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
                // Only plain status queries are answered. Requests for name or status text leave
                // status unchanged.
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
                        // Only the status is answered here; the document is rewritten in Exec.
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
                // The default case also sets handled to true, so unknown command names are
                // reported as handled.
                handled = false;
                if (executeOption == vsCommandExecOption.vsCommandExecOptionDoDefault)
                {
                    switch (commandName)
                    {
                        case "AlnoTo.Connect.Settings":
                            // A null window means creation failed or this is a UI-setup load; the
                            // command then does nothing and still reports handled.
                            if (_SettingsWin != null)
                            {
                                if (!_SettingsWin.Visible)
                                {
                                    _SettingsWin.Visible = true;
                                }
                            }

                            handled = true;
                            break;
                        case "AlnoTo.Connect.Sandcastle":
                            if (_SandcastleWin != null)
                            {
                                if (!_SandcastleWin.Visible)
                                {
                                    _SandcastleWin.Visible = true;
                                }
                            }

                            handled = true;

                            break;
                        case "AlnoTo.Connect.Classdiagram":
                            if (_ClassdiagramWin != null)
                            {
                                if (!_ClassdiagramWin.Visible)
                                {
                                    _ClassdiagramWin.Visible = true;
                                }
                            }

                            handled = true;

                            break;
                        case "AlnoTo.Connect.Statistics":
                            if (_StatisticsWin != null)
                            {
                                if (!_StatisticsWin.Visible)
                                {
                                    _StatisticsWin.Visible = true;
                                }
                            }

                            handled = true;

                            break;
                        case "AlnoTo.Connect.Quicklaunch":
                            if (_QuicklaunchWin != null)
                            {
                                if (!_QuicklaunchWin.Visible)
                                {
                                    _QuicklaunchWin.Visible = true;
                                }
                            }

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
                        default:
                            handled = true;
                            break;

                    }
                }
            }

            /// <summary>
            /// This replaces the current selection with the configured text. If the settings file
            /// is missing, an empty string is written, which clears the selection.
            /// </summary>
            public void InsertCopyright()
            {
                // ActiveDocument is null when no document is open. Selection is cast to
                // TextSelection, so a document without a text selection would throw here.
                if (_applicationObject.ActiveDocument != null)
                        ((TextSelection)_applicationObject.ActiveDocument.Selection).Text =
                    AlnoTo.Classes.Common.Setting.GetSettingValue("CodeCopyright");
            }

            /// <summary>
            /// Placeholders are replaced in the file on disk, so the document is saved first.
            /// Otherwise unsaved edits would be overwritten by the file content written back.
            /// </summary>
            public void TranslatePowerSnippetsFunctions()
            {
                // Without an open document there is nothing to translate.
                if (_applicationObject.ActiveDocument == null)
                    return;
                // Doc must be saved first.
                string FullName = _applicationObject.ActiveDocument.FullName;
                _applicationObject.ActiveDocument.Save(FullName);

                String sOut = "";
                try
                {
                    // StreamReader and StreamWriter default to UTF-8. A file in a different
                    // encoding may be re-encoded on write.
                    using (System.IO.StreamReader sr = new System.IO.StreamReader(FullName))
                        sOut = sr.ReadToEnd();
                    // The date uses the current culture's format. Each placeholder is replaced
                    // wherever it occurs, and the text is case-sensitive.
                    sOut = sOut.Replace("$Now$", System.DateTime.Now.ToString());
                    sOut = sOut.Replace("$Me$", "John Doe");
                    sOut = sOut.Replace("$MeID$", "1");

                    using (System.IO.StreamWriter sw = new System.IO.StreamWriter(FullName))
                        sw.Write(sOut);
                }
                catch (Exception ex)
                {
                    // Any failure after the save is logged with a fixed tag. If the write fails
                    // midway, the file can be left truncated.
                    DebugLog.Log("connect", "391", ex.Message);
                }
            }

            public void WriteToTaskFile()
            {
                string FullName = "";
            }

            private DTE2 _applicationObject;
#pragma warning disable 414
            /// <summary>
            /// Warning 414 (assigned but never used) is suppressed for these fields.
            /// </summary>
            private AddIn _addInInstance;
            private Window m_toolWin;
#pragma warning restore 414

            private Window _SettingsWin;
            private Window _SandcastleWin;
            private Window _ClassdiagramWin;
            private Window _StatisticsWin;
            private Window _QuicklaunchWin;
            private CommandBarPopup _menu;

        }
}
