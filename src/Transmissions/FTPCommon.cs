/*
 * Fetches one gzip-compressed log from a terminal over SFTP on port 22 and unpacks it into that
 * terminal's folder under the loaded system directory. DownloadLogFileFTP builds both paths and
 * decodes the Base64 user and password. It calls the key-file overload when the password is empty
 * and the password overload otherwise; both allow only aes256-ctr and hmac-sha2-512 and run under
 * one lock. The .gz of a successful download is then expanded with GZipStream beside it, and it is
 * deleted either way. Download errors become a false result, while path, lookup and decompression
 * errors are logged and rethrown.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using SupervisionTool.Commons;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using SupervisionTool.ConfigFiles;
using Renci.SshNet;
using System.Security.Cryptography;
using System.IO.Compression;

namespace SupervisionTool.Transmissions
{
    /// <summary>
    /// Each instance has its own lock object, so downloads are serialised only when they share one
    /// FTPCommon.
    /// </summary>
    public class FTPCommon
    {
        /// <summary>
        /// FTPサイトの絶対パス
        /// </summary>
        private Uri m_UriHost = null;

        /// <summary>
        /// 許可コードの作成
        /// </summary>
        private NetworkCommon m_NwCommon;

        /// <summary>
        /// Streamオブジェクトのバッファサイズ
        /// </summary>
        private const int STREAM_BUFFER_SIZE = 1024;

        /// <summary>
        /// HostNameのプロパティ　FTPサイトの絶対パス
        /// </summary>
        public string HostName
        {
            get
            {
                return m_UriHost.Host;
            }
            set
            {
                var uriBuilder = new UriBuilder(Uri.UriSchemeFtp, value);

                m_UriHost = uriBuilder.Uri;
            }
        }

        /// <summary>
        /// 排他制御用オブジェクト
        /// </summary>
        private object m_LockObject = new object();



        #region constractor

        /// <summary>
        ///  【main関数】
        ///  コンストラクタ
        /// </summary>
        public FTPCommon()
        {
            // A failure here is reported through MessageError and not rethrown, so the object is
            // still built.
            try
            {
                m_NwCommon = new NetworkCommon();
            }
            catch (Exception Ex)
            {
                SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, Ex);
            }
        }

        public void close()
        {
            m_NwCommon = null;
        }

        #endregion

        #region method

        /// <summary>
        /// 端末Number(生データ)を指定し、ログのダウンロード
        /// </summary>
        /// <param name="tstrFileName"></param>
        /// <param name="tstrTerNum"></param>
        /// <param name="strInputID"></param>
        /// <param name="strInputPW"></param>
        /// <param name="strHostName"></param>
        /// <returns></returns>
        public bool DownloadLogFileFTP(string tstrFileName, 
                                       string tstrTerNum,
                                       string strInputID,
                                       string strInputPW,
                                       string strHostName)
        {
            // Holds only the SFTP result: false means the overload logged a failure, while errors
            // elsewhere in this method are rethrown instead.
            bool bRet = false;

            try
            {
                string strPath = string.Empty;

                // Per-terminal folder: terminal "12" gives ...\Log_OfUser\12\, and the trailing
                // backslash lets the file name be appended. The folder is created before the
                // download so the local write has somewhere to go.
                strPath = SSCommon.LocalPath(SSCommon.g_LoadSystemDirectry + "\\Log_OfUser\\" + tstrTerNum + "\\");

                string strUser = string.Empty;
                string strPw = string.Empty;
                string strGetRoute = string.Empty;
                string strLocalRoute = string.Empty;

                string strDeCompFileName = string.Empty;

                SSCommon.NormalCreateFolder(strPath);

                // 端末
                GetDeCompFileName(tstrFileName, out strDeCompFileName);
                // For tstrFileName "check.log.gz", strPath ends in \12\check.log and the download
                // goes to \12\check.log.gz; a name without .gz, such as "check.log", gives the
                // same local paths.
                strPath += strDeCompFileName;

                string strDeviceType = MainDataList.TerminalList[tstrTerNum].TerminalData["BI_DEVICE_TYPE"];

                // One device type name reads from /var/log/device_check and all others read from a
                // folder under /home/root; the remote name is tstrFileName unchanged.
                if (MainDataList.DeviceTypes[strDeviceType].TypeName.Equals("IX-MV7"))
                {
                    strGetRoute = "/var/log/device_check" + "/" + tstrFileName;
                }
                else
                {
                    strGetRoute = "/home/root/valbeto" + "/" + tstrFileName;
                }

                // ID and password arrive Base64-encoded and are decoded before either login path
                // uses them.
                strUser = SSCommon.Base64Decode(strInputID);
                strPw = SSCommon.Base64Decode(strInputPW);

                string strCompFileName = string.Empty;
                GetCompFileName(strPath, out strCompFileName);

                // An empty decoded password selects login with the id_rsa key file; any other
                // password uses password login.
                if (string.IsNullOrEmpty(strPw))
                {
                    bRet = SFTPDownloadFile(strGetRoute, strCompFileName, strUser, strHostName);
                }
                else
                {
                    bRet = SFTPDownloadFile(strGetRoute, strCompFileName, strUser, strPw, strHostName);
                }

                // Unpacking overwrites any earlier expanded copy, as File.Create truncates, and
                // the archive is deleted afterwards so only the plain log stays. After a failed
                // download the archive may be partial or empty, so it is deleted without
                // unpacking and the earlier copy is kept.
                if (File.Exists(strCompFileName) == true)
                {
                    if (bRet == true)
                    {
                        DeCompressFile(strCompFileName, strPath);
                    }

                    File.Delete(strCompFileName);
                }
            }
            catch (Exception Ex)
            {
                // Logs the whole exception, then rethrows it with its stack for the caller.
                SSCommon.WriteLog("Exception::" + GetType().Name + "::" + MethodBase.GetCurrentMethod().Name + "::" + Ex);
                throw;
            }

            return bRet;
        }

        /// <summary>
        /// 【Local関数】
        /// 秘密鍵認証でログをダウンロード
        /// </summary>
        /// <param name="remotePathName"></param>
        /// <param name="localDownloadFilePathName"></param>
        /// <param name="strUser"></param>
        /// <param name="strHostName"></param>
        /// <returns></returns>
        private bool SFTPDownloadFile(string remotePathName, string localDownloadFilePathName, string strUser, string strHostName)
        {
            // The lock is per instance and shared by both overloads, so downloads through one
            // FTPCommon run one at a time.
            lock (m_LockObject)
            {
                bool bret = false;
                SftpClient sftp = null;

                try
                {
                    SSCommon.WriteLog("Debug::" + GetType().Name + "::" + MethodBase.GetCurrentMethod().Name + "::" + "strHostName:strUser=[" + strHostName + ":" + strUser + "]");

                    // The key file id_rsa is read from the exe folder that Program stores; because
                    // it is loaded inside the try, a missing or unreadable key ends as a logged
                    // false.
                    PrivateKeyFile pkf = new PrivateKeyFile(SSCommon.LocalPath(SSCommon.g_ApplicationPath + "\\id_rsa"), "YOUR_KEY_PASSPHRASE");
                    var conn = new PrivateKeyConnectionInfo(strHostName, 22, strUser, new[] { pkf });


                    // associate the encryption clear of conn to get the connection supporting aes256-ctr algorithm
                    conn.Encryptions.Clear();
                    // Clearing the list leaves aes256-ctr as the only cipher offered, and
                    // hmac-sha2-512 below as the only MAC; a server without them fails at Connect.
                    conn.Encryptions.Add("aes256-ctr", new CipherInfo(256, (key, iv) => new Renci.SshNet.Security.Cryptography.Ciphers.AesCipher(key, new Renci.SshNet.Security.Cryptography.Ciphers.Modes.CtrCipherMode(iv), null)));

                    conn.HmacAlgorithms.Clear();
                    conn.HmacAlgorithms.Add("hmac-sha2-512", new HashInfo(512, key => new HMACSHA512(key)));

                    // Disposing the client closes the session on success and on any exception.
                    using (sftp = new SftpClient(conn))
                    {
                        sftp.Connect();

                        using (FileStream fs = File.Create(localDownloadFilePathName))
                        {
                            SSCommon.WriteLog("Commu::" + GetType().Name + "::" + MethodBase.GetCurrentMethod().Name + "::" + "strHostName" + "=[" + strHostName + "]" +":" + "GetBef" + "[" + remotePathName + "\u2192" + localDownloadFilePathName + "]");
                            // Streams the remote file into the local .gz file, whose folder
                            // DownloadLogFileFTP created.
                            sftp.DownloadFile(remotePathName, fs);
                            SSCommon.WriteLog("Commu::" + GetType().Name + "::" + MethodBase.GetCurrentMethod().Name + "::" + "strHostName" + "=[" + strHostName + "]" + ":" + "GetAft");
                        }
                    }

                    bret = true;
                }
                catch (Exception Ex)
                {
                    // Key, connection, login, remote-path and local-write errors all end here as a
                    // logged false and are never thrown.
                    SSCommon.WriteLog("Exception::" + GetType().Name + "::" + MethodBase.GetCurrentMethod().Name + "::" + Ex);
                    bret = false;
                }

                return bret;
            }
        }

        /// <summary>
        /// 【Local関数】
        /// パスワード認証でログをダウンロード
        /// </summary>
        /// <param name="remotePathName"></param>
        /// <param name="localDownloadFilePathName"></param>
        /// <param name="strUser"></param>
        /// <param name="strPw"></param>
        /// <param name="strHostName"></param>
        /// <returns></returns>
        private bool SFTPDownloadFile(string remotePathName, string localDownloadFilePathName, string strUser, string strPw, string strHostName)
        {
            lock (m_LockObject)
            {
                bool bret = false;
                SftpClient sftp = null;

                try
                {
                    // The password is masked in the log, while host and user are written plainly.
                    SSCommon.WriteLog("Debug::" + GetType().Name + "::" + MethodBase.GetCurrentMethod().Name + "::" + "strHostName:strUser:strPw=[" + strHostName + ":" + strUser + ":" + "********" + "]");

                    var conn = new PasswordConnectionInfo(strHostName, 22, strUser, strPw);

                    // associate conn.Encryptions to get aes256-ctr encryption
                    conn.Encryptions.Clear();
                    // Same cipher and MAC restriction as the key-file overload, so both logins
                    // negotiate the same algorithms.
                    conn.Encryptions.Add("aes256-ctr", new CipherInfo(256, (key, iv) => new Renci.SshNet.Security.Cryptography.Ciphers.AesCipher(key, new Renci.SshNet.Security.Cryptography.Ciphers.Modes.CtrCipherMode(iv), null)));

                    conn.HmacAlgorithms.Clear();
                    conn.HmacAlgorithms.Add("hmac-sha2-512", new HashInfo(512, key => new HMACSHA512(key)));

                    using (sftp = new SftpClient(conn))
                    {
                        sftp.Connect();

                        using (FileStream fs = File.Create(localDownloadFilePathName))
                        {
                            SSCommon.WriteLog("Commu::" + GetType().Name + "::" + MethodBase.GetCurrentMethod().Name + "::" + "strHostName" + "=[" + strHostName + "]" + ":" + "GetBef" + "[" + remotePathName + "\u2192" + localDownloadFilePathName + "]");
                            sftp.DownloadFile(remotePathName, fs);
                            SSCommon.WriteLog("Commu::" + GetType().Name + "::" + MethodBase.GetCurrentMethod().Name + "::" + "strHostName" + "=[" + strHostName + "]" + ":" + "GetAft");
                        }
                    }

                    bret = true;
                }
                catch (Exception Ex)
                {
                    SSCommon.WriteLog("Exception::" + GetType().Name + "::" + MethodBase.GetCurrentMethod().Name + "::" + Ex);
                    bret = false;
                }

                return bret;
            }
        }
        #endregion

        #region FileOpration method

        public void GetCompFileName(string localFilePathName, out string CompFilePathName)
        {
            try
            {
                // Always appends .gz, so ...\check.log gives ...\check.log.gz.
                CompFilePathName = localFilePathName + ".gz";
            }
            catch (Exception)
            {
                throw;
            }
        }

        public void GetDeCompFileName(string CompFileName, out string localFileName)
        {
            // The extension test is case-sensitive: "a.log.gz" gives "a.log", but "a.LOG.GZ" stays
            // whole. The .gz branch also drops any directory part, while other names are returned
            // as given.
            try
            {
                // FileName
                if (Path.GetExtension(CompFileName) == ".gz")
                {
                    localFileName = Path.GetFileNameWithoutExtension(CompFileName);
                }
                else
                {
                    localFileName = CompFileName;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        public void DeCompressFile(string CompFilePathName, string localFilePathName)
        {
            try
            {
                // The first argument is the compressed file. File.Create makes or
                // truncates the output, and CopyTo expands the whole stream into it. A corrupt
                // archive throws InvalidDataException, which is rethrown.
                FileInfo fileToDecompress = new FileInfo(CompFilePathName);

                using (FileStream originalFileStream = fileToDecompress.OpenRead())
                {
                    using (FileStream decompressedFileStream = File.Create(localFilePathName))
                    {
                        using (GZipStream decompressionStream = new GZipStream(originalFileStream, CompressionMode.Decompress))
                        {
                            decompressionStream.CopyTo(decompressedFileStream);
                        }
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion
    }
}
