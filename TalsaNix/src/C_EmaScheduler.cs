using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Windows.Forms;

namespace TalsaNix
{
    /// <summary>
    /// In scheduling mode, looks every minute for campaigns whose Camp_DateSchedule has come and that have not
    /// run since, and raises OnScheduledTime for each; the handler runs the campaign and calls EndTask.
    /// </summary>
    public class C_EmaScheduler : Component
    {
        public class ScheduledItem
        {
            public Guid CampaignGuid { get; set; }
        }

        public class C_ScheduledArgs : EventArgs
        {
            public ScheduledItem ScheduledItem { get; set; }
            public C_EmaScheduler EmaScheduler { get; set; }
        }

        public delegate void C_ScheduledHandler(object sender, C_ScheduledArgs args);

        public event C_ScheduledHandler OnScheduledTime;

        private Timer _timer = new Timer();
        private bool _schedulingEnabled;

        public C_EmaScheduler()
        {
            _timer.Interval = 60000;
            _timer.Tick += new EventHandler(timer_Tick);
        }

        public C_EmaScheduler(IContainer container)
            : this()
        {
            container.Add(this);
        }

        private DataRow _currentComputerRow;

        /// <summary>
        /// This computer's row, as C_DataModulComputer.RegisterComputer returns it; a computer left in
        /// scheduling mode (Set_Value "True") is the scheduler and starts in that mode again.
        /// </summary>
        public DataRow CurrentComputerRow
        {
            get { return _currentComputerRow; }
            set
            {
                _currentComputerRow = value;
                IsScheduler = value != null && string.Equals(Convert.ToString(value["Set_Value"]), bool.TrueString, StringComparison.OrdinalIgnoreCase);
            }
        }

        /// <summary>
        /// The campaign being run now; null between runs.
        /// </summary>
        public ScheduledItem CurrentlySheduled { get; set; }

        public DataTable TableComputer { get; set; }

        /// <summary>
        /// This computer sends the scheduled campaigns (it starts in scheduling mode).
        /// </summary>
        public bool IsScheduler { get; set; }

        public bool ShowScheduledTasks { get; set; }

        public bool SchedulingEnabled
        {
            get { return _schedulingEnabled; }
            set
            {
                _schedulingEnabled = value;
                _timer.Enabled = value;
            }
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            if (CurrentlySheduled != null || Program.DataModul == null || Program.DataModul.DbConnection == null)
                return;
            DataTable table = new DataTable();
            Program.DataModul.Fill(table, "Select Camp_GUID From Table_Campaign Where Camp_DateSchedule <= GetDate() AND (Camp_DateLastRun IS NULL OR Camp_DateLastRun < Camp_DateSchedule) Order By Camp_DateSchedule");
            _timer.Enabled = false;
            try
            {
                foreach (DataRow row in table.Rows)
                {
                    CurrentlySheduled = new ScheduledItem();
                    CurrentlySheduled.CampaignGuid = Global_FunLib.GuidFromObject(row["Camp_GUID"]);
                    if (OnScheduledTime != null)
                    {
                        C_ScheduledArgs args = new C_ScheduledArgs();
                        args.ScheduledItem = CurrentlySheduled;
                        args.EmaScheduler = this;
                        OnScheduledTime(this, args);
                    }
                    CurrentlySheduled = null;
                }
            }
            finally
            {
                CurrentlySheduled = null;
                _timer.Enabled = _schedulingEnabled;
            }
        }

        /// <summary>
        /// Marks the scheduled run as done, also when the run was refused, so it is not started again.
        /// </summary>
        public void EndTask(C_DataModul dataModul, ScheduledItem item)
        {
            DbConnection connection = dataModul.DbConnection;
            DbCommand command = C_DataModul.CreateDbCommand("Update Table_Campaign Set Camp_DateLastRun = GetDate() Where Camp_GUID = @Guid AND (Camp_DateLastRun IS NULL OR Camp_DateLastRun < Camp_DateSchedule)", connection);
            command.Parameters.Add(C_DataModul.CreateDbParameter(connection, "Guid", item.CampaignGuid.ToString("N")));
            command.ExecuteNonQuery();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                _timer.Dispose();
            base.Dispose(disposing);
        }
    }
}
