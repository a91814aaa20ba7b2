using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using Dev.Interop.AssinadorEVDAREX;
using OfficeHost;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AssinadorEVDAREX.Tests
{
    /// <summary>
    /// What the tests share: a folder of their own, the portal that serves the signer on this
    /// machine, a recorder standing for java, and a timer that answers the dialogs that the add-in
    /// opens.
    /// </summary>
    internal static class Host
    {
        public static readonly string Folder = Path.Combine(Path.GetTempPath(), "AssinadorEVDAREX.Tests");
        public static readonly string JavaHome = Path.Combine(Folder, "jre");
        public static readonly string Java = Path.Combine(JavaHome, "bin", "javaw.exe");
        public static readonly byte[] Signer = { 0x50, 0x4B, 0x03, 0x04, 0x14, 0x00 };
        public static int Downloads;
        public static bool PortalFails;
        private static HttpListener _portal;

        /// <summary>
        /// This machine as the add-in expects it: the desktop folder that Windows always has, and the
        /// AssinadorPath setting on the portal, started once (Mono reads no settings from the tests'
        /// own config file, and Reload drops what was set in memory).
        /// </summary>
        private static void Prepare()
        {
            Directory.CreateDirectory(Configuration.ShortcutDesktopFileInfo.DirectoryName);
            Dev.Interop.AssinadorEVDAREX.Properties.Settings.Default["AssinadorPath"] = "http://127.0.0.1:8766/";
            if (_portal != null) return;
            _portal = new HttpListener();
            _portal.Prefixes.Add("http://127.0.0.1:8766/");
            _portal.Start();
            new Thread(() =>
            {
                while (true)
                {
                    HttpListenerContext context = _portal.GetContext();
                    Interlocked.Increment(ref Downloads);
                    bool served = !PortalFails && context.Request.Url.AbsolutePath == "/AssinadorEVDAREX.jar";
                    context.Response.StatusCode = served ? 200 : 404;
                    if (served) context.Response.OutputStream.Write(Signer, 0, Signer.Length);
                    context.Response.Close();
                }
            }) { IsBackground = true }.Start();
        }

        /// <summary>
        /// A machine where the add-in never ran: no work folder and no shortcuts.
        /// </summary>
        public static void Clean()
        {
            Prepare();
            if (Configuration.WorkDirectoryInfo.Exists) Configuration.WorkDirectoryInfo.Delete(true);
            Configuration.ShortcutDesktopFileInfo.Delete();
            Configuration.ShortcutStartMenuProgramsFileInfo.Delete();
        }

        /// <summary>
        /// The add-in started as OfficeHost starts it, on a machine where it ran before.
        /// </summary>
        public static OfficeRibbon Start(EnumVstoTarget target, object application)
        {
            Prepare();
            Configuration.WorkDirectoryInfo.Create();
            var ribbon = new OfficeRibbon(new Version(2, 3, 4, 5), target, false);
            ribbon.Ribbon_Load(new RibbonUI());
            Quietly(() => ribbon.Startup(application));
            return ribbon;
        }

        /// <summary>
        /// Makes the call and checks that it opened no dialog, closing any that opens.
        /// </summary>
        public static void Quietly(Action call)
        {
            Assert.Empty(Answering(form => form.Close(), call));
        }

        public static string Document(string name, params string[] lines)
        {
            Directory.CreateDirectory(Folder);
            string path = Path.Combine(Folder, name);
            File.WriteAllLines(path, lines);
            return path;
        }

        /// <summary>
        /// Java, found through JAVA_HOME or through the Java setting, is a script that writes its
        /// arguments, one a line, to javaw.exe.args.
        /// </summary>
        public static void RecordJava(bool javaHome)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Java));
            File.WriteAllText(Java, "#!/bin/sh\nprintf '%s\\n' \"$@\" > \"$0.args\"\n");
            Process.Start("chmod", "+x \"" + Java + "\"").WaitForExit();
            File.Delete(Java + ".args");
            Environment.SetEnvironmentVariable("JAVA_HOME", javaHome ? JavaHome : null);
            Dev.Interop.AssinadorEVDAREX.Properties.Settings.Default.Java = javaHome ? "javaw.exe" : Java;
        }

        public static string[] JavaArguments()
        {
            WaitUntil(() => File.Exists(Java + ".args") && File.ReadAllText(Java + ".args").EndsWith("\n"));
            return File.ReadAllLines(Java + ".args");
        }

        public static void WaitUntil(Func<bool> condition)
        {
            for (int i = 0; i < 100 && !condition(); i++) Thread.Sleep(100);
            Assert.True(condition());
        }

        /// <summary>
        /// Makes the call while a WinForms timer on this thread hands each modal dialog that
        /// opens to answer, which closes it; gives back the dialogs seen.
        /// </summary>
        public static List<Form> Answering(Action<Form> answer, Action call)
        {
            var seen = new List<Form>();
            using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                timer.Tick += (sender, e) =>
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible && !seen.Contains(f)).ToList())
                    {
                        seen.Add(form);
                        answer(form);
                    }
                };
                timer.Start();
                call();
            }
            return seen;
        }
    }
}
