using System;
using System.IO;
using System.Net;
using System.Xml;

namespace FtpLib
{
    /// <summary>
    /// Uploads files to the FTP server that the FTP element of the settings file names
    /// (Server, Port, User, Password, RemoteFolder). Each call is one FtpWebRequest.
    /// </summary>
    public class FTPFactory
    {
        private string _pServer, _pUser, _pPassword, _pRemotePath;
        private int _pPort;
        private bool _pBinaryMode;

        public FTPFactory(XmlNodeList FtpNodes)
        {
            XmlNode ftp = FtpNodes.Item(0);
            _pServer = ftp["Server"].InnerText;
            _pPort = Convert.ToInt32(ftp["Port"].InnerText);
            _pUser = ftp["User"].InnerText;
            _pPassword = ftp["Password"].InnerText;
            _pRemotePath = ftp["RemoteFolder"].InnerText.Trim('/');
        }

        /// <summary>
        /// Makes a folder in the current folder; a folder that is already there is kept.
        /// </summary>
        public void mkdir(string DirName)
        {
            try
            {
                Send(DirName, WebRequestMethods.Ftp.MakeDirectory, null);
            }
            catch (WebException ex)
            {
                FtpWebResponse response = ex.Response as FtpWebResponse;
                if (response == null || response.StatusCode != FtpStatusCode.ActionNotTakenFileUnavailable)
                    throw;
            }
        }

        /// <summary>
        /// Changes the current folder; ".." goes back up one folder.
        /// </summary>
        public void chdir(string DirName)
        {
            if (DirName == "..")
                _pRemotePath = _pRemotePath.Contains("/") ? _pRemotePath.Substring(0, _pRemotePath.LastIndexOf('/')) : "";
            else
                _pRemotePath = _pRemotePath.Length == 0 ? DirName : _pRemotePath + "/" + DirName;
        }

        public void setBinaryMode(bool Mode)
        {
            _pBinaryMode = Mode;
        }

        /// <summary>
        /// Uploads a local file into the current folder under its own name.
        /// </summary>
        public void upload(string FileName)
        {
            Send(Path.GetFileName(FileName), WebRequestMethods.Ftp.UploadFile, File.ReadAllBytes(FileName));
        }

        /// <summary>
        /// Every request closes its own connection, so nothing stays open.
        /// </summary>
        public void close()
        {
        }

        private void Send(string Name, string Method, byte[] Data)
        {
            string path = _pRemotePath.Length == 0 ? Name : _pRemotePath + "/" + Name;
            FtpWebRequest request = (FtpWebRequest)WebRequest.Create(string.Format("ftp://{0}:{1}/{2}", _pServer, _pPort, path));
            request.Method = Method;
            request.Credentials = new NetworkCredential(_pUser, _pPassword);
            request.UseBinary = _pBinaryMode;
            request.KeepAlive = false;
            if (Data != null)
            {
                using (Stream stream = request.GetRequestStream())
                    stream.Write(Data, 0, Data.Length);
            }
            request.GetResponse().Close();
        }
    }
}
