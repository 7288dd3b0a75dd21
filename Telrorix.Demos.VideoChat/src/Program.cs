/*
 * Starts the video chat client: makes sure a local settings XML exists and loads it, gets the
 * shared multimedia manager in HP channel mode and creates a passive engine, then shows a login
 * dialog. The same manager and engine go to the login form and, only after an OK result, to the
 * main form, which then runs. Any startup exception is shown in a message box.
 */
using System;
using System.Windows.Forms;
using System.IO;
using OMCS.Passive;
using Telrorix.MFile;

namespace Telrorix.Demos.VideoChat
{
    static class Program
    {        
        [STAThread]
        static void Main()
        {                         
            try
            {                                
                  Application.EnableVisualStyles();
                  Application.SetCompatibleTextRenderingDefault(false);

                  //本地默认配置文件路径
                  string localSetPath = Application.StartupPath+"\\Local_set.xml";
                  //如果默认文件不存在 则创建一个
                  if (!File.Exists(localSetPath))
                  {
                      // Creates the file first so the load below has one to read.
                      VideoChatRoom_Set.SaveAll_LocalSetting(localSetPath);
                  }

                  VideoChatRoom_Set.LoadAll_LocalSetting(localSetPath);
                
                  GlobalUtil.SetAuthorizedUser("licensed_user", "YOUR_LICENSE_PASSWORD");
                  IMultimediaManager multimediaManager = MultimediaManagerFactory.GetSingleton();
                  multimediaManager.ChannelMode = ChannelMode.HP;

                  ESPlus.Rapid.IRapidPassiveEngine rapidPassiveEngine =
                        ESPlus.Rapid.RapidEngineFactory.CreatePassiveEngine();                              
                                                    
                  MainForm mainForm = new MainForm();
                  LoginForm loginForm = new LoginForm(rapidPassiveEngine, multimediaManager,mainForm);

                  // Any result other than OK exits without running the main form.
                  if (loginForm.ShowDialog() != DialogResult.OK)
                      return;                                                   
                  
                  mainForm.Initialize(multimediaManager, rapidPassiveEngine);
                  Application.Run(mainForm);
            }
            catch (Exception exp)
            {
                 System.Windows.Forms.MessageBox.Show(exp.Message);
            }
        }
    }
}
