// Stand-in for the maker's update client: there is no update server, so every check ends WithoutConnection and no event is raised.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace C_UsLibPublic
{
    public class C_UpdateProgram : Component
    {
        public enum UpdateStatEnum { None, WithoutConnection, UpdateAvaible, Done }

        public event EventHandler OnUpdateRequired;
        public event EventHandler OnExitApplication;

        public C_UpdateProgram(IContainer container)
        {
            if (container != null)
                container.Add(this);
        }

        public Version CurrentVersion { get; set; }
        public bool DownloadFileIsOk { get; set; }
        public List<Exception> Exceptions { get; set; } = new List<Exception>();
        public int Interval { get; set; }
        public Form Owner { get; set; }
        public string ProductCode { get; set; }
        public UpdateStatEnum UpdateStatus { get; private set; }

        public void AutoUpdate(bool silent)
        {
            UpdateStatus = UpdateStatEnum.WithoutConnection;
        }
    }
}
