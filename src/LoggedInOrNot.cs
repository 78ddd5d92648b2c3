/*
 * Shows FacebookPanel only while the Facebook SDK reports a login, rechecking at Start and on each
 * enable.
 */
using UnityEngine;

public class LoggedInOrNot : MonoBehaviour
{
    public GameObject FacebookPanel;

    void Start()
    {
        Check();
    }
    void OnEnable()
    {
        Check();
    }

    void Check()
    {
        if(Facebook.Unity.FB.IsLoggedIn)
        {
            FacebookPanel.SetActive(true);
        }


        else
        {
            FacebookPanel.SetActive(false);
        }
    }
}
