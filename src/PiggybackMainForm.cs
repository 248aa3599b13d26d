/*
 * Runs a Windows Forms window that moves a piggyback mount motor according to telescope altitude,
 * using a calibration curve that maps altitude to motor counts. On each timer tick, GetStatus
 * stores the current readings in shared fields. When connected, they come from the controller and
 * PWI4; otherwise they come from the numeric boxes. ShowStatus then draws those fields as a graph
 * cursor and status text, the tick advances any home-finding script by one step, and in Track mode
 * it sends a Goto to the fitted target. Adding, loading, deleting or clearing calibration points
 * changes _calibration, and CalibrationDataToGui then rebuilds the grid and both plotted curves
 * from it.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using ZedGraph;
using PWLib.Scripting;
using PWLib.SDK;
using System.Text;
using System.Drawing;

namespace PiggybackControl
{
    public partial class PiggybackMainForm : Form
    {
        RoboticPiggybackController _piggyback = new RoboticPiggybackController();
        PWLib.SDK.Pwi4Comm _pwi4 = new Pwi4Comm();

        /// <summary>
        /// Latest readings, written only by GetStatus. _trackPosCounts is recomputed only after a
        /// successful connected read, so while disconnected it keeps its last value (0 at start).
        /// </summary>
        double _teleAltDegs = 0.0;
        double _piggybackPosCounts = 0.0;
        double _trackPosCounts = 0.0;

        /// <summary>
        /// _positionCursor must keep exactly one point, which ShowStatus moves on each tick through
        /// Points[0].
        /// </summary>
        LineItem _calibrationPointsLine;
        LineItem _bestFitLine;
        LineItem _positionCursor;

        string _homeStatus = "";

        /// <summary>
        /// True only after a successful connected read. It gates the tracking Goto and decides
        /// whether ShowStatus overwrites the status box.
        /// </summary>
        bool _hasValidData = false;
        PWLib.Forms.NotificationForm _notificationForm;

        PiggybackCalibration _calibration = new PiggybackCalibration();

        /// <summary>
        /// Set by the Find home button and advanced one step per timer tick through
        /// YieldScript.Step.
        /// </summary>
        YieldScript _findHomeScript;

        public PiggybackMainForm()
        {
            // SetupGraph and the dark graph theme both use graphPosition, which
            // InitializeComponent creates, so they must come after it.
            InitializeComponent();
            SetupGraph();

            PWLibForms.WinFormsThemer.ApplyTheme(this);
            PWLibZed.GraphTheme.ApplyDarkMode(graphPosition);

            _notificationForm = new PWLib.Forms.NotificationForm();
            EnableDisableControls();
        }

        /// <summary>
        /// Only the Connect and Disconnect buttons depend on connection state. The timer calls this
        /// on every tick, so they catch up within one tick of a connect or disconnect.
        /// </summary>
        void EnableDisableControls()
        {
            bool con = _piggyback.IsConnected;
            buttonConnect.Enabled = !con;
            buttonDisconnect.Enabled = con;
        }

        void SetupGraph()
        {
            GraphPane pane = graphPosition.GraphPane;

            pane.Title.IsVisible = false;
            pane.XAxis.Title.Text = "Telescope altitude (degs)";
            pane.YAxis.Title.Text = "Piggyback position (counts)";

            pane.XAxis.MajorGrid.IsVisible = true;
            pane.YAxis.MajorGrid.IsVisible = true;

            // The X axis is fixed to 0–90 degrees, which matches the clamp CalibrationDataToGui
            // applies to the best-fit range.
            pane.XAxis.Scale.Min = 0.0;
            pane.XAxis.Scale.Max = 90.0;

            _calibrationPointsLine = pane.AddCurve("Calibration data", null, Color.Red,
                SymbolType.Square);

            // Calibration points are drawn as symbols only, while the best-fit curve is drawn as a
            // line.
            _calibrationPointsLine.Line.IsVisible = false;

            _bestFitLine = pane.AddCurve("Best fit", null, Color.Blue,
                SymbolType.None);

            _positionCursor = pane.AddCurve("Current position", null, Color.Green,
                SymbolType.Square);

            // Seeds the single cursor point that ShowStatus indexes; without it, Points[0] would
            // not exist.
            _positionCursor.AddPoint(0.0, 0.0);
        }

        void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        void buttonAddCalibrationPoint_Click(object sender, EventArgs e)
        {
            // Records the values stored by the last tick. While disconnected, these are the
            // numeric box values as of that tick.
            AddCalibrationPoint(_teleAltDegs, _piggybackPosCounts);
        }

        void AddCalibrationPoint(double altitudeDegs, double piggybackPos)
        {
            _calibration.AddPoint(altitudeDegs, piggybackPos);
            CalibrationDataToGui();
        }

        /// <summary>
        /// Rebuilds the graph and grid from scratch in _calibration.Points order. Grid row i is
        /// therefore point i, which the delete handler relies on.
        /// </summary>
        void CalibrationDataToGui()
        {
            _calibrationPointsLine.Clear();
            _bestFitLine.Clear();
            dataGridCalibrationPoints.Rows.Clear();

            foreach (var pt in _calibration.Points)
            {
                _calibrationPointsLine.AddPoint(pt.TelescopeAltitudeDegs,
                    pt.PiggybackPositionCounts);

                int i = dataGridCalibrationPoints.Rows.Add();
                DataGridViewRow row = dataGridCalibrationPoints.Rows[i];
                row.Cells[0].Value = pt.TelescopeAltitudeDegs;
                row.Cells[1].Value = pt.PiggybackPositionCounts;
                row.Cells[2].Value = pt.UtcTimestamp;
            }

            if (_calibration.Points.Count > 0)
            {
                double alt1 = _calibration.Points.Min(p => p.TelescopeAltitudeDegs);
                double alt2 = _calibration.Points.Max(p => p.TelescopeAltitudeDegs);
                double altSpan = alt2 - alt1;

                // The best-fit curve extends twice the data span beyond each end, clamped to 0–90.
                // For example, points at 30 and 40 give a span of 10, a start of 10 and an end of
                // 60.
                double altStart = alt1 - 2.0 * altSpan;
                double altEnd = alt2 + 2.0 * altSpan;

                if (altStart < 0.0)
                    altStart = 0.0;
                if (altEnd > 90.0)
                    altEnd = 90;

                // Samples at 1-degree steps up to but not including altEnd, so the example above
                // draws 10 through 59. A single point gives zero span and no best-fit samples.
                for (double alt = altStart; alt < altEnd; alt += 1.0)
                {
                    double pos = _calibration.GetPiggybackPositionCounts(alt);
                    _bestFitLine.AddPoint(alt, pos);
                }
            }

            // AxisChange rescales the axes to the new data, and Invalidate triggers a repaint.
            graphPosition.AxisChange();
            graphPosition.Invalidate();
        }

        void timerRefresh_Tick(object sender, EventArgs e)
        {
            // GetStatus must run before ShowStatus, because ShowStatus only displays the fields
            // GetStatus writes.
            EnableDisableControls();

            GetStatus();
            ShowStatus();

            // A failure in the home-finding script becomes the controller's homing status, which the
            // next tick shows, and does not stop the rest of the refresh.
            try
            {
                YieldScript.Step(ref _findHomeScript);
            }
            catch (Exception ex)
            {
                _homeStatus = _piggyback.HomeStatus = "FAILED: " + ex.Message;
            }

            // While tracking, a Goto is resent on every tick with the target truncated to whole
            // counts and 32000000 as the velocity argument.
            if (_piggyback.IsConnected && radioTrack.Checked && _hasValidData)
            {
                _piggyback.Goto((int)_trackPosCounts, 32000000);
            }
        }

        void GetStatus()
        {
            // While disconnected, the numeric boxes act as simulated position and altitude, so the
            // cursor and Add point can be tried without hardware.
            if (!_piggyback.IsConnected)
            {
                _piggybackPosCounts = numericPiggybackPosition.DoubleValue;
                _teleAltDegs = numericAltitudeDegs.DoubleValue;
                _homeStatus = "(none)";
                _hasValidData = false;
                return;
            }

            try
            {
                _piggybackPosCounts = _piggyback.GetPositionCounts();
                _teleAltDegs = _pwi4.GetStatus().Mount.AltitudeDegs;
                _trackPosCounts = _calibration.GetPiggybackPositionCounts(_teleAltDegs);
                _homeStatus = _piggyback.HomeStatus;
                _hasValidData = true;
            }
            catch (Exception ex)
            {
                _hasValidData = false;
                _piggybackPosCounts = 0.0;
                _teleAltDegs = 0.0;
                textBoxStatus.Text = ex.Message;
            }
        }

        void ShowStatus()
        {
            _positionCursor.Points[0].X = _teleAltDegs;
            _positionCursor.Points[0].Y = _piggybackPosCounts;
            graphPosition.AxisChange();
            graphPosition.Invalidate();

            StringBuilder sb = new StringBuilder();

            double meridian = 218600.0;

            // Converts counts to arcseconds. For example, 0 counts gives (218600/8000·360 −
            // 22500)/230·60 ≈ −3303.4.
            double piggyArcsec = ((_piggybackPosCounts + meridian) / 8000.0*360.0
                - 22500.0) / 230.0 * 60.0;

            double pwi4Arcsec = ((_trackPosCounts + meridian)/ 8000.0*360.0
                - 22500.0) / 230.0 * 60.0;

            // The constant offsets cancel, so the discrepancy works out to (piggyback −
            // target)·360·60/(8000·230), about 0.0117 arcsec per count; a 1000-count gap shows as
            // about 11.7.
            double discrepancyArcsec = piggyArcsec - pwi4Arcsec;

            AppendStatus("Tele atitude (degs)", _teleAltDegs.ToString("0.00000"));
            AppendStatus("Piggyback pos (arcsec)", piggyArcsec.ToString("0.000"));
            AppendStatus("Tracking target (arcsec)", pwi4Arcsec.ToString("0.000"));
            AppendStatus("Dist from target (arcsec)", discrepancyArcsec.ToString("0.0"));
            AppendStatus("Piggyback pos (counts)", _piggybackPosCounts.ToString("0.000"));
            AppendStatus("Tracking target (counts)", _trackPosCounts.ToString("0.000"));
            double discrepancyCounts = _piggybackPosCounts - _trackPosCounts;
            AppendStatus("Dist from target (counts)", discrepancyCounts.ToString("0.0"));
            AppendStatus("Homing status", _homeStatus);

            // After a failed read while connected, the box keeps GetStatus's error in place of the
            // zeroed readings.
            if (_hasValidData || !_piggyback.IsConnected)
                textBoxStatus.Text = sb.ToString();

            // Local function that writes into sb from the enclosing method, one "name: value" line
            // per call.
            void AppendStatus(string name, object value)
            {
                sb.AppendLine(string.Format("{0}: {1}",
                    name, value));
            }
        }

        void buttonConnect_Click(object sender, EventArgs e)
        {
            try
            {
                // On success, the button states change on the next timer tick rather than here.
                _piggyback.Connect();
            }
            catch (Exception ex)
            {
                PWLib.Notification.Error("Unable to connect: " + ex.Message);
            }
        }

        void buttonDisconnect_Click(object sender, EventArgs e)
        {
            try
            {
                _piggyback.Disconnect();
            }
            catch (Exception ex)
            {
                PWLib.Notification.Error("Error while disconnecting: " + ex.Message);
            }
        }

        /// <summary>
        /// Jogging lasts while the button is held; MouseUp sends Jog(0). The Down button negates
        /// the same velocity.
        /// </summary>
        void buttonJogUp_MouseDown(object sender, MouseEventArgs e)
        {
            _piggyback.Jog(numericJogVelCountsPerSec.IntValue);
        }

        void buttonJogUp_MouseUp(object sender, MouseEventArgs e)
        {
            _piggyback.Jog(0);
        }

        void buttonJogDown_MouseDown(object sender, MouseEventArgs e)
        {
            _piggyback.Jog(-numericJogVelCountsPerSec.IntValue);
        }

        void buttonJogDown_MouseUp(object sender, MouseEventArgs e)
        {
            _piggyback.Jog(0);
        }

        void buttonGoto_Click(object sender, EventArgs e)
        {
            // The jog velocity box doubles as the Goto speed.
            _piggyback.Goto(numericGotoTarget.IntValue,
                numericJogVelCountsPerSec.IntValue);
        }

        void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                if (dlg.ShowDialog() != DialogResult.OK)
                    return;

                try
                {
                    // The graph and grid are refreshed only when Load returns normally.
                    _calibration.Load(dlg.FileName);
                    CalibrationDataToGui();
                }
                catch (Exception ex)
                {
                    PWLibForms.Forms.ThemedMessageBox.ShowError("Error loading file: " + ex.Message, "Error loading file", MessageBoxButtons.OK);
                    return;
                }
            }
        }

        void saveasToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog dlg = new SaveFileDialog())
            {
                if (dlg.ShowDialog() != DialogResult.OK)
                    return;

                try
                {
                    _calibration.Save(dlg.FileName);
                }
                catch (Exception ex)
                {
                    PWLibForms.Forms.ThemedMessageBox.ShowError("Error saving file: " + ex.Message, "Error saving file", MessageBoxButtons.OK);
                    return;
                }
            }
        }

        void buttonStop_Click(object sender, EventArgs e)
        {
            // Stop sends Jog(0) only. It leaves any home-finding script in place, and in Track
            // mode the next tick sends a new Goto.
            _piggyback.Jog(0);
        }

        void buttonDeleteCalPoint_Click(object sender, EventArgs e)
        {
            if (dataGridCalibrationPoints.SelectedRows.Count == 0)
                return;

            // Only the first selected row is deleted. Its grid index equals the point index
            // because CalibrationDataToGui builds rows in point order.
            DataGridViewRow selected = dataGridCalibrationPoints.SelectedRows[0];
            int index = dataGridCalibrationPoints.Rows.IndexOf(selected);

            try
            {
                _calibration.DeleteIndex(index);
                CalibrationDataToGui();
            }
            catch (Exception ex)
            {
                PWLibForms.Forms.ThemedMessageBox.ShowError("Error deleting point: " + ex.Message, "", MessageBoxButtons.OK);
            }
        }

        void buttonClearAllCalPoints_Click(object sender, EventArgs e)
        {
            using (var dlg = new PWLibForms.Forms.ThemedMessageBox(true))
            {
                dlg.Message = "Delete all calibration points?";
                dlg.Caption = "Delete points";
                dlg.AddButton("Delete points", DialogResult.OK);
                dlg.AddCancelButton("Cancel", DialogResult.Cancel);
                if (dlg.ShowDialog() != DialogResult.OK)
                    return;
            }

            // Runs only after the user confirms in the dialog; Cancel or closing the dialog leaves
            // the points unchanged.
            _calibration.Clear();
            CalibrationDataToGui();
        }

        void buttonFindHome_Click(object sender, EventArgs e)
        {
            // Replaces any script already in progress. The timer takes the first step on its next
            // tick.
            _findHomeScript = new YieldScript(_piggyback.FindHomeScript);
        }
    }
}
