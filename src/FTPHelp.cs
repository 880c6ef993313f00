/*
 * Uploads a local file to an FTP server in two separate ways: a static method built on FluentFTP's
 * FtpClient that reports success as a bool, and an instance method built on FtpWebRequest that
 * streams the file in 2048-byte chunks and returns a message string. Both methods build the same
 * connection settings on every call. The host comes from the FTP_HOST environment variable, with a
 * fixed fallback when it is unset. The two methods share no state, so they can be called in any
 * order.
 */
using System;
using System.IO;
using System.Net;
using FluentFTP;

namespace obvinia.utils
{
    public class FTPHelp
    {
        /// <summary>
        /// Returns true only when FluentFTP reports FtpStatus.Success; any exception from
        /// connecting or uploading is swallowed and reported as false.
        /// </summary>
        public static bool uploadFile(string localFilePath, string fileName)
        {
            #region 设置ftp参数
            string userName = "YOUR_FTP_USER";
            int port = 223;
            string pwd = "YOUR_FTP_PASSWORD";
            string ipAddress = Environment.GetEnvironmentVariable("FTP_HOST") ?? "203.0.113.10";
            #endregion
            // The using block disposes the client after the finally block has already called
            // Disconnect.
            using (var conn = new FtpClient(ipAddress, port , userName , pwd ))
            {
                try
                {
                    // 进行ftp连接
                    conn.Connect();
                    // 设置 Ftp的加密方式
                    conn.EncryptionMode = FtpEncryptionMode.None;
                    // 设置ftp的字节传输的流
                    conn.DataConnectionType = FtpDataConnectionType.PORT;
                    // 进行上传文件
                    FtpStatus state = conn.UploadFile(localFilePath , fileName , FtpRemoteExists.Overwrite , true , FtpVerify.None );
                    // The upload above overwrites an existing remote file, creates missing remote
                    // directories and skips verification; any status other than Success yields
                    // false.
                    return state == FtpStatus.Success;
                }
                catch (Exception ex)
                {
                    return false;
                }
                finally
                {
                    // Disconnect runs on both the success and failure paths before the return
                    // value leaves the using block.
                    conn.Disconnect();
                }
            }
        }

        /// <summary>
        /// 上传文件
        /// </summary>
        /// <param name="filePath">文件路径</param>
        /// <param name="fileName">文件名称</param>
        /// <returns></returns>
        public string File(string filePath, string fileName)
        {
            #region 设置ftp参数
            string userName = "YOUR_FTP_USER";
            int port = 223;
            string pwd = "YOUR_FTP_PASSWORD";
            string ipAddress = Environment.GetEnvironmentVariable("FTP_HOST") ?? "203.0.113.10";
            #endregion
            // The two strings are joined with no separator, so filePath must end with a directory
            // separator; for example "C:\data\" plus "a.pdf" gives "C:\data\a.pdf".
            string files = filePath + fileName; //本地上传的文件
            //定义一个FileInfo对象，使之与本地文件相关联
            FileInfo fileInfo = new FileInfo(files);
            //创建一个与FTP服务器联接的FTPWebRequest对象
            string path = "ftp://" + ipAddress + ":" + port + @"/" + fileInfo.Name;//目标
            // The remote name is fileInfo.Name, so only the last path segment is kept and the file
            // goes to the FTP root; any folders in fileName are dropped.
            Uri u = new Uri(path);
            FtpWebRequest reqFtp = (FtpWebRequest)FtpWebRequest.Create(u);
            //指定数据传输类型。
            reqFtp.Credentials = new NetworkCredential(userName, pwd);
            reqFtp.Method = WebRequestMethods.Ftp.UploadFile;
            // Uses active mode, like the PORT setting in uploadFile, and a binary transfer so the
            // bytes are sent unchanged.
            reqFtp.UsePassive = false;
            reqFtp.UseBinary = true;
            // The buffer is reused for every read, and only the first contentLen bytes are written
            // each pass. For a 4596-byte file this means two full 2048-byte writes and then a
            // final 500-byte write with no stale data.
            int buffLength = 2048;
            byte[] buff = new byte[buffLength];
            int contentLen = 0;
            // The file is opened before the try, so a missing local file throws out of the method
            // instead of returning a stack trace.
            FileStream fs = fileInfo.OpenRead();//打开一个文件流(System.IO.FileStream) 去读上传的文件
            try
            {
                //把上传的文件写入流
                Stream strm = reqFtp.GetRequestStream();//把当前流指向ftp上面的流
                contentLen = fs.Read(buff, 0, buffLength);//从fs的位置开始读，此方法返回读取的字节总数    
                while (contentLen != 0)//循环整个文件
                {
                    //把内容从file stream 写入upload stream 
                    strm.Write(buff, 0, contentLen);
                    contentLen = fs.Read(buff, 0, buffLength);//覆盖之

                }
                strm.Close();//记得关闭
                // Closing the request stream finishes the upload; GetResponse then raises a
                // server-side failure as an exception, which sends control to the catch.
                reqFtp.GetResponse().Close();//取回服务器的回复，上传失败时抛出异常
                fs.Close();
            }
            catch (Exception e)
            {
                reqFtp.Abort();//关闭请求流与FTP连接
                fs.Close();
                // On failure the caller receives the exception's stack trace instead of the
                // success text, so callers must compare against that text to tell the two outcomes
                // apart.
                return e.StackTrace;
            }
            return "文件上传成功";
        }
    }
}
