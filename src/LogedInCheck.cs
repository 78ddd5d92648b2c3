using UnityEngine;

/// <summary>
/// Start and each activation show the panel that matches the Facebook login state.
/// </summary>
public class LogedInCheck : MonoBehaviour
{
    void Start()
    {
        if (Facebook.Unity.FB.IsLoggedIn)
        {
            Loggedin.SetActive(true);
            NotLoggedIn .SetActive (false );
        }
    }
    public GameObject Loggedin;
    public GameObject NotLoggedIn;
    void OnEnable()
    {
        Loggedin.SetActive (Facebook.Unity.FB.IsLoggedIn );
        NotLoggedIn.SetActive (!Facebook.Unity.FB.IsLoggedIn);
    }
}
