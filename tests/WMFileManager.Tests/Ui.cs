using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Timer = System.Windows.Forms.Timer;
using Xunit;

// The forms share static state and one display: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WMFileManager.Tests
{
    /// <summary>
    /// Drives the library's forms as a user would: a timer acts on a form once the message loop
    /// shows it, and private members are reached by name.
    /// </summary>
    internal static class Ui
    {
        internal static readonly string Folder = Path.Combine(Path.GetTempPath(), "WMFileManager.Tests." + Guid.NewGuid().ToString("N"));

        private static readonly System.Collections.Concurrent.BlockingCollection<ThreadStart> Work = new System.Collections.Concurrent.BlockingCollection<ThreadStart>();

        static Ui()
        {
            // Settings go to a folder of the tests' own, never the user's.
            Directory.CreateDirectory(Folder);
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Folder);
            AppDomain.CurrentDomain.ProcessExit += delegate { Directory.Delete(Folder, true); };
            Thread UiThread = new Thread(delegate ()
            {
                foreach (ThreadStart Body in Work.GetConsumingEnumerable())
                    Body();
            });
            UiThread.IsBackground = true;
            UiThread.SetApartmentState(ApartmentState.STA);
            UiThread.Start();
        }

        /// <summary>
        /// The texts of the message boxes that the last Run closed.
        /// </summary>
        internal static readonly List<string> Messages = new List<string>();

        /// <summary>
        /// Runs a test's body on the one thread that owns every form and the window's statics, as
        /// the host's UI thread does.
        /// Message boxes are closed as they open and their texts kept in Messages. A body still
        /// running after a minute is failed; the import window's wait is ended first.
        /// </summary>
        internal static void Run(ThreadStart Body)
        {
            Exception Failure = null;
            ManualResetEvent Done = new ManualResetEvent(false);

            Work.Add(delegate ()
            {
                Timer Catcher = new Timer();
                Catcher.Interval = 50;
                Catcher.Tick += delegate
                {
                    foreach (Form Open in Application.OpenForms)
                    {
                        if (Open.GetType().Name == "MessageBoxForm")
                        {
                            Messages.Add((string)Field(Open, "msgbox_text"));
                            Open.Close();
                            return;
                        }
                    }
                };
                Messages.Clear();
                Catcher.Start();
                try
                {
                    Body();
                }
                catch (Exception e)
                {
                    Failure = e;
                }
                // Each test starts with no form open.
                foreach (Form Open in new List<Form>(Application.OpenForms.Cast<Form>()))
                    Open.Dispose();
                Catcher.Dispose();
                Done.Set();
            });
            if (!Done.WaitOne(TimeSpan.FromSeconds(60)))
            {
                ObreVel.WMPlotTPR.bRunningDPKImport = false;
                Done.WaitOne(TimeSpan.FromSeconds(10));
                throw new TimeoutException("The test's forms did not finish: " + string.Join("; ", Messages.ToArray()));
            }
            if (Failure != null)
                ExceptionDispatchInfo.Capture(Failure).Throw();
        }

        internal static string WriteFile(string szName, string szText)
        {
            string szFile = Path.Combine(Folder, szName);
            File.WriteAllText(szFile, szText);
            return szFile;
        }

        /// <summary>
        /// Runs Action on the first visible open form of type T (and of that type name, if given)
        /// while a message loop pumps.
        /// </summary>
        internal static void When<T>(Action<T> Action, string szTypeName = null) where T : Form
        {
            Timer Tick = new Timer();
            Tick.Interval = 100;
            Tick.Tick += delegate
            {
                foreach (Form Open in Application.OpenForms)
                {
                    // The import window is ready once ShowFileList has finished loading.
                    if (Open is T && Open.Visible && (szTypeName == null || Open.GetType().Name == szTypeName) && (!(Open is ObreVel.WMPlotTPR) || ObreVel.WMPlotTPR.bRunningDPKImport))
                    {
                        Tick.Stop();
                        Tick.Dispose();
                        Action((T)Open);
                        return;
                    }
                }
            };
            Tick.Start();
        }

        /// <summary>
        /// Pumps messages for about Milliseconds.
        /// </summary>
        internal static void Pump(int Milliseconds)
        {
            DateTime End = DateTime.Now.AddMilliseconds(Milliseconds);
            while (DateTime.Now < End)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }

        internal static object Field(object Target, string szName)
        {
            Type Owner = Target as Type ?? Target.GetType();
            for (; Owner != null; Owner = Owner.BaseType)
            {
                FieldInfo Info = Owner.GetField(szName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static);
                if (Info != null)
                    return Info.GetValue(Target is Type ? null : Target);
            }
            throw new MissingFieldException(szName);
        }

        internal static object Call(object Target, string szName, params object[] Args)
        {
            Type Owner = Target as Type ?? Target.GetType();
            MethodInfo Info = Owner.GetMethod(szName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static);
            try
            {
                return Info.Invoke(Target is Type ? null : Target, Args);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// The screen's pixel at P, where the chart's marker is XORed.
        /// </summary>
        internal static Color ScreenAt(Point P)
        {
            using (Bitmap Pixel = new Bitmap(1, 1))
            using (Graphics g = Graphics.FromImage(Pixel))
            {
                g.CopyFromScreen(P, Point.Empty, new Size(1, 1));
                return Pixel.GetPixel(0, 0);
            }
        }

        /// <summary>
        /// A button's Click handler, as a click on it runs it.
        /// </summary>
        internal static void Click(object Form, string szHandler)
        {
            Call(Form, szHandler, null, EventArgs.Empty);
        }
    }
}
