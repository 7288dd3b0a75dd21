// Stand-ins for outside libraries. OMCS.Passive: a multimedia engine that reaches no server or device,
// and a licence check that always refuses. ESPlus.Rapid: the chat room's server, inside the process.
// ESFramework, ESBasic: two empty types.
using System;
using System.Collections.Generic;

namespace OMCS.Passive
{
    public enum ChannelMode { HP }

    public static class GlobalUtil
    {
        public static void SetAuthorizedUser(string userID, string password)
        {
            throw new Exception("No licence is granted to " + userID + ".");
        }
    }

    public interface IMultimediaManager
    {
        ChannelMode ChannelMode { get; set; }
        void Initialize(string userID, string serverIP, int serverPort);
    }

    public static class MultimediaManagerFactory
    {
        private static readonly IMultimediaManager singleton = new MultimediaManager();

        public static IMultimediaManager GetSingleton() { return singleton; }

        private class MultimediaManager : IMultimediaManager
        {
            public ChannelMode ChannelMode { get; set; }
            public void Initialize(string userID, string serverIP, int serverPort) { }
        }
    }
}

namespace ESPlus.Rapid
{
    public interface IRapidPassiveEngine
    {
        string CurrentUserID { get; }
        void Initialize(string userID, string serverIP, int serverPort, Action<string, object> handleMessage);
        void SendMessage(object message);
    }

    public static class RapidEngineFactory
    {
        private static readonly Dictionary<string, Action<string, object>> users = new Dictionary<string, Action<string, object>>();

        public static IRapidPassiveEngine CreatePassiveEngine() { return new RapidPassiveEngine(); }

        private class RapidPassiveEngine : IRapidPassiveEngine
        {
            public string CurrentUserID { get; private set; }

            public void Initialize(string userID, string serverIP, int serverPort, Action<string, object> handleMessage)
            {
                if (string.IsNullOrEmpty(userID) || users.ContainsKey(userID))
                    throw new Exception("The user ID is empty or signed in already.");
                users.Add(userID, handleMessage);
                this.CurrentUserID = userID;
            }

            public void SendMessage(object message)
            {
                foreach (Action<string, object> handleMessage in users.Values)
                    handleMessage(this.CurrentUserID, message);
            }
        }
    }
}

namespace ESFramework.Engine.ContractStyle.Stream
{
    [Serializable]
    public abstract class BaseSerializeContract { }
}

namespace ESBasic.Collections
{
    [Serializable]
    public class SortedArray<TKey, TValue> { }
}
