/*
 * Supplies the app's store-page addresses: a rate-us link for each mobile platform built from
 * fixed ids, and a general app link chosen by Application.platform.
 */
using UnityEngine;

namespace Data
{
    public class AppData
    {
        private const string ID_ANDROID = "com.example.grassapp";
        private const string ID_IOS = "0000000000";

        public static string URL_ANDROID_RATEUS
        {
            get { return "market://details?id=" + ID_ANDROID; }
        }

        public static string URL_IOS_RATEUS
        {
            get { return "itms-apps://itunes.apple.com/id0000000000?mt=8"; }
        }

        public static string URL_APP
        {
            get
            {
                // Any platform other than Android, including the editor and desktop builds, gets
                // the iOS link.
                return Application.platform == RuntimePlatform.Android
                    ? "https://play.google.com/store/apps/details?id=com.example.grassapp"
                    : "https://itunes.apple.com/us/app/grasscutter/id0000000000";
            }
        }
    }
}
