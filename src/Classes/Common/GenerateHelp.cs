/*
 * Builds a compiled help file for one assembly, and optionally an HTML copy of its documentation,
 * by running a fixed chain of external tools whose paths and names come from an XML settings
 * document. The constructor does all the work. It reads the settings and queues ShellCommand steps
 * in the order the tools depend on each other. It then runs each step through Execute, or through
 * Tweak for steps marked "tweak", and advances the progress bar once per step. When both the HTML
 * option and the upload option are on, the HTML folder is then pushed to an FTP server.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using System.Diagnostics;
using AlnoTo.Classes.Debug;
using FtpLib;
using System.IO;

namespace AlnoTo.Classes.Common
{
    class GenerateHelp
    {
        /// <summary>
        /// Every setting element read below must exist in myDocument: Item(0) yields null for a
        /// missing tag, so reading InnerText throws before any step is queued. Directory settings
        /// are joined to names by plain concatenation, so they must end with a backslash; a
        /// ProcessToDir of C:\docs\ gives C:\docs\output.
        /// </summary>
        public GenerateHelp( XmlDocument myDocument, ref ToolStripProgressBar Bar, ref ToolStripStatusLabel lblStatus)
        {
            List<ShellCommand> Commands = new List<ShellCommand>();
            string ProcesstoDir = myDocument.GetElementsByTagName("ProcessToDir").Item(0).InnerText;
            string ProcessDllFromDir = myDocument.GetElementsByTagName("ProcessDLLFromDir").Item(0).InnerText;
            string ProcessXmlFromDir = myDocument.GetElementsByTagName("ProcessXMLFromDir").Item(0).InnerText;
            string SandCastleDir = myDocument.GetElementsByTagName("SandCastlePath").Item(0).InnerText;
            string HelpName = myDocument.GetElementsByTagName("HelpFileName").Item(0).InnerText;
            string DLLName = myDocument.GetElementsByTagName("DLLName").Item(0).InnerText;
            string XMLName = myDocument.GetElementsByTagName("XMLName").Item(0).InnerText;
            string HtmlworkshopDir = myDocument.GetElementsByTagName("HTMLWorkshopPath").Item(0).InnerText;
            string ConfigDir = myDocument.GetElementsByTagName("SandCastleConfigFile").Item(0).InnerText;
            string Copy = myDocument.GetElementsByTagName("Copyright").Item(0).InnerText;
            // Both flags are lowercased, so True, TRUE and true all switch the option on and any
            // other text leaves it off.
            string alsohtml =myDocument.GetElementsByTagName("AlsoCreateHTMLDoc").Item(0).InnerText.ToLower(); 
            string upload = myDocument.GetElementsByTagName("UploadAfterGenerating").Item(0).InnerText.ToLower();
            XmlNodeList ftpnodes = myDocument.GetElementsByTagName("FTP");
            
            try
            {
                
                lblStatus.Text = "Assembly: "+DLLName;
                // All intermediate files live in an output folder under ProcessToDir, and later
                // steps use it as their working directory, so it has to be created first.
                Commands.Add(new ShellCommand(string.Format("{0}",ProcesstoDir),"if not exist output mkdir output"));
                Commands.Add(new ShellCommand(string.Format("{0}output",ProcesstoDir),string.Format("copy \"{0}sandcastle.config\"",ConfigDir)));
                // Reflects the assembly into reflection.org, which the transforms below turn into
                // reflection.xml and then manifest.xml. Each step reads the file the previous one
                // wrote, so their order must stay as it is.
                Commands.Add(new ShellCommand(string.Format("{0}output",ProcesstoDir),string.Format("MRefBuilder \"{0}{1}\" /out:reflection.org",ProcessDllFromDir,DLLName)));
                Commands.Add(new ShellCommand(string.Format("{0}output",ProcesstoDir),string.Format("copy \"{0}{1}\" comments.xml",ProcessXmlFromDir,XMLName)));
                // The pipe feeds the first transform's output into the second, which works because
                // commands with no application are run by cmd /C in Execute.
                Commands.Add(new ShellCommand(string.Format("{0}output",ProcesstoDir),string.Format("XslTransform \"{0}ProductionTransforms\\AddOverloads.xsl\" reflection.org | XslTransform \"{0}ProductionTransforms\\AddGuidFilenames.xsl\" /out:reflection.xml",SandCastleDir)));
                Commands.Add(new ShellCommand(string.Format("{0}output",ProcesstoDir), string.Format("XslTransform \"{0}ProductionTransforms\\ReflectionToManifest.xsl\"  reflection.xml /out:manifest.xml",SandCastleDir)));
                Commands.Add(new ShellCommand(string.Format("{0}output",ProcesstoDir), "if not exist html mkdir html"));
                Commands.Add(new ShellCommand(string.Format("{0}output",ProcesstoDir), "if not exist art mkdir art"));
                Commands.Add(new ShellCommand(string.Format("{0}output",ProcesstoDir), "if not exist scripts mkdir scripts"));
                Commands.Add(new ShellCommand(string.Format("{0}output",ProcesstoDir), "if not exist styles mkdir styles"));
                Commands.Add(new ShellCommand(string.Format("{0}output",ProcesstoDir), string.Format("copy \"{0}Presentation\\art\\*\" art", SandCastleDir)));
                Commands.Add(new ShellCommand(string.Format("{0}output",ProcesstoDir), string.Format("copy \"{0}Presentation\\scripts\\*\" scripts",SandCastleDir)));
                Commands.Add(new ShellCommand(string.Format("{0}output",ProcesstoDir), string.Format("copy \"{0}Presentation\\styles\\*\" styles",SandCastleDir)));
                // Produces the topic pages in output\html using the copied sandcastle.config. The
                // config copy, comments.xml, manifest.xml and the art, scripts and styles folders
                // must all be in place before this step.
                Commands.Add(new ShellCommand(string.Format("{0}output",ProcesstoDir),"BuildAssembler /config:sandcastle.config manifest.xml"));
                Commands.Add(new ShellCommand(string.Format("{0}output\\html\\",ProcesstoDir), "tweak","copyright"));
                Commands.Add(new ShellCommand(string.Format("{0}output",ProcesstoDir), string.Format("XslTransform \"{0}ProductionTransforms\\ReflectionToChmContents.xsl\" reflection.xml /arg:html=\"html\" /out:\"Test.hhc\"",SandCastleDir)));
                Commands.Add(new ShellCommand(string.Format("{0}output",ProcesstoDir), string.Format("copy \"{0}Presentation\\Chm\\test.hhp\" \"help_proj.hhp\"",SandCastleDir)));
                // hhc.exe is given as a quoted path, and Execute trims the quotes before starting
                // it, so this step does not go through cmd.
                Commands.Add(new ShellCommand(string.Format("{0}output",ProcesstoDir),string.Format("\"{0}hhc.exe\"",HtmlworkshopDir),string.Format("\"{0}output\\help_proj.hhp\"",ProcesstoDir)));
                // The leading @ keeps cmd from echoing the command. Test.chm is copied one level
                // up, into ProcessToDir, and renamed after the HelpFileName setting, so MyLib
                // gives MyLib.chm.
                Commands.Add(new ShellCommand(string.Format("{0}output",ProcesstoDir),string.Format("@copy \"Test.chm\" \"..\\{0}.chm\"",HelpName)));

                // The HTML copy is built in a folder named after HelpFileName beside output, with
                // html, art, scripts and styles subfolders filled from output and from the
                // presentation files.
                if (alsohtml == "true")
                {
                    Commands.Add(new ShellCommand (string.Format("{0}",ProcesstoDir),string.Format("if not exist \"{0}\" mkdir \"{0}\"",HelpName)));
                    Commands.Add(new ShellCommand(string.Format("{0}{1}\\",ProcesstoDir,HelpName),string.Format("if not exist {0} mkdir {0}","html")));
                    Commands.Add(new ShellCommand(string.Format("{0}{1}\\html\\",ProcesstoDir,HelpName),string.Format("copy \"{0}output\\html\\*\"",ProcesstoDir  )));
                    Commands.Add(new ShellCommand(string.Format("{0}{1}\\",ProcesstoDir,HelpName),string.Format("if not exist {0} mkdir {0}","art")));
                    Commands.Add(new ShellCommand(string.Format("{0}{1}\\art\\", ProcesstoDir, HelpName),string.Format("copy \"{0}Presentation\\art\\*\"",SandCastleDir)));
                    Commands.Add(new ShellCommand(string.Format("{0}{1}\\",ProcesstoDir,HelpName), string.Format("if not exist {0} mkdir {0}","scripts")));
                    Commands.Add(new ShellCommand(string.Format("{0}{1}\\scripts\\",ProcesstoDir,HelpName), string.Format("copy \"{0}Presentation\\scripts\\*\"",SandCastleDir)));
                    Commands.Add(new ShellCommand(string.Format("{0}{1}\\",ProcesstoDir,HelpName), string.Format("if not exist {0} mkdir {0}","styles")));
                    Commands.Add(new ShellCommand(string.Format("{0}{1}\\styles\\",ProcesstoDir,HelpName), string.Format("copy \"{0}Presentation\\styles\\*\"",SandCastleDir)));
                    // Looks for the page titled Namespaces and saves it again as index.html,
                    // giving the HTML copy an entry page.
                    Commands.Add(new ShellCommand(string.Format("{0}{1}\\html\\",ProcesstoDir,HelpName), "tweak","setindex"));
                }
                // Removes the whole output folder, so it must stay the last step, because the HTML
                // copy above reads from output\html.
                Commands.Add(new ShellCommand(string.Format("{0}",ProcesstoDir),"@rd /s /q output"));
                

            }
            catch (Exception ex)
            {
                // Any exception while queuing is logged, and the steps queued so far still run
                // below.
                DebugLog.Log("GenerateHelp", "89", ex.Message);
            }
            // One progress tick per step, so the bar reaches its maximum only if its value starts
            // at zero.
            Bar.Maximum = Commands.Count;
            foreach (ShellCommand command in Commands)
            {
                
                lblStatus.Text = "Action:"+command.Command;
                if (command.Application == "tweak")
                {
                    Tweak(command.WorkingDir,command.Command,Copy, ref lblStatus);
                }
                else
                {
                    // Execute logs and swallows its own failures, so a failed tool does not stop
                    // the remaining steps even when they read its output.
                    Execute(command);
                }
                lblStatus.Text = "Completed..";
                Bar.Value=Bar.Value+1;
            }
            
            // The upload sends the HTML copy, so it runs only when both flags are "true".
            if (alsohtml == "true" && upload =="true")
            {
                // The finally block closes the connection even if a transfer throws; the exception
                // still leaves the constructor.
                FTPFactory f = new FTPFactory(ftpnodes);
                try
                {
                    f.mkdir(HelpName);
                    f.chdir(HelpName);
                
                    string folder = string.Format("{0}{1}", ProcesstoDir, HelpName);
                    DirectoryInfo MainDir = new DirectoryInfo(folder);
                    // Binary mode keeps images and other non-text files byte for byte.
                    f.setBinaryMode(true);
                    // Only one level is uploaded. Each subfolder of the HTML copy becomes a remote
                    // folder holding that subfolder's files. Files directly in the HelpFileName
                    // folder are not sent, and the remote directory steps back up with ".." after
                    // each subfolder.
                    foreach (DirectoryInfo di in MainDir.GetDirectories())
                    {
                   
                        f.mkdir(di.Name);
                        f.chdir(di.Name);
                        foreach (FileInfo fi in di.GetFiles())
                        {

                           f.upload(fi.FullName);
                        }
                        f.chdir("..");
                    }
                }
                finally
                {
                    f.close();
                }
            }
            lblStatus.Text = "File completed..";
            
            
                     
          
        }
       /// <summary>
       /// Edits generated pages in place. Path must end with a directory separator, since file
       /// names are appended to it. Every file in the folder is loaded as XML, so one malformed
       /// file throws, and with no catch here that ends the constructor.
       /// </summary>
       public void Tweak(string Path, string TweakCommand, string Copyright, ref ToolStripStatusLabel lblStatus)
        {
            XmlDocument mydoc;
            DirectoryInfo di;
            switch (TweakCommand)
            {
                case "copyright":
                    
                    di = new DirectoryInfo(Path);
                    FileInfo[] files = di.GetFiles();
                    foreach (FileInfo mfile in files)
                    {
                        mydoc = new XmlDocument();
                        mydoc.Load(Path + mfile.Name);

                        lblStatus.Text = "Change copyright: " + mfile.Name;

                        mydoc.InnerXml = mydoc.InnerXml.Replace("(c) Microsoft Corporation. All rights reserved. Send comments about this topic to Microsoft.", System.Security.SecurityElement.Escape(Copyright));
                        mydoc.Save(Path + mfile.Name);
                    }
                    return;
                case "setindex":
                    
                    di = new DirectoryInfo(Path);
                    FileInfo[] files1 =di.GetFiles();
                    foreach (FileInfo mfile in files1)
                    {
                        mydoc = new XmlDocument();
                        mydoc.Load(Path + mfile.Name);
                        // Each page must have a title element, or Item(0) is null and this throws.
                        // The first page titled exactly Namespaces is saved as index.html and the
                        // scan stops; if none matches, nothing is written.
                        if (mydoc.GetElementsByTagName("title").Item(0).InnerText == "Namespaces")
                        {
                            lblStatus.Text = "Index found";
                            mydoc.Save(Path + "index.html");
                            return;
                        }
                    }
                    break;
            }
        }
        /// <summary>
        /// Runs one step and blocks until it exits, since the next step usually reads its output.
        /// </summary>
        public void Execute(ShellCommand Command)
        {

           
           try
           {
               ProcessStartInfo psi = new ProcessStartInfo();
                
                // Shell execution is what lets the Hidden window style apply.
                psi.UseShellExecute = true;
               // Replacing backslashes with the platform separator changes nothing on Windows.
               psi.WorkingDirectory = Command.WorkingDir.Replace('\\', Path.DirectorySeparatorChar);
               if (Command.Application == "")
               {
                   psi.FileName = "cmd";
                   // /C makes cmd run the command and then exit, so WaitForExit returns once the
                   // command is done. Built-ins such as copy, mkdir and rd need cmd because they
                   // are not programs of their own.
                   psi.Arguments = "/C " + Command.Command;
               }
               else
               {
                   psi.FileName = Command.Application.Trim('"');
                   psi.Arguments = Command.Command;
               }
                psi.WindowStyle = ProcessWindowStyle.Hidden;

                using (Process p = Process.Start(psi))
                {
                    p.WaitForExit();

                    System.Diagnostics.Debug.Write(Command.Command + "\n");
                    if (!p.HasExited)
                    {
                        p.Kill();
                    
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are only logged, so the caller goes on with the next step.
                DebugLog.Log("GenerateHelp", "215", ex.Message);
            }
        }
     }
    }
