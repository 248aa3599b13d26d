// Replaces PWLib's PWI4 mount status for this project.
namespace PWLib.SDK
{
    public class Pwi4MountStatus
    {
        public double AltitudeDegs { get; set; }
    }
}
