using System;
using System.Diagnostics;
using System.Globalization;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using HardwareStandIn;
using PWLib.UserControls;
using Xunit;
using static PiggybackControl.Tests.FormDriver;

namespace PiggybackControl.Tests
{
    /// <summary>
    /// The jobs that talk to the drive and to PWI4, through PiggybackMainForm, with the stand-ins
    /// running in this process on loopback.
    /// </summary>
    public class HardwareJobTests : IDisposable
    {
        ElmoDriveStandIn _drive;
        Pwi4StandIn _pwi4;
        PiggybackMainForm _form;

        void Connect(int drivePosition, double altitudeDegs = 45)
        {
            Environment.SetEnvironmentVariable("ELMO_ADDRESS", "127.0.0.1");
            _drive = new ElmoDriveStandIn(drivePosition);
            _pwi4 = new Pwi4StandIn(altitudeDegs);
            _form = ShowForm();
            Click(_form, "buttonConnect");
            Tick(_form);
        }

        /// <summary>
        /// Each field is null-checked because some tests, such as the no-drive test, never call
        /// Connect.
        /// </summary>
        public void Dispose()
        {
            _form?.Dispose();
            _drive?.Dispose();
            _pwi4?.Dispose();
        }

        int DrivePosition()
        {
            return int.Parse(_drive.Answer("PX").TrimEnd(';'), CultureInfo.InvariantCulture);
        }

