/*
 * Gives this object a random sprite and sorting order the first time the player enters its
 * trigger, only if tree is set; Trig rearms on each enable.
 */
using UnityEngine;

public class BackGroundChanger : MonoBehaviour
{
	public GameObject playState;
    public  Sprite[] Sprites;

	public bool Trig;
    public bool tree;
    public bool Damas;

    // Use this for initialization
    void Start ()
	{
		Trig = true;
		playState = GameObject.FindGameObjectWithTag ("PlayState");
	}
	void OnEnable()
	{
		Trig = true;
	}
	void OnTriggerEnter2D(Collider2D other)
	{
		if(other.gameObject.tag == "Player" && Trig)
		{
			Trig = false;

            if (tree)
            {
                // Integer Random.Range excludes its upper bound, so the sprite index is 0 to 3
                // (Sprites needs four entries) and the order is 11 to 16.
                gameObject.GetComponent<SpriteRenderer>().sprite = Sprites[UnityEngine.Random.Range(0, 4)];
                gameObject.GetComponent<SpriteRenderer>().sortingOrder = UnityEngine.Random.Range(11, 17);
            }

        }
    }
}
