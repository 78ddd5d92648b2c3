/*
 * ActivateButton hides this object's parent. The resulting disable, like any other, shows
 * PauseButton again and sets time scale back to 1.
 */
using UnityEngine;

public class UiAnimationFiles : MonoBehaviour {

    public GameObject PauseButton;

	public void ActivateButton()
    {
        if (this.gameObject.activeInHierarchy)
        {
            this.gameObject.transform.parent.gameObject.SetActive(false);
        }
    }

    void OnDisable()
    {
        PauseButton.SetActive(true);
        Time.timeScale = 1;
    }
}
