using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace PiggybackControl
{
    /// <summary>
    /// Calibration points (telescope altitude → piggyback position) and the straight line fitted
    /// through them.
    /// </summary>
    public class PiggybackCalibration
    {
        /// <summary>
        /// In the order the points were added.
        /// </summary>
        public List<PiggybackCalibrationPoint> Points { get; } = new List<PiggybackCalibrationPoint>();

        public void AddPoint(double altitudeDegs, double piggybackPos)
        {
            Points.Add(new PiggybackCalibrationPoint
            {
                TelescopeAltitudeDegs = altitudeDegs,
                PiggybackPositionCounts = piggybackPos,
                UtcTimestamp = DateTime.UtcNow
            });
        }

        public void DeleteIndex(int index)
        {
            Points.RemoveAt(index);
        }

        public void Clear()
        {
            Points.Clear();
        }

        /// <summary>
        /// Least-squares straight line through the points. Never throws: with no points it gives 0,
        /// and with one point, or all points at one altitude, their mean position.
        /// </summary>
        public double GetPiggybackPositionCounts(double altitudeDegs)
        {
            if (Points.Count == 0)
                return 0.0;

            double meanAlt = Points.Average(p => p.TelescopeAltitudeDegs);
            double meanPos = Points.Average(p => p.PiggybackPositionCounts);
            double sxx = Points.Sum(p => (p.TelescopeAltitudeDegs - meanAlt) * (p.TelescopeAltitudeDegs - meanAlt));
            if (sxx == 0.0)
                return meanPos;

            double sxy = Points.Sum(p => (p.TelescopeAltitudeDegs - meanAlt) * (p.PiggybackPositionCounts - meanPos));
            return meanPos + sxy / sxx * (altitudeDegs - meanAlt);
        }

        /// <summary>
        /// One point a line: "altitude,position,UTC timestamp".
        /// </summary>
        public void Save(string fileName)
        {
            File.WriteAllLines(fileName, Points.Select(p => string.Join(",",
                p.TelescopeAltitudeDegs.ToString("R", CultureInfo.InvariantCulture),
                p.PiggybackPositionCounts.ToString("R", CultureInfo.InvariantCulture),
                p.UtcTimestamp.ToString("o", CultureInfo.InvariantCulture))));
        }

        /// <summary>
        /// Replaces the points with those of the file; a file that does not parse throws and
        /// leaves the points as they were.
        /// </summary>
        public void Load(string fileName)
        {
            var loaded = new List<PiggybackCalibrationPoint>();
            foreach (string line in File.ReadAllLines(fileName).Where(l => l.Trim().Length > 0))
            {
                string[] fields = line.Split(',');
                if (fields.Length != 3)
                    throw new FormatException("Expected \"altitude,position,timestamp\": " + line);

                loaded.Add(new PiggybackCalibrationPoint
                {
                    TelescopeAltitudeDegs = double.Parse(fields[0], CultureInfo.InvariantCulture),
                    PiggybackPositionCounts = double.Parse(fields[1], CultureInfo.InvariantCulture),
                    UtcTimestamp = DateTime.Parse(fields[2], CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind)
                });
            }

            Points.Clear();
            Points.AddRange(loaded);
        }
    }
}
