/*
 * Checks how the application starts and closes, using the static Program state that a normal start
 * sets up. After a normal start, the tests expect an OK start state, an open connection, one row
 * in the version table that matches the upgrade check, and a bound main window. Other tests cover
 * a start with a changed connection string and the close question. Being in the "Program"
 * collection keeps xUnit from running these tests in parallel with others that share that state.
 */
using System;
using System.Data;
using Xunit;

namespace TalsaNix.Tests
{
    [Collection("Program")]
    public class StartTests
    {
        [Fact]
        public void FirstStartCreatesTheDatabaseAndBindsTheMainWindow()
        {
            Assert.Equal(Program.AfterStartState.OK, Program.AfterStartStateActual);
            Assert.Equal(ConnectionState.Open, Program.DataModul.DbConnection.State);
            Assert.Equal(1, Convert.ToInt32(C_DataModul.GetRecCount(Program.DataModul.DbConnection, "Select Count(*) From Table_VersionDB")));
            using (var upgrade = new I_Upgrade())
                Assert.Equal(I_Upgrade.dbVersionState.equal, upgrade.DBVersionCheck());
            Assert.Equal(C_Data.ApplicationTypeEnum.Free, C_Data.ApplicationType);
            Assert.NotNull(Program.FormMain.c_DataSetAccount);
        }

        [Fact]
        public void StartWithABadConnectionStillOpens()
        {
            try
            {
                // Restarts with a connection string built with an extra "1" argument, which the
                // test expects to end in BadConnection while the main window still exists.
                ProgramFixture.Start(ProgramFixture.ConnectionString(ProgramFixture.Database, "1"));
                Assert.Equal(Program.AfterStartState.BadConnection, Program.AfterStartStateActual);
                Assert.NotNull(Program.FormMain);
                using (var dialogs = new Dialogs(System.Windows.Forms.DialogResult.OK))
                {
                    Assert.False(I_FormUtils.CheckAvailability());
                    Assert.Contains(dialogs.Shown, t => t.Contains(Properties.Resources.DatabaseConnectNotWork));
                }
            }
            finally
            {
                // Restores a normal start in finally, so later tests find a working connection
                // even when an assertion above fails.
                ProgramFixture.Start(ProgramFixture.ConnectionString(ProgramFixture.Database));
            }
        }

        [Fact]
        public void ClosingAsksTheQuestionThatTheSettingAsksFor()
        {
            Properties.Settings.Default.ShowAppCloseDialog = true;
            Program.FormMain.Show();
            using (var dialogs = new Dialogs(System.Windows.Forms.DialogResult.No))
            {
                // Closes every tracked form first, so the close question must come from the main
                // window itself.
                while (I_FormUtils.openFormsOrder.Count > 0)
                    I_FormUtils.CloseActualForm();
                Program.FormMain.Close();
                Assert.Contains(dialogs.Shown, t => t.Contains(I_Functions.getResourceString("CloseApplicationDialog")));
            }
            // After the No answer, the main window is expected to stay undisposed.
            Assert.False(Program.FormMain.IsDisposed);
        }
    }
}
