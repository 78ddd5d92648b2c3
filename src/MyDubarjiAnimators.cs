/*
 * Each time the object is enabled, it picks a background sprite from WaterType and then shows one
 * animator GameObject chosen by the first true selection flag, hiding the others. When no flag is
 * true, the animator objects are left as they were. The flags, Trigger and mesh choices are plain
 * public fields, so they must be set before the object is enabled for the choice to apply.
 * EnableNormalAnimation is a second entry point that shows only the clothes animator object, and
 * CheckForAnimation does nothing.
 */
using UnityEngine;
using UnityEngine.UI;

public class MyDubarjiAnimators : MonoBehaviour
{

    /// <summary>
    /// The River branch puts one of these two meshes on TheBoatMeshFilter: TheBoat when CHoseBoat
    /// is set, otherwise ThePlim when ChosePlim is set.
    /// </summary>
    public Mesh ThePlim;
    public Mesh TheBoat;
    public MeshFilter TheBoatMeshFilter;
    /// <summary>
    /// Background image and its darkening overlay; OnEnable switches the overlay on with
    /// NormalSprite and off with WaterSprite.
    /// </summary>
    public Image TheBackGround;
    public Image TheBackGroundBlackish;
    public Sprite NormalSprite;
    public Sprite WaterSprite;
    /// <summary>
    /// True selects WaterSprite in OnEnable and false selects NormalSprite; it does not affect
    /// which animator is shown.
    /// </summary>
    public bool WaterType;
    
    /// <summary>
    /// Name passed to SetTrigger on AnimatorClothes, only when Clothes picks the clothes branch and
    /// EnableNormal is false.
    /// </summary>
    public string Trigger;
    /// <summary>
    /// OnEnable tests these selection flags in this order: Clothes or EnableNormal,
    /// PowerExtraSpeed, PowerDoubleJump, PowerShield, PowerMagnet, RollerBlade, Walking, River.
    /// Only the first true one counts; for example, with PowerShield and Walking both true, the
    /// shield animator is shown and the walking one is hidden.
    /// </summary>
    public bool Clothes;
    public bool PowerExtraSpeed;
    public bool PowerDoubleJump;
    public bool PowerShield;
    public bool PowerMagnet;
    public bool RollerBlade;
    public bool Walking;
    public bool River;
    /// <summary>
    /// Used only inside the River branch; CHoseBoat wins when both are true, and with neither set
    /// the mesh filter keeps its current mesh.
    /// </summary>
    public bool CHoseBoat;
    public bool ChosePlim;

    /// <summary>
    /// Each of these is shown or hidden by toggling its GameObject, not the Animator component.
    /// Every OnEnable branch reads all nine, so all of them must be assigned.
    /// </summary>
    public Animator AnimatorClothes;
    public Animator AnimatorExtraSpeed;
    public Animator AnimatorDoubleJump;
    public Animator AnimatorShieldd;
    public Animator AnimatorMagnet;
    public Animator AnimatorRollerBlade;
    public Animator AnimatorWalking;
    public Animator AnimatorBoat;
    /// <summary>
    /// Every OnEnable branch hides this object, but this class never shows it;
    /// EnableNormalAnimation leaves it untouched.
    /// </summary>
    public Animator DisableTheAfterDoubleJump;

   
    /// <summary>
    /// Forces the clothes branch ahead of every other flag but skips its SetTrigger, so the clothes
    /// animator simply becomes visible.
    /// </summary>
    public bool EnableNormal;

