using System;
using System.Windows.Forms;

namespace TalsaNix
{
    /// <summary>
    /// Asks from when the subscribe and unsubscribe commands of the read messages are carried out.
    /// Without the dialog StartDate is the time the form was made, so only the messages read now
    /// count.
    /// </summary>
    public class FormEmailReader : I_Form
    {
        private DateTimePicker dateTimePickerStart;

        public FormEmailReader()
        {
            C_DialogLayout.SetDialog(this, "Check e-mail", 400, 110);
            C_DialogLayout.AddLabel(this, "Process the messages read since:", 12, 14);
            dateTimePickerStart = C_DialogLayout.Add(this, new DateTimePicker { Format = DateTimePickerFormat.Custom, CustomFormat = "yyyy-MM-dd HH:mm", Value = DateTime.Now }, 230, 12, 158);
            C_DialogLayout.AddButton(this, "OK", DialogResult.OK, 178, 70);
            C_DialogLayout.AddButton(this, "Cancel", DialogResult.Cancel, 288, 70);
            C_DialogLayout.Finish(this);
        }

        public DateTime StartDate
        {
            get { return dateTimePickerStart.Value; }
        }
    }
}
