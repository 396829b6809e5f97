// Stand-in for Twitter as its Android plugin (Prime31) offers it. No server is reached: it keeps whether
// it is initialised and the player logged in, answers inside each call through TwitterManager, and prints
// the scheme that logins return to and what would be posted.
using System;

namespace Prime31
{
    public static class TwitterAndroid
    {
        internal static bool initialised, loggedIn;

        public static void init(string consumerKey, string consumerSecret, string callbackUrlScheme)
        {
            initialised = true;
            Console.WriteLine("Twitter started; logins return to " + callbackUrlScheme + "://");
            TwitterManager.twitterInitializedEvent?.Invoke();
        }

        public static void showLoginDialog(bool useExternalBrowserForAuthentication)
        {
            if (!initialised)
            {
                TwitterManager.loginFailedEvent?.Invoke("Twitter is not initialised");
                return;
            }
            loggedIn = true;
            TwitterManager.loginSucceededEvent?.Invoke("player");
        }

        public static bool isLoggedIn() { return loggedIn; }

        public static void logout() { loggedIn = false; }

        public static void postStatusUpdate(string status, byte[] image)
        {
            Console.WriteLine(loggedIn ? "tweeted \"" + status + "\" with a " + image.Length + "-byte image" : "not tweeted: nobody is logged in");
        }
    }

    public static class TwitterManager
    {
        public static Action twitterInitializedEvent;
        public static Action<string> loginSucceededEvent;
        public static Action<string> loginFailedEvent;
    }
}
