using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using ElectordAnalies;
using Inspect_BLL;
using Inspect_DAL;

namespace ElectordAnalies.Tests
{
    /// <summary>
    /// One UI thread for every test: the add-in's windows, and the Invoke calls the machine's
    /// callbacks make, need a thread that pumps messages. Modal dialogs that a test does not
    /// handle itself are closed, and their texts kept in Messages.
    /// </summary>
    static class Ui
    {
        /// <summary>
        /// Created on the UI thread so that Invoke on it runs work there; it stays null until the
        /// first Run.
        /// </summary>
        static Control marshal;
        public static readonly List<string> Messages = new List<string>();
        public static readonly List<Exception> EventErrors = new List<Exception>();
        /// <summary>
        /// Returning true leaves the dialog open for the test to handle; false or null lets
        /// CloseDialogs close it.
        /// </summary>
        public static Func<Form, bool> OnDialog;

        static void Start()
        {
            // Start blocks on this until the control's handle exists, because Invoke in Run fails
            // on a control without a handle.
            var ready = new ManualResetEvent(false);
            var thread = new Thread(() =>
            {
                // As a host program does: an error in a window's event is kept, not fatal.
                Application.ThreadException += (s, e) => EventErrors.Add(e.Exception);
                marshal = new Control();
                // Reading Handle creates the window handle on this thread, which binds the control
                // to it for Invoke.
                IntPtr handle = marshal.Handle;
                // A Forms timer ticks on this thread, so modal dialogs are checked every 100 ms
                // even while ShowDialog runs its own loop.
                var timer = new System.Windows.Forms.Timer { Interval = 100 };
                timer.Tick += (s, e) => CloseDialogs();
                timer.Start();
                ready.Set();
                Application.Run();
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            ready.WaitOne();
        }

        public static void Run(Action action)
        {
            // The lock keeps two callers from each starting a UI thread.
            lock (Messages)
            {
                if (marshal == null)
                {
                    Start();
                }
            }
            Exception error = null;
            // Invoke blocks until the action ends; an exception is caught there and rethrown on
            // the caller.
            marshal.Invoke(new Action(() =>
            {
                try { action(); }
                catch (Exception e) { error = e; }
            }));
            if (error != null)
            {
                // Rethrowing through ExceptionDispatchInfo keeps the exception's original stack
                // trace.
                ExceptionDispatchInfo.Capture(error).Throw();
            }
        }

        /// <summary>Pumps messages on the UI thread until the condition holds.</summary>
        public static bool WaitFor(Func<bool> condition, int milliseconds = 30000)
        {
            var watch = Stopwatch.StartNew();
            while (!condition())
            {
                if (watch.ElapsedMilliseconds > milliseconds)
                {
                    return false;
                }
                // DoEvents lets timer ticks and queued callbacks run while waiting; after the
                // limit (30000 ms by default) it returns false.
                Application.DoEvents();
                Thread.Sleep(5);
            }
            return true;
        }

        static void CloseDialogs()
        {
            // The list is copied first because closing a form changes OpenForms while it is being
            // looped over.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                if (!form.Modal || !form.Visible)
                {
                    continue;
                }
                if (OnDialog != null && OnDialog(form))
                {
                    continue;
                }
                Messages.Add(DialogText(form));
                // Setting OK makes the ShowDialog call that opened the form return OK.
                form.DialogResult = DialogResult.OK;
                form.Close();
            }
        }

        static string DialogText(Form form)
        {
            // A message box keeps its message in a private field; other dialogs give their title.
            foreach (FieldInfo field in form.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic))
            {
                // The first string field whose name contains the lowercase "text" is used.
                if (field.FieldType == typeof(string) && field.Name.Contains("text"))
                {
                    return (string)field.GetValue(form);
                }
            }
            return form.Text;
        }
    }

    /// <summary>The host's part, joined as the example joins it.</summary>
    class TestHost
    {
        public readonly Form HostWindow = new Form();
        public readonly CWorkSpace WorkSpace = new CWorkSpace();
        public readonly CServerFunctionStandIn Server = new CServerFunctionStandIn();
        public readonly CMovePartStandIn Machine = new CMovePartStandIn();
        public readonly CProgramOperatorStandIn Program;
        public readonly CElectordAnaliesManager Manager = new CElectordAnaliesManager();

        public TestHost()
        {
            Program = new CProgramOperatorStandIn(WorkSpace) { bShowMessages = false };
            Server.cOwnerForm = HostWindow;
            // This is a static field, so the machine of the most recently built TestHost replaces
            // any earlier one.
            Inspect_Model.CPubData.cMovePart = Machine;
            Server.fpGetElectordConfig = Manager.GetElectordMeasureConfig;
            Server.fpGetElectordConfigFileFullPath = Manager.GetElectordConfigFileFullPath;
            Server.fpGetModelName = Manager.GetModelName;
            Server.fpElectordConfigForm = Manager.ElectordConfigForm;
            Server.fpExecuteReportOutput = cmd => Manager.GenerateOutputReport(cmd, "Test", false);
            Manager.SetServerFunction(Server);
            Manager.SetProgramOperator(Program);
            Manager.SetWorkspace(WorkSpace);
            Manager.SetMoveCtl(Machine);
        }
    }
}
