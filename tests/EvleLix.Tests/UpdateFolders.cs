using System;
using System.IO;
using System.Text;

namespace EvleLix.Tests
{
    /// <summary>
    /// A server folder and a local store of the update library's replacement, in a temporary
    /// folder, named to the library through its settings while the test runs.
    /// </summary>
    sealed class UpdateFolders : IDisposable
    {
        public readonly string Root = Path.Combine(Path.GetTempPath(), "evlelix-" + Guid.NewGuid().ToString("N"));
        public string Server { get { return Path.Combine(Root, "server"); } }
        public string Store { get { return Path.Combine(Root, "store"); } }

        /// <summary>
        /// The catalogue of the tests: ZalnoFen-60C with four releases, ZalnoFen-100D with one,
        /// and this program at programVersion.
        /// </summary>
        public UpdateFolders(string programVersion = "1.0.0")
        {
            Directory.CreateDirectory(Server);
            StringBuilder catalog = new StringBuilder();
            catalog.AppendLine("model|ZalnoFen-60C|FGT60C|FGT60C.png");
            catalog.AppendLine("model|ZalnoFen-100D|FG100D|FG100D.png");
            foreach (string release in new[] { "FGT60C|4.3.9|0672", "FGT60C|5.2.0|0589", "FGT60C|5.0.2|0228", "FGT60C|5.0.1|0179", "FG100D|5.0.2|0228" })
            {
                string[] f = release.Split('|');
                string image = f[0] + "-" + f[1] + ".out";
                WriteImage(Path.Combine(Server, image), f[0], f[1], f[2]);
                catalog.AppendLine(string.Format("firmware|{0}|{1}-{2}|{2}|{3}|{4}", f[0] == "FGT60C" ? "ZalnoFen-60C" : "ZalnoFen-100D", f[0], f[1], f[2], image));
            }
            catalog.AppendLine("program|" + programVersion + "|setup.exe");
            File.WriteAllText(Path.Combine(Server, "catalog.txt"), catalog.ToString());
            File.WriteAllBytes(Path.Combine(Server, "setup.exe"), new byte[3000]);
            Use(Server, Store);
        }

        public static void WriteImage(string path, string platformId, string version, string build)
        {
            File.WriteAllText(path, string.Format("EVLANIA-IMAGE {0} {1} {2}\n", platformId, version, build) + new string('x', 2000));
        }

        public static void Use(string server, string store)
        {
            Environment.SetEnvironmentVariable("EVLANIA_UPDATE_SERVER", server);
            Environment.SetEnvironmentVariable("EVLANIA_STORE", store);
        }

        public void Dispose()
        {
            Use(null, null);
            Directory.Delete(Root, true);
        }
    }
}
