/*
 * Tests one full Sandcastle run from the add-in's window. The test first puts a folder of
 * imitation Sandcastle tools at the front of PATH, then compiles a small library with its XML
 * documentation into the add-in's folder. Next it starts a local FTP server with Python's
 * pyftpdlib on a free port and clicks Generate twice. After that it checks the help file, that the
 * temporary output is gone, and that the HTML copy was uploaded with its footer and summary text.
 */
using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using Microsoft.CSharp;
using Xunit;

namespace AlnoTo.Tests
{
    public class SandcastleTests
    {
        [Theory]
        [InlineData("MyLibrary", "Copyright (c) Contoso. All rights reserved.", "Copyright (c) Contoso. All rights reserved.")]
        [InlineData("My Library", "Copyright (c) Contoso & Partners", "Copyright (c) Contoso &amp; Partners")]
        public void GenerateWritesTheHelpFileAndUploadsTheHtmlCopy(string helpName, string copyright, string footer)
        {
            // Binding to port 0 lets the system pick a free port, whose number is read before the
            // listener is stopped again so the FTP server can take it.
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            // The colon separator and the forward slashes assume a Unix PATH, and the stub tools
            // come first so they are found before any other tools.
            Environment.SetEnvironmentVariable("PATH", Ide.Root + "stubs/Sandcastle:" + Environment.GetEnvironmentVariable("PATH"));
            using (Ide ide = new Ide(settings =>
            {
                settings.SelectSingleNode("//AlsoCreateHTMLDoc").InnerText = "true";
                settings.SelectSingleNode("//UploadAfterGenerating").InnerText = "true";
                settings.SelectSingleNode("//FTP/Port").InnerText = port.ToString();
                settings.SelectSingleNode("//HelpFileName").InnerText = helpName;
                settings.SelectSingleNode("//Copyright").InnerText = copyright;
            }))
            {
                string dll = ide.Dir + ".alnoto/dll/";
                Directory.CreateDirectory(dll);
                Directory.CreateDirectory(ide.Dir + "ftp");
                Directory.CreateDirectory(ide.Dir + ".alnoto/help");
                CompilerResults compiled = new CSharpCodeProvider().CompileAssemblyFromSource(new CompilerParameters
                {
                    OutputAssembly = dll + "MyLibrary.dll",
                    CompilerOptions = "/doc:" + dll + "MyLibrary.xml"
                }, "namespace MyLib { /// <summary>Adds numbers.</summary>\npublic class Calculator { } class Hidden { } }");
                Assert.Empty(compiled.Errors);
                // The server accepts user alnoto with a write right, and it uses the ftp folder as
                // its root, so uploads land under ide.Dir.
                using (Process ftp = Process.Start("/usr/bin/python3", string.Format("-m pyftpdlib -i 127.0.0.1 -p {0} -u alnoto -P alnoto -w -d {1}ftp", port, ide.Dir)))
                {
                    // Waits up to 100 tries of 100 ms, about ten seconds, for the server to accept
                    // connections.
                    for (int i = 0; i < 100 && !Listening(port); i++)
                        System.Threading.Thread.Sleep(100);
                    try
                    {
                        Sandcastle window = ide.Open<Sandcastle>("Sandcastle");
                        Ide.Item(window, "toolStrip1", "btnGenerate").PerformClick();
                        // The second run goes over the output of the first one and must still end
                        // with the completed status.
                        Ide.Item(window, "toolStrip1", "btnGenerate").PerformClick();
                        Assert.Equal("File completed..", Ide.Item(window, "statusStrip1", "lblStatus").Text);
                    }
                    finally
                    {
                        // Killing the server in finally stops it from outliving a failed assertion
                        // and holding the port.
                        ftp.Kill();
                    }
                }
                Assert.True(File.Exists(ide.Dir + ".alnoto/help/" + helpName + ".chm"));
                // The build's output folder must be removed once the help file has been made.
                Assert.False(Directory.Exists(ide.Dir + ".alnoto/help/output"));
                string index = File.ReadAllText(ide.Dir + "ftp/" + helpName + "/html/index.html");
                Assert.Contains("<title>Namespaces</title>", index);
                Assert.Contains(footer, index);
                Assert.Contains("Adds numbers.", File.ReadAllText(ide.Dir + "ftp/" + helpName + "/html/T_MyLib_Calculator.htm"));
                Assert.True(File.Exists(ide.Dir + "ftp/" + helpName + "/styles/presentation.css"));
            }
        }

        private static bool Listening(int port)
        {
            try
            {
                // A connection that is accepted means the server is up, and a refused one throws
                // SocketException.
                new TcpClient("127.0.0.1", port).Close();
                return true;
            }
            catch (SocketException)
            {
                return false;
            }
        }
    }
}
