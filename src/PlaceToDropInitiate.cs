/*
 * When the object becomes visible after being enabled, it snaps thePos to a fixed lane depth and
 * then uses it as a spawn point. If no help flag is set on the StateManager singleton, thePos goes
 * to the shared spawner; otherwise one rescue character is placed there. The road-type strings
 * decide between that water setup and a plain placement on land. Trig is reset to true in Start
 * and OnEnable, so this runs once per enable.
 */
using UnityEngine;

public class PlaceToDropInitiate : MonoBehaviour {
	/// <summary>
	/// The drop point: its position is snapped to a lane and then used for the spawner or for the
	/// character placement.
	/// </summary>
	public GameObject thePos;
	

		/// <summary>
		/// One-shot guard that stays true until the first visibility event after enabling.
		/// </summary>
		public bool Trig;



	void Start () {


		

		Trig = true;


	}
	void OnEnable () {


		

		Trig = true;


	}


	void OnBecameVisible()
	{

	
		if (Trig)
		{
			// Cleared before any other work, so later visibility events do nothing until OnEnable
			// sets it again.
			Trig = false; 

			// z below -2 snaps to -5.3 and z above 2 snaps to 5.3; z within [-2, 2] is kept. For
			// example, z = -3 becomes -5.3.
			if(thePos.transform.position.z < -2)
			{
			thePos.transform.position = new Vector3(thePos.transform.position.x,thePos.transform.position.y,-5.3f);

			}

			else if (thePos.transform.position.z > 2)
			{
			thePos.transform.position = new Vector3(thePos.transform.position.x,thePos.transform.position.y,5.3f);
				
			}




		
			// Only one help branch runs, checked in this order: GeneralPeopleHelping, then
			// ForWomanHelp, then ForChildrenHelp.
			if (!StateManager.instanRef.GeneralPeopleHelping
				&& !StateManager.instanRef.ForWomanHelp
				&& !StateManager.instanRef.ForChildrenHelp)
			{

				// thePos is assigned before the spawner's Check is called, so that call sees this
				// drop point.
				StateManager.instanRef.TheInstaiateFather.thePos = thePos;
				StateManager.instanRef.TheInstaiateFather.Check();

			}

			else 

			{

				if (StateManager.instanRef.GeneralPeopleHelping)
				{	

					// The else-if draws Random.value a second time, so the three outcomes have
					// these chances: about 30% Khtear, 0.7 × 0.5 = 35% Woman, and the remaining
					// 35% Children.
					if(Random.value > 0.7f)
					{

						// Water placement needs both PenetratedRoadType and RoadType to be
						// "Water". If only PenetratedRoadType is "Water", neither branch matches
						// and nothing is placed.
						if (StateManager.instanRef.PenetratedRoadType == "Water" && 
							StateManager.instanRef.RoadType == "Water")
						{
							// If the kid on the boat is not active, the rock and the character go
							// 5 units ahead in x at fixed depths, with the rock 1 unit lower. If
							// the kid is active, only the sunk-rock variant is shown.
							if (!StateManager.instanRef.TheKidOnBoat.activeSelf)
							{
								StateManager.instanRef.TheInstaiateFather.ThePeopleWaterRock.transform.position = 
									new Vector3(thePos.transform.position.x + 5.0f,
												thePos.transform.position.y - 1,
												11.84f);
								StateManager.instanRef.TheInstaiateFather.ThePeopleWaterRock.SetActive(true);

								StateManager.instanRef.TheInstaiateFather.Khtear.transform.position = 
									new Vector3(thePos.transform.position.x + 5.0f,thePos.transform.position.y,11);
								StateManager.instanRef.TheInstaiateFather.Khtear.SetActive(true);

							}

							else	
							{

								StateManager.instanRef.TheInstaiateFather.ThePeopleWaterRockToHelpSunk.transform.position = 
									new Vector3(thePos.transform.position.x + 5.0f,thePos.transform.position.y - 1,11.84f);
								StateManager.instanRef.TheInstaiateFather.ThePeopleWaterRockToHelpSunk.SetActive(true);
							}

						}


						else if (StateManager.instanRef.PenetratedRoadType != "Water")
						{

							// On land the character takes thePos's position exactly, including the
							// lane snap done above.
							StateManager.instanRef.TheInstaiateFather.Khtear.transform.position =thePos.transform.position;

							StateManager.instanRef.TheInstaiateFather.Khtear.SetActive(true);

						}



					}
					else if(Random.value > 0.5f)
					{


						if (StateManager.instanRef.PenetratedRoadType == "Water" && 
							StateManager.instanRef.RoadType == "Water")
						{
							if (!StateManager.instanRef.TheKidOnBoat.activeSelf)
							{

							StateManager.instanRef.TheInstaiateFather.ThePeopleWaterRock.transform.position = 
							new Vector3(thePos.transform.position.x + 5.0f,thePos.transform.position.y - 1,11.84f);
							StateManager.instanRef.TheInstaiateFather.ThePeopleWaterRock.SetActive(true);
							
							StateManager.instanRef.TheInstaiateFather.Woman.transform.position = 
							new Vector3(thePos.transform.position.x + 5.0f,thePos.transform.position.y,11);
							StateManager.instanRef.TheInstaiateFather.Woman.SetActive(true);

							}

							else	
							{
								StateManager.instanRef.TheInstaiateFather.ThePeopleWaterRockToHelpSunk.transform.position = 
									new Vector3(thePos.transform.position.x + 5.0f,thePos.transform.position.y - 1,11.84f);
								StateManager.instanRef.TheInstaiateFather.ThePeopleWaterRockToHelpSunk.SetActive(true);
							}


						}


						else if (StateManager.instanRef.PenetratedRoadType != "Water")
						{

							StateManager.instanRef.TheInstaiateFather.Woman.transform.position =thePos.transform.position;

							StateManager.instanRef.TheInstaiateFather.Woman.SetActive(true);



						}


						

					}
					else
					{



							if (StateManager.instanRef.PenetratedRoadType == "Water" && 
								StateManager.instanRef.RoadType == "Water")
						{	


							if (!StateManager.instanRef.TheKidOnBoat.activeSelf)
							{

							StateManager.instanRef.TheInstaiateFather.ThePeopleWaterRock.transform.position = 
							new Vector3(thePos.transform.position.x + 5.0f,thePos.transform.position.y - 1,11.84f);
							StateManager.instanRef.TheInstaiateFather.ThePeopleWaterRock.SetActive(true);
							
							StateManager.instanRef.TheInstaiateFather.Children.transform.position = 
							new Vector3(thePos.transform.position.x + 5.0f,thePos.transform.position.y,11);
							StateManager.instanRef.TheInstaiateFather.Children.SetActive(true);


							}

							else	
							{

								StateManager.instanRef.TheInstaiateFather.ThePeopleWaterRockToHelpSunk.transform.position = 
									new Vector3(thePos.transform.position.x + 5.0f,thePos.transform.position.y - 1,11.84f);
								StateManager.instanRef.TheInstaiateFather.ThePeopleWaterRockToHelpSunk.SetActive(true);

							}



						}


						else if (StateManager.instanRef.PenetratedRoadType != "Water")
						{

							StateManager.instanRef.TheInstaiateFather.Children.transform.position =thePos.transform.position;

							StateManager.instanRef.TheInstaiateFather.Children.SetActive(true);



						}


					}


				
					// This flag is cleared whatever the outcome, including when nothing was
					// placed.
					StateManager.instanRef.GeneralPeopleHelping = false;


				}

				else if (StateManager.instanRef.ForWomanHelp)
				{	

					// ForWomanHelp is cleared only when the Woman is actually placed. The
					// sunk-rock case or an unmatched road type leaves it set, so the next drop
					// point that becomes visible tries again.
					if (StateManager.instanRef.PenetratedRoadType == "Water" && 
						StateManager.instanRef.RoadType == "Water")
					{
						if (!StateManager.instanRef.TheKidOnBoat.activeSelf)
						{

						StateManager.instanRef.TheInstaiateFather.ThePeopleWaterRock.transform.position = 
						new Vector3(thePos.transform.position.x + 5.0f,thePos.transform.position.y - 1,11.84f);
						StateManager.instanRef.TheInstaiateFather.ThePeopleWaterRock.SetActive(true);
						
						StateManager.instanRef.TheInstaiateFather.Woman.transform.position = 
						new Vector3(thePos.transform.position.x + 5.0f,thePos.transform.position.y,11);
						StateManager.instanRef.TheInstaiateFather.Woman.SetActive(true);


						StateManager.instanRef.ForWomanHelp = false;

						}

						else	
						{

							StateManager.instanRef.TheInstaiateFather.ThePeopleWaterRockToHelpSunk.transform.position = 
									new Vector3(thePos.transform.position.x + 5.0f,thePos.transform.position.y - 1,11.84f);
								StateManager.instanRef.TheInstaiateFather.ThePeopleWaterRockToHelpSunk.SetActive(true);


							
						}

					}


					else if (StateManager.instanRef.PenetratedRoadType != "Water")
					{

						StateManager.instanRef.TheInstaiateFather.Woman.transform.position =thePos.transform.position;

						StateManager.instanRef.TheInstaiateFather.Woman.SetActive(true);
						StateManager.instanRef.ForWomanHelp = false;

					}


					


				}

				else if (StateManager.instanRef.ForChildrenHelp)
				{	

					// As with ForWomanHelp, ForChildrenHelp is cleared only when Children is
					// actually placed.
					if (StateManager.instanRef.PenetratedRoadType == "Water" && 
						StateManager.instanRef.RoadType == "Water")
					{
						if (!StateManager.instanRef.TheKidOnBoat.activeSelf)
						{
						StateManager.instanRef.TheInstaiateFather.ThePeopleWaterRock.transform.position = 
						new Vector3(thePos.transform.position.x + 5.0f,thePos.transform.position.y - 1,11.84f);
						StateManager.instanRef.TheInstaiateFather.ThePeopleWaterRock.SetActive(true);
						
						StateManager.instanRef.TheInstaiateFather.Children.transform.position = 
						new Vector3(thePos.transform.position.x + 5.0f,thePos.transform.position.y,11);
						StateManager.instanRef.TheInstaiateFather.Children.SetActive(true);


						StateManager.instanRef.ForChildrenHelp = false;

						}

						else	
						{

							StateManager.instanRef.TheInstaiateFather.ThePeopleWaterRockToHelpSunk.transform.position = 
								new Vector3(thePos.transform.position.x + 5.0f,thePos.transform.position.y - 1,11.84f);
							StateManager.instanRef.TheInstaiateFather.ThePeopleWaterRockToHelpSunk.SetActive(true);


						}





					}


					else if (StateManager.instanRef.PenetratedRoadType != "Water")
					{

						StateManager.instanRef.TheInstaiateFather.Children.transform.position =thePos.transform.position;
						StateManager.instanRef.TheInstaiateFather.Children.SetActive(true);


							StateManager.instanRef.ForChildrenHelp = false;
						



					}


					


				}








			}




		}

		



	}
}
