using System.Xml.Linq;

namespace Telrorix.MFile
{
    //视频聊天室本地配置
    public static class VideoChatRoom_Set
    {
        public static string ServerIP = "127.0.0.1";
        public static int ServerPort = 4530;

        public static void SaveAll_LocalSetting(string path)
        {
            new XElement("Local_set", new XElement("ServerIP", ServerIP), new XElement("ServerPort", ServerPort)).Save(path);
        }

        public static void LoadAll_LocalSetting(string path)
        {
            XElement root = XElement.Load(path);
            ServerIP = (string)root.Element("ServerIP");
            // A missing ServerPort element makes this cast throw, while a missing ServerIP gives
            // null.
            ServerPort = (int)root.Element("ServerPort");
        }
    }
}
