/*
 * xUnit tests that drive the point-measuring window through a TestHost, as a user would. Each test
 * runs inside Ui.Run and starts with Load, which writes an 18-point model into a fresh temp CAD
 * folder, points the config there, opens the window and presses Load. The host and window fields
 * are set by Load and shared by the helpers and Dispose. Call reaches private fields and protected
 * On... methods by reflection, so grid keys, clicks and double-clicks can be raised without real
 * input. Dialogs are found among the open forms by owner and visibility.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ElectordAnalies.Form_Parts;
using ElementCalculate.Elements;
using Inspect_Model;
using Xunit;
using static ElectordAnalies.Tests.WindowTests;

namespace ElectordAnalies.Tests
{
    /// <summary>
    /// Host events, load and analyse, plane build, path and grid tools, point edit,
    /// program generation and DMIS, each on a fresh copy of the example model.
    /// </summary>
    public class CadTests : IDisposable
    {
        // example/model/E001/E001-01.prt: 12 base points round a 40 x 40 base, 6 measuring points.
        const string Model = "B 15 15 0 0 0 1\nB -15 15 0 0 0 1\nB -15 -15 0 0 0 1\nB 15 -15 0 0 0 1\n"
            + "B 20 8 -5 1 0 0\nB 20 -8 -5 1 0 0\nB -20 8 -5 -1 0 0\nB -20 -8 -5 -1 0 0\n"
            + "B 8 20 -5 0 1 0\nB -8 20 -5 0 1 0\nB 8 -20 -5 0 -1 0\nB -8 -20 -5 0 -1 0\n"
            + "M 0 0 10 0 0 1\nM 5 5 10 0 0 1\nM -5 -5 10 0 0 1\nM 10 0 5 1 0 0\nM -10 0 5 -1 0 0\nM 0 10 5 0 1 0\n";

        /// <summary>
        /// Coordinate names in grid order are axis and sign of the base point's vector plus its
        /// 1-based model line. For example, "B 20 8 -5 1 0 0" is the fifth line with vector +X, so
        /// it gives PCSX+5.
        /// </summary>
        static readonly string[] PcsNames =
        {
            "PCSZ+1", "PCSZ+2", "PCSZ+3", "PCSZ+4", "PCSX+5", "PCSX+6", "PCSX-7", "PCSX-8",
            "PCSY+9", "PCSY+10", "PCSY-11", "PCSY-12"
        };

        /// <summary>
        /// xUnit makes a new class instance for each test, so each test gets its own folder;
        /// Dispose deletes it with all contents.
        /// </summary>
        readonly string cad = Path.Combine(Path.GetTempPath(), "i4cad" + Guid.NewGuid().ToString("N"));
        TestHost host;
        Form_EM_ElectordMeasure window;

        public void Dispose()
        {
            // Disposing runs on the UI thread; window is null if Load never ran.
            Ui.Run(() => window?.Dispose());
            Directory.Delete(cad, true);
        }

        /// <summary>
        /// Opens the window on the CAD folder (its own ini there), chooses the workpiece name and
        /// number and presses Load, as a user does.
        /// </summary>
        Form_EM_ElectordMeasure Load()
        {
            // Order matters: the ini path is redirected before GetElectordMeasureConfig, so the
            // config read and changed here belongs to this test's folder. The name is chosen
            // before the file, as a user would.
            host = new TestHost();
            Directory.CreateDirectory(Path.Combine(cad, "E001"));
            File.WriteAllText(Path.Combine(cad, "E001", "E001-01.prt"), Model);
            host.Server.fpGetElectordConfigFileFullPath = () => Path.Combine(cad, "ElectordConfig.ini");
            CElectordConfig config = host.Manager.GetElectordMeasureConfig();
            config.sCadPath = cad;
            config.bAutomatic = false;
            host.Manager.OpenElectordMeasureForm();
            window = host.Manager.formElectordMeasure;
            Find<ComboBox>(window, "CtrlComb_WorkpieceName").SelectedItem = "E001";
            Find<ComboBox>(window, "CtrlComb_WorkpieceNo").SelectedItem = "E001-01.prt";
            Click(window, "CtrlBtn_WorkpieceLoad");
            return window;
        }

        static DataGridView Pcs(Form window)
        {
            return Find<DataGridView>(window, "CtrlDGV_CoordinatePoint");
        }

        static DataGridView Mea(Form window)
        {
            return Find<DataGridView>(window, "CtrlDGV_MeasurePoint");
        }

        /// <summary>Column c of every row: 0 tick, 1 name, 2 probe, 3 safety plane.</summary>
        static object[] Column(DataGridView grid, int c = 1)
        {
            // Values come back as objects; comparing them with string arrays works because the
            // cells hold strings.
            return grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[c].Value).ToArray();
        }

        /// <summary>Clicks an item of one of the grids' context menus.</summary>
        static void Menu(Form window, string item)
        {
            // The coordinate menu is searched first, then the measuring menu. Items.Find with
            // false looks at top-level items only, and an unknown item throws with its name.
            foreach (string menu in new[] { "CtrlMenu_PcsPointListOperate", "CtrlMenu_MeaPointListOperate" })
            {
                ToolStripItem[] found = ((ContextMenuStrip)Call(window, menu)).Items.Find(item, false);
                if (found.Length > 0)
                {
                    found[0].PerformClick();
                    return;
                }
            }
            throw new ArgumentException(item);
        }

        /// <summary>Reads a private field, or raises an event through its protected On... method.</summary>
        static object Call(object target, string member, params object[] args)
        {
            // A field of that name wins. Otherwise the method is looked up by the runtime types of
            // args, so EventArgs.Empty selects OnClick(EventArgs). A null argument would throw at
            // GetType.
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
            FieldInfo field = target.GetType().GetField(member, flags);
            if (field != null)
            {
                return field.GetValue(target);
            }
            return target.GetType().GetMethod(member, flags, null, args.Select(a => a.GetType()).ToArray(), null)
                .Invoke(target, args);
        }

        static T Dialog<T>(Form owner) where T : Form
        {
            // Single throws unless exactly one visible form of type T has this owner, so a second
            // copy or a hidden dialog fails the test.
            return Application.OpenForms.OfType<T>().Single(f => f.Owner == owner && f.Visible);
        }

        static IEnumerable<Control> All(Control c)
        {
            // Depth first, the control itself before its children.
            return new[] { c }.Concat(c.Controls.Cast<Control>().SelectMany(All));
        }

        /// <summary>The last exception the add-in showed through the host.</summary>
        string Shown()
        {
            // The static last exception, when set, comes after the host list and so wins;
            // otherwise the list's last message is used; null when both are empty. Tests clear
            // cLastException first so a stale message is not read.
            return host.Program.cExceptionList.Select(e => e.sMessage)
                .Concat(new[] { CPubData.cLastException?.sMessage }).LastOrDefault(m => m != null);
        }

        [Fact]
        public void LoadFillsBothGridsFromTheModelAndTheAnalyseButtonsRefillThem()
        {
            Ui.Run(() =>
            {
                // An empty second folder is made before Load, so the name list shows the folders
                // under the CAD path and not only those holding a model.
                Directory.CreateDirectory(Path.Combine(cad, "E.02"));
                Load();
                Assert.Equal(new[] { "E.02", "E001" }, Find<ComboBox>(window, "CtrlComb_WorkpieceName").Items.Cast<string>().OrderBy(n => n));
                Assert.Equal(PcsNames, Column(Pcs(window)));
                Assert.Equal(new[] { "MEA1", "MEA2", "MEA3", "MEA4", "MEA5", "MEA6" }, Column(Mea(window)));
                // Every measuring point starts with tip A0B0 and every coordinate point with
                // SaftyPlane1.
                Assert.All(Column(Mea(window), 2), p => Assert.Equal("A0B0", p));
                Assert.All(Column(Pcs(window), 3), p => Assert.Equal("SaftyPlane1", p));
                // Back point 2 along the vector, safety point on the plane 10 above the top (Z 10).
                CElectordPoint side = window.cPcsPntList[4];
                // cPcsPntList[4] is (20, 8, -5) with vector +X. The back point is (20+2, 8, -5);
                // the safety point keeps X and Y and takes Z 20.
                Assert.Equal(new[] { 22.0, 8, -5, 22, 8, 20 }, new[] { side.cBackPoint.X, side.cBackPoint.Y,
                    side.cBackPoint.Z, side.cSaftyPoint.X, side.cSaftyPoint.Y, side.cSaftyPoint.Z });

                Menu(window, "CtrlTSMI_ClearPoints");
                Menu(window, "CtrlTSMI_MeaClearPoints");
                // The sum is 0 only if both grids and the measuring list are all empty.
                Assert.Equal(0, Pcs(window).RowCount + Mea(window).RowCount + window.cMeaPntList.Count);
                // The analyse buttons rebuild both lists from the loaded model without pressing
                // Load again.
                Click(window, "CtrlBtn_CoordinateAutomaticAnalyse");
                Click(window, "CtrlBtn_MeasureAutomaticAnalyse");
                Assert.Equal(PcsNames, Column(Pcs(window)));
                Assert.Equal(6, Mea(window).RowCount);
                Assert.Equal(6, window.cMeaPntList.Count);
            });
        }

        [Fact]
        public void LoadOfAModelThatIsGoneLeavesEmptyGridsAndTheWindowUsable()
        {
            Ui.Run(() =>
            {
                Load();
                // The model file is removed after a good load, so the next load finds nothing.
                File.Delete(Path.Combine(cad, "E001", "E001-01.prt"));
                // Unchecking then checking leaves the box checked and raises CheckedChanged on the
                // way in, whatever its earlier state.
                Find<CheckBox>(window, "CtrlCB_WorkpieceAutoAnalyse").Checked = false;
                Find<CheckBox>(window, "CtrlCB_WorkpieceAutoAnalyse").Checked = true;
                Click(window, "CtrlBtn_WorkpieceLoad");
                Assert.Equal(0, Pcs(window).RowCount + Mea(window).RowCount);
                // The failed load must not leave the Load button or the measuring grid disabled.
                Assert.True(Find<Button>(window, "CtrlBtn_WorkpieceLoad").Enabled);
                Assert.True(Mea(window).Enabled);
            });
        }

        [Fact]
        public void HostEventsSetFiltersAddPickedPointsToggleTheNearestRowAndReset()
        {
            Ui.Run(() =>
            {
                Load();
                host.Manager.SetElectordParameter((int)enumNCEdit.RadiusOuter, "2.5");
                // The host's "2.5" is shown with two decimals.
                Assert.Equal("2.50", Find<TextBox>(window, "CtrlTB_MeasureOutRadius").Text);
                Find<CheckBox>(window, "CtrlCB_MeasureUseColorPlane").Checked = true;
                Find<CheckBox>(window, "CtrlCB_MeasureUseColor1").Checked = true;
                host.Manager.ReturnSelectedEntityColor(10, 20, 30);
                var swatch = Find<PictureBox>(window, "CtrlPB_Color1");
                // PictureBox has no PerformClick, so OnClick is raised through Call. The swatch
                // then takes the colour the host returned.
                Call(swatch, "OnClick", EventArgs.Empty);
                Assert.Equal(new byte[] { 10, 20, 30 }, new[] { swatch.BackColor.R, swatch.BackColor.G, swatch.BackColor.B });

                // Measure-pick mode: the pick becomes a new measure row.
                host.Manager.SetPickManualMeasurePnt();
                host.Manager.AddPickPoint(0, -10, 5, 0, -1, 0);
                Assert.Equal("MEA7", Column(Mea(window)).Last());
                // The pick (0, -10, 5) with vector (0, -1, 0) gets a back point 2 along the
                // vector: (0, -12, 5).
                Assert.Equal(new[] { 0.0, -12, 5 }, new[] { window.cMeaPntList[6].cBackPoint.X,
                    window.cMeaPntList[6].cBackPoint.Y, window.cMeaPntList[6].cBackPoint.Z });

                // The nearest row is toggled off and on again.
                Assert.Equal(0, host.Manager.FindPoint(5.5, 4, 9, 0, 0, 1));
                // (5.5, 4, 9) lies 1.5 from MEA2 at (5, 5, 10), nearer than any other measuring
                // point, so only row 1 is unticked.
                Assert.Equal(new object[] { true, false, true }, Column(Mea(window), 0).Take(3));
                Assert.False(window.cMeaPntList[1].bSelected);
                // The same pick again ticks the row back on.
                host.Manager.FindPoint(5.5, 4, 9, 0, 0, 1);
                Assert.True(window.cMeaPntList[1].bSelected);

                // Coordinate-pick mode: the pick is added and the coordinate list analysed again.
                Find<CheckBox>(window, "CtrlCB_CoordinateManualPickPoint").Checked = true;
                // The two pick modes exclude each other: checking the coordinate one unchecks the
                // measuring one.
                Assert.False(Find<CheckBox>(window, "CtrlCB_MeasureManualPickPoint").Checked);
                host.Manager.AddPickPoint(0, -20, -2, 0, -1, 0);
                // The pick (0, -20, -2) with vector -Y becomes the 13th base point, PCSY-13; the
                // measuring rows stay at 7.
                Assert.Equal(PcsNames.Concat(new[] { "PCSY-13" }), Column(Pcs(window)));
                Assert.Equal(7, Mea(window).RowCount);

                host.Manager.ResetManualPickState();
                Assert.False(Find<CheckBox>(window, "CtrlCB_CoordinateManualPickPoint").Checked);
                // ReSet empties both grids, not only the pick state.
                host.Manager.ReSet();
                Assert.Equal(0, Pcs(window).RowCount + Mea(window).RowCount);
            });
        }

        [Fact]
        public void PlaneBuildRefusesFewerThanFiveFacesAndTakesTheCoordinatePointsFromThePickedFaces()
        {
            Ui.Run(() =>
            {
                Load();
                Click(window, "CtrlBtn_CoordinateSelectPlaneToCoordinate");
                var dialog = Dialog<Form_EM_PlaneBuild>(window);
                // A pick goes both to the server's picked-key list and to the manager, the way a
                // view pick would.
                Action<string> pick = key =>
                {
                    host.Server.cPickedEntityKeys.Add(key);
                    host.Manager.addPickEntityKey(key);
                };
                // The model's faces in order: +Z, +X, -X, +Y, -Y.
                foreach (string key in new[] { "FACE1", "FACE2", "FACE3", "FACE4" })
                {
                    pick(key);
                }
                CPubData.cLastException = null;
                // Four picks are too few: the error is shown and the dialog stays open.
                Click(dialog, "CtrlBtn_AnalysisAbutmentSize");
                Assert.Equal("选择的实体太少，请至少选择五个实体面", Shown());
                Assert.True(dialog.Visible);

                // A fifth pick, even a repeat of FACE1, is enough. FACE5 (-Y) was never picked, so
                // PCSY-11 and PCSY-12 are left out and ten names remain. The build also empties
                // the picked keys.
                pick("FACE1");
                Click(dialog, "CtrlBtn_AnalysisAbutmentSize");
                Assert.False(dialog.Visible);
                Assert.Equal(PcsNames.Take(10), Column(Pcs(window)));
                Assert.Empty(host.Server.cPickedEntityKeys);

                // Top and table heights picked in the view; a top below the table is refused.
                Click(window, "CtrlBtn_CoordinateSelectPlaneToCoordinate");
                Click(dialog, "CtrlBtn_Apex");
                host.Manager.AddPickPoint(0, 0, 1, 0, 0, 1);
                Click(dialog, "CtrlBtn_Mesa");
                host.Manager.AddPickPoint(0, 0, -1, 0, 0, 1);
                Click(dialog, "CtrlBtn_Apex");
                // A top of -3 below the table's -1 is refused and the ten points stay.
                host.Manager.AddPickPoint(0, 0, -3, 0, 0, 1);
                Assert.Equal("顶端值不能小于基台值，请重新拾取", Shown());
                Assert.Equal(10, Pcs(window).RowCount);
                // With top 1 and table -1, only the four top points at Z 0 remain; the side points
                // at Z -5 go.
                Click(dialog, "CtrlBtn_AnalysisMesa");
                Assert.Equal(PcsNames.Take(4), Column(Pcs(window)));
            });
        }

        [Fact]
        public void OptimisePathOrdersByProbeThenDistanceAndTheGridMenusAndDeleteKeyWork()
        {
            Ui.Run(() =>
            {
                Load();
                // MEA3 gets the second tip, so it must end up after every A0B0 point.
                window.cMeaPntList[2].sProbeName = "A90B0";
                // From the last coordinate point (-8, -20, -5): same tip first, nearest next.
                Click(window, "CtrlBtn_MeasureoptimizePath");
                // From (-8, -20, -5), MEA5 at (-10, 0, 5) is nearest (about 22.4); from it MEA1
                // (11.2); from MEA1, MEA2 (7.07). MEA4 and MEA6 are then both √75 ≈ 8.66 from
                // MEA2, and the tie goes to MEA4. MEA6 follows, and MEA3 comes last on its own
                // tip.
                Assert.Equal(new[] { "MEA5", "MEA1", "MEA2", "MEA4", "MEA6", "MEA3" }, Column(Mea(window)));
                Assert.Equal("A90B0", Column(Mea(window), 2).Last());

                Menu(window, "CtrlTSMI_MeaSelectInvert");
                // Every row started ticked, so inverting unticks them all.
                Assert.All(window.cMeaPntList, p => Assert.False(p.bSelected));
                Menu(window, "CtrlTSMI_MeaSelectAll");
                Assert.All(window.cMeaPntList, p => Assert.True(p.bSelected));
                Mea(window).Rows[0].Cells[0].Value = false;
                // Only row 0, MEA5, is unticked, so only it is removed.
                Menu(window, "CtrlTSMI_MeaClearNoSelect");
                Assert.Equal(new[] { "MEA1", "MEA2", "MEA4", "MEA6", "MEA3" }, Column(Mea(window)));

                // Delete key: the selected rows go, from the grid and the list alike.
                Mea(window).ClearSelection();
                Mea(window).Rows[1].Selected = true;
                // OnKeyDown is raised on the grid itself. Row 1 is MEA2.
                Call(Mea(window), "OnKeyDown", new KeyEventArgs(Keys.Delete));
                Assert.Equal(new[] { "MEA1", "MEA4", "MEA6", "MEA3" }, Column(Mea(window)));
                Assert.Equal(Column(Mea(window)), window.cMeaPntList.Select(p => p.sName));
                // The measuring menu's 删除点 does the same for two rows.
                Mea(window).ClearSelection();
                Mea(window).Rows[0].Selected = true;
                Mea(window).Rows[2].Selected = true;
                Menu(window, "CtrlTSMI_MeaDeletePoint");
                // Rows 0 and 2 are MEA1 and MEA6.
                Assert.Equal(new[] { "MEA4", "MEA3" }, Column(Mea(window)));
                Assert.Equal(Column(Mea(window)), window.cMeaPntList.Select(p => p.sName));

                // Coordinate menu: delete the row a right click chose, then the unticked ones.
                Call(Pcs(window), "OnCellMouseDown", new DataGridViewCellMouseEventArgs(1, 2, 0, 0,
                    new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0)));
                // The right click was on column 1, row 2: the name cell of PCSZ+3, which is the
                // row deleted.
                Menu(window, "CtrlTSMI_DeletePoint");
                Assert.Equal(PcsNames.Where(n => n != "PCSZ+3"), Column(Pcs(window)));
                Menu(window, "CtrlTSMI_SelectInvert");
                Pcs(window).Rows[0].Cells[0].Value = true;
                Menu(window, "CtrlTSMI_ClearNoSelect");
                // Invert unticks all eleven rows, and only row 0 is ticked again, so PCSZ+1 alone
                // survives in grid and list.
                Assert.Equal(new[] { "PCSZ+1" }, Column(Pcs(window)));
                Assert.Single(window.cPcsPntList);
            });
        }

        [Fact]
        public void DoubleClickingARowEditsItsProbeAndSafetyPlane()
        {
            Ui.Run(() =>
            {
                Load();
                // The host holds a second safety plane; an analyse hands the planes over again.
                host.WorkSpace.CadData.cListSaftyPlane.GetCSaftyPlaneList().Add(
                    new CSaftyPlane { sName = "High", cPnt = new CPnt(0, 0, 30), cVec = new CVec(0, 0, 1) });
                Click(window, "CtrlBtn_MeasureAutomaticAnalyse");

                Call(Mea(window), "OnCellDoubleClick", new DataGridViewCellEventArgs(1, 2));
                var dialog = Dialog<Form_EM_ModifyPntInfo>(window);
                var planes = Find<ComboBox>(dialog, "CtrlComB_SafePlane");
                Find<ComboBox>(dialog, "CtrlComB_Probe").SelectedItem = "A90B0";
                // A typed plane name missing from the list is refused with a message and the row
                // keeps A0B0. Messages are counted first so only new ones are compared.
                planes.Text = "Missing";
                int messages = Ui.Messages.Count;
                Click(dialog, "CtrlBut_Modify");
                Assert.Equal(new[] { "选择的安全平面不存在!" }, Ui.Messages.Skip(messages));
                Assert.Equal("A0B0", Column(Mea(window), 2)[2]);

                planes.SelectedItem = "High";
                Click(dialog, "CtrlBut_Modify");
                Assert.Equal(new[] { "MEA3", "A90B0", "High" }, new[] { 1, 2, 3 }.Select(c => Column(Mea(window), c)[2]));
                // The safety point takes the chosen plane's Z, 30.
                Assert.Equal(30, window.cMeaPntList[2].cSaftyPoint.Z);
                // Row 1 (MEA2) is untouched: only the double-clicked row changes.
                Assert.Equal("A0B0", Column(Mea(window), 2)[1]);
                Click(dialog, "CtrlBut_Cancel");
                Assert.False(dialog.Visible);

                // A coordinate row is edited through the CAD side and the list analysed again.
                Call(Pcs(window), "OnCellDoubleClick", new DataGridViewCellEventArgs(1, 4));
                planes.SelectedItem = "High";
                Click(dialog, "CtrlBut_Modify");
                Assert.Equal(PcsNames, Column(Pcs(window)));
                // Only row 4 takes the new plane; row 5 keeps SaftyPlane1.
                Assert.Equal(new[] { "High", "SaftyPlane1" }, Column(Pcs(window), 3).Skip(4).Take(2));
                Assert.Equal(30, window.cPcsPntList[4].cSaftyPoint.Z);
                Click(dialog, "CtrlBut_Cancel");
            });
        }

        [Fact]
        public void GenerateProgramAddsTheGroupTheNodesAndOnePointElementPerSelectedPoint()
        {
            Ui.Run(() =>
            {
                Load();
                window.cMeaPntList[5].sProbeName = "A90B0";
                // Row 1, MEA2, is unticked and must not become an element.
                Mea(window).Rows[1].Cells[0].Value = false;
                Click(window, "CtrlBtn_GenerateProgram");
                // The second click must not add a second group, node set or elements.
                Click(window, "CtrlBtn_GenerateProgram");

                Assert.Equal(new[] { "MEA_GROUP_0" }, host.WorkSpace.cProgram.cProGroupList.Select(g => g.sName));
                // One ChangeTouch node is added for each distinct tip, in order of first use.
                Assert.Equal(new[] { "blank 1", "ChangeTouch A0B0", "ChangeTouch A90B0" },
                    host.WorkSpace.cProgram.cNodeList.Select(n => n.sType + " " + n.sValue));
                Assert.Equal(new[] { "MEA1", "MEA3", "MEA4", "MEA5", "MEA6" }, host.WorkSpace.cEleList.Select(e => e.cPara.sName));
                var point = (CPoint)host.WorkSpace.FindEleBase("MEA4");
                // The element holds the model point and vector of MEA4, (10, 0, 5) and +X, not its
                // back point.
                Assert.Equal(new[] { 10.0, 0, 5, 1, 0, 0 }, new[] { point.cData.X, point.cData.Y, point.cData.Z,
                    point.cData.I, point.cData.J, point.cData.K }.Select(v => v.dNormalValue));
                Assert.Equal("SaftyPlane1", point.cCreateData.AutoTouch().cSaftPlaneData.sSaftPlaneName);
            });
        }

        [Fact]
        public void DmisWritesBothPointListsInEitherStyle()
        {
            Ui.Run(() =>
            {
                Load();
                string file = Path.Combine(cad, "out.dmis");
                // The file dialog: type the name and press Save.
                Ui.OnDialog = form =>
                {
                    Control[] all = All(form).ToArray();
                    ComboBox name = all.OfType<ComboBox>().FirstOrDefault(c => c.Text == "DmisPrg.dmis");
                    if (name != null)
                    {
                        name.Text = file;
                        form.BeginInvoke(new Action(() => all.OfType<Button>().Single(b => b.Text == "Save").PerformClick()));
                    }
                    return all.OfType<ComboBox>().Any(c => c.Text == file);
                };
                try
                {
                    Click(window, "CtrlBtn_OutputDMIS");
                    string[] lines = File.ReadAllLines(file);
                    // These lines sit at fixed positions, so any change to the header length
                    // breaks the test. PCSX+5 moves to its safety point (22, 8, 20), then is
                    // defined at its model point with vector +X.
                    Assert.Equal(new[] { "$$ PCS PNTS-----------[1]", "SNSLCT/SA(A0B0)", "GOTO/22.000,8.000,20.000",
                        "F(PCSX+5)=FEAT/POINT,CART,20.000,8.000,-5.000,1.000000,0.000000,0.000000",
                        "MEAS / POINT,COMP,DME,F(PCSX+5),1" }, lines.Skip(9).Take(2).Concat(lines.Skip(39).Take(3)));
                    // Each OUTPUT name begins at character 12 and ends before the first ')'; all
                    // twelve coordinate names come before the measuring names, in grid order.
                    Assert.Equal(PcsNames.Concat(Column(Mea(window))), lines.Where(l => l.StartsWith("OUTPUT"))
                        .Select(l => l.Substring(12, l.IndexOf(')') - 12)));
                    Assert.Equal("ENDFIL", lines.Last());

                    host.Manager.GetElectordMeasureConfig().sDmisFlag = "PCDMIS";
                    file = Path.Combine(cad, "pcdmis.dmis");
                    Click(window, "CtrlBtn_OutputDMIS");
                    lines = File.ReadAllLines(file);
                    // 18 is the 12 coordinate points plus the 6 measuring points, one call each.
                    Assert.Equal(18, lines.Count(l => l.StartsWith("CALL/M(PCD_AUTO_VECTOR_POINT_605),(")));
                    Assert.DoesNotContain("ENDMES", lines);

                    // A reopened window holds no point until the next load.
                    window.Close();
                    host.Manager.OpenElectordMeasureForm();
                    // No point is held after reopening, so the export has no call lines and
                    // generating adds no element.
                    Click(window, "CtrlBtn_OutputDMIS");
                    Assert.DoesNotContain(File.ReadAllLines(file), l => l.StartsWith("CALL/"));
                    Click(window, "CtrlBtn_GenerateProgram");
                    Assert.Empty(host.WorkSpace.cEleList);
                    Find<ComboBox>(window, "CtrlComb_WorkpieceName").SelectedItem = "E001";
                    Find<ComboBox>(window, "CtrlComb_WorkpieceNo").SelectedItem = "E001-01.prt";
                    Click(window, "CtrlBtn_WorkpieceLoad");
                    Assert.Equal(PcsNames, Column(Pcs(window)));
                    Assert.Equal(Column(Mea(window)), window.cMeaPntList.Select(p => p.sName));
                    Assert.Equal(6, window.cMeaPntList.Count);
                }
                finally
                {
                    // Ui.OnDialog is cleared even if an assertion fails, so later tests do not
                    // inherit this handler.
                    Ui.OnDialog = null;
                }
            });
        }
    }
}
