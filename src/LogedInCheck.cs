using UnityEngine;

/// <summary>
/// OnEnable runs before Start, so the first activation resets to not logged in and Start then
/// corrects it from the Facebook login state.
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
        Loggedin.SetActive (false );
        NotLoggedIn.SetActive (true);
    }
}
