/*
 * Drives power-ups for the parent spawner: ClearAndStart cancels any pending Spawn, clears
 * PowersTrigger, and schedules Spawn after a random delay, and Spawn sets the trigger again.
 * InstantiateThePowers moves a randomly chosen object to the parent's thePos.
 */
using UnityEngine;

public class PowersInstantiate1 : MonoBehaviour {


	public GameObject[] Objects;



	public InstantiatorFather Parent;
	public GameObject theChosen;


	public ObstacleSpriteLayer[] TheItems;
	public ObstacleSpriteLayer[] TheShades;

	public ShadowManagerObstacles[] ShadowManager;

	public float SpawnMin = 3; 

    
	public float SpawnMax = 1;

public void ClearAndStart()
	{


		if (IsInvoking("Spawn"))
		{
		
		CancelInvoke("Spawn");

		}


		if (Parent.PowersTrigger)
		{

				Parent.PowersTrigger=false;

		
		}



			SpawnTime();


	}

	

	void SpawnTime()
	{
		
		Invoke("Spawn",Random.Range(SpawnMin,SpawnMax));
	}




	void Spawn()
	{

			Parent.PowersTrigger=true;

	}

	public void InstantiateThePowers()
	{


// ran also indexes TheItems, TheShades and ShadowManager, so all four arrays must be in matching
// order.
int ran = Random.Range(0,Objects.GetLength(0));


theChosen = Objects[ran].gameObject;



		theChosen.transform.position = Parent.thePos.transform.position;



		TheItems[ran].Check();
		TheShades[ran].Check();
		ShadowManager[ran].putTheShad();

		if (!theChosen.activeSelf)
		{
		theChosen.SetActive(true);
		}






	}
}
