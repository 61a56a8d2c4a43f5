/*
 * Opens a Windows Forms host window and builds the workspace, server, program operator and machine
 * objects. It points the server's function fields back at an electrode analysis manager, hands
 * that manager the same objects, and opens the electrode window once the host window is shown.
 */
using System;
using System.Windows.Forms;
using ElectordAnalies;
using Inspect_BLL;
using Inspect_DAL;
using Inspect_Model;

namespace ElectordHost
{
    /// <summary>
    /// The start: does the host program's part (a window, its services) and opens the electrode window.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            // As a host program does: an error in a window's event is reported, not fatal.
            Application.ThreadException += (s, e) => Console.Error.WriteLine(e.Exception);
            Form hostWindow = new Form { Text = "CMM host (stand-in)", Width = 1000, Height = 700 };

            CWorkSpace workSpace = new CWorkSpace();
            CServerFunctionStandIn server = new CServerFunctionStandIn();
            CProgramOperatorStandIn programOperator = new CProgramOperatorStandIn(workSpace);
            CMovePartStandIn machine = new CMovePartStandIn();
            server.cOwnerForm = hostWindow;
            // CPubData is static, so the machine and the exception sink set here are seen by every
            // later user, the manager included.
            CPubData.cMovePart = machine;
            CPubData.fpShowException = programOperator.AddException;

            CElectordAnaliesManager manager = new CElectordAnaliesManager();
            server.fpGetElectordConfig = manager.GetElectordMeasureConfig;
            server.fpGetElectordConfigFileFullPath = manager.GetElectordConfigFileFullPath;
            server.fpGetModelName = manager.GetModelName;
            server.fpElectordConfigForm = manager.ElectordConfigForm;
            // The lambda fixes the last two arguments, so the server passes only the command.
            server.fpExecuteReportOutput = cmd => manager.GenerateOutputReport(cmd, "ElectordHost", true);

            manager.SetServerFunction(server);
            manager.SetProgramOperator(programOperator);
            manager.SetWorkspace(workSpace);
            manager.SetMoveCtl(machine);
            // Shown fires only inside Application.Run, so every Set call above has already run
            // when the electrode window opens.
            hostWindow.Shown += (s, e) => manager.OpenElectordMeasureForm();
            Application.Run(hostWindow);
        }
    }
}
