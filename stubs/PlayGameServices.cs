// Stand-in for Google Play Game Services as its Android plugin (Prime31) offers it. No server is reached:
// it keeps whether the player is signed in and which achievements are unlocked, answers inside each call
// through GPGManager, and prints what the overlay would show.
using System;
using System.Collections.Generic;

namespace Prime31
{
    public static class PlayGameServices
    {
        private static bool signedIn, signedInBefore;
        internal static readonly List<string> unlocked = new List<string>();

        public static void authenticate()
        {
            signedIn = signedInBefore = true;
            GPGManager.authenticationSucceededEvent?.Invoke("player");
        }

        /// <summary>Succeeds only for a player who signed in before and has not signed out.</summary>
        public static void attemptSilentAuthentication()
        {
            if (!signedInBefore)
            {
                GPGManager.authenticationFailedEvent?.Invoke("the player has to sign in");
                return;
            }
            signedIn = true;
            GPGManager.authenticationSucceededEvent?.Invoke("player");
        }

        public static bool isSignedIn() { return signedIn; }

        public static void signOut() { signedIn = signedInBefore = false; }

        public static void unlockAchievement(string achievementId, bool showsCompletionNotification)
        {
            if (!signedIn)
            {
                GPGManager.unlockAchievementFailedEvent?.Invoke(achievementId, "the player is not signed in");
                return;
            }
            bool newlyUnlocked = !unlocked.Contains(achievementId);
            if (newlyUnlocked)
                unlocked.Add(achievementId);
            GPGManager.unlockAchievementSucceededEvent?.Invoke(achievementId, newlyUnlocked);
        }

        public static void showAchievements()
        {
            Console.WriteLine("achievements unlocked: " + string.Join(", ", unlocked));
        }
    }

    public static class GPGManager
    {
        public static Action<string> authenticationSucceededEvent;
        public static Action<string> authenticationFailedEvent;
        public static Action<string, bool> unlockAchievementSucceededEvent;
        public static Action<string, string> unlockAchievementFailedEvent;
    }
}
