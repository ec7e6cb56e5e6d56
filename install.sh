#!/bin/bash
# Install step: writes the settings file to ~/.alnoto/settings.xml and the registry values
# SETTINGSFILE, LOGFILE and DEBUGFILE under HKCU\Software\Overnight Software Solutions
# (under Mono the registry lives in ~/.mono/registry).
set -e
root=$(cd "$(dirname "$0")" && pwd)
mkdir -p ~/.alnoto/help ~/.alnoto/dll
sed "s#@ROOT@#$root#g; s#@HOME@#$HOME#g" "$root/src/AlnoToSettings.xml" > ~/.alnoto/settings.xml
csharp -e 'var home = System.Environment.GetEnvironmentVariable("HOME") + "/.alnoto/";
var key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"Software\Overnight Software Solutions");
key.SetValue("SETTINGSFILE", home + "settings.xml");
key.SetValue("LOGFILE", home + "statistics.log");
key.SetValue("DEBUGFILE", home + "debug.log");
key.Close();'
