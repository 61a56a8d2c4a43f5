/*
 * Tests the manager's single electrode window and the mould-measure window through helpers that
 * find controls by name anywhere in the tree. The electrode tests show that closing the window
 * hides it without disposing it and that IsRunningElectord follows its visibility. They also show
 * that opening it again reuses the same instance. GetModelName returns -1 until the window exists,
 * then returns the model number without its extension. The mould tests follow how the plane
 * checkbox enables the colour checkbox, which in turn enables its swatch.
 */
using System.Linq;
using System.Windows.Forms;
using ElectordAnalies.Form_Parts;
using Xunit;

namespace ElectordAnalies.Tests
{
    public class WindowTests
    {
        /// <summary>
        /// Searches nested controls too. Single throws when there is no match or more than one, so
        /// a renamed or duplicated control fails the test here.
        /// </summary>
        internal static T Find<T>(Control root, string name) where T : Control
        {
            return (T)root.Controls.Find(name, true).Single();
        }

        internal static void Click(Control root, string name)
        {
            Find<Button>(root, name).PerformClick();
        }

        [Fact]
        public void ElectrodeWindowOpensOnceAndIsReusedAfterAClose()
        {
            Ui.Run(() =>
            {
                var host = new TestHost();
                Assert.False(host.Manager.IsRunningElectord());
                host.Manager.OpenElectordMeasureForm();
                Form_EM_ElectordMeasure window = host.Manager.formElectordMeasure;
                Assert.True(host.Manager.IsRunningElectord());
                Assert.Equal("Form_EM_ElectordMeasure", window.Name);

                // Closing leaves the form undisposed but no longer counted as running.
                window.Close();
                Assert.False(window.IsDisposed);
                Assert.False(host.Manager.IsRunningElectord());

                host.Manager.OpenElectordMeasureForm();
                // Reopening returns the same window object instead of a new one.
                Assert.Same(window, host.Manager.formElectordMeasure);
                Assert.True(host.Manager.IsRunningElectord());
                window.Close();
            });
        }

        [Fact]
        public void ModelNameIsMinusOneBeforeTheWindowThenNameAndNumberWithoutExtension()
        {
            Ui.Run(() =>
            {
                var host = new TestHost();
                string name = "", no = "";
                Assert.Equal(-1, host.Manager.GetModelName(ref name, ref no));

                host.Manager.OpenElectordMeasureForm();
                host.Manager.formElectordMeasure.sModelName = "E001";
                host.Manager.formElectordMeasure.sModelNo = "E001-01.prt";
                // "E001-01.prt" comes back as "E001-01", while the name stays as it was set.
                Assert.Equal(0, host.Manager.GetModelName(ref name, ref no));
                Assert.Equal("E001", name);
                Assert.Equal("E001-01", no);
                host.Manager.formElectordMeasure.Close();
            });
        }

        [Fact]
        public void MouldWindowColourBoxesEnableTheirSwatchesAndACloseHides()
        {
            Ui.Run(() =>
            {
                var form = new Form_EM_MouldMeasure();
                form.Show();
                var plane = Find<CheckBox>(form, "CtrlCB_MeasureUseColorPlane");
                var colour1 = Find<CheckBox>(form, "CtrlCB_MeasureUseColor1");
                var swatch1 = Find<PictureBox>(form, "CtrlPB_Color1");

                colour1.Checked = true;
                plane.Checked = true;
                // Unchecking the plane disables colour 1 and its swatch even though colour 1 is
                // still checked.
                plane.Checked = false;
                Assert.False(colour1.Enabled);
                Assert.False(swatch1.Enabled);

                plane.Checked = true;
                Assert.True(colour1.Enabled);
                Assert.True(swatch1.Enabled);
                // While the plane is on, the swatch is enabled exactly when colour 1 is checked.
                colour1.Checked = false;
                Assert.False(swatch1.Enabled);
                colour1.Checked = true;
                Assert.True(swatch1.Enabled);

                form.Close();
                Assert.False(form.Visible);
                // Close only hides the form, so it is disposed explicitly afterwards.
                Assert.False(form.IsDisposed);
                form.Dispose();
            });
        }
    }
}
