/*
 * On enable, shows Son and puts it back at local (0, 0, 0).
 */
using UnityEngine;

public class EnableAngel : MonoBehaviour {
    public GameObject Son;

    void OnEnable()
    {
        Son.SetActive (true);
        Son.gameObject.transform.localPosition = Vector2.zero;
    }
}
