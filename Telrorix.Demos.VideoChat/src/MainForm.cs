/*
 * Shows the chat room. Each received TextChatContract is appended to a read-only log, and the
 * input text is sent through the message engine as a new TextChatContract. HandleMessage is
 * registered during login, before Initialize stores the engines, so sending works only after
 * Initialize has run.
 */
using System;
using System.Windows.Forms;
using ESPlus.Rapid;
using OMCS.Passive;
using Telrorix.Demos.VideoChat.Core;

namespace Telrorix.Demos.VideoChat
{
    //聊天室
    public class MainForm : Form
    {
        private IMultimediaManager multimediaManager;
        private IRapidPassiveEngine rapidPassiveEngine;
        private TextBox textBox_chat = new TextBox { Multiline = true, ReadOnly = true, Dock = DockStyle.Fill };
        private TextBox textBox_input = new TextBox { Dock = DockStyle.Bottom };

        public MainForm()
        {
            Button button_send = new Button { Text = "Send", Dock = DockStyle.Bottom };
            button_send.Click += this.button_send_Click;
            this.Controls.Add(this.textBox_chat);
            this.Controls.Add(this.textBox_input);
            this.Controls.Add(button_send);
            this.AcceptButton = button_send;
        }

        public void Initialize(IMultimediaManager _multimediaManager, IRapidPassiveEngine _rapidPassiveEngine)
        {
            this.multimediaManager = _multimediaManager;
            this.rapidPassiveEngine = _rapidPassiveEngine;
            this.Text = _rapidPassiveEngine.CurrentUserID;
        }

        public void HandleMessage(string sourceUserID, object message)
        {
            // Any message that is not a TextChatContract makes this cast throw
            // InvalidCastException.
            TextChatContract contract = (TextChatContract)message;
            // Each entry takes two lines, the sender and send time and then the text, e.g. "bob
            // <time>" then "hello".
            this.textBox_chat.AppendText(sourceUserID + " " + contract.TimeSended + "\r\n" + contract.Text + "\r\n");
        }

        private void button_send_Click(object sender, EventArgs e)
        {
            // Empty input sends nothing; whitespace-only text is still sent.
            if (this.textBox_input.Text.Length == 0)
                return;
            this.rapidPassiveEngine.SendMessage(new TextChatContract(this.textBox_input.Text));
            this.textBox_input.Clear();
        }
    }
}
