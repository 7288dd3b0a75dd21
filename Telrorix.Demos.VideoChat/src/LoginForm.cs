/*
 * Collects a user ID and signs it in to the message engine and then the multimedia manager, both
 * at the server address held in VideoChatRoom_Set. MainForm.HandleMessage is passed to the message
 * engine so incoming messages reach the chat window. On success the dialog closes with
 * DialogResult OK. If either call throws, its message is shown and the dialog stays open for
 * another try. The caller must still call MainForm.Initialize afterwards.
 */
using System;
using System.Windows.Forms;
using ESPlus.Rapid;
using OMCS.Passive;
using Telrorix.MFile;

namespace Telrorix.Demos.VideoChat
{
    //登录
    public class LoginForm : Form
    {
        private IRapidPassiveEngine rapidPassiveEngine;
        private IMultimediaManager multimediaManager;
        private MainForm mainForm;
        private TextBox textBox_userID = new TextBox { Dock = DockStyle.Top };

        public LoginForm(IRapidPassiveEngine _rapidPassiveEngine, IMultimediaManager _multimediaManager, MainForm _mainForm)
        {
            this.rapidPassiveEngine = _rapidPassiveEngine;
            this.multimediaManager = _multimediaManager;
            this.mainForm = _mainForm;
            Button button_login = new Button { Text = "Login", Dock = DockStyle.Bottom };
            button_login.Click += this.button_login_Click;
            this.Controls.Add(this.textBox_userID);
            this.Controls.Add(button_login);
            // Pressing Enter in the ID box clicks the login button.
            this.AcceptButton = button_login;
        }

        private void button_login_Click(object sender, EventArgs e)
        {
            try
            {
                string userID = this.textBox_userID.Text;
                // If this call throws, the multimedia manager is never initialized and
                // DialogResult stays unset.
                this.rapidPassiveEngine.Initialize(userID, VideoChatRoom_Set.ServerIP, VideoChatRoom_Set.ServerPort, this.mainForm.HandleMessage);
                this.multimediaManager.Initialize(userID, VideoChatRoom_Set.ServerIP, VideoChatRoom_Set.ServerPort);
                // On a dialog shown with ShowDialog, setting DialogResult closes it and makes
                // ShowDialog return OK.
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message);
            }
        }
    }
}
