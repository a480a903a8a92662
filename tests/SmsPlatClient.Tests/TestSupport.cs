using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using SmsPlatClient.Helper;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SmsPlatClient.Tests
{
    /// <summary>
    /// Starts the stand-in server from stubs/ with fresh data for a test class and points config.ini
    /// at it.
    /// </summary>
    public class ServerFixture : IDisposable
    {
        private readonly Process server;

        public ServerFixture()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            string url = "http://127.0.0.1:" + port + "/";
            server = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SmsPlatServer.exe") + "\" " + url)
            { UseShellExecute = false, RedirectStandardOutput = true });
            server.StandardOutput.ReadLine();
            IniLib.Write(TaskLib.ConfigFile, "Server", "Url", url);
        }

        public void Dispose()
        {
            server.Kill();
        }
    }

    /// <summary>
    /// Drives forms from the test thread: pumps messages, reaches private members, closes the
    /// message boxes that the code opens.
    /// </summary>
    static class Ui
    {
        private const BindingFlags Members = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;

        public static void WaitFor(Func<bool> condition)
        {
            var watch = Stopwatch.StartNew();
            while (!condition())
            {
                if (watch.Elapsed > TimeSpan.FromSeconds(15))
                    throw new TimeoutException("condition not met");
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Runs work on a worker thread while this thread pumps, as a helper's caller would.
        /// </summary>
        public static T FromWorker<T>(Func<T> work)
        {
            T result = default(T);
            Exception error = null;
            var thread = new Thread(() =>
            {
                try { result = work(); }
                catch (Exception e) { error = e; }
            });
            thread.Start();
            WaitFor(() => !thread.IsAlive);
            if (error != null)
                throw error;
            return result;
        }

        public static T Get<T>(object owner, string field)
        {
            return (T)owner.GetType().GetField(field, Members).GetValue(owner);
        }

        public static object Call(object owner, string method, params object[] args)
        {
            return owner.GetType().GetMethod(method, Members).Invoke(owner, args);
        }

        /// <summary>
        /// Runs action, then pumps until count message boxes have shown; closes each one and
        /// gives their texts.
        /// </summary>
        public static List<string> Messages(Action action, int count = 0)
        {
            var texts = new List<string>();
            var timer = new System.Windows.Forms.Timer { Interval = 30 };
            timer.Tick += (s, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    texts.Add(Get<string>(box, "msgbox_text"));
                    box.Close();
                }
            };
            timer.Start();
            try
            {
                action();
                WaitFor(() => texts.Count >= count);
            }
            finally
            {
                timer.Stop();
            }
            return texts;
        }
    }
}
