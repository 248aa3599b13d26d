/*
 * Tests PiggybackCalibration directly, without a form. It checks the fitted position for zero to
 * three points, the bounds of DeleteIndex, a Save and Load round trip, and Load rejecting
 * malformed files. Save and Load use a temporary file unique to each instance, which is deleted on
 * Dispose.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;

namespace PiggybackControl.Tests
{
    /// <summary>
    /// The fit rules and the file errors that the calibration jobs rest on.
    /// </summary>
    public class PiggybackCalibrationTests : IDisposable
    {
        readonly string _file = Path.Combine(Path.GetTempPath(), "piggyback-test-" + Guid.NewGuid() + ".txt");

        public void Dispose()
        {
            File.Delete(_file);
        }

        [Fact]
        public void Fit_IsTheLeastSquaresLineAndNeverThrowsForFewPoints()
        {
            var calibration = new PiggybackCalibration();
            // With no points the fit gives 0.
            Assert.Equal(0.0, calibration.GetPiggybackPositionCounts(40));

            calibration.AddPoint(30, 1000);
            // One point gives its own counts at any altitude.
            Assert.Equal(1000.0, calibration.GetPiggybackPositionCounts(70));

            calibration.AddPoint(30, 3000);
            // Two points at the same altitude give no slope, so the result is their mean: (1000 +
            // 3000) / 2 = 2000.
            Assert.Equal(2000.0, calibration.GetPiggybackPositionCounts(70));

            // (30, 1000), (30, 3000), (60, 8000): slope 200 a degree through the mean (40, 4000).
            calibration.AddPoint(60, 8000);
            // Offsets from the mean altitude are −10, −10 and 20, and offsets from the mean counts
            // are −3000, −1000 and 4000. That gives 120000 / 600 = 200 counts per degree, so at 70
            // degrees the fit is 4000 + 30 × 200 = 10000.
            Assert.Equal(4000.0, calibration.GetPiggybackPositionCounts(40), 6);
            Assert.Equal(10000.0, calibration.GetPiggybackPositionCounts(70), 6);
        }

        [Fact]
        public void DeleteIndex_OutOfRangeThrowsAndKeepsThePoints()
        {
            var calibration = new PiggybackCalibration();
            calibration.AddPoint(30, 1000);

            // ThrowsAny also accepts subclasses of ArgumentException, so an out-of-range exception
            // passes.
            Assert.ThrowsAny<ArgumentException>(() => calibration.DeleteIndex(1));
            Assert.ThrowsAny<ArgumentException>(() => calibration.DeleteIndex(-1));
            Assert.Single(calibration.Points);
        }

        [Fact]
        public void SaveThenLoad_GivesTheSamePointsInAnyCulture()
        {
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            // German culture uses a comma as the decimal separator, which would clash with the
            // file's comma field separators unless the file format ignores the culture.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                var saved = new PiggybackCalibration();
                // The many decimal places check that the value survives the round trip exactly.
                saved.AddPoint(30.123456789, 1000.5);
                saved.AddPoint(45.5, -2500);
                saved.Save(_file);

                var loaded = new PiggybackCalibration();
                // This point must be gone after Load, so the comparison also shows that Load
                // replaces the points rather than adding to them.
                loaded.AddPoint(10, 10);
                loaded.Load(_file);

                Assert.Equal(saved.Points.Select(p => (p.TelescopeAltitudeDegs, p.PiggybackPositionCounts, p.UtcTimestamp)),
                    loaded.Points.Select(p => (p.TelescopeAltitudeDegs, p.PiggybackPositionCounts, p.UtcTimestamp)));
                Assert.Equal(DateTimeKind.Utc, loaded.Points[0].UtcTimestamp.Kind);
            }
            finally
            {
                // Restores the thread's culture even when an assertion fails, so later tests on
                // this thread are unaffected.
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Theory]
        [InlineData("30,1000\n")]
        [InlineData("30,1000,2026-12-01T10:00:00Z,extra\n")]
        [InlineData("thirty,1000,2026-12-01T10:00:00Z\n")]
        [InlineData("30,1000,yesterday\n")]
        public void Load_FileThatDoesNotParse_ThrowsAndKeepsThePoints(string text)
        {
            // A valid line comes first, so the bad line is met after some parsing has already
            // succeeded. Afterwards the point added below must still be the only one.
            File.WriteAllText(_file, "20,500,2026-12-01T10:00:00Z\n" + text);
            var calibration = new PiggybackCalibration();
            calibration.AddPoint(30, 1000);

            // The cases cover a missing field, an extra field, a bad number and a bad timestamp.
            // Each must end in a FormatException or a subclass of it.
            Assert.ThrowsAny<FormatException>(() => calibration.Load(_file));
            Assert.Equal(30.0, calibration.Points.Single().TelescopeAltitudeDegs);
        }
    }
}
