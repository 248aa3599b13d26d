// Replaces PWLib's YieldScript for this project: a coroutine stepped from one yield to the next.
using System;
using System.Collections;

namespace PWLib.Scripting
{
    public class YieldScript
    {
        readonly IEnumerator _steps;

        public YieldScript(Func<IEnumerator> script)
        {
            _steps = script();
        }

        /// <summary>
        /// Runs the script on to its next yield; does nothing for null and sets the reference to
        /// null once the script has ended. An exception from the script reaches the caller.
        /// </summary>
        public static void Step(ref YieldScript script)
        {
            if (script == null)
                return;

            if (!script._steps.MoveNext())
                script = null;
        }
    }
}
