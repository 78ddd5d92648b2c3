/*
 * Runs a short splash on enable: it registers itself with StateManager, caches a Chartboost
 * interstitial, stops the song, and schedules MaterialCheck after 0.05 s and Disableit after 1 s.
 * Disableit tidies the scene, deactivates this object and restarts the song, then handles a first
 * Facebook login and Google cloud sign-in. Deactivation runs OnDisable, which may start a cloud
 * save, resets the camera field of view, sometimes shows an interstitial and destroys the two coin
 * objects.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using System;

public class SplashDisable : MonoBehaviour
{
    //Quality
    public GameObject[] FirstLine3D, FirstLine2D, SecondLine3D, SecondLine2D;

    public bool CheckForDesroying;

    

    //the shop
    public FreeStoreUI TheStore;
    public GameObject TheStoreObject;
    public GameObject FreePanel;
    public GameObject PaidPanel;


    //Deletetion Of Objects
    public GameObject[] ObjectsToDisable;

    //Amood
    public AudioSource TheSong;

    public ButtonsFunctions TheButtonsFunctions;
   
    public GameObject TheSeaAmood, TheSeaAmood1;
    public Transform TheItemFather;
    public SmoothFollow TheCams;
    public Camera TheCameras;

    public GameObject Coin1;
    public GameObject Coin2;

    public GameObject[] PanelsToDisableForLoginNew;

    public SaveToCloudUIManager TheCloudUIManager;

    void Awake()
    {
        StateManager.instanRef.TheSplachManage = this;
        StateManager.instanRef.InitPlayServices();
    }

    void OnEnable()
    {
        if (!ChartboostSDK.Chartboost.hasInterstitial(ChartboostSDK.CBLocation.Default))
        {
            ChartboostSDK.Chartboost.cacheInterstitial(ChartboostSDK.CBLocation.Default);
        }

        TheSeaAmood1.SetActive(false);
        TheSeaAmood.SetActive(false);
        // Invoke looks methods up by name, so renaming Disableit or MaterialCheck silently stops
        // these calls.
        Invoke("Disableit", 1f);
        Invoke("MaterialCheck", 0.05f);
        if (TheSong.isPlaying)
        {
            TheSong.Stop();
        }
        TheButtonsFunctions.CheckForPannels();
    }
    void MaterialCheck()
    {
        StateManager.instanRef.ClearTheMaterials();
        StateManager.instanRef.CheckForMaterialResources();
    }

    /// <summary>
    /// Each of the three MeshesQuality methods destroys two of the four line sets. Level 0 keeps 3D
    /// for both lines, 1 keeps FirstLine3D with SecondLine2D, and 2 keeps 2D for both. Destruction
    /// cannot be undone, so calling more than one removes more.
    /// </summary>
    public void MeshesQuality0()
    {
        foreach (GameObject i in FirstLine2D)
        {
            Destroy(i);
        }
        foreach (GameObject i in SecondLine2D)
        {
            Destroy(i);
        }
    }
    public void MeshesQuality1()
    {
        foreach (GameObject i in FirstLine2D)
        {
            Destroy(i);
        }
        foreach (GameObject i in SecondLine3D)
        {
            Destroy(i);
        }
    }
    public void MeshesQuality2()
    {
        foreach (GameObject i in FirstLine3D)
        {
            Destroy(i);
        }
        foreach (GameObject i in SecondLine3D)
        {
            Destroy(i);
        }
    }
    public void Disableit()
    {
        TheCams.FixTheSize();
        DisableTheObjects();
        // Deactivating here runs OnDisable at once, before the song starts playing again.
        gameObject.SetActive(false);
        TheSong.Play();

        #region StartFacebook
        if (!StateManager.instanRef.FirstTimeToLoginDone && Facebook.Unity.FB.IsLoggedIn)
        {
            TheStoreObject.SetActive(true);
            FreePanel.SetActive(true);
            PaidPanel.SetActive(false);
            TheStore.EnableFreeButton();
            TheStore.LogInDonee = true;
            // The flag is set before Save so the completed first login is persisted and this block
            // does not run again.
            StateManager.instanRef.FirstTimeToLoginDone = true;
            TheStore.CloseTheLoginButtonss();
            StateManager.instanRef.Save();

            //Disable eveything
            foreach (GameObject i in PanelsToDisableForLoginNew)
            {
                if (i.activeSelf)
                    i.SetActive(false);
            }
        }

        if (StateManager.instanRef.didSignInToGoogle)
        {
            StateManager.instanRef.CheckForSigningCloud();
        }
        #endregion
    }
    void DisableTheObjects()
    {
        foreach (Transform i in TheItemFather)
        {
            i.localPosition = Vector3.zero;
        }
        foreach (GameObject i in ObjectsToDisable)
        {
            i.SetActive(false);
        }
    }
    
    public void CheckForInterstitial()
    {
        if(ChartboostSDK.Chartboost.hasInterstitial(ChartboostSDK.CBLocation.Default))
        {
            ChartboostSDK.Chartboost.showInterstitial(ChartboostSDK.CBLocation.Default);
        }
    }
    void OnDisable()
    {
        if(StateManager.instanRef.CheckForSavingCloudBool)
        {
            TheCloudUIManager.CheckForSaving();
        }
        TheCameras.fieldOfView = 32;
        if (StateManager.instanRef.ReviewerCounter >= 5 &&
            UnityEngine.Random.value >= 0.5f)
        {
            CheckForInterstitial();
        }
        // A destroyed Unity object compares equal to null, so later disables skip coins already
        // removed.
        if (Coin1 != null)
        {
            Destroy(Coin1);
        }
        if (Coin2 != null)
        {
            Destroy(Coin2);
        }
    }

}
