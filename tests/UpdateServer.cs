using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;

namespace TALBETO.Tests
{
    /// <summary>
    /// Runs the update web server stand-in (stubs/update/update_server.py) on a free port of 127.0.0.1 with the given
    /// settings, and points http_proxy at it until disposed, so the program's fixed update URLs reach it:
    ///     using (var server = new UpdateServer(highversion: "2")) { … server.Requests … }
    /// A null setting is left out of the reply. Stop() takes the server down while http_proxy still points at it.
    /// </summary>
    public sealed class UpdateServer : IDisposable
    {
        readonly Process process;
        readonly string settings = Path.GetTempFileName();
        readonly string log = Path.GetTempFileName();
        readonly string oldProxy = Environment.GetEnvironmentVariable("http_proxy");

        public UpdateServer(string highversion = "1", string title = "Panel Editor", string readme = "Keypad panel editor.",
            string readme2 = "Edit the keys, then load them into the panel.", string defurl = "", string status1 = "1", string model = "KP")
        {
            var lines = new List<string>();
            void Add(string key, string value) { if (value != null) lines.Add(key + " = " + value); }
            Add("model", model); Add("Title", title); Add("readme", readme); Add("readme2", readme2);
            Add("Defurl", defurl); Add("Highversion", highversion); Add("Status1", status1);
            File.WriteAllLines(settings, lines);

            var start = new ProcessStartInfo("python3", "\"" + Script() + "\" --port 0 --settings \"" + settings + "\" --log \"" + log + "\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
            };
            process = Process.Start(start);
            string first = process.StandardOutput.ReadLine();
            if (first == null || !first.StartsWith("listening on 127.0.0.1:"))
                throw new InvalidOperationException("update server stand-in did not start: " + first);
            UseProxy("http://127.0.0.1:" + first.Substring(first.LastIndexOf(':') + 1));
        }

        /// <summary>The requests the server received so far, e.g. "GET /update.aspx?version=1".</summary>
        public string[] Requests
        {
            get { return File.ReadAllLines(log); }
        }

        public void Stop()
        {
            if (!process.HasExited)
            {
                process.Kill();
                process.WaitForExit();
            }
        }

        public void Dispose()
        {
            Stop();
            process.Dispose();
            File.Delete(settings);
            File.Delete(log);
            UseProxy(oldProxy);
        }

        static void UseProxy(string url)
        {
            Environment.SetEnvironmentVariable("http_proxy", url);
            // Mono reads http_proxy once, into the default proxy: read it again.
            WebRequest.DefaultWebProxy = WebRequest.GetSystemWebProxy();
        }

        static string Script()
        {
            for (var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory); dir != null; dir = dir.Parent)
            {
                string path = Path.Combine(dir.FullName, "stubs", "update", "update_server.py");
                if (File.Exists(path)) return path;
            }
            throw new FileNotFoundException("stubs/update/update_server.py");
        }
    }
}
