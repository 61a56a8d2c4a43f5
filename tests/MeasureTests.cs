/*
 * These tests measure on TestHost's simulated machine, whose part is a model shifted by a known
 * offset. WithHost writes each model line, a letter followed by a point and a normal, both into a
 * .prt file in a temporary CAD folder and, parsed, into Machine.cPartFaces. The shared
 * CPublicHolder systems and points are reset before and after each body, and the config file is
 * restored. A test loads the model through the window, stores the fixture system FIX with
 * SaveFixture, and starts a measure. It then waits with Ui.WaitFor until every row is measured,
 * the run window is hidden and the analyse data file checked by Saved exists. Sink moves one part
 * face along its normal to create a known deviation, which the dT column and the active system are
 * checked against.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CoordSystem;
using ElectordAnalies.Form_Parts;
using ElementCalculate;
using Inspect_Model;
using Xunit;

namespace ElectordAnalies.Tests
{
    /// <summary>
    /// Measuring on the simulated machine, whose part is the model shifted by a known
    /// offset, so that what the add-in builds must carry that offset.
    /// </summary>
    public class MeasureTests
    {
        // The example model: 4 top and 8 side base points, 6 measuring points.
        const string Model = "B 15 15 0 0 0 1\nB -15 15 0 0 0 1\nB -15 -15 0 0 0 1\nB 15 -15 0 0 0 1\n"
            + "B 20 8 -5 1 0 0\nB 20 -8 -5 1 0 0\nB -20 8 -5 -1 0 0\nB -20 -8 -5 -1 0 0\n"
            + "B 8 20 -5 0 1 0\nB -8 20 -5 0 1 0\nB 8 -20 -5 0 -1 0\nB -8 -20 -5 0 -1 0\n"
            + "M 0 0 10 0 0 1\nM 5 5 10 0 0 1\nM -5 -5 10 0 0 1\nM 10 0 5 1 0 0\nM -10 0 5 -1 0 0\nM 0 10 5 0 1 0\n";
        /// <summary>
        /// The four top points at z 0 with normal +Z, which the layout cases combine with different
        /// side points.
        /// </summary>
        const string Top = "B 15 15 0 0 0 1\nB -15 15 0 0 0 1\nB -15 -15 0 0 0 1\nB 15 -15 0 0 0 1\n";
        static readonly double[] Offset = { 0.3, -0.2, 0.1 };

        /// <summary>
        /// Runs body with a host whose machine holds the model's part at the offset, the model in
        /// a fresh CAD folder, the default config with the fixture system "FIX" named, and the
        /// shared coordinate systems and touches reset; the config file is given back as it was.
        /// </summary>
        static void WithHost(string model, double[] offset, Action<TestHost> body)
        {
            string sDir = Path.Combine(Path.GetTempPath(), "MeasureTests_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(sDir, "E1"));
            File.WriteAllText(Path.Combine(sDir, "E1", "E1-01.prt"), model);
            Ui.Run(() =>
            {
                // Reset before the host is built, so that systems and points left by an earlier
                // test are not seen.
                CPublicHolder.cPcsManage = new CPcs();
                CPublicHolder.cMeaPointList.Clear();
                var host = new TestHost();
                string sIni = host.Manager.GetElectordConfigFileFullPath();
                string sSaved = File.Exists(sIni) ? File.ReadAllText(sIni) : null;
                File.Delete(sIni);
                try
                {
                    // Part faces are kept in model line order, so a face index in Sink is the
                    // line's index. In Model, indices 0 to 11 are base points and 12 to 17 are
                    // measuring points.
                    host.Machine.dPartOffset = offset;
                    foreach (string sLine in model.Split('\n').Where(l => l.Length > 0))
                    {
                        // The letter is skipped and the six numbers are parsed with the invariant
                        // culture, so the dots parse whatever the machine's locale.
                        host.Machine.cPartFaces.Add(sLine.Split(' ').Skip(1).Select(s => double.Parse(s, CultureInfo.InvariantCulture)).ToArray());
                    }
                    CElectordConfig cfg = host.Manager.GetElectordMeasureConfig();
                    cfg.sCadPath = sDir;
                    cfg.sFixedPcsName = "FIX";
                    body(host);
                }
                finally
                {
                    // The machine is stopped before the window closes so that no move keeps
                    // running into the cleanup.
                    host.Machine.StopMove();
                    if (host.Manager.formElectordMeasure != null)
                    {
                        host.Manager.formElectordMeasure.Close();
                    }
                    File.Delete(sIni);
                    if (sSaved != null)
                    {
                        File.WriteAllText(sIni, sSaved);
                    }
                    // Reset again so the next test does not inherit the systems or touches made
                    // here.
                    CPublicHolder.cPcsManage = new CPcs();
                    CPublicHolder.cMeaPointList.Clear();
                    Directory.Delete(sDir, true);
                }
            });
        }

        /// <summary>Opens the electrode window and loads the model as a user does.</summary>
        static Form_EM_ElectordMeasure Load(TestHost host, bool bAutoAnalyse = true)
        {
            host.Manager.OpenElectordMeasureForm();
            Form_EM_ElectordMeasure w = host.Manager.formElectordMeasure;
            WindowTests.Find<ComboBox>(w, "CtrlComb_WorkpieceName").SelectedItem = "E1";
            WindowTests.Find<ComboBox>(w, "CtrlComb_WorkpieceNo").SelectedItem = "E1-01.prt";
            // With auto analyse off, the load leaves the coordinate mode to the user, as the
            // manual-mode test needs.
            WindowTests.Find<CheckBox>(w, "CtrlCB_WorkpieceAutoAnalyse").Checked = bAutoAnalyse;
            WindowTests.Click(w, "CtrlBtn_WorkpieceLoad");
            return w;
        }

        /// <summary>The fixture system as the host keeps it: the machine system moved by (x, y, z).</summary>
        static void SaveFixture(double x = 0, double y = 0, double z = 0)
        {
            CPcsManageData pcs = CPublicHolder.cPcsManage.cPcsManageData;
            var cmd = new CCmdData();
            string sReply = "";
            // The command and reply filled in by the offset are not used; only the resulting
            // active system is saved as FIX.
            pcs.Offset_ByValue(enumPcsType.Csy, x, y, z, ref cmd, ref sReply);
            pcs.SavePcs("FIX", "FIX", true);
        }

        /// <summary>Moves the part face of model point n inward by d along its normal.</summary>
        static void Sink(TestHost host, int n, double d)
        {
            double[] f = host.Machine.cPartFaces[n];
            // A positive d moves the point against its normal. For example, face 15 at (10, 0, 5)
            // with normal +X and d 0.04 ends at x 9.96, and that row's dT is expected to be -0.04.
            f[0] -= d * f[3];
            f[1] -= d * f[4];
            f[2] -= d * f[5];
        }

        static DataGridView Grid(Form w, string name)
        {
            return WindowTests.Find<DataGridView>(w, name);
        }

        static bool Measured(DataGridViewRow row)
        {
            // Cell 0 is true while a row is still to be measured.
            return !(bool)row.Cells[0].Value;
        }

        static double DT(DataGridViewRow row)
        {
            return double.Parse((string)row.Cells[4].Value, CultureInfo.InvariantCulture);
        }

        /// <summary>The end of a run: the analyse data is saved last.</summary>
        static bool Saved(TestHost host)
        {
            return File.Exists(Path.Combine(host.Manager.GetElectordMeasureConfig().sCadPath, "E1", "TGW", "E1_E1-01_prt.tgdata"));
        }

        static Form_EM_ElectordRun RunWindow(Form w)
        {
            // Single fails the test when there is no run window or more than one.
            return w.OwnedForms.OfType<Form_EM_ElectordRun>().Single();
        }

        /// <summary>Asserts that the active system is the machine system moved by offset.</summary>
        static void AssertActiveSystem(string name, double[] offset)
        {
            CCoordSystem sys = CPublicHolder.cPcsManage.cPcsManageData.cActPcs;
            Assert.Equal(name, sys.cSysData.sCoordName);
            // The 12 values are the identity rotation, row by row, followed by the translation,
            // each compared to 6 decimal places.
            double[] expected = { 1, 0, 0, 0, 1, 0, 0, 0, 1, offset[0], offset[1], offset[2] };
            for (int i = 0; i < 12; i++)
            {
                Assert.Equal(expected[i], sys.cSysData.cMatrix.dData[i], 6);
            }
        }

        /// <summary>
        /// Measures with accurate setup: the coordinate points, then the measuring points, on a
        /// part at Offset; the run window closes when the last row is measured.
        /// </summary>
        static Form_EM_ElectordMeasure MeasureAll(TestHost host, Action<Form_EM_ElectordMeasure> loaded = null)
        {
            Form_EM_ElectordMeasure w = Load(host);
            // The hook runs after loading and before the fixture is saved, so it can change the
            // rows that are about to be measured.
            loaded?.Invoke(w);
            SaveFixture();
            WindowTests.Find<CheckBox>(w, "CtrlCB_CoordinateAccurateEstablishCoordinate").Checked = true;
            WindowTests.Click(w, "CtrlBtn_Measure");
            DataGridView mea = Grid(w, "CtrlDGV_MeasurePoint");
            Form_EM_ElectordRun run = RunWindow(w);
            // The analyse data is saved last, so waiting for it as well means the run has fully
            // finished.
            Assert.True(Ui.WaitFor(() => mea.Rows.Cast<DataGridViewRow>().All(Measured) && !run.Visible && Saved(host), 15000));
            return w;
        }

        [Fact]
        public void MeasureWithAccurateSetupBuildsTheFixtureSystemAtThePartAndGivesEachRowItsDeviation()
        {
            WithHost(Model, Offset, host =>
            {
                Sink(host, 15, 0.04);
                // Face 17 at (0, 10, 5) with normal +Y moves outward to y 10.06, which gives that
                // row dT +0.06.
                Sink(host, 17, -0.06);
                // The run window lists the names trimmed; it still closes after the last one.
                Form_EM_ElectordMeasure w = MeasureAll(host, loaded => loaded.cMeaPntList[5].sName += " ");

                // FIX_1 puts the model onto the part; the coordinate points then lie on it.
                Assert.True(CPublicHolder.cPcsManage.cPcsManageData.IsExist("FIX_1", enumPcsType.Csy));
                AssertActiveSystem("FIX_1", Offset);
                Assert.All(Grid(w, "CtrlDGV_CoordinatePoint").Rows.Cast<DataGridViewRow>(), r => Assert.Equal(0, DT(r), 3));
                // The top points lie on an unchanged plane, so the flatness is 0.
                Assert.Equal(0, w.dFantness, 6);
                double[] dT = Grid(w, "CtrlDGV_MeasurePoint").Rows.Cast<DataGridViewRow>().Select(DT).ToArray();
                Assert.Equal(new[] { 0, 0, 0, -0.04, 0, 0.06 }, dT);
                string sState = "";
                host.Manager.Electord_ExcuCmd("M-MEASURE-STATE", ref sState);
                Assert.Equal("Idle", sState);

                // Check only: the flatness is the highest top point less the lowest.
                Sink(host, 1, -0.02);
                Sink(host, 2, 0.03);
                WindowTests.Find<CheckBox>(w, "CtrlCB_CoordinateOnlyMeasure").Checked = true;
                WindowTests.Click(w, "CtrlBtn_Measure");
                Assert.True(Ui.WaitFor(() => Math.Round(w.dFantness, 6) == 0.05, 15000));
                Assert.True(Ui.WaitFor(() =>
                {
                    // The state is polled together with the run window until the check-only run
                    // has ended.
                    host.Manager.Electord_ExcuCmd("M-MEASURE-STATE", ref sState);
                    return "Idle" == sState && !RunWindow(w).Visible;
                }, 15000));
            });
        }

        // CElectordCoordinate's layouts by the side points left beside the plane's +Z points
        // (8: the example model above): 3 (line and point), 4 (two lines), 5 (line and
        // rectangle), 6 (three sides), and 4 again with the +Z points last, so that the run turns
        // the system by PlaneAlign before touching them.
        [Theory]
        [InlineData(Top + "B 20 8 -5 1 0 0\nB 0 20 -5 0 1 0\nB 20 -8 -5 1 0 0\n")]
        [InlineData(Top + "B 20 8 -5 1 0 0\nB 20 -8 -5 1 0 0\nB 8 20 -5 0 1 0\nB -8 20 -5 0 1 0\n")]
        [InlineData(Top + "B 20 8 -5 1 0 0\nB 20 -8 -5 1 0 0\nB 0 20 -5 0 1 0\nB -20 0 -5 -1 0 0\nB 0 -20 -5 0 -1 0\n")]
        [InlineData(Top + "B 20 8 -5 1 0 0\nB 20 -8 -5 1 0 0\nB 8 20 -5 0 1 0\nB -8 20 -5 0 1 0\nB -20 8 -5 -1 0 0\nB -20 -8 -5 -1 0 0\n")]
        [InlineData("B 20 8 -5 1 0 0\nB 20 -8 -5 1 0 0\nB 8 20 -5 0 1 0\nB -8 20 -5 0 1 0\n" + Top)]
        public void EachLayoutOfCoordinatePointsBuildsTheSystemAtTheShiftedPartFromTheTopPlane(string bases)
        {
            // A single measuring point at the centre of the top is enough to check dT against the
            // built system.
            WithHost(bases + "M 0 0 10 0 0 1\n", Offset, host =>
            {
                Form_EM_ElectordMeasure w = MeasureAll(host);

                AssertActiveSystem("FIX_1", Offset);
                Assert.Equal(0, w.dFantness, 6);
                Assert.Equal(0, DT(Grid(w, "CtrlDGV_MeasurePoint").Rows[0]), 3);
            });
        }

        [Fact]
        public void SidePointsThatGiveNoSecondAxisAreRefusedWithTheSetupMessage()
        {
            // Seven side points with only one on the -Y face. The run must fail with the setup
            // message and create no FIX_1.
            WithHost(Top + "B 20 8 -5 1 0 0\nB 20 -8 -5 1 0 0\nB -20 8 -5 -1 0 0\nB -20 -8 -5 -1 0 0\nB 8 20 -5 0 1 0\nB -8 20 -5 0 1 0\nB 8 -20 -5 0 -1 0\nM 0 0 10 0 0 1\n", Offset, host =>
            {
                Form_EM_ElectordMeasure w = Load(host);
                SaveFixture();
                // Cleared first, so that the wait below sees only an exception raised by this run.
                CPubData.cLastException = null;
                WindowTests.Find<CheckBox>(w, "CtrlCB_CoordinateAccurateEstablishCoordinate").Checked = true;
                WindowTests.Click(w, "CtrlBtn_Measure");
                Assert.True(Ui.WaitFor(() => CPubData.cLastException != null, 15000));
                Assert.Equal("坐标系建立失败!", CPubData.cLastException.sMessage);
                Assert.False(CPublicHolder.cPcsManage.cPcsManageData.IsExist("FIX_1", enumPcsType.Csy));
            });
        }

        [Fact]
        public void MeasureOnlyRunStopsOnStopAndPassesOverASkippedPoint()
        {
            // Zero offset, so each dT comes only from the sinks below: 0.01 for face 12 up to 0.06
            // for face 17.
            WithHost(Model, new double[3], host =>
            {
                for (int n = 12; n < 18; n++)
                {
                    Sink(host, n, 0.01 * (n - 11));
                }
                Form_EM_ElectordMeasure w = Load(host);
                SaveFixture();
                // nEntryMs is 300 while Stop is clicked and is set back to 5 for the rest of the
                // run.
                host.Machine.nEntryMs = 300;
                string s = "";
                Assert.Equal(0, host.Manager.Electord_ExcuCmd("M-START-MEASURE", ref s));
                Form_EM_ElectordRun run = RunWindow(w);
                WindowTests.Click(run, "CtruCBut_SNR_Stop");
                host.Machine.nEntryMs = 5;
                Assert.True(run.Visible);
                // Skip passes over the current point; from then on, Next is clicked each time it
                // is enabled until the run window hides.
                WindowTests.Click(run, "CtruCBut_SNR_Skip");
                var next = WindowTests.Find<Button>(run, "CtruCBut_SNR_Next");
                while (run.Visible)
                {
                    Assert.True(Ui.WaitFor(() => next.Enabled || !run.Visible, 5000));
                    if (run.Visible)
                    {
                        next.PerformClick();
                    }
                }

                DataGridViewRow[] rows = Grid(w, "CtrlDGV_MeasurePoint").Rows.Cast<DataGridViewRow>().ToArray();
                Assert.True(Ui.WaitFor(() => Measured(rows[5]) && Saved(host), 5000));
                // The skipped first row stays unmeasured and keeps dT 0, while the others read
                // -0.02 to -0.06.
                Assert.False(Measured(rows[0]));
                Assert.Equal(new[] { 0, -0.02, -0.03, -0.04, -0.05, -0.06 }, rows.Select(DT).ToArray());
                // This run was started without accurate setup, so no FIX_1 system is created.
                Assert.False(CPublicHolder.cPcsManage.cPcsManageData.IsExist("FIX_1", enumPcsType.Csy));
            });
        }

        [Fact]
        public void MeasureIsRefusedForASparkGapThatIsNotNegativeAndWithoutTheFixtureSystem()
        {
            WithHost(Model, Offset, host =>
            {
                Form_EM_ElectordMeasure w = Load(host);
                // A spark gap of 0 is refused with exactly one message and no run.
                WindowTests.Find<TextBox>(w, "CtrlTB_NormalT").Text = "0";
                int nMessages = Ui.Messages.Count;
                WindowTests.Click(w, "CtrlBtn_Measure");
                Assert.Equal("火花位数值输入不正确！", Ui.Messages.Skip(nMessages).Single());

                WindowTests.Find<TextBox>(w, "CtrlTB_NormalT").Text = "-0.1";
                WindowTests.Find<CheckBox>(w, "CtrlCB_CoordinateAccurateEstablishCoordinate").Checked = true;
                WindowTests.Click(w, "CtrlBtn_Measure");
                // With accurate setup but no FIX saved, the refusal is recorded in the program's
                // exception list, M-START-MEASURE returns -1, and no run window opens.
                Assert.Equal("夹具坐标系不存在", host.Program.cExceptionList.Single().sMessage);
                string s = "";
                Assert.Equal(-1, host.Manager.Electord_ExcuCmd("M-START-MEASURE", ref s));
                Assert.Empty(w.OwnedForms.OfType<Form_EM_ElectordRun>());
            });
        }

        [Fact]
        public void EightHandTouchesInManualModeSaveTheFixtureSystemAtThePart()
        {
            WithHost(Model, Offset, host =>
            {
                Form_EM_ElectordMeasure w = Load(host, false);
                WindowTests.Find<TextBox>(w, "CtrlTB_MaterialThick").Text = "0.5";
                // Three top touches, three X-face touches (two on +X, one on -X) and one touch
                // each on +Y and -Y.
                double[][] touches =
                {
                    new double[] { 10, 10, 0, 0, 0, 1 }, new double[] { -10, 10, 0, 0, 0, 1 }, new double[] { 0, -10, 0, 0, 0, 1 },
                    new double[] { 20, 5, -5, 1, 0, 0 }, new double[] { 20, -5, -5, 1, 0, 0 }, new double[] { -20, 0, -5, -1, 0, 0 },
                    new double[] { 0, 20, -5, 0, 1, 0 }, new double[] { 0, -20, -5, 0, -1, 0 },
                };
                foreach (double[] t in touches)
                {
                    host.Machine.HandTouch(t[0], t[1], t[2], t[3], t[4], t[5]);
                }
                WindowTests.Find<RadioButton>(w, "CtrlCB_CoordinateManualMode").PerformClick();

                // The top face is at the material thickness in the new system.
                AssertActiveSystem("FIX", new[] { 0.3, -0.2, -0.4 });
                Assert.Equal(8, Grid(w, "CtrlDGV_CoordinatePoint").Rows.Count);
                double[] dOffset = host.Manager.GetElectordMeasureConfig().dPcsOffset;
                Assert.Equal(new[] { 0.3, -0.2, -2.9 }, dOffset.Select(d => Math.Round(d, 6)).ToArray());
                // The part is not turned relative to the machine, so the angle is 0.
                Assert.Equal(0, w.dAngle, 6);

                // The base corner takes one touch on an X face, one on a Y face and one on the top.
                WindowTests.Find<RadioButton>(w, "CtrlCB_CoordinateMode").Checked = true;
                // In corner mode, these three touches followed by Measure open no run window and
                // add no measuring points.
                host.Machine.HandTouch(20, 0, -5, 1, 0, 0);
                host.Machine.HandTouch(-20, 0, -5, -1, 0, 0);
                host.Machine.HandTouch(0, 0, 0, 0, 0, 1);
                WindowTests.Click(w, "CtrlBtn_Measure");
                Assert.Empty(w.OwnedForms.OfType<Form_EM_ElectordRun>());
                Assert.Equal(0, CPublicHolder.cMeaPointList.Count);
            });
        }

        [Fact]
        public void DynamicPointFromAHandTouchAddsAMeasuredRowWhenTheBoxIsTickedAndATouchIsThere()
        {
            WithHost(Model, Offset, host =>
            {
                Form_EM_ElectordMeasure w = Load(host);
                DataGridView mea = Grid(w, "CtrlDGV_MeasurePoint");
                host.Machine.HandTouch(3, 3, 10, 0, 0, 1);
                // With the box unticked, a touch adds no row but the call still returns 0.
                Assert.Equal(0, host.Manager.AddMeasuredPntTrigger());
                Assert.Equal(6, mea.Rows.Count);

                // Ticking the box clears the touches; with none there is nothing to add.
                WindowTests.Find<CheckBox>(w, "CtrlCB_MeasureDyPnt").Checked = true;
                Assert.Equal(0, host.Manager.AddMeasuredPntTrigger());
                Assert.Equal(6, mea.Rows.Count);

                host.Machine.HandTouch(3, 3, 10, 0, 0, 1);
                Assert.Equal(0, host.Manager.AddMeasuredPntTrigger());
                Assert.Equal(7, mea.Rows.Count);
                // The added row is named after the next free number, MEA7, is shown as measured,
                // and appears in the work space under that name.
                Assert.Equal("MEA7", mea.Rows[6].Cells[1].Value);
                Assert.Equal(0.1, DT(mea.Rows[6]));
                Assert.NotNull(host.WorkSpace.FindEleBase("MEA7"));

                // A second touch makes a second measured row; then the window is idle again.
                host.Machine.HandTouch(-3, 3, 10, 0, 0, 1);
                Assert.Equal(0, host.Manager.AddMeasuredPntTrigger());
                Assert.Equal("MEA8", mea.Rows[7].Cells[1].Value);
                Assert.Equal(0.1, DT(mea.Rows[7]));
                Assert.NotNull(host.WorkSpace.FindEleBase("MEA8"));
                string s = "";
                host.Manager.Electord_ExcuCmd("M-MEASURE-STATE", ref s);
                Assert.Equal("Idle", s);
                Assert.Equal(0, host.Manager.Electord_ExcuCmd("M-GOTO-SAFTY-POS", ref s));
            });
        }

        [Fact]
        public void ThicknessTakesTheLastTouchAndTheSafetyPositionIsReachedAndReported()
        {
            WithHost(Model, Offset, host =>
            {
                CElectordConfig cfg = host.Manager.GetElectordMeasureConfig();
                // With this flag set, the thickness button takes the last hand touch rather than a
                // typed value.
                cfg.bMaterialThinknessInt = true;
                cfg.bSaftyPosiUsed = true;
                cfg.dSaftyPosiX = 100;
                cfg.dSaftyPosiY = 50;
                cfg.dSaftyPosiZ = 80;
                Form_EM_ElectordMeasure w = Load(host);
                // FIX is the machine system moved by 5 on each axis. The last touch's probe centre
                // at 0.1 + 1 = 1.1 is 1.1 - 5 = -3.9 in FIX.
                SaveFixture(5, 5, 5);
                host.Machine.HandTouch(0, 0, 10, 0, 0, 1);
                host.Machine.HandTouch(15, -15, 0, 0, 0, 1);
                WindowTests.Click(w, "customButton1");

                // The probe centre of the last touch, 1 above the top at 0.1, in FIX.
                Assert.Equal(-3.9, cfg.dMaterialThickness, 6);
                Assert.Equal("-3.9", WindowTests.Find<TextBox>(w, "CtrlTB_MaterialThick").Text);

                string sDone = null;
                // The safety move reports its end through this callback, as the key followed by
                // the value.
                w.fpPlcCallBackFunc = (key, value) =>
                {
                    sDone = key + " " + value;
                    return 0;
                };
                string s = "";
                Assert.Equal(0, host.Manager.Electord_ExcuCmd("M-GOTO-SAFTY-POS", ref s));
                Assert.True(Ui.WaitFor(() => sDone != null, 5000));
                Assert.Equal("M-GOTO-SAFTY-POS-FINSHED OK", sDone);
                // The machine ends at the configured safety position.
                Assert.Equal(new double[] { 100, 50, 80 }, host.Machine.dPosition.Select(d => Math.Round(d, 6)).ToArray());
                // Asking with the FINSHED key afterwards returns OK in paras.
                host.Manager.Electord_ExcuCmd("M-GOTO-SAFTY-POS-FINSHED", ref s);
                Assert.Equal("OK", s);
            });
        }
    }
}