    /// <summary>
    /// Shows the clothes animator object and hides the seven other animator objects it names,
    /// without firing Trigger and without touching the background or DisableTheAfterDoubleJump.
    /// </summary>
    public  void EnableNormalAnimation()
    {
        // Each activeSelf guard skips the SetActive call when the object is already in the wanted
        // state, so an object that is already active is not toggled and keeps its current state.
        if(!AnimatorClothes.gameObject.activeSelf)
            AnimatorClothes.gameObject.SetActive(true);

        if(AnimatorExtraSpeed.gameObject.activeSelf)
            AnimatorExtraSpeed.gameObject.SetActive(false);
        if(AnimatorDoubleJump.gameObject.activeSelf)
            AnimatorDoubleJump.gameObject.SetActive(false);
        if(AnimatorShieldd.gameObject.activeSelf)
            AnimatorShieldd.gameObject.SetActive(false);
        if(AnimatorMagnet.gameObject.activeSelf)
            AnimatorMagnet.gameObject.SetActive(false);
        if(AnimatorRollerBlade.gameObject.activeSelf)
            AnimatorRollerBlade.gameObject.SetActive(false);
        if(AnimatorWalking.gameObject.activeSelf)
            AnimatorWalking.gameObject.SetActive(false);
        if(AnimatorBoat.gameObject.activeSelf)
            AnimatorBoat.gameObject.SetActive(false);
    }

