/*
 * Exercises PiggybackMainForm with no drive connected. It covers the startup window, the status
 * built from the manual entry boxes, and the calibration jobs of adding, deleting, clearing,
 * saving and opening points. Most tests show the form through FormDriver's helpers and read
 * controls and private fields by name. Modal dialogs are answered through AnswerDialogs, whose
 * result is searched for the text the dialogs showed. The startup test instead runs the program's
 * Main and inspects the form from an Application.Idle handler. Each test instance gets its own
 * temporary file, which is deleted on Dispose.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PWLib.UserControls;
using Xunit;
using ZedGraph;
using static PiggybackControl.Tests.FormDriver;

namespace PiggybackControl.Tests
{
    /// <summary>
    /// The jobs that work without the drive, through PiggybackMainForm.
    /// </summary>
    public class OfflineJobTests : IDisposable
    {
        /// <summary>
        /// A new GUID per instance keeps runs from sharing a file. File.Delete does not throw when
        /// a test never wrote the file.
        /// </summary>
        readonly string _file = Path.Combine(Path.GetTempPath(), "piggyback-test-" + Guid.NewGuid() + ".txt");

        public void Dispose()
        {
            File.Delete(_file);
        }

        [Fact]
        public void Start_OpensThemedWindowWithGraphAndPanels()
        {
            PiggybackMainForm form = null;
            string[] curves = null, captions = null;
            string xTitle = null, yTitle = null;
            bool connectEnabled = false, disconnectEnabled = true;

            // The handler is declared as null first so the lambda can refer to itself and
            // unsubscribe.
            EventHandler idle = null;
            idle = (s, e) =>
            {
                // Unsubscribing first makes the handler run only once, on the first idle moment
                // after the form is up.
                Application.Idle -= idle;
                // Values are only copied into locals here. The assertions run after Main returns
                // rather than inside the running program.
                form = Application.OpenForms.OfType<PiggybackMainForm>().Single();
                GraphPane pane = Get<ZedGraphControl>(form, "graphPosition").GraphPane;
                curves = pane.CurveList.Select(c => c.Label.Text).ToArray();
                xTitle = pane.XAxis.Title.Text;
                yTitle = pane.YAxis.Title.Text;
                captions = new[] { "ucGroupPanel1", "ucGroupPanel3", "ucGroupPanel2", "ucGroupPanel4" }
                    .Select(p => Get<ucGroupPanel>(form, p).CaptionText).ToArray();
                connectEnabled = Get<Button>(form, "buttonConnect").Enabled;
                disconnectEnabled = Get<Button>(form, "buttonDisconnect").Enabled;
                // Closing the form lets the Main call below return.
                form.Close();
            };
            Application.Idle += idle;
            // Main is found by reflection as a static non-public method and is called with no
            // arguments.
            typeof(PiggybackMainForm).Assembly.GetType("PiggybackControl.Program")
                .GetMethod("Main", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic)
                .Invoke(null, null);

            Assert.Equal("Robotic Piggyback Mount", form.Text);
            Assert.Equal(PWLibForms.WinFormsThemer.Back, form.BackColor);
            Assert.Equal(new[] { "Calibration data", "Best fit", "Current position" }, curves);
            Assert.Equal("Telescope altitude (degs)", xTitle);
            Assert.Equal("Piggyback position (counts)", yTitle);
            // The captions are expected in the order the panels are listed above, which differs
            // from the numeric order of the panel names.
            Assert.Equal(new[] { "Connection", "Control", "Status", "Calibration data" }, captions);
            Assert.True(connectEnabled);
            Assert.False(disconnectEnabled);
        }

        [Fact]
        public void StatusWhileDisconnected_ShowsManualBoxesAndMovesCursor()
        {
            using (var form = ShowForm())
            {
                // While disconnected, the status takes its altitude and position from these manual
                // boxes.
                Get<ucDoubleUpDown>(form, "numericAltitudeDegs").DoubleValue = 33.25;
                Get<ucDoubleUpDown>(form, "numericPiggybackPosition").DoubleValue = 123456;
                Tick(form);

                string status = Status(form);
                Assert.Contains("Tele atitude (degs): 33.25000", status);
                Assert.Contains("Piggyback pos (counts): 123456.000", status);
                // With no calibration points the target is 0, so the distance equals the entered
                // position.
                Assert.Contains("Dist from target (counts): 123456.0", status);
                Assert.Contains("Homing status: (none)", status);
                // The cursor's single point must sit at the entered altitude and position.
                PointPair cursor = Get<LineItem>(form, "_positionCursor").Points[0];
                Assert.Equal(33.25, cursor.X);
                Assert.Equal(123456, cursor.Y);
            }
        }

        [Fact]
        public void AddPoint_ShowsRowMarkerAndBestFitLine()
        {
            using (var form = ShowForm())
            {
                AddManualPoint(form, 30, 1000);
                // A single point draws no best-fit line; adding the second point produces one.
                Assert.Equal(0, Get<LineItem>(form, "_bestFitLine").Points.Count);

                AddManualPoint(form, 40, 3000);

                DataGridViewRow row = Get<DataGridView>(form, "dataGridCalibrationPoints").Rows[1];
                Assert.Equal(40.0, row.Cells[0].Value);
                Assert.Equal(3000.0, row.Cells[1].Value);
                Assert.Equal(2, Get<LineItem>(form, "_calibrationPointsLine").Points.Count);

                // The line runs from 10 to 60 degrees along the fit, 200 counts a degree.
                var fit = (PointPairList)Get<LineItem>(form, "_bestFitLine").Points;
                // Through (30, 1000) and (40, 3000), X = 10 gives 1000 − 20 × 200 = −3000. The
                // last point, X = 59, gives 1000 + 29 × 200 = 6800.
                Assert.Equal(10.0, fit.First().X);
                Assert.Equal(-3000.0, fit.First().Y, 6);
                Assert.Equal(59.0, fit.Last().X);
                Assert.Equal(6800.0, fit.Last().Y, 6);
            }
        }

        [Fact]
        public void Delete_RemovesSelectedPoint()
        {
            using (var form = ShowForm())
            {
                AddManualPoint(form, 30, 1000);
                AddManualPoint(form, 40, 3000);
                AddManualPoint(form, 50, 5000);
                var grid = Get<DataGridView>(form, "dataGridCalibrationPoints");
                // Clearing the selection first makes row 1 the only selected row, so only the 40
                // degree point is deleted.
                grid.ClearSelection();
                grid.Rows[1].Selected = true;

                Click(form, "buttonDeleteCalPoint");

                // Both the calibration and the grid must keep the remaining points in their
                // original order.
                Assert.Equal(new[] { 30.0, 50.0 }, Get<PiggybackCalibration>(form, "_calibration").Points.Select(p => p.TelescopeAltitudeDegs));
                Assert.Equal(new object[] { 30.0, 50.0 }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value));
            }
        }

        [Fact]
        public void ClearAll_AsksFirstAndClearsOnlyWhenConfirmed()
        {
            using (var form = ShowForm())
            {
                AddManualPoint(form, 30, 1000);
                AddManualPoint(form, 40, 3000);
                var grid = Get<DataGridView>(form, "dataGridCalibrationPoints");

                // Passes no file name. Cancel must leave both points in place, and the returned
                // texts show that the question was asked.
                var asked = AnswerDialogs(() => Click(form, "buttonClearAllCalPoints"), null, "Cancel");
                Assert.Contains("Delete all calibration points?", asked);
                Assert.Equal(2, grid.Rows.Count);

                // Only the confirming answer clears the calibration, the grid and the plotted
                // points, all together.
                AnswerDialogs(() => Click(form, "buttonClearAllCalPoints"), null, "Delete points");
                Assert.Empty(Get<PiggybackCalibration>(form, "_calibration").Points);
                Assert.Equal(0, grid.Rows.Count);
                Assert.Equal(0, Get<LineItem>(form, "_calibrationPointsLine").Points.Count);
            }
        }

        [Fact]
        public void SaveAs_WritesThePointsToTheChosenFile()
        {
            using (var form = ShowForm())
            {
                AddManualPoint(form, 30, 1000);
                AddManualPoint(form, 40.5, 3000);

                // The save dialog is given the temporary file name and confirmed with Save.
                AnswerDialogs(() => Get<ToolStripMenuItem>(form, "saveasToolStripMenuItem").PerformClick(), _file, "Save");

                string[] lines = File.ReadAllLines(_file);
                Assert.Equal(2, lines.Length);
                // Only the start of each line is checked because a timestamp field follows. The
                // value 40.5 must be written with a dot.
                Assert.StartsWith("30,1000,", lines[0]);
                Assert.StartsWith("40.5,3000,", lines[1]);
            }
        }

        [Fact]
        public void Open_ReadsTheChosenFileIntoGridAndGraph()
        {
            File.WriteAllLines(_file, new[] { "20,500,2026-12-01T10:00:00.0000000Z", "60,8500,2026-12-01T11:00:00.0000000Z" });
            using (var form = ShowForm())
            {
                // The file's two points must replace this point, not be added to it.
                AddManualPoint(form, 30, 1000);

                AnswerDialogs(() => Get<ToolStripMenuItem>(form, "openToolStripMenuItem").PerformClick(), _file, "Open");

                var grid = Get<DataGridView>(form, "dataGridCalibrationPoints");
                Assert.Equal(new object[] { 20.0, 60.0 }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value));
                // The file's timestamp ends in Z, so the grid must hold it as a UTC value.
                Assert.Equal(new DateTime(2026, 12, 1, 11, 0, 0, DateTimeKind.Utc), grid.Rows[1].Cells[2].Value);
                Assert.Equal(2, Get<LineItem>(form, "_calibrationPointsLine").Points.Count);
            }
        }

        [Fact]
        public void Open_BadFile_ShowsErrorAndKeepsThePoints()
        {
            File.WriteAllText(_file, "twenty,500\n");
            using (var form = ShowForm())
            {
                AddManualPoint(form, 30, 1000);

                // OK dismisses the error box raised when Open fails to parse the altitude.
                var shown = AnswerDialogs(() => Get<ToolStripMenuItem>(form, "openToolStripMenuItem").PerformClick(), _file, "Open", "OK");

                Assert.Contains(shown, text => text.StartsWith("Error loading file: "));
                // The single point added before opening must survive the failed load.
                Assert.Equal(30.0, Get<PiggybackCalibration>(form, "_calibration").Points.Single().TelescopeAltitudeDegs);
            }
        }

        [Fact]
        public void Exit_ClosesTheWindow()
        {
            var form = ShowForm();

            Get<ToolStripMenuItem>(form, "exitToolStripMenuItem").PerformClick();

            // The menu item must close the window to the point that it is disposed.
            Assert.True(form.IsDisposed);
        }
    }
}
