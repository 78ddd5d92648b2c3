/*
 * Each time this object is enabled, it refreshes the listed upgrade widgets. Every LevelRange is
 * handled first, then every DisableUpgrade, then every UpgradeCostLabel; LevelRange and
 * UpgradeCostLabel entries get CheckAtStart before Check.
 */
using UnityEngine;

public class OnEnableMyDubarji : MonoBehaviour {


	public DisableUpgrade[] TheDisableUpgrade;
	public UpgradeCostLabel[] TheUpgradeCostLabel;
	public LevelRange[] TheLevelRange;

	// Use this for initialization
	void Start () {
	
	}


	void OnEnable () {
		foreach(LevelRange ALevelRange in TheLevelRange){
			ALevelRange.CheckAtStart();
			ALevelRange.Check();
		}


		foreach(DisableUpgrade ADisableUpgrade in TheDisableUpgrade){
			ADisableUpgrade.Check();
		}

		foreach(UpgradeCostLabel UpgradeCost in TheUpgradeCostLabel){
			UpgradeCost.CheckAtStart();
			UpgradeCost.Check();
		}
	}
}
