// Replaces PWLib's PWI4 status for this project: the part of PWI4's /status that PiggybackControl reads.
namespace PWLib.SDK
{
    public class Pwi4Status
    {
        public Pwi4MountStatus Mount { get; set; }
    }
}