        static void MoveTelescope(double altitudeDegs)
        {
            // Azimuth is fixed because only the altitude matters to these tests. The altitude is
            // formatted with the invariant culture, so a value such as 41.25 keeps its dot in the
            // query string.
            using (var web = new WebClient())
                web.DownloadString("http://localhost:8220/mount/goto_alt_az?az_degs=180&alt_degs=" + altitudeDegs.ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Ticks the form's refresh as its timer does until the status holds the text.
        /// </summary>
        void TickUntilStatusHas(string text)
        {
            // Polls every 50 ms for up to 10 seconds. If the wait times out, the final Assert
            // fails and reports the actual status text.
            var clock = Stopwatch.StartNew();
            while (!Status(_form).Contains(text) && clock.Elapsed.TotalSeconds < 10)
            {
                Thread.Sleep(50);
                Tick(_form);
            }
            Assert.Contains(text, Status(_form));
        }

        [Fact]
        public void ConnectAndDisconnect_SetUpTheDriveAndTheButtonsFollow()
        {
            Connect(0);

            // After connecting, these drive registers must read back as set, and the two
            // connection buttons must swap their enabled states.
            Assert.Equal("1;", _drive.Answer("MO"));
            Assert.Equal("500000;", _drive.Answer("AC"));
            Assert.Equal("1000000;", _drive.Answer("SD"));
            Assert.False(Get<Button>(_form, "buttonConnect").Enabled);
            Assert.True(Get<Button>(_form, "buttonDisconnect").Enabled);

            Click(_form, "buttonDisconnect");
            Tick(_form);
            Assert.True(Get<Button>(_form, "buttonConnect").Enabled);
            Assert.False(Get<Button>(_form, "buttonDisconnect").Enabled);
        }

        [Fact]
        public void LiveStatus_ShowsTheDrivesPositionAndPwi4sAltitude()
        {
            Connect(12345, 37.5);
            // There are no calibration points, and an empty calibration gives a target of 0, so
            // the distance equals the position, 12345.
            Assert.Contains("Piggyback pos (counts): 12345.000", Status(_form));
            Assert.Contains("Tele atitude (degs): 37.50000", Status(_form));
            Assert.Contains("Dist from target (counts): 12345.0", Status(_form));

            // The new altitude must appear after one refresh, with no reconnect.
            MoveTelescope(41.25);
            Tick(_form);
            Assert.Contains("Tele atitude (degs): 41.25000", Status(_form));

            // PWI4 stops answering: its error is shown, not zeroed readings.
            _pwi4.Dispose();
            Tick(_form);
            Assert.DoesNotContain("Tele atitude", Status(_form));
            Assert.NotEmpty(Status(_form));
        }

        [Fact]
        public void Jog_MovesWhileHeldAndStopHolds()
        {
            Connect(0);

            // Holding the button for 300 ms must land the drive in a wide window that allows for
            // scheduling slack. The unchanged reading 200 ms after release shows that the drive
            // stopped when the button came up.
            Mouse(_form, "buttonJogUp", true);
            Thread.Sleep(300);
            Mouse(_form, "buttonJogUp", false);
            int up = DrivePosition();
            Assert.InRange(up, 10000, 60000);
            Thread.Sleep(200);
            Assert.Equal(up, DrivePosition());

            Mouse(_form, "buttonJogDown", true);
            Thread.Sleep(300);
            Mouse(_form, "buttonJogDown", false);
            int down = DrivePosition();
            // Jogging down for the same time must move back between 10000 and 60000 counts below
            // the up position.
            Assert.InRange(down, up - 60000, up - 10000);
            Thread.Sleep(200);
            Assert.Equal(down, DrivePosition());

            Mouse(_form, "buttonJogUp", true);
            Thread.Sleep(200);
            // Stop is clicked while the up button is still held down, and the drive must still
            // stop and stay put.
            Click(_form, "buttonStop");
            int stopped = DrivePosition();
            Assert.True(stopped > down);
            Thread.Sleep(200);
            Assert.Equal(stopped, DrivePosition());
        }

        [Fact]
        public void Goto_ReachesTheTarget()
        {
            Connect(0);
            Get<ucDoubleUpDown>(_form, "numericGotoTarget").IntValue = 20000;

            Click(_form, "buttonGoto");

            // Goto runs over several refreshes, so the test keeps ticking until the status shows
            // exactly the target.
            TickUntilStatusHas("Piggyback pos (counts): 20000.000");
        }

        [Fact]
        public void FindHome_RunsUntilTheSwitchIsCaptured()
        {
            Connect(3000);

            Click(_form, "buttonFindHome");

            TickUntilStatusHas("Homing status: Home complete. HM7=0");
            Assert.True(DrivePosition() <= 0);
        }

        [Fact]
        public void Track_FollowsTheFitAtPwi4sAltitude()
        {
            Connect(0, 50);
            // The form's own calibration object is fetched by its field name, so points can be
            // added without going through the grid.
            var calibration = Get<PiggybackCalibration>(_form, "_calibration");
            calibration.AddPoint(45, 10000);
            calibration.AddPoint(55, 30000);
            Get<RadioButton>(_form, "radioTrack").Checked = true;

            // Each tick sends the goto at 32,000,000 counts a second: a few milliseconds of motion.
            Tick(_form);
            Thread.Sleep(50);
            // The fit through (45, 10000) and (55, 30000) rises 2000 counts per degree, so at
            // PWI4's 50 degrees the target is 10000 + 5 × 2000 = 20000.
            Assert.Equal(20000, DrivePosition());

            MoveTelescope(52);
            Tick(_form);
            Thread.Sleep(50);
            // At 52 degrees the target becomes 10000 + 7 × 2000 = 24000, and a single tick must
            // resend it.
            Assert.Equal(24000, DrivePosition());
        }

        [Fact]
        public void Connect_NoDriveAnswering_ShowsUnableToConnect()
        {
            Environment.SetEnvironmentVariable("ELMO_ADDRESS", "127.0.0.2");
            _form = ShowForm();

            Click(_form, "buttonConnect");

            // The failure is reported in the form's notification window, whose first control holds
            // the message.
            var notifications = Get<PWLib.Forms.NotificationForm>(_form, "_notificationForm");
            Assert.True(notifications.Visible);
            Assert.Contains("Unable to connect: ", notifications.Controls[0].Text);
        }

        [Fact]
        public void FindHome_DriveFailsMidway_ShowsFailedInTheStatus()
        {
            Connect(100000);
            Click(_form, "buttonFindHome");
            // Two ticks carry homing into its moving stage before the drive is replaced.
            Tick(_form);
            Tick(_form);
            Assert.Contains("Homing status: Moving -2000000", Status(_form));

            // The drive restarts and has lost the homing registers.
            _drive.Dispose();
            _drive = new ElmoDriveStandIn(90000);
            Tick(_form);
            Tick(_form);

            Assert.Contains("Homing status: FAILED: ", Status(_form));
        }
    }
}
