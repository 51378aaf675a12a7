/*
 * Test harness that runs every test body on one background STA thread fed by a queue, so all forms
 * are created and driven from that thread. Run queues a body and records each NotifyForm notice in
 * Notices while the body runs. Afterwards it disposes every open form and rethrows any failure on
 * the calling thread. The waiting helpers pump that thread's message loop so handlers and timers
 * keep running. Session starts a simulator and the main window, connects them through the
 * listener, and stops both on dispose. Tests run one at a time because the queue, Notices and the
 * static ControlDevice fields are shared.
 */
using ReaderSim;
using RfidDemo.AssignUtils;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RfidDemo.Tests
{
    /// <summary>
    /// Runs every test body on one long-lived UI thread, and drives the forms from it.
    /// </summary>
    static class Ui
    {
        /// <summary>
        /// Bodies can be added from any thread, and the single consumer thread takes them in order.
        /// </summary>
        private static readonly BlockingCollection<Action> queue = new BlockingCollection<Action>();

        /// <summary>Title and message of every notice (NotifyForm) shown during the test.</summary>
        public static readonly List<string> Notices = new List<string>();

        static Ui()
        {
            // The collection is never marked complete, so this loop never ends; IsBackground lets
            // the test process exit anyway.
            Thread thread = new Thread(() => { foreach (Action action in queue.GetConsumingEnumerable()) action(); }) { IsBackground = true };
            // Windows Forms needs a single-threaded apartment, and it must be set before Start.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        public static void Run(Action body)
        {
            Exception error = null;
            ManualResetEvent done = new ManualResetEvent(false);
            queue.Add(() =>
            {
                // Notices belongs to one test, so it is cleared at the start of each body.
                Notices.Clear();
                HashSet<Form> seen = new HashSet<Form>();
                System.Windows.Forms.Timer watch = new System.Windows.Forms.Timer { Interval = 50 };
                watch.Tick += (s, e) =>
                {
                    // seen.Add returns false for a form already recorded, so each notice is logged
                    // once, as the texts of its first control's children joined by spaces. The
                    // timer only ticks while the body pumps messages.
                    foreach (NotifyForm notice in Application.OpenForms.OfType<NotifyForm>().Where(seen.Add).ToList())
                        Notices.Add(string.Join(" ", notice.Controls[0].Controls.Cast<Control>().Select(c => c.Text)));
                };
                watch.Start();
                try { body(); }
                catch (Exception e) { error = e; }
                finally
                {
                    watch.Dispose();
                    // ToList copies the open forms first, because disposing a form removes it from
                    // OpenForms during the enumeration.
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToList()) form.Dispose();
                    done.Set();
                }
            });
            // Blocks the caller until the UI thread finishes the body; Capture(...).Throw rethrows
            // with the original stack trace.
            done.WaitOne();
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
        }

        /// <summary>Pumps the message loop until condition holds or the time is up.</summary>
        public static bool WaitFor(Func<bool> condition, int milliseconds = 10000)
        {
            Stopwatch watch = Stopwatch.StartNew();
            // Each turn runs pending messages and then checks. The extra check after the loop lets
            // a condition that became true during the last sleep still pass.
            while (watch.ElapsedMilliseconds < milliseconds)
            {
                Application.DoEvents();
                if (condition()) return true;
                Thread.Sleep(20);
            }
            return condition();
        }

        public static void Pump(int milliseconds)
        {
            // A condition that is never true turns WaitFor into a timed pump of the message loop.
            WaitFor(() => false, milliseconds);
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            // Searches all nested children. Single throws if zero or several controls have the
            // name, and the cast throws if the control has another type.
            return (T)parent.Controls.Find(name, true).Single();
        }

        public static void Click(Control parent, string name)
        {
            Find<Button>(parent, name).PerformClick();
        }

        public static void SetText(Control parent, string name, string text)
        {
            Find<Control>(parent, name).Text = text;
        }

        /// <summary>Runs body on the modal window T that open() shows, then closes it.</summary>
        public static void WhileModal<T>(Action open, Action<T> body) where T : Form
        {
            Exception error = null;
            // The timer starts before open() because open shows a modal window and returns only
            // when it closes; the modal loop keeps firing the ticks.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                T form = Application.OpenForms.OfType<T>().LastOrDefault(f => f.Visible);
                if (form == null) return;
                // Stopped first because body may pump messages through WaitFor, which would
                // otherwise fire this tick again while body runs.
                timer.Stop();
                try { body(form); }
                catch (Exception ex) { error = ex; }
                form.Close();
            };
            timer.Start();
            open();
            timer.Dispose();
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
        }

        /// <summary>Until disposed, clicks OK on the message box (a Form with an "OK" button) that opens.</summary>
        public static System.Windows.Forms.Timer AnswerMessageBoxOk()
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // Every 50 ms, until the caller disposes the returned timer, this picks the newest
                // visible window with a direct child button whose text is OK, and clicks it.
                Form box = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Controls.OfType<Button>().Any(b => b.Text == "OK"));
                if (box != null) box.Controls.OfType<Button>().First(b => b.Text == "OK").PerformClick();
            };
            timer.Start();
            return timer;
        }

        public static void Invoke(object target, string method, params object[] args)
        {
            // Non-public instance methods are found too. If no method has that name, GetMethod
            // returns null and the call throws.
            target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);
        }
    }

    /// <summary>
    /// The main window and an in-process simulated reader; Connect does the NET jobs (Start
    /// Listener, double-click the row) so that the reader becomes the controlled device.
    /// </summary>
    class Session : IDisposable
    {
        /// <summary>
        /// The simulator's default argument, and the id the net config test expects the form to
        /// show.
        /// </summary>
        public const string DevId = "200000000000001";
        public readonly Simulator Sim;
        public readonly Main Main = new Main();
        public readonly ListView Readers;

        public Session(params string[] simArgs)
        {
            // ControlDevice is static, so the device left by a previous session is cleared before
            // a new main window starts.
            ControlDevice.devId = "";
            ControlDevice.reader = null;
            // With no arguments, the simulator gets only the device id.
            Sim = new Simulator(simArgs.Length > 0 ? simArgs : new[] { DevId });
            Sim.Start();
            Main.Show();
            Readers = Ui.Find<ListView>(Main, "listView_Reader");
        }

        public static Session Connected(params string[] simArgs)
        {
            Session session = new Session(simArgs);
            session.Connect();
            return session;
        }

        public void Connect()
        {
            Ui.Click(Main, "serverActionBtn");
            Assert.True(Ui.WaitFor(() => Readers.Items.Count > 0), "no reader found");
            DoubleClickRow(0);
            // Waits until the row's fourth column reads Online and a reader has been set as the
            // controlled device.
            Assert.True(Ui.WaitFor(() => Readers.Items[0].SubItems[3].Text == "Online" && ControlDevice.reader != null), "reader not online");
        }

        public void DoubleClickRow(int row)
        {
            System.Drawing.Rectangle bounds = Readers.Items[row].Bounds;
            // The double-click handler is not public, so it is invoked by reflection. The point is
            // inside the row, 5 pixels from its left edge and halfway down.
            Ui.Invoke(Main, "listView_Reader_MouseDoubleClick", Readers, new MouseEventArgs(MouseButtons.Left, 2, bounds.X + 5, bounds.Y + bounds.Height / 2, 0));
        }

        public void Dispose()
        {
            // Runs the action for each link the config marks as started, before the simulator is
            // disposed.
            if (DemoConfig.isStartListen) Main.actionReaderForNet();
            if (DemoConfig.isStartCom) Main.actionReaderForComNew();
            Sim.Dispose();
        }
    }
}
