/*
 * Checks IsHQConnectionValid against a live TDS endpoint. Each test instance picks a free loopback
 * port, starts TdsServer.exe under mono on that port with fixed credentials, and stops it in
 * Dispose. Each test builds a SessionRMS that points at that port and runs the check inside
 * MessageBoxes.CloseWhile, so any message box the check shows is closed and its text is returned
 * for the asserts.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using MELDADEX.APP.Core.Shared;
using MELDADEX.APP.Resources;
using MELDADEX.RMSPOP.Common;
using Xunit;

namespace MELDADEX.RMSPOP.Common.Tests
{
    public class HqConnectionTests : IDisposable
    {
        private readonly Process server;
        private readonly int port;

        public HqConnectionTests()
        {
            // Port 0 makes the OS pick a free port; the listener is stopped at once so the server
            // process can bind that port.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            server = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TdsServer.exe") + "\" " + port + " hquser hqpass")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            // ReadLine blocks until the server prints its first line, so no test connects before
            // the server is listening.
            Assert.StartsWith("listening", server.StandardOutput.ReadLine());
        }

        public void Dispose()
        {
            // Waiting for exit makes sure the process is gone before the next test's constructor
            // starts another one.
            server.Kill();
            server.WaitForExit();
        }

        private SessionRMS Session(string hqConnectionString)
        {
            AppSettings.Database.ConnectionString = "Data Source=store";
            return new SessionRMS(new dbConnection()) { HQConnectionString = hqConnectionString };
        }

        private string HqConnection(string password)
        {
            return new dbConnection { Server = "127.0.0.1," + port, Database = "HQ", User = "hquser", Password = password }.ToString();
        }

        [Fact]
        public void ValidWithRightPassword()
        {
            bool valid = false;
            Assert.Empty(MessageBoxes.CloseWhile(() => valid = Session(HqConnection("hqpass")).IsHQConnectionValid));
            Assert.True(valid);
        }

        [Fact]
        public void WrongPasswordShowsTheMessage()
        {
            bool valid = true;
            var texts = MessageBoxes.CloseWhile(() => valid = Session(HqConnection("wrong")).IsHQConnectionValid);
            Assert.False(valid);
            Assert.Contains(AppResource.VAL_HQ_CONN, texts);
        }

        [Fact]
        public void EmptyConnectionStringShowsTheMessage()
        {
            bool valid = true;
            var texts = MessageBoxes.CloseWhile(() => valid = Session("").IsHQConnectionValid);
            Assert.False(valid);
            Assert.Contains(AppResource.VAL_HQ_CONN, texts);
        }
    }
}
