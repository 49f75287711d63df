/*
 * Raises OnSchedule from a Windows Forms timer when a tick finds ScheduledTime at or before now
 * but after the previous check. A given ScheduledTime therefore fires once, up to one interval
 * late.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace TalsaNix
{
    /// <summary>
    /// Raises OnSchedule once, when the clock passes ScheduledTime; the clock is looked at every
    /// ScheduledMiliseconds.
    /// </summary>
    public class C_Scheduler : Component
    {
        private Timer _timer = new Timer();
        private DateTime _lastCheck = DateTime.Now;

        public event EventHandler OnSchedule;

        public C_Scheduler()
        {
            _timer.Tick += new EventHandler(timer_Tick);
        }

        public C_Scheduler(IContainer container)
            : this()
        {
            container.Add(this);
        }

        public bool Enabled
        {
            get { return _timer.Enabled; }
            set
            {
                // Restarting the check window here means a ScheduledTime already past when the
                // scheduler is enabled never fires.
                _lastCheck = DateTime.Now;
                _timer.Enabled = value;
            }
        }

        public int ScheduledMiliseconds
        {
            get { return _timer.Interval; }
            set { _timer.Interval = value; }
        }

        public DateTime ScheduledTime { get; set; }

        private void timer_Tick(object sender, EventArgs e)
        {
            DateTime now = DateTime.Now;
            // For example, last check 10:00:00, ScheduledTime 10:00:30 and now 10:01:00 give due.
            // The next tick starts from 10:01:00 and no longer fires.
            bool due = _lastCheck < ScheduledTime && ScheduledTime <= now;
            _lastCheck = now;
            if (due && OnSchedule != null)
                OnSchedule(this, EventArgs.Empty);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                _timer.Dispose();
            base.Dispose(disposing);
        }
    }
}
