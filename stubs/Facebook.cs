// Stand-in for Facebook as its Android plugin (Prime31) offers it. No server is reached: it keeps whether
// it is initialised, answers the share dialog inside the call through FacebookManager, and prints what
// would be shared.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Prime31
{
    public class P31Error
    {
        public P31Error(string message) { this.message = message; }

        public string message { get; }
    }

    public static class FacebookAndroid
    {
        internal static bool initialised;
        private static int posts;

        public static void init(bool printResponse) { initialised = true; }

        /// <summary>Shares once initialised and given a contentURL.</summary>
        public static void showFacebookShareDialog(Dictionary<string, object> parameters)
        {
            if (!initialised || string.IsNullOrEmpty(parameters["contentURL"] as string))
            {
                FacebookManager.shareDialogFailedEvent?.Invoke(new P31Error(initialised ? "a share needs a contentURL" : "Facebook is not initialised"));
                return;
            }
            Console.WriteLine("shared on Facebook: " + string.Join(", ", parameters.Select(p => p.Key + "=" + p.Value)));
            FacebookManager.shareDialogSucceededEvent?.Invoke("post-" + ++posts);
        }
    }

    public static class FacebookManager
    {
        public static Action<string> shareDialogSucceededEvent;
        public static Action<P31Error> shareDialogFailedEvent;
    }
}
