/*
 * Tests FTPHelp's two upload paths against a real FTP server. xUnit builds a new instance for
 * every test, so each test gets its own server process and its own temporary server and local
 * folders. The constructor starts the server, waits until its port accepts connections, and sets
 * FTP_HOST. Dispose stops the server.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using obvinia.utils;
using Xunit;

// 在 127.0.0.1:223 上启动真实的 FTP 服务器（Debian 的 python3-pyftpdlib），FTP_HOST 指向本机
public class FTPHelpTests : IDisposable
{
    readonly string serverDir = Directory.CreateTempSubdirectory().FullName;
    readonly string localDir = Directory.CreateTempSubdirectory().FullName;
    readonly Process server;

    public FTPHelpTests()
    {
        // -w allows writes and -d serves serverDir, so a successful upload appears as a file in
        // serverDir, where the tests read it back.
        server = Process.Start("/usr/bin/python3", "-m pyftpdlib -i 127.0.0.1 -p 223 -w -d " + serverDir
            + " -u YOUR_FTP_USER -P YOUR_FTP_PASSWORD");
        // The loop polls up to 100 times, 100 ms apart, so it waits about ten seconds at most; if
        // the port never opens, the constructor still returns and the tests fail on upload.
        for (int i = 0; i < 100; i++)
        {
            try { new TcpClient("127.0.0.1", 223).Dispose(); break; }
            catch (SocketException) { Thread.Sleep(100); }
        }
        Environment.SetEnvironmentVariable("FTP_HOST", "127.0.0.1");
    }

    public void Dispose()
    {
        // Waiting for the exit frees port 223 before the next test's constructor starts another
        // server there.
        server.Kill();
        server.WaitForExit();
    }

    string LocalFile(string name, string content)
    {
        string path = Path.Combine(localDir, name);
        File.WriteAllText(path, content);
        return path;
    }

    [Fact]
    public void BothUploads_PutTheFileOnTheServer()
    {
        Assert.True(FTPHelp.uploadFile(LocalFile("a.txt", "甲乙丙"), "up.txt"));
        Assert.Equal("甲乙丙", File.ReadAllText(Path.Combine(serverDir, "up.txt")));

        LocalFile("b.txt", "丁戊");
        // This upload takes the folder, ending in "/", and the file name separately, and reports
        // its result as a message string.
        Assert.Equal("文件上传成功", new FTPHelp().File(localDir + "/", "b.txt"));
        Assert.Equal("丁戊", File.ReadAllText(Path.Combine(serverDir, "b.txt")));
    }

    [Fact]
    public void UploadFile_OfAMissingLocalFile_ReturnsFalse()
    {
        Assert.False(FTPHelp.uploadFile(Path.Combine(localDir, "none.txt"), "none.txt"));
    }

    [Fact]
    public void BothUploads_ReportFailureWhenNoServerListens()
    {
        Environment.SetEnvironmentVariable("FTP_HOST", "127.0.0.2");

        Assert.False(FTPHelp.uploadFile(LocalFile("c.txt", "c"), "c.txt"));
        // A failed upload returns some text other than the success message; it does not throw.
        Assert.NotEqual("文件上传成功", new FTPHelp().File(localDir + "/", "c.txt"));
    }
}
