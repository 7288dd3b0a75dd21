/*
 * Checks that the settings survive a save and load, and exercises sign-in and chat through the
 * real forms with the in-process stub engines. SignIn drives the login dialog from its Shown event
 * because ShowDialog blocks until the dialog closes. The stub's user table is static and shared by
 * all tests, so each test signs in different IDs.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ESPlus.Rapid;
using OMCS.Passive;
using Telrorix.Demos.VideoChat;
using Telrorix.MFile;
using Xunit;

public class Tests
{
    [Fact]
    public void LocalSettingsAreSavedAndLoadedBack()
    {
        string path = Path.GetTempFileName();
        VideoChatRoom_Set.SaveAll_LocalSetting(path);
        string xml = File.ReadAllText(path);
        Assert.Contains("<ServerIP>127.0.0.1</ServerIP>", xml);
        // Editing the file shows the port comes from the file: 4530 when saved, 4600 after
        // loading.
        File.WriteAllText(path, xml.Replace("<ServerPort>4530<", "<ServerPort>4600<"));
        VideoChatRoom_Set.LoadAll_LocalSetting(path);
        Assert.Equal(4600, VideoChatRoom_Set.ServerPort);
    }

    static MainForm SignIn(string userID)
    {
        IMultimediaManager multimediaManager = MultimediaManagerFactory.GetSingleton();
        IRapidPassiveEngine rapidPassiveEngine = RapidEngineFactory.CreatePassiveEngine();
        MainForm mainForm = new MainForm();
        LoginForm loginForm = new LoginForm(rapidPassiveEngine, multimediaManager, mainForm);
        loginForm.Shown += delegate
        {
            loginForm.Controls.OfType<TextBox>().Single().Text = userID;
            loginForm.AcceptButton.PerformClick();
            // If the click left DialogResult unset, Close ends the modal loop with Cancel, so the
            // assert fails instead of the test hanging.
            loginForm.Close();
        };
        Assert.Equal(DialogResult.OK, loginForm.ShowDialog());
        mainForm.Initialize(multimediaManager, rapidPassiveEngine);
        return mainForm;
    }

    [Fact]
    public void SignInTitlesTheMainWindowWithTheUserID()
    {
        Assert.Equal("alice", SignIn("alice").Text);
    }

    [Fact]
    public void ChatRoomShowsWhatAnotherUserSends()
    {
        MainForm bob = SignIn("bob"), carol = SignIn("carol");
        // PerformClick raises Click only when the button can be selected, which needs a visible
        // form; carol only receives, so her form stays hidden.
        bob.Show();
        TextBox input = bob.Controls.OfType<TextBox>().Single(t => !t.ReadOnly);
        TextBox carolChat = carol.Controls.OfType<TextBox>().Single(t => t.ReadOnly);
        // A click with empty input must send nothing, so carol's log stays empty.
        bob.AcceptButton.PerformClick();
        Assert.Equal("", carolChat.Text);
        input.Text = "hello";
        bob.AcceptButton.PerformClick();
        Assert.Contains("bob", carolChat.Text);
        Assert.Contains("hello", carolChat.Text);
    }
}
