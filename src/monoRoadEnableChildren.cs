/*
 * On each enable, shows or hides Child at random according to LevelHard; higher settings show it
 * more often.
 */
using UnityEngine;

public class monoRoadEnableChildren : MonoBehaviour 
{

	public GameObject Child;
	
	void Start () 
	{
		
	}
		void OnEnable()
		{
		// "2X" always hides Child. "4X" shows it when Random.value exceeds 0.7, about 30% of the
		// time, "6X" about 45% and "8X" about 60%. Any other LevelHard leaves Child as it was, and
		// a null Child is skipped.
		if (StateManager.instanRef.LevelHard == "2X") 
			{
				if (Child != null) {
					Child.SetActive (false);
				}
			}
			else if (StateManager.instanRef.LevelHard == "4X") 
			{
				if (Random.value > 0.7F) 
				{
					if (Child != null) 
					{
						Child.SetActive (true);
					}
				} 
				else 
				{
					if (Child != null) 
					{
						Child.SetActive (false);
					}
				}
			} 
			else if (StateManager.instanRef.LevelHard == "6X") 
			{
			if (Random.value > 0.55F) 
					{
						if (Child != null) 
						{
							Child.SetActive (true);
						}
					
				} else 
					{
						if (Child != null) 
						{
							Child.SetActive (false);
						}
					
				}
			} 
			else if (StateManager.instanRef.LevelHard == "8X") 
			{
				if (Random.value > 0.40F) 
				{
					if (Child != null) 
					{
						Child.SetActive (true);
					}
				} 
				else if (Child != null) 
				{
					Child.SetActive (false);
				}
			}

		}
}
