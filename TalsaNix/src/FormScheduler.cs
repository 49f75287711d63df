using System;
using System.Windows.Forms;

namespace TalsaNix
{
    /// <summary>
    /// Picks when a campaign is sent. "No schedule" sets both pickers to their MinDate, which the
    /// caller reads as clearing the schedule.
    /// </summary>
    public class FormScheduler : I_Form
    {
        public DateTimePicker dateTimePickerDate;
        public DateTimePicker dateTimePickerTime;

        public FormScheduler()
        {
            C_DialogLayout.SetDialog(this, "Schedule sending", 420, 110);
            C_DialogLayout.AddLabel(this, "Send on:", 12, 14);
            dateTimePickerDate = C_DialogLayout.Add(this, new DateTimePicker { Format = DateTimePickerFormat.Short }, 100, 12, 140);
            dateTimePickerTime = C_DialogLayout.Add(this, new DateTimePicker { Format = DateTimePickerFormat.Time, ShowUpDown = true }, 250, 12, 120);
            C_DialogLayout.AddButton(this, "No schedule", DialogResult.OK, 12, 70).Click += delegate
            {
                dateTimePickerDate.Value = dateTimePickerDate.MinDate;
                dateTimePickerTime.Value = dateTimePickerTime.MinDate;
            };
            AcceptButton = null;
            C_DialogLayout.AddButton(this, "OK", DialogResult.OK, 198, 70);
            C_DialogLayout.AddButton(this, "Cancel", DialogResult.Cancel, 308, 70);
            C_DialogLayout.Finish(this);
        }

        /// <summary>
        /// The date of the date picker with the time of day of the time picker.
        /// </summary>
        public DateTime DateTime
        {
            get { return dateTimePickerDate.Value.Date + dateTimePickerTime.Value.TimeOfDay; }
        }
    }
}
