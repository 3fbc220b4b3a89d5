/*
 * Holds a user's name, authentication key and offline flag, which are set only through the
 * constructor. It also keeps the current account in a static field that any code can replace.
 */
using PluginInterface;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Launcher
{
    public class Account
    {
        public Account(string username, string authenticationKey, bool isInOfflineMode)
        {
            Username = username;
            AuthenticationKey = authenticationKey;
            IsInOfflineMode = isInOfflineMode;
        }

        public string Username { get; private set; }
        public string AuthenticationKey { get; private set; }
        public bool IsInOfflineMode { get; private set; }
    }

    public static class AccountManager
    {
        public static Account CurrentAccount;
    }
}
