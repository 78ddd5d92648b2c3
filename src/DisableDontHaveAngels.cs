/*
 * Places its object at 40% of screen width to the left and 16% of screen height up, and can open a
 * panel or hide itself.
 */
using UnityEngine;

public class DisableDontHaveAngels : MonoBehaviour
{

    void Start()
    {
        transform.position = new Vector3(Screen.width * -0.4f , Screen.height * 0.16f);
    }
    void ActivateBlur()
    {
        thePanel.SetActive(true);
    }
    public void DisableDontHaveEnouph()
    {
        gameObject.SetActive(false);
    }
    public GameObject thePanel;

}
