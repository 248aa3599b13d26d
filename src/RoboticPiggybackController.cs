namespace PiggybackControl
{
    using System;
    using System.Collections;

    using PWLib.Hardware.Elmo;
    using PWLib.Maths;

    class RoboticPiggybackController
    {
        ElmoCommSession _elmo = new ElmoCommSession(null);

        public int MinPositionCounts { get; set; } = -50_000;
        public int MaxPositionCounts { get; set; } = 2_000_000;

        public String HomeStatus = "";

        public RoboticPiggybackController()
        {
        }

        public bool IsConnected => _elmo.IsConnected;

        public void Connect()
        {
            _elmo.ConnectUdp(Environment.GetEnvironmentVariable("ELMO_ADDRESS") ?? "192.168.10.43", 5001);   // Elmo port = 5001
            // The timeout is set after connecting and before the first SetValue, so every setup
            // command uses it.
            _elmo.DefaultTimeoutMsec = 1500;

            _elmo.SetValue("MO", 1);       // enable servo
            _elmo.SetValue("AC", 500_000); // set acceleration
            _elmo.SetValue("DC", 500_000); // set deceleration
            _elmo.SetValue("SD", 1000000); // quick decel.
        }

        public void Disconnect()
        {
            if (_elmo.IsConnected)
            {
                _elmo.Disconnect();
            }
        }

        public int GetPositionCounts()
        {
            return _elmo.GetInt("PX");  // position on counts. use PY for feedback position
        }

        public void Jog(int velCountsPerSec)
        {
            _elmo.SetValue("SP", Math.Abs(velCountsPerSec));       // set speed.

            // Jog has no end point of its own; it aims at the far travel limit in the sign's
            // direction, so motion stops at MinPositionCounts or MaxPositionCounts unless stopped
            // sooner. A velocity of zero sets speed 0 and targets the maximum.
            int target = MaxPositionCounts;
            if (velCountsPerSec < 0) {
                target = MinPositionCounts;
            }
            _elmo.SetValue("PA", target);  // target position.
            _elmo.SendCommand("BG");    // starts motion
        }

        public void Goto(int targetCounts, int velCountsPerSec)
        {
            // Unlike Jog, the velocity is passed unsigned-checked and the target is not clamped to
            // the travel limits.
            _elmo.SetValue("SP", velCountsPerSec);           // set speed.
            _elmo.SetValue("PA", targetCounts);  // target position.
            _elmo.SendCommand("BG");           // starts motion
        }

        private ElmoStatusRegister GetStatusRegister()
        {
            return new ElmoStatusRegister(_elmo.GetInt("SR"));
        }

        private int GetHomeMoveDirection() {
            int cwSense = _elmo.GetInt("IB[17]");

            if (cwSense > 0) {
                return -1;
            } else {
                return 1;
            }
        }

        public IEnumerator FindHomeScript() {
            int moveDirection = GetHomeMoveDirection();
            int homeSpeedTicksPerSec = 10000;
            int maxSearchDistTicks;
            if (moveDirection > 0) {
                maxSearchDistTicks = 250000;
            } else {
                maxSearchDistTicks = 2000000;
            }
            // The sign of the relative move follows the switch state sampled at start: with IB[17]
            // high the search runs negative for up to 2,000,000 ticks, otherwise positive for up
            // to 250,000. For example, a switch reading 0 gives PR = +250000.
            int searchDistanceTicks = moveDirection * maxSearchDistTicks;


            // The capture setup is written before HM[1] arms it, so the drive never arms with
            // stale condition or index values.
            _elmo.SetValue("HM[2]", 0);     // capture condition is 0=switch high going low.  4=switch low going high.
            _elmo.SetValue("HM[3]", 9);     // Bit 0 at index 0 represents position capture, bit 3 represents switch in.  
            _elmo.SetValue("HM[4]", 0);     // capture index 0
            _elmo.SetValue("HM[5]", 0);     // switch in.
            _elmo.SetValue("HM[1]", 1);     // enable capture for index 0

            _elmo.SetValue("SP", homeSpeedTicksPerSec);             // set speed.
            _elmo.SetValue("PR", searchDistanceTicks);  // relative target position.
            _elmo.SendCommand("BG");        // starts motion

            HomeStatus = $"Moving {searchDistanceTicks}";

            yield return 0;

            // This is a coroutine: each yield hands control back so the caller can keep polling.
            // The search ends only when HM[1] reads 0, so if the switch is never crossed the loop
            // never ends on its own.
            while (true) {
                if (_elmo.GetInt("HM[1]") == 0) {       // register clears when home switch is found.
                    _elmo.SendCommand("ST");        // stop.
                    int capturedValue = _elmo.GetInt("HM[7]");      // this is the captured position value    

                    HomeStatus = $"Home complete. HM7={capturedValue}";
                    break;
                }
                yield return 0;
            }
        }

        public static void EFDistToPlateAngle(double efDistInches) {
            double k1_inch = 1.5;
            double k2_inch = 1.5;
            double stiffenerLength_inch = 1.5;

            double backArm_z = 9.185;
            double topArm_z = 9.185;
            double foreArm_x = 6.675;

            double efLeg = efDistInches;

            // triangle for h2.
            double sw = MathUtil.Hypot(0.752, 1.511);   // 1.511 z,  .752 y.
            double sLeg = sw;
            double sHyp = MathUtil.Hypot(foreArm_x, stiffenerLength_inch);

            // Law of cosines: the angle between sHyp and efLeg opposite side sw.
            double anglex = Math.Acos((sHyp * sHyp + efLeg * efLeg - sw * sw) / (2 * sHyp * efLeg));
        }
    }
}
