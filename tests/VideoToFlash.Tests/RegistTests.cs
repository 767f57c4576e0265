/*
 * Checks the registration path. Credentials stored under the current user's registry key are
 * refused at start, and the registration window asks for an email, refuses a code, and on Order
 * Later opens the main window marked unregistered.
 */
using System.Linq;
using System.Windows.Forms;
using Dradalor.Client.VideoToFlash;
using PublicUntility;
using Xunit;

namespace VideoToFlash.Tests
{
    public class RegistTests
    {
        [Fact]
        public void StartWithStoredCredentialsIsRefusedAndLeadsToTheRegistration()
        {
            // Writes a name and a license value where the release info says they are stored.
            RegistryKeys keys = new RegistryKeys("CURRENT_USER");
            keys.CreateRegKey(ProjectInfoManager.ReleaseInfo.KeyPath);
            keys.SetRegVal(ProjectInfoManager.ReleaseInfo.KeyPath, ProjectInfoManager.ReleaseInfo.KeyName_Regname, "user@example.com");
            keys.SetRegVal(ProjectInfoManager.ReleaseInfo.KeyPath, ProjectInfoManager.ReleaseInfo.KeyName_License, "0123456789abcdef0123456789abcdef");
            ParamLists.IsRegist = 0;

            // CheckRegister is called as an event handler with null sender and arguments.
            RegistInfo.CheckRegister(null, null);

            // 1 is the same value a refused code leaves in the window test below.
            Assert.Equal(1, ParamLists.IsRegist);
        }

        [Fact]
        public void RegistrationAsksForTheEmailRefusesACodeAndOrderLaterOpensTheUnregisteredMainWindow()
        {
            using (Regist regist = new Regist())
            using (User user = new User())
            {
                regist.Show();
                // Clicking Register with the fields still empty must first ask for the email.
                Ui.Click(regist, "Register_IB");
                Assert.Equal("Enter your License Email.", user.Messages.Last());

                regist.Controls.Find("LicenseName_TextBox", true)[0].Text = "user@example.com";
                regist.Controls.Find("LicenseCode_TextBox", true)[0].Text = "ABCD-1234";
                Ui.Click(regist, "Register_IB");
                Assert.Equal("Register failure.", user.Messages.Last());
                Assert.Equal(1, ParamLists.IsRegist);

                Ui.Click(regist, "OrderLater_IB");
                // The main window opens after the click returns, so messages are pumped until it
                // appears.
                Assert.True(Ui.PumpUntil(() => Application.OpenForms.OfType<MainForm>().Any()));
                MainForm main = Application.OpenForms.OfType<MainForm>().Single();
                Assert.EndsWith("- Unregistered", main.Controls.Find("Title_Label", true)[0].Text);
                Assert.False(regist.Visible);
                main.Dispose();
            }
        }
    }
}
