/*
 * Drives a settings menu's cloud sign-in, sign-out, save, load and achievement buttons, sending
 * each request through the shared StateManager instance and showing panels for progress and
 * outcome. Each action method calls StateManager's connection check and then reads its
 * IsTherInternet flag. When offline it shows NoWirelessPanel, when signed out it falls back to
 * SignIN, and otherwise it starts the request and raises a busy panel. The public Did/Failed
 * methods close that panel and show a result panel for two seconds, while Update keeps the sign-in
 * panels matched to the Play Games authentication state.
 */
using UnityEngine;
using GooglePlayGames;
using GooglePlayGames.BasicApi;

public class SignINCloud : MonoBehaviour
{
    public GameObject theMainSettingPanel;

    public GameObject signINPanel;
    public GameObject NoWirelessPanel;

    public GameObject DidsignINPanel;
    public GameObject LoadingPanelTOSignIN;
    public GameObject DidSaveTheGamePanel;
    public GameObject DidLoadTheGamePanel;
	public GameObject DidFailedTheProseccs;

	public ButtonsFunctionInplay theButtonsFunctionInplay;

	public GameObject SavingPanel;
	public GameObject LoadinggPanel;

    // Use this for initialization
    void Start()
    {
        // Registers this instance so StateManager can reach it through TheSignINCloud.
        StateManager.instanRef.TheSignINCloud = this;
    }

    // Update is called once per frame
    void Update()
    {
        // Polled every frame, so the two panels follow sign-in or sign-out whatever caused it; the
        // activeSelf checks avoid redundant SetActive calls.
        if (GooglePlayGames.PlayGamesPlatform.Instance.localUser.authenticated)
        {
            if (signINPanel.activeSelf)
            {
                signINPanel.SetActive(false);
            }

            if (!DidsignINPanel.activeSelf)
            {
                DidsignINPanel.SetActive(true);
            }
        }
        else
        {
            if (!signINPanel.activeSelf)
            {
                signINPanel.SetActive(true);
            }
            if (DidsignINPanel.activeSelf)
            {
                DidsignINPanel.SetActive(false);
            }
        }
    }

    public void SignIN()
    {
        // The connection check is called before IsTherInternet is read, and every action method
        // below keeps this order.
        StateManager.instanRef.CheckConnectionToMasterServer();
        if (StateManager.instanRef.IsTherInternet)
        {
			// The loading panel stays up until DisableTheSignInLoadPanel is called, and nothing in
			// this class calls it.
			LoadingPanelTOSignIN.SetActive(true);
            StateManager.instanRef.CheckForSigningCloud();
        }
        else
        {
            NoWirelessPanel.SetActive(true);
        }
    }

	public void DisableTheSignInLoadPanel() {
		if(LoadingPanelTOSignIN.activeSelf) {
			LoadingPanelTOSignIN.SetActive(false);
		}
	}

    public void SignOUT()
    {
        StateManager.instanRef.CheckConnectionToMasterServer();
        if (StateManager.instanRef.IsTherInternet)
        {
            // When already signed out this does nothing and shows no panel.
            if (GooglePlayGames.PlayGamesPlatform.Instance.localUser.authenticated)
            {
                StateManager.instanRef.CheckForSigningOutCloud();
            }
        }
        else
        {
            NoWirelessPanel.SetActive(true);
        }
    }

    public void ShowSaveUI()
    {
        StateManager.instanRef.CheckConnectionToMasterServer();
        if (StateManager.instanRef.IsTherInternet)
        {
            if (GooglePlayGames.PlayGamesPlatform.Instance.localUser.authenticated)
            {
                StateManager.instanRef.ShowSelectUI();
            }
            else
            {
                // A signed-out user is sent into the sign-in flow instead, and this method does
                // not reopen the select UI afterwards.
                SignIN();
            }
        }
        else
        {
            NoWirelessPanel.SetActive(true);
        }
    }

    public void ShowAchievement()
    {
        StateManager.instanRef.CheckConnectionToMasterServer();
        if (StateManager.instanRef.IsTherInternet)
        {
            if (GooglePlayGames.PlayGamesPlatform.Instance.localUser.authenticated)
            {
                StateManager.instanRef.TestForAchievements();
                StateManager.instanRef.ShowAchievement();
            }
            else
            {
                SignIN();
            }
        }
        else
        {
            NoWirelessPanel.SetActive(true);
        }
    }

    public void SaveTheGame1()
    {
    }

    public void SaveTheGame2()
    {
    }

    public void SaveTheGame()
    {
        StateManager.instanRef.CheckConnectionToMasterServer();
        if (StateManager.instanRef.IsTherInternet)
        {
            
            if (GooglePlayGames.PlayGamesPlatform.Instance.localUser.authenticated)
            {
				// SavingPanel stays visible until DidSaveThePanelFun, FailedDidSaveThePanelFun or
				// DidFailedTheProseccFun hides it.
				SavingPanel.SetActive(true);
                StateManager.instanRef.SaveGameCloud(true);
                
            }
            else
            {
                SignIN();
            }
        }
        else
        {
            NoWirelessPanel.SetActive(true);
        }
    }

    public void LoadTheGame()
    {
        StateManager.instanRef.CheckConnectionToMasterServer();
        if (StateManager.instanRef.IsTherInternet)
        {
            if (GooglePlayGames.PlayGamesPlatform.Instance.localUser.authenticated)
            {
				// LoadinggPanel stays visible until DidLoadThePanelFun or DidFailedTheProseccFun
				// hides it.
				LoadinggPanel.SetActive(true);
                StateManager.instanRef.LoadGame();
            }
            else
            {
                SignIN();
            }
        }
        else
        {
            NoWirelessPanel.SetActive(true);
        }
    }

    public void DidSaveThePanelFun()
    {
        SavingPanel.SetActive(false);
        DidSaveTheGamePanel.SetActive(true);



        // Invoke finds the method by its string name, so renaming DisableDidSaveThePanelFun breaks
        // this two-second timer.
        Invoke("DisableDidSaveThePanelFun", 2f);
    }

    void DisableDidSaveThePanelFun()
    {
        DidSaveTheGamePanel.SetActive(false);
    }

    /// <summary>
    /// Unlike DidFailedTheProseccFun, this only hides the saving panel and shows no failure
    /// message.
    /// </summary>
    public void FailedDidSaveThePanelFun()
    {
		SavingPanel.SetActive(false);
    }

    public void DidLoadThePanelFun()
    {

		LoadinggPanel.SetActive(false);
        DidLoadTheGamePanel.SetActive(true);

        Invoke("DisableDidLoadThePanelFun", 2f);


    }

    /// <summary>
    /// Runs two seconds after a load succeeds. It hides this object and the main settings panel,
    /// then asks the in-play buttons to replay the level.
    /// </summary>
    void DisableDidLoadThePanelFun()
    {
        DidLoadTheGamePanel.SetActive(false);
        this.gameObject.SetActive(false);
        theMainSettingPanel.SetActive(false);

        theButtonsFunctionInplay.ReplayTheLevell();
    }

	/// <summary>
	/// Shared failure path for save and load: it hides both busy panels because either may be up,
	/// then shows the failure panel for two seconds.
	/// </summary>
	public void DidFailedTheProseccFun()
	{
		LoadinggPanel.SetActive(false);
		SavingPanel.SetActive(false);
		DidFailedTheProseccs.SetActive(true);



		Invoke("DisableDidFailedTheProseccFun", 2f);
	}

	void DisableDidFailedTheProseccFun()
	{
		DidFailedTheProseccs.SetActive(false);
	}

}
