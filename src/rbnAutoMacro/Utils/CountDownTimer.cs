using System;

namespace rbnAutoMacro.Utils
{
    /// <summary>
    /// Counts down a span of time on a Windows Forms timer, so TimeChanged is raised on the thread
    /// of the form that created it every StepMs milliseconds until the time is up (the last call
    /// has TimeLeft zero).
    /// </summary>
    public class CountDownTimer
    {
        private readonly System.Windows.Forms.Timer _timer = new System.Windows.Forms.Timer();
        private TimeSpan _span = TimeSpan.Zero;
        private DateTime _end;
        private bool _bRunning;

        public event Action TimeChanged;

        public CountDownTimer()
        {
            _timer.Interval = 1000;
            _timer.Tick += Timer_Tick;
        }

        /// <summary>
        /// Milliseconds between two TimeChanged calls; 1000 unless set. May be changed while
        /// running.
        /// </summary>
        public int StepMs
        {
            get { return _timer.Interval; }
            set { _timer.Interval = value; }
        }

        /// <summary>
        /// The time still to run: the span set with SetTime until Start, then the span down to zero.
        /// </summary>
        public TimeSpan TimeLeft
        {
            get
            {
                if (!_bRunning) return _span;
                TimeSpan ts = _end - DateTime.Now;
                return ts > TimeSpan.Zero ? ts : TimeSpan.Zero;
            }
        }

        public void SetTime(int minutes, int seconds)
        {
            _span = new TimeSpan(0, minutes, seconds);
        }

        public void Start()
        {
            _end = DateTime.Now + _span;
            _bRunning = true;
            _timer.Start();
        }

        private void Timer_Tick(object sender, EventArgs e)
        {
            bool bDone = TimeLeft == TimeSpan.Zero;
            if (bDone)
            {
                _timer.Stop();
            }
            if (TimeChanged != null)
            {
                TimeChanged();
            }
        }
    }
}
