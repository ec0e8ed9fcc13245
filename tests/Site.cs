/*
 * Runs the module's host site as a separate process for the tests. The constructor picks a free
 * loopback port, runs the start script with the folder and port in its environment, and checks the
 * output for the site's address. Dispose runs the script with "stop" and removes the folder.
 * SiteCollection shares one instance across every test class in the "site" collection, so those
 * classes share one database and one module folder.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Mono.Data.Sqlite;
using Xunit;

namespace EvriRen.Modules.LanraVexRotator.Tests
{
    /// <summary>
    /// The running site, started with the README's start command (stubs/Host/start.sh) on a free
    /// loopback port in a folder of its own, and stopped after the tests.
    /// </summary>
    public class Site : IDisposable
    {
        public static readonly string Repo = FindRepo();
        public string Folder { get; private set; }
        public int Port { get; private set; }

        public Site()
        {
            Folder = Path.Combine(Path.GetTempPath(), "lvr-site-" + Guid.NewGuid().ToString("N"));
            // Binding to port 0 lets the system choose a free port. The listener is stopped at
            // once so the site process can bind that port itself.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            var output = Run("");
            if (!output.Contains("http://127.0.0.1:" + Port)) throw new Exception("the site did not start:\n" + output);
        }

        public string Url(int moduleId, string more = "")
        {
            return "http://127.0.0.1:" + Port + "/Default.aspx?tabid=1&ctrl=Edit&mid=" + moduleId + "&moduleid=" + moduleId + more;
        }

        public PageClient Open(int moduleId, string more = "")
        {
            return new PageClient().Open(Url(moduleId, more));
        }

        /// <summary>A path inside the laid-out module folder.</summary>
        public string ModulePath(string relative)
        {
            return Path.Combine(Folder, "DesktopModules", "LanraVexRotator", relative);
        }

        /// <summary>Runs SQL on the site's database; gives the first column of the first row.</summary>
        public object Sql(string sql)
        {
            using (var connection = new SqliteConnection("Data Source=" + Path.Combine(Folder, "App_Data", "LanraVexRotator.db")))
            using (var command = connection.CreateCommand())
            {
                connection.Open();
                command.CommandText = sql;
                return command.ExecuteScalar();
            }
        }

        public void Dispose()
        {
            Run("stop");
            // A folder that cannot be removed is left behind rather than failing the test run.
            try { Directory.Delete(Folder, true); } catch (IOException) { }
        }

        private string Run(string argument)
        {
            var start = new ProcessStartInfo("bash", Path.Combine(Repo, "stubs", "Host", "start.sh") + " " + argument)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };
            start.EnvironmentVariables["SITE_DIR"] = Folder;
            start.EnvironmentVariables["PORT"] = Port.ToString();
            using (var process = Process.Start(start))
            {
                // Standard error is read asynchronously while standard output is read to the end.
                // This keeps a full error pipe from blocking the script while this side waits on
                // the other pipe.
                var error = process.StandardError.ReadToEndAsync();
                var output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return output + error.Result;
            }
        }

        private static string FindRepo()
        {
            var dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "stubs", "Host", "start.sh"))) dir = Path.GetDirectoryName(dir.TrimEnd('/'));
            return dir;
        }
    }

    [CollectionDefinition("site")]
    public class SiteCollection : ICollectionFixture<Site>
    {
    }
}
