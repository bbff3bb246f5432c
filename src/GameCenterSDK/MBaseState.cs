/*
 * Tracks one in-flight native SDK request so the same action cannot start twice. CheckCanRun takes
 * the lock by moving RunState from 0 to 1 and arms a one-shot 15-second timer. The handler's
 * result method later releases it by calling StopAndClearRunState through BaseSwitchHead. If no
 * result ever arrives, the timer's CheckFun releases it instead, so a later request can run.
 */
using System.Timers;
using UnityEngine;

namespace GameCenterSDK
{
    public class MBaseState
    {
        private int netState = 0;
        private string netMessage = string.Empty;
        private int runState = 0;
        private Timer timeoutCheck = null;

        public MBaseState()
        {
        }

        public int NetState
        {
            get { return netState; }
            set { netState = value; }
        }

        public string NetMessage
        {
            get { return netMessage; }
            set { netMessage = value; }
        }

        public int RunState
        {
            get { return runState; }
            set { runState = value; }
        }

        public Timer TimeoutCheck
        {
            get { return timeoutCheck; }
            set { timeoutCheck = value; }
        }

        /// <summary>
        /// Close disposes the timer. Nulling the field afterwards means the next CheckCanRun builds
        /// a fresh timer.
        /// </summary>
        public void StopAndClearRunState()
        {
            runState = 0;

            if (timeoutCheck != null)
            {
                timeoutCheck.Stop();
                timeoutCheck.Close();
            }
            timeoutCheck = null;
        }

        /// <summary>
        /// Returns false while a request is pending and changes nothing. On success it zeroes
        /// NetState and starts the timeout, so call it before issuing the native request.
        /// </summary>
        public bool CheckCanRun()
        {
            if (runState == 0)
            {
                runState = 1;
                netState = 0;
                CheckTimeOut();
                return true;
            }
            return false;
        }

        public void CheckTimeOut()
        {
            // Interval is in milliseconds, so 15000 gives a 15-second timeout. AutoReset false
            // makes it fire once.
            timeoutCheck = new Timer();
            timeoutCheck.Interval = 15000;
            timeoutCheck.AutoReset = false;
            timeoutCheck.Enabled = true;
            timeoutCheck.Elapsed += new ElapsedEventHandler(CheckFun);
            timeoutCheck.Start();
        }

        /// <summary>
        /// Called by System.Timers on a thread-pool thread, not on Unity's main thread. It resets
        /// both values to 0 but leaves the timer object in place.
        /// </summary>
        public void CheckFun(object sender, ElapsedEventArgs e)
        {
            netState = 0;
            runState = 0;
            Debug.Log("runstate:" + runState + " netstate" + netState);
        }
    }
}
