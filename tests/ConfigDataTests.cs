/*
 * These tests drive the electrode measuring add-in's real WinForms windows on the UI thread
 * through Ui.Run, and cover configuration, saved analyse data, solution files and the command
 * executor. Every test runs inside WithIni, which swaps the config file for a fresh one and
 * afterwards restores its old text. WithIni also deletes the CAD folders that NewModel recorded in
 * the shared models list. Modal dialogs are answered through OnDialogs, which installs a
 * Ui.OnDialog hook handing each opening of one dialog type the next queued action. WithIni clears
 * that hook in its finally block, so a hook left by one test is not seen by the next. Load selects
 * the first workpiece and number and clicks load, and MeasureGrid then reads the measuring-point
 * grid.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ElectordAnalies.Form_Parts;
using Inspect_Model;
using Xunit;
using static ElectordAnalies.Tests.WindowTests;

namespace ElectordAnalies.Tests
{
    /// <summary>
    /// Configuration, analyse data, solutions and the command executor.
    /// </summary>
    public class ConfigDataTests
    {
        /// <summary>
        /// Runs body on a fresh sys\ElectordConfig.ini and puts the old one back.
        /// </summary>
        static void WithIni(Action<string> body)
        {
            // The list is static and shared by every test in the class, so it is emptied first and
            // only folders made during this body are deleted below.
            models.Clear();
            string path = new CElectordAnaliesManager().GetElectordConfigFileFullPath();
            // A null here means there was no file before the test, and the finally block then
            // leaves none behind.
            string old = File.Exists(path) ? File.ReadAllText(path) : null;
            // Every body starts with no config file unless it writes one itself.
            File.Delete(path);
            try
            {
                body(path);
            }
            finally
            {
                // Cleared before cleanup so that a hook set by the body cannot answer dialogs in
                // later tests.
                Ui.OnDialog = null;
                // Each CAD folder from NewModel is deleted recursively together with the part
                // files, TGW data and plans written into it.
                models.ForEach(m => Directory.Delete(m, true));
                File.Delete(path);
                if (old != null)
                {
                    File.WriteAllText(path, old);
                }
            }
        }

        /// <summary>
        /// Each opening of a T dialog gets the next action, run outside the closing timer so the
        /// dialogs it opens in turn are closed as usual.
        /// </summary>
        static void OnDialogs<T>(params Action<T>[] actions) where T : Form
        {
            var queue = new Queue<Action<T>>(actions);
            bool busy = false;
            // The hook returns true when it takes a form and false when it leaves the form to Ui's
            // usual handling.
            Ui.OnDialog = form =>
            {
                var dialog = form as T;
                // A form of another type, or a T dialog opened when no action is queued and none
                // is running, is declined.
                if (dialog == null || (!busy && queue.Count == 0))
                {
                    return false;
                }
                // While an action is still running, further calls for T dialogs return true but
                // start nothing, so one dialog is never handed two actions.
                if (!busy)
                {
                    busy = true;
                    Action<T> action = queue.Dequeue();
                    // busy is reset only after the action has finished, which lets the next T
                    // dialog opened afterwards take the next queued action.
                    dialog.BeginInvoke(new Action(() =>
                    {
                        action(dialog);
                        busy = false;
                    }));
                }
                return true;
            };
        }

        /// <summary>
        /// Paths of the temporary CAD folders made by NewModel, emptied and deleted by WithIni.
        /// </summary>
        static readonly List<string> models = new List<string>();

        /// <summary>A CAD folder holding workpiece E001, number E001-01.prt; WithIni removes it.</summary>
        static string NewModel()
        {
            // The Guid in N format is 32 hex digits with no dashes, so every call gets its own
            // folder under the temp path.
            string cad = Path.Combine(Path.GetTempPath(), "i3cad" + Guid.NewGuid().ToString("N"));
            models.Add(cad);
            Directory.CreateDirectory(Path.Combine(cad, "E001"));
            // The four B lines with normal +Z and the four side B lines become the 8 coordinate
            // points. The three M lines become the 3 measuring rows that the load test expects.
            File.WriteAllLines(Path.Combine(cad, "E001", "E001-01.prt"), new[]
            {
                "B 15 15 0 0 0 1", "B -15 15 0 0 0 1", "B -15 -15 0 0 0 1", "B 15 -15 0 0 0 1",
                "B 20 5 -5 1 0 0", "B -20 -5 -5 -1 0 0", "B 5 20 -5 0 1 0", "B -5 -20 -5 0 -1 0",
                "M 0 0 10 0 0 1", "M 5 5 10 0 0 1", "M 10 0 5 1 0 0"
            });
            return cad;
        }

        static void Load(Form_EM_ElectordMeasure window, bool reAnalyse)
        {
            Find<ComboBox>(window, "CtrlComb_WorkpieceName").SelectedIndex = 0;
            var numbers = Find<ComboBox>(window, "CtrlComb_WorkpieceNo");
            // Moving the index to -1 and then to 0 raises a change even when 0 was already
            // selected. Without it, a reload on the same window would not refresh the number.
            numbers.SelectedIndex = -1;
            numbers.SelectedIndex = 0;
            Find<CheckBox>(window, "CtrlCB_WorkpieceReAnalyse").Checked = reAnalyse;
            Find<Button>(window, "CtrlBtn_WorkpieceLoad").PerformClick();
        }

        static DataGridView MeasureGrid(Form window)
        {
            return Find<DataGridView>(window, "CtrlDGV_MeasurePoint");
        }

        [Fact]
        public void ConfigButtonShowsTheIniAndAnAppliedValueIsWrittenAndShownAgain()
        {
            // The ini is written before the window opens so that the first dialog shows the file's
            // dUpDev, formatted to three decimals as 0.030.
            WithIni(path => Ui.Run(() =>
            {
                File.WriteAllText(path, "[ElectordConfig]\ndUpDev=0.03\n");
                var host = new TestHost();
                host.Manager.OpenElectordMeasureForm();
                var window = host.Manager.formElectordMeasure;
                var button = Find<Button>(window, "CtrlBtn_ConfigureSet");
                var shown = new List<string>();
                // Records the UpDev text the dialog opened with, types a new value and closes with
                // the named button.
                Action<Form_EM_MeasureConfig, string, string> edit = (d, value, close) =>
                {
                    shown.Add(Find<TextBox>(d, "CtrlTB_UpDev").Text);
                    Find<TextBox>(d, "CtrlTB_UpDev").Text = value;
                    Find<Button>(d, close).PerformClick();
                };
                // Three openings: the first applies 0.025, and the second and third type 0.05 but
                // cancel. shown therefore ends as 0.030, 0.025, 0.025.
                OnDialogs<Form_EM_MeasureConfig>(
                    d =>
                    {
                        // A row with no output name is left out, the rows after it are kept.
                        var output = Find<DataGridView>(d, "CtrlDGV_Output");
                        output.Rows.Clear();
                        output.Rows.Add("T1", "C1");
                        // The row with a null name is dropped. The row with a null content is
                        // kept, and its content reads back as an empty string.
                        output.Rows.Add(null, "C2");
                        output.Rows.Add("T3", null);
                        edit(d, "0.025", "CtrlBtn_Apply");
                    },
                    d => edit(d, "0.05", "CtrlBtn_Cancel"),
                    d => edit(d, "0.05", "CtrlBtn_Cancel"));

                button.PerformClick();
                Assert.Contains("dUpDev=0.025", File.ReadAllLines(path));
                Assert.Equal(new[] { "T1", "T3" }, host.Manager.GetElectordMeasureConfig().cTitleList);
                Assert.Equal(new[] { "C1", "" }, host.Manager.GetElectordMeasureConfig().cContentList);
                // After Apply, ReadMouldFile on the same ini returns 0.
                Assert.Equal(0, host.Manager.GetElectordMeasureConfig().ReadMouldFile(path));
                // Both clicks open the dialog for the two cancelling actions, and the file still
                // holds 0.025 afterwards.
                button.PerformClick();
                button.PerformClick();
                Assert.Equal(new[] { "0.030", "0.025", "0.025" }, shown);
                Assert.Contains("dUpDev=0.025", File.ReadAllLines(path));
                // The window is enabled again once its dialogs have closed.
                Assert.True(window.Enabled);
                window.Close();
            }));
        }

        [Fact]
        public void ProFlowItemsReachTheDialogAndTheWindowAndABrowseIsReportedOnce()
        {
            WithIni(path => Ui.Run(() =>
            {
                var host = new TestHost();
                host.Manager.OpenElectordMeasureForm();
                var window = host.Manager.formElectordMeasure;
                var prog = new CProgNodeData();
                // Each flow item is an X command holding a config key and a value. The unknown key
                // in the third item changes nothing that is asserted.
                prog.ItemList.Add(new CProgramItem { sItemCmd = "X(\"dNormalT\",\"-0.15\")" });
                prog.ItemList.Add(new CProgramItem { sItemCmd = "X(\"dDownDev\",\"-0.035\")" });
                prog.ItemList.Add(new CProgramItem { sItemCmd = "X(\"dNoSuchKey\",\"1\")" });
                string shown = null;
                OnDialogs<Form_EM_MeasureConfig>(
                    d =>
                    {
                        shown = Find<TextBox>(d, "CtrlTB_DownDev").Text;
                        // The browse button opens a further dialog, which the hook declines
                        // because no action is running for that type, so Ui handles it as usual.
                        Find<Button>(d, "CtrlBtn_SelectCADPath").PerformClick();
                        Find<Button>(d, "CtrlBtn_Apply").PerformClick();
                    },
                    d => Find<Button>(d, "CtrlBtn_Cancel").PerformClick());
                bool clear = false;

                Assert.Equal(DialogResult.OK, host.Manager.ElectordConfigForm(prog, enumOpenType.ProFlow, ref clear));
                Assert.Equal("-0.035", shown);
                Assert.True(clear);
                Assert.Equal(-0.15, host.Manager.GetElectordMeasureConfig().dNormalT);
                window.Close();
                // Reopening the window shows the flow's dNormalT, formatted to three decimals.
                host.Manager.OpenElectordMeasureForm();
                Assert.Equal("-0.150", Find<TextBox>(window, "CtrlTB_NormalT").Text);

                // An empty flow whose dialog is cancelled returns Cancel.
                Assert.Equal(DialogResult.Cancel, host.Manager.ElectordConfigForm(new CProgNodeData(), enumOpenType.ProFlow, ref clear));
                Assert.False(clear);
                window.Close();
            }));
        }

        [Fact]
        public void NewBuildNeedsAFixtureCoordinateSystem()
        {
            WithIni(path => Ui.Run(() =>
            {
                var host = new TestHost();
                var ticked = new List<bool>();
                int messages = Ui.Messages.Count;
                OnDialogs<Form_EM_MeasureConfig>(d =>
                {
                    // The first tick, made while the chucking coordinate box is empty, is refused.
                    // The box reads false and one message is shown.
                    var box = Find<CheckBox>(d, "CtrlCB_NewBuild");
                    box.Checked = true;
                    ticked.Add(box.Checked);
                    Find<TextBox>(d, "CtrlTB_ChuckingCoordinate").Text = "FIX1";
                    // With FIX1 filled in, the same tick stays set and Apply stores both values in
                    // the config.
                    box.Checked = true;
                    ticked.Add(box.Checked);
                    Find<Button>(d, "CtrlBtn_Apply").PerformClick();
                });
                bool clear = false;

                Assert.Equal(DialogResult.OK, host.Manager.ElectordConfigForm(null, enumOpenType.ProgSelected, ref clear));
                Assert.Equal(new[] { false, true }, ticked);
                // Only messages added during this test are compared, by skipping the count taken
                // before it.
                Assert.Equal(new[] { "夹具坐标系为空" }, Ui.Messages.Skip(messages));
                Assert.True(host.Manager.GetElectordMeasureConfig().bCorrNewBulid);
                Assert.Equal("FIX1", host.Manager.GetElectordMeasureConfig().sFixedPcsName);
            }));
        }

        [Fact]
        public void AnalyseDataSavedByAReportIsReadBackOnLoadUnlessReAnalyseIsTicked()
        {
            WithIni(path => Ui.Run(() =>
            {
                string cad = NewModel();
                var host = new TestHost();
                CElectordConfig config = host.Manager.GetElectordMeasureConfig();
                config.sCadPath = cad;
                config.sSavePicturePath = Path.Combine(cad, "pictures");
                // With this report type and a picture folder, the report click writes the analyse
                // data. The file is named from the workpiece and number, with the dot of .prt
                // turned into an underscore.
                config.eReportType = enumReportType.保存图片;
                host.Manager.OpenElectordMeasureForm();
                var window = host.Manager.formElectordMeasure;
                Load(window, false);
                Assert.Equal(3, MeasureGrid(window).Rows.Count);

                // Only the first point's dT is set, so the saved data can be told apart from the
                // defaults that the other rows keep.
                window.cMeaPntList[0].dT = 0.012;
                Find<TextBox>(window, "CtrlTB_MaterialThick").Text = "1.25";
                Find<CheckBox>(window, "CtrlCB_MeasureUseColorPlane").Checked = true;
                Find<Button>(window, "CtrlBtn_Report").PerformClick();
                Assert.True(File.Exists(Path.Combine(cad, "E001", "TGW", "E001_E001-01_prt.tgdata")));

                // Thickness and colour plane are changed before reloading, which shows that the
                // values read back come from the saved file.
                Find<TextBox>(window, "CtrlTB_MaterialThick").Text = "0";
                Find<CheckBox>(window, "CtrlCB_MeasureUseColorPlane").Checked = false;
                Load(window, false);
                // Cell 4 holds dT, formatted to three decimals.
                Assert.Equal(new[] { "0.012", "0.000", "0.000" }, MeasureGrid(window).Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[4].Value));
                // All 8 coordinate points of the model are back after the reload.
                Assert.Equal(8, window.cPcsPntList.Count);
                Assert.Equal("1.250", Find<TextBox>(window, "CtrlTB_MaterialThick").Text);
                Assert.True(Find<CheckBox>(window, "CtrlCB_MeasureUseColorPlane").Checked);
                Assert.False(Find<RadioButton>(window, "CtrlCB_CoordinateMode").Checked);

                // With re-analyse ticked, the saved data is ignored and the first dT is again
                // 0.000.
                Load(window, true);
                Assert.Equal("0.000", MeasureGrid(window).Rows[0].Cells[4].Value);
                window.Close();
            }));
        }

        [Fact]
        public void ASolutionKeepsThePartSavedToItAndItsSerialReopensIt()
        {
            WithIni(path => Ui.Run(() =>
            {
                string cad = NewModel();
                string plans = Path.Combine(cad, "plans");
                var host = new TestHost();
                CElectordConfig config = host.Manager.GetElectordMeasureConfig();
                config.sCadPath = cad;
                config.bAutomatic = true;
                host.Manager.OpenElectordMeasureForm();
                var window = host.Manager.formElectordMeasure;
                Load(window, false);
                var rows = new List<object>();
                // The solution dialog opened by the display button creates Plan1.PlnSol in the
                // plans folder when the file button is pressed with that path and name.
                OnDialogs<Form_Soluction_Config>(
                    d =>
                    {
                        Find<TextBox>(d, "CtrlTB_SWPath").Text = plans;
                        Find<TextBox>(d, "CtrlTB_Solution_Name").Text = "Plan1";
                        Find<Button>(d, "CtrlBT_SelectSolutionFile").PerformClick();
                        d.Close();
                    });
                Find<Button>(window, "CtrlBtn_PLC_Display_Coord").PerformClick();
                Assert.True(File.Exists(Path.Combine(plans, "Plan1.PlnSol")));

                string preset = null;
                Find<TextBox>(window, "CtrlTB_PartSerialNO").Text = "OLD";
                // The serial dialog opens preset with the window's current serial, OLD, and SN-7
                // is applied.
                OnDialogs<Form_InputText>(d =>
                {
                    preset = Find<TextBox>(d, "CtrlBtn_IT_TB_InputData").Text;
                    Find<TextBox>(d, "CtrlBtn_IT_TB_InputData").Text = "SN-7";
                    Find<Button>(d, "CtrlBtn_IT_Apply").PerformClick();
                });
                Find<Button>(window, "CtrlBtn_PartSerialNo").PerformClick();
                Assert.Equal("OLD", preset);

                // Saving the part to the solution leaves the window's 8 coordinate points in
                // place.
                Find<Button>(window, "CtrlBtn_PLC_SaveTo_Solution").PerformClick();
                Assert.Equal(8, window.cPcsPntList.Count);
                OnDialogs<Form_Soluction_Config>(d =>
                {
                    // The first two cells of the plan view's first row hold the part file name and
                    // its serial.
                    rows.AddRange(Find<DataGridView>(d, "CtrlDGV_SolCon_PlanView").Rows[0].Cells.Cast<DataGridViewCell>().Take(2).Select(c => c.Value));
                    d.Close();
                });
                Find<Button>(window, "CtrlBtn_PLC_Display_Coord").PerformClick();
                Assert.Equal(new object[] { "E001-01.prt", "SN-7" }, rows);

                // ReSet empties the grid, so the rows counted after M-OPEN-SW can only come from
                // the solution.
                host.Manager.ReSet();
                Assert.Equal(0, MeasureGrid(window).Rows.Count);
                string serial = "SN-7";
                // M-OPEN-SW looks the serial up in the solution and reloads that part's three
                // measuring rows. A serial not in the solution returns -1.
                Assert.Equal(0, host.Manager.Electord_ExcuCmd("M-OPEN-SW", ref serial));
                Assert.Equal(new object[] { "MEA1", "MEA2", "MEA3" }, MeasureGrid(window).Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value));
                serial = "SN-8";
                Assert.Equal(-1, host.Manager.Electord_ExcuCmd("M-OPEN-SW", ref serial));

                // No name and the file dialog cancelled opens nothing; a plan that cannot be read
                // is reported and left as it is.
                File.WriteAllText(Path.Combine(plans, "Bad.PlnSol"), "broken");
                int messages = Ui.Messages.Count;
                OnDialogs<Form_Soluction_Config>(d =>
                {
                    // The file dialog remembers its folder: a quiet one that stays, for later dialogs.
                    Find<TextBox>(d, "CtrlTB_SWPath").Text = AppDomain.CurrentDomain.BaseDirectory;
                    Find<TextBox>(d, "CtrlTB_Solution_Name").Text = "";
                    // This wrapper cancels only the form with that exact title and passes every
                    // other form to the solution hook, which is put back after the click.
                    Func<Form, bool> solution = Ui.OnDialog;
                    Ui.OnDialog = f =>
                    {
                        if ("请选择文件" != f.Text)
                        {
                            return solution(f);
                        }
                        f.DialogResult = DialogResult.Cancel;
                        return true;
                    };
                    Find<Button>(d, "CtrlBT_SelectSolutionFile").PerformClick();
                    Ui.OnDialog = solution;
                    // The plan view's row count after the cancelled browse is recorded and must be
                    // 2.
                    rows.Add(Find<DataGridView>(d, "CtrlDGV_SolCon_PlanView").Rows.Count);
                    Find<TextBox>(d, "CtrlTB_SWPath").Text = plans;
                    Find<TextBox>(d, "CtrlTB_Solution_Name").Text = "Bad";
                    Find<Button>(d, "CtrlBT_SelectSolutionFile").PerformClick();
                    Find<TextBox>(d, "CtrlTB_Solution_Name").Text = "Plan1";
                    d.Close();
                });
                Find<Button>(window, "CtrlBtn_PLC_Display_Coord").PerformClick();
                Assert.Equal(2, rows.Last());
                // The unreadable plan gives exactly one message and leaves the file's text as
                // written.
                Assert.Equal(new[] { "方案数据读取失败!" }, Ui.Messages.Skip(messages));
                Assert.Equal("broken", File.ReadAllText(Path.Combine(plans, "Bad.PlnSol")));

                // A plan named in the settings with its extension finds the same part folder.
                window.Close();
                var second = new TestHost();
                // A second host reads the solution named with its .PlnSol extension and opens
                // SN-7's three rows from it.
                second.Manager.GetElectordMeasureConfig().sPlnSol = "Plan1.PlnSol";
                second.Manager.OpenElectordMeasureForm();
                serial = "SN-7";
                Assert.Equal(0, second.Manager.Electord_ExcuCmd("M-OPEN-SW", ref serial));
                Assert.Equal(3, MeasureGrid(second.Manager.formElectordMeasure).Rows.Count);
                second.Manager.formElectordMeasure.Close();
            }));
        }

        [Fact]
        public void CommandExecutorAnswersStateThicknessAndSparkCheckAndRefusesUnknownKeys()
        {
            WithIni(path => Ui.Run(() =>
            {
                var host = new TestHost();
                string paras = "";
                // Before the window has been opened, the executor answers -1.
                Assert.Equal(-1, host.Manager.Electord_ExcuCmd("M-MEASURE-STATE", ref paras));
                host.Manager.OpenElectordMeasureForm();
                var window = host.Manager.formElectordMeasure;
                CElectordConfig config = host.Manager.GetElectordMeasureConfig();

                Assert.Equal(0, host.Manager.Electord_ExcuCmd("M-MEASURE-STATE", ref paras));
                Assert.Equal("Idle", paras);

                // The thickness command takes thousandths: 1500 becomes 1.500 in the box and 1.5
                // in the config.
                paras = "1500";
                Assert.Equal(0, host.Manager.Electord_ExcuCmd("M-THINKNESS", ref paras));
                Assert.Equal("1.500", Find<TextBox>(window, "CtrlTB_MaterialThick").Text);
                Assert.Equal(1.5, config.dMaterialThickness);

                var answers = new List<string>();
                // Three spark values are checked: exactly at the upper limit, 0.001 above it, and
                // 0.001 below the lower limit. The answers 1, 0 and 0 show that the upper limit is
                // inclusive.
                foreach (double spark in new[] { config.dNormalT + config.dUpDev, config.dNormalT + config.dUpDev + 0.001, config.dNormalT + config.dDownDev - 0.001 })
                {
                    window.dSpartAct = spark;
                    Assert.Equal(0, host.Manager.Electord_ExcuCmd("M-MEASURE-DATA-OK", ref paras));
                    answers.Add(paras);
                }
                Assert.Equal(new[] { "1", "0", "0" }, answers);

                paras = "x";
                // An unknown key returns -1 and leaves paras as it was.
                Assert.Equal(-1, host.Manager.Electord_ExcuCmd("M-NO-SUCH-KEY", ref paras));
                Assert.Equal("x", paras);
                window.Close();
            }));
        }

        [Fact]
        public void ConfigWrittenKeyByKeyReadsBackEveryFieldAndKeepsOtherSections()
        {
            WithIni(path =>
            {
                File.WriteAllText(path, "[Other]\nkeep=1\n");
                CElectordConfig first = new CElectordAnaliesManager().GetElectordMeasureConfig();
                // Each public instance field of the config is given a value of its own, based on
                // its position n.
                FieldInfo[] fields = typeof(CElectordConfig).GetFields(BindingFlags.Public | BindingFlags.Instance);
                int n = 0;
                foreach (FieldInfo f in fields)
                {
                    n++;
                    // Strings carry a space and an equals sign. Doubles like -n/7 have no short
                    // decimal form, and each bool is the opposite of what was read, so a default
                    // can never pass as a round trip. Fields of any other type get the enum member
                    // shown.
                    object value = f.FieldType == typeof(string) ? "v" + n + " =x"
                        : f.FieldType == typeof(double) ? (object)(-n / 7.0)
                        : f.FieldType == typeof(int) ? (object)(n + 1)
                        : f.FieldType == typeof(bool) ? (object)!(bool)f.GetValue(first)
                        : f.FieldType == typeof(double[]) ? new[] { n / 3.0, -n / 9.0, 1e-7 }
                        : f.FieldType == typeof(List<string>) ? new List<string> { "a" + n, "", "c" }
                        : (object)enumReportType.拷贝图片;
                    f.SetValue(first, value);
                }
                first.WriteConfigFile(path);
                // The in-memory sender list is shortened after writing, so it differs from the
                // file. That field is compared separately below.
                first.cSenderList.RemoveAt(0);
                // A new manager reads the config from the file just written.
                CElectordConfig second = new CElectordAnaliesManager().GetElectordMeasureConfig();

                foreach (FieldInfo f in fields.Where(f => f.Name != "cSenderList"))
                {
                    object a = f.GetValue(first), b = f.GetValue(second);
                    // Collections are compared element by element and everything else with Equals.
                    // The field name is the failure message.
                    Assert.True(a is IEnumerable && !(a is string) ? ((IEnumerable)a).Cast<object>().SequenceEqual(((IEnumerable)b).Cast<object>()) : a.Equals(b), f.Name);
                }
                // Writing the shorter list again and reading it into second checks that a shorter
                // list replaces the longer one in the file.
                first.WriteConfigFile(path);
                second.ReadConfigFile(path);
                Assert.Equal(first.cSenderList, second.cSenderList);
                // The unrelated section written at the start is kept through both writes.
                Assert.Contains("keep=1", File.ReadAllLines(path));
            });
        }

        [Fact]
        public void DefaultMouldSectionGivesTheReportACellForEveryValueAndKeepsTheConfig()
        {
            WithIni(path =>
            {
                CElectordConfig config = new CElectordAnaliesManager().GetElectordMeasureConfig();
                config.dUpDev = 0.07;
                config.WriteConfigFile(path);
                // Writing the config alone leaves ReadMouldFile non-zero. SaveMouldFile adds the
                // default mould section that makes it return 0.
                Assert.NotEqual(0, config.ReadMouldFile(path));
                config.SaveMouldFile(path);
                Assert.Equal(0, config.ReadMouldFile(path));

                string[] keys =
                {
                    "dXYMax_Min", "dZMax_Min", "sMachineNoTitle", "sCheckManNameTitle", "sMachineNo", "sCheckManName",
                    "sCheckDate", "sCheckTime", "dOffsetX", "dOffsetY", "dOffsetZ", "dOffsetC", "dFlatness", "dXYMaxDev",
                    "dXYMinDev", "dXYAvgDev", "dZMaxDev", "dZMinDev", "dZAvgDev", "nOKNum", "nNGNum", "sModelNoElectorrdNo",
                    "dNormalSpaceValue", "sElectordNo", "dZ1", "dZ2", "dZ3", "dZ4", "cImageRange", "cLogoRange"
                };
                var cells = new List<ExcelConfig>();
                string image = "", logo = "";
                Assert.Equal(0, new CGenerateReport().ReadMouldFile(path, keys.ToDictionary(k => k, k => (object)""), cells, "", ref image, ref logo));
                // Of the 30 keys, cImageRange and cLogoRange come back through image and logo
                // rather than as cells, which leaves 28 cells.
                Assert.Equal(keys.Length - 2, cells.Count);
                // Every cell is output, lies within 31 rows and 14 columns, and is not the
                // top-left cell (1, 1).
                Assert.All(cells, c => Assert.True(c.bOutput && c.nRow <= 31 && c.nCell <= 14 && (c.nRow > 1 || c.nCell > 1)));
                // Since nCell is at most 14, row*100+cell is unique per position, so the distinct
                // count proves no two values share a cell.
                Assert.Equal(cells.Count, cells.Select(c => c.nRow * 100 + c.nCell).Distinct().Count());
                foreach (string range in new[] { image, logo })
                {
                    // Each range reads as [r1,c1,r2,c2] with 1 ≤ r1 < r2 ≤ 31 and 1 ≤ c1 < c2 ≤
                    // 14.
                    int[] v = range.Trim('[', ']').Split(',').Select(int.Parse).ToArray();
                    Assert.True(v.Length == 4 && v[0] >= 1 && v[0] < v[2] && v[2] <= 31 && v[1] >= 1 && v[1] < v[3] && v[3] <= 14, range);
                }
                // A new manager still reads 0.07, so saving the mould section kept the config
                // values.
                Assert.Equal(0.07, new CElectordAnaliesManager().GetElectordMeasureConfig().dUpDev);
            });
        }
    }
}