    void OnEnable()
    {
        // The background choice comes first and runs whatever flags are set, so it applies even
        // when no animator branch matches.
        if(!WaterType)
        {
            // The sprite is compared first, so the overlay changes only when the sprite switches;
            // if the sprite already matches, the overlay keeps whatever state it had.
            if(TheBackGround.sprite != NormalSprite)
            {
                TheBackGroundBlackish.enabled = true;
                TheBackGround.sprite = NormalSprite;
            }
            
        }
        else
        {
            if(TheBackGround.sprite != WaterSprite)
            {
                TheBackGroundBlackish.enabled = false;
                TheBackGround.sprite = WaterSprite;
            }
        }




        
        // EnableNormal enters this branch even when Clothes is false, and because this branch is
        // tested first it overrides all later flags.
        if(Clothes || EnableNormal)
        {
           if(!AnimatorClothes.gameObject.activeSelf)
                AnimatorClothes.gameObject.SetActive(true);

            // SetTrigger runs right after the object may have been activated, and only for a
            // genuine Clothes choice, not for EnableNormal.
            if(!EnableNormal)
                AnimatorClothes.SetTrigger("" + Trigger);

            if(AnimatorExtraSpeed.gameObject.activeSelf)
                AnimatorExtraSpeed.gameObject.SetActive(false);
            if(AnimatorDoubleJump.gameObject.activeSelf)
                AnimatorDoubleJump.gameObject.SetActive(false);
            if(AnimatorShieldd.gameObject.activeSelf)
                AnimatorShieldd.gameObject.SetActive(false);
            if(AnimatorMagnet.gameObject.activeSelf)
                AnimatorMagnet.gameObject.SetActive(false);
            if(AnimatorRollerBlade.gameObject.activeSelf)
                AnimatorRollerBlade.gameObject.SetActive(false);
            if(AnimatorWalking.gameObject.activeSelf)
                AnimatorWalking.gameObject.SetActive(false);
            if(DisableTheAfterDoubleJump.gameObject.activeSelf)
                DisableTheAfterDoubleJump.gameObject.SetActive(false);
            if(AnimatorBoat.gameObject.activeSelf)
                AnimatorBoat.gameObject.SetActive(false);
        }

        else if(PowerExtraSpeed)
        {
            
            // Reached only when Clothes and EnableNormal are both false; shows the extra-speed
            // animator and hides the other eight, DisableTheAfterDoubleJump included.
            if(!AnimatorExtraSpeed.gameObject.activeSelf)
                AnimatorExtraSpeed.gameObject.SetActive(true);
            if(AnimatorDoubleJump.gameObject.activeSelf)
                AnimatorDoubleJump.gameObject.SetActive(false);
            if(AnimatorShieldd.gameObject.activeSelf)
                AnimatorShieldd.gameObject.SetActive(false);
            if(AnimatorMagnet.gameObject.activeSelf)
                AnimatorMagnet.gameObject.SetActive(false);
            if(AnimatorClothes.gameObject.activeSelf)
                AnimatorClothes.gameObject.SetActive(false);
            if(DisableTheAfterDoubleJump.gameObject.activeSelf)
                DisableTheAfterDoubleJump.gameObject.SetActive(false);
            if(AnimatorRollerBlade.gameObject.activeSelf)
                AnimatorRollerBlade.gameObject.SetActive(false);
            if(AnimatorWalking.gameObject.activeSelf)
                AnimatorWalking.gameObject.SetActive(false);
            if(AnimatorBoat.gameObject.activeSelf)
                AnimatorBoat.gameObject.SetActive(false);
        }

        else if(PowerDoubleJump)
        {
            // Same pattern for the double-jump animator, reached only when every earlier flag is
            // false; DisableTheAfterDoubleJump is still hidden here.
            if(!AnimatorDoubleJump.gameObject.activeSelf)
                AnimatorDoubleJump.gameObject.SetActive(true);
            if(AnimatorExtraSpeed.gameObject.activeSelf)
                AnimatorExtraSpeed.gameObject.SetActive(false);
            if(AnimatorShieldd.gameObject.activeSelf)
                AnimatorShieldd.gameObject.SetActive(false);
            if(AnimatorMagnet.gameObject.activeSelf)
                AnimatorMagnet.gameObject.SetActive(false);
            if(AnimatorClothes.gameObject.activeSelf)
                AnimatorClothes.gameObject.SetActive(false);
            if(DisableTheAfterDoubleJump.gameObject.activeSelf)
                DisableTheAfterDoubleJump.gameObject.SetActive(false);
            if(AnimatorRollerBlade.gameObject.activeSelf)
                AnimatorRollerBlade.gameObject.SetActive(false);
            if(AnimatorWalking.gameObject.activeSelf)
                AnimatorWalking.gameObject.SetActive(false);
            if(AnimatorBoat.gameObject.activeSelf)
                AnimatorBoat.gameObject.SetActive(false);
        }

        else if(PowerShield)
        {
            // Shield animator branch, shown only when no earlier flag is true.
            if(!AnimatorShieldd.gameObject.activeSelf)
                AnimatorShieldd.gameObject.SetActive(true);
            if(AnimatorExtraSpeed.gameObject.activeSelf)
                AnimatorExtraSpeed.gameObject.SetActive(false);
            if(AnimatorDoubleJump.gameObject.activeSelf)
                AnimatorDoubleJump.gameObject.SetActive(false);
            if(AnimatorMagnet.gameObject.activeSelf)
                AnimatorMagnet.gameObject.SetActive(false);
            if(AnimatorClothes.gameObject.activeSelf)
                AnimatorClothes.gameObject.SetActive(false);
            if(DisableTheAfterDoubleJump.gameObject.activeSelf)
                DisableTheAfterDoubleJump.gameObject.SetActive(false);
            if(AnimatorRollerBlade.gameObject.activeSelf)
                AnimatorRollerBlade.gameObject.SetActive(false);
            if(AnimatorWalking.gameObject.activeSelf)
                AnimatorWalking.gameObject.SetActive(false);
            if(AnimatorBoat.gameObject.activeSelf)
                AnimatorBoat.gameObject.SetActive(false);
        }


        else if(PowerMagnet)
        {
            // Magnet animator branch, reached when all earlier flags are false.
            if(!AnimatorMagnet.gameObject.activeSelf)
                AnimatorMagnet.gameObject.SetActive(true);
            if(AnimatorExtraSpeed.gameObject.activeSelf)
                AnimatorExtraSpeed.gameObject.SetActive(false);
            if(AnimatorDoubleJump.gameObject.activeSelf)
                AnimatorDoubleJump.gameObject.SetActive(false);
            if(AnimatorShieldd.gameObject.activeSelf)
                AnimatorShieldd.gameObject.SetActive(false);
            if(AnimatorClothes.gameObject.activeSelf)
                AnimatorClothes.gameObject.SetActive(false);
            if(DisableTheAfterDoubleJump.gameObject.activeSelf)
                DisableTheAfterDoubleJump.gameObject.SetActive(false);
            if(AnimatorRollerBlade.gameObject.activeSelf)
                AnimatorRollerBlade.gameObject.SetActive(false);
            if(AnimatorWalking.gameObject.activeSelf)
                AnimatorWalking.gameObject.SetActive(false);
            if(AnimatorBoat.gameObject.activeSelf)
                AnimatorBoat.gameObject.SetActive(false);
        }

        else if(RollerBlade)
        {
            // Roller-blade branch; the eight other animator objects are hidden.
            if(!AnimatorRollerBlade.gameObject.activeSelf)
                AnimatorRollerBlade.gameObject.SetActive(true);
            if(AnimatorMagnet.gameObject.activeSelf)
                AnimatorMagnet.gameObject.SetActive(false);
            if(AnimatorExtraSpeed.gameObject.activeSelf)
                AnimatorExtraSpeed.gameObject.SetActive(false);
            if(AnimatorDoubleJump.gameObject.activeSelf)
                AnimatorDoubleJump.gameObject.SetActive(false);
            if(AnimatorShieldd.gameObject.activeSelf)
                AnimatorShieldd.gameObject.SetActive(false);
            if(AnimatorClothes.gameObject.activeSelf)
                AnimatorClothes.gameObject.SetActive(false);
            if(DisableTheAfterDoubleJump.gameObject.activeSelf)
                DisableTheAfterDoubleJump.gameObject.SetActive(false);
            if(AnimatorWalking.gameObject.activeSelf)
                AnimatorWalking.gameObject.SetActive(false);
            if(AnimatorBoat.gameObject.activeSelf)
                AnimatorBoat.gameObject.SetActive(false);
        }

        else if(Walking)
        {
            // Walking branch, the last one before River.
            if(!AnimatorWalking.gameObject.activeSelf)
                AnimatorWalking.gameObject.SetActive(true);
            if(AnimatorRollerBlade.gameObject.activeSelf)
                AnimatorRollerBlade.gameObject.SetActive(false);
            if(AnimatorMagnet.gameObject.activeSelf)
                AnimatorMagnet.gameObject.SetActive(false);
            if(AnimatorExtraSpeed.gameObject.activeSelf)
                AnimatorExtraSpeed.gameObject.SetActive(false);
            if(AnimatorDoubleJump.gameObject.activeSelf)
                AnimatorDoubleJump.gameObject.SetActive(false);
            if(AnimatorShieldd.gameObject.activeSelf)
                AnimatorShieldd.gameObject.SetActive(false);
            if(AnimatorClothes.gameObject.activeSelf)
                AnimatorClothes.gameObject.SetActive(false);
            if(DisableTheAfterDoubleJump.gameObject.activeSelf)
                DisableTheAfterDoubleJump.gameObject.SetActive(false);
            if(AnimatorBoat.gameObject.activeSelf)
                AnimatorBoat.gameObject.SetActive(false);
        }

        else if(River)
        {
            // The mesh is swapped before the boat animator object is activated below; assigning
            // sharedMesh changes this filter's mesh without creating a new instance.
            if(CHoseBoat)
            {
                TheBoatMeshFilter.sharedMesh = TheBoat;
            }

            else if(ChosePlim)
            {
                TheBoatMeshFilter.sharedMesh = ThePlim;
            }

           // The boat animator is shown last in this branch, after its mesh is set; the other
           // eight animator objects are hidden.
           if(!AnimatorBoat.gameObject.activeSelf)
                AnimatorBoat.gameObject.SetActive(true);
            if(AnimatorRollerBlade.gameObject.activeSelf)
                AnimatorRollerBlade.gameObject.SetActive(false);
            if(AnimatorMagnet.gameObject.activeSelf)
                AnimatorMagnet.gameObject.SetActive(false);
            if(AnimatorExtraSpeed.gameObject.activeSelf)
                AnimatorExtraSpeed.gameObject.SetActive(false);
            if(AnimatorDoubleJump.gameObject.activeSelf)
                AnimatorDoubleJump.gameObject.SetActive(false);
            if(AnimatorShieldd.gameObject.activeSelf)
                AnimatorShieldd.gameObject.SetActive(false);
            if(AnimatorClothes.gameObject.activeSelf)
                AnimatorClothes.gameObject.SetActive(false);
            if(DisableTheAfterDoubleJump.gameObject.activeSelf)
                DisableTheAfterDoubleJump.gameObject.SetActive(false);
            if(AnimatorWalking.gameObject.activeSelf)
                AnimatorWalking.gameObject.SetActive(false);
        }

    }
      
    /// <summary>
    /// Empty body; calling it has no effect.
    /// </summary>
    public void CheckForAnimation()
    {

    }
}
