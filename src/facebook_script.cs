using UnityEngine;

public class facebook_script : MonoBehaviour {


   // Tento kod pouzit aby sa otvorila appska facebook

    public void goto_facebook() {

        // Opens the page in the installed app through its own scheme when the package is found,
        // otherwise falls back to the web address in a browser.
        if(checkPackageAppIsPresent("com.facebook.katana")){
            Application.OpenURL("fb://page/1000000000000001");
        } else{
            Application.OpenURL("https://www.facebook.com/Aldelio-1000000000000001/");
        }

    }

    /// <summary>
    /// Walks the whole installed package list through JNI on every call, so it only works on
    /// Android and costs one Java call per package; each Java object is released when done.
    /// </summary>
    private bool checkPackageAppIsPresent(string package) {
        using AndroidJavaClass up = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        using AndroidJavaObject ca = up.GetStatic<AndroidJavaObject>("currentActivity");
        using AndroidJavaObject packageManager = ca.Call<AndroidJavaObject>("getPackageManager");
        using AndroidJavaObject appList = packageManager.Call<AndroidJavaObject>("getInstalledPackages", 0);
        int size = appList.Call<int>("size");
        for (int i = 0; i < size; i++) {
            using AndroidJavaObject appInfo = appList.Call<AndroidJavaObject>("get", i);
            string packageNew = appInfo.Get<string>("packageName");
            // Ordinal-style exact match; any difference in case or a suffix counts as absent.
            if (packageNew.CompareTo(package) == 0) {
                return true;
            }
        }
        return false;
    }

 
}
