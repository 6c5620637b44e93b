using UnityEngine;
using UnityEngine.UI;

public class IOS_Menu : MonoBehaviour {

    public void Paylas () {
#if UNITY_ANDROID
        Application.OpenURL ("https://play.google.com/store/apps/details?id=com.examplestudio.AutoBot");
#endif
#if UNITY_IPHONE
        Application.OpenURL ("https://itunes.apple.com/app/id0000000000");
#endif
    }

    public void Oyver () {
#if UNITY_ANDROID
        Application.OpenURL ("market://details?id=com.examplestudio.AutoBot");
#endif
#if UNITY_IPHONE
        Application.OpenURL ("itms-apps://itunes.apple.com/app/id0000000000");
#endif
    }

    public void DigerOyunlar () {
#if UNITY_ANDROID
        Application.OpenURL ("https://play.google.com/store/apps/developer?id=Example+Studio");
#endif
#if UNITY_IPHONE
        Application.OpenURL ("https://apps.apple.com/us/developer/example-studio/id0000000000");
#endif
    }
}
