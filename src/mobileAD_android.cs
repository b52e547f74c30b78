/*
 * Shows AdMob ads by build index: a bottom banner on scenes 1 to 4, and on scene 1 an
 * interstitial. IntertialAd checks for the interstitial first after 0.1 seconds, then every 0.2
 * seconds, and shows it once it is ready.
 */
using UnityEngine;

public class mobileAD_android : MonoBehaviour {

    void Start() {
      if(Application.loadedLevel == 1 || Application.loadedLevel == 2 ||Application.loadedLevel == 3 ||Application.loadedLevel == 4){
        AdMobAndroid.createBanner("YOUR_BANNER_AD_UNIT_ID", AdMobAndroidAd.BANNER, AdMobAdPlacement.BOTTOM_CENTER);
      }
      if(Application.loadedLevel == 1){
          AdMobAndroid.requestInterstital("YOUR_INTERSTITIAL_AD_UNIT_ID");
          Invoke("IntertialAd",0.1f);
          
            }
        }

        void IntertialAd()
        {
            if (AdMobAndroid.isInterstitalReady())
            {
                AdMobAndroid.displayInterstital();
            }
            else
            {
                Invoke("IntertialAd",0.2f);
            }
        }
}
