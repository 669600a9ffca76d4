using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace BidMaker.Tests
{
    /// <summary>
    /// Runs UI code on its own STA thread and acts on the windows it opens, as a user would.
    /// </summary>
    public static class Ui
    {
        private static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();
        private static Thread uiThread;

        /// <summary>
        /// Runs the body on the one UI thread of the tests (Mono's WinForms marshals
        /// BackgroundWorker and Invoke calls to the first thread that made a control) and waits.
        /// </summary>
        public static void Run(Action body)
        {
            lock (work)
            {
                if (uiThread == null)
                {
                    uiThread = new Thread(() =>
                    {
                        foreach (Action next in work.GetConsumingEnumerable())
                        {
                            next();
                        }
                    });
                    uiThread.IsBackground = true;
                    uiThread.SetApartmentState(ApartmentState.STA);
                    uiThread.Start();
                }
            }
            Exception error = null;
            ManualResetEventSlim done = new ManualResetEventSlim();
            work.Add(() =>
            {
                try
                {
                    body();
                }
                catch (Exception ex)
                {
                    error = ex;
                }
                finally
                {
                    error = error ?? actError;
                    actError = null;
                    foreach (System.Windows.Forms.Timer timer in timers)
                    {
                        timer.Dispose();
                    }
                    timers.Clear();
                    handled.Clear();
                    done.Set();
                }
            });
            if (!done.Wait(TimeSpan.FromSeconds(60)))
            {
                throw new TimeoutException("UI did not finish");
            }
            // Program.Main leaves its single-instance mutex to the finaliser.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            if (error != null)
            {
                throw new Exception("UI thread failed", error);
            }
        }

        private static readonly List<System.Windows.Forms.Timer> timers = new List<System.Windows.Forms.Timer>();

        /// <summary>
        /// The first failure of an action on a window. Mono's message loop does not catch what a
        /// timer's tick throws, so it is kept here and the loop goes on until the body's windows
        /// close; Run throws it afterwards.
        /// </summary>
        private static Exception actError;

        /// <summary>
        /// The windows acted on, so that two waits never act on the same window.
        /// </summary>
        private static readonly HashSet<Form> handled = new HashSet<Form>();

        /// <summary>
        /// Once a visible form that matches appears on this thread, acts on it (once).
        /// </summary>
        public static void When(Func<Form, bool> match, Action<Form> act)
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 };
            timers.Add(timer);
            timer.Tick += (s, e) =>
            {
                Form form;
                try
                {
                    form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && !handled.Contains(f) && match(f));
                }
                catch (InvalidOperationException)
                {
                    // A worker opened or closed a form while the list was read. Mono's timer that
                    // throws from its tick never fires again, so the next tick looks again.
                    return;
                }
                if (form != null)
                {
                    timer.Stop();
                    timer.Dispose();
                    handled.Add(form);
                    try
                    {
                        act(form);
                    }
                    catch (Exception ex)
                    {
                        actError = actError ?? ex;
                    }
                }
            };
            timer.Start();
        }

        /// <summary>
        /// The text a message box shows (Mono's MessageBoxForm keeps it in a field).
        /// </summary>
        public static string MessageOf(Form form)
        {
            FieldInfo field = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            return field == null ? null : (string)field.GetValue(form);
        }

        public static bool IsMessageBox(Form form)
        {
            return MessageOf(form) != null;
        }

        /// <summary>
        /// The main window, once its Load has ended (Mono marks it loaded then; a waiting form that
        /// Load shows may not be visible yet) and nothing else is open over it.
        /// </summary>
        public static bool IsIdleMainWindow(Form form)
        {
            return form is BridaLin.BidMaker.UI.frmHone && (bool)typeof(Form).GetField("is_loaded", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)
                && Application.OpenForms.Cast<Form>().All(f => f == form || !f.Visible);
        }

        public static bool IsFileDialog(Form form)
        {
            return form.GetType().FullName == "System.Windows.Forms.CommonDialog+DialogForm";
        }

        /// <summary>
        /// Answers Mono's save dialog with a path, as a user types it; returns the name it proposed.
        /// </summary>
        public static string SaveAs(Form dialog, string path)
        {
            FileDialog owner = (FileDialog)dialog.GetType().GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog);
            string proposed = Path.GetFileName(owner.FileName);
            List<Control> controls = All(dialog).ToList();
            controls.OfType<ComboBox>().First(c => c.DropDownStyle != ComboBoxStyle.DropDownList && c.Text == proposed).Text = path;
            controls.OfType<Button>().First(b => b.Text == "Save").PerformClick();
            return proposed;
        }

        private static IEnumerable<Control> All(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control grandChild in All(child))
                {
                    yield return grandChild;
                }
            }
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }
    }
}
