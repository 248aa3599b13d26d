using System;

namespace PiggybackControl
{
    /// <summary>
    /// One calibration point: the piggyback position that lines up with the telescope at one
    /// altitude.
    /// </summary>
    public class PiggybackCalibrationPoint
    {
        public double TelescopeAltitudeDegs { get; set; }
        public double PiggybackPositionCounts { get; set; }
        public DateTime UtcTimestamp { get; set; }
    }
}
