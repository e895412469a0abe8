/*
 * Mounts and dismounts the player on this horse. Mounting hides the Player-tagged object, flags
 * the player manager as riding and hands input to this horse's CharController. It also shows the
 * rider model for the player's gender, points the orbit camera at the CameraFocus child and
 * renames the horse ACTIVE_HORSE. Dismounting reverses these steps and places the player model one
 * unit along x from the Player-tagged object. IsCurrentlyRiding guards both methods, so a repeated
 * call does nothing.
 */
using UnityEngine;

public class HorseRideInteract : MonoBehaviour
{
    public GameObject MaleCharObject;
    public GameObject FemaleCharObject;

    private bool IsCurrentlyRiding;

    public void TryGetOnHorse()
    {
        if(!IsCurrentlyRiding)
        {
            IsCurrentlyRiding = true;

            GameObject.Find("_PlayerManager").GetComponent<Player>().IsRidingHorse = true;

            GameObject.FindWithTag("Player").SetActive(false);
            GetComponent<CharController>().IsHorsePlayerInput = true;

            if(PlayerFunctions.GetPlayerGender() == "male")
            {
                MaleCharObject.SetActive(true);               
            }
            else
            {
                FemaleCharObject.SetActive(true);
            }

            // The CameraFocus child must exist, or the camera receives a null target.
            Camera.main.GetComponent<OrbitCamera>().SetTarget(transform.Find("CameraFocus"));

            GetComponent<InworldItem>().DeactivateHighlighted();

            GameObject.Find("HorseTamingProgress").GetComponent<HorseDisplayBar>().ShowDisplay(GetComponent<HorseStatController>().TamingValue);

            transform.name = "ACTIVE_HORSE";
        }
    }

    public void TryGetOffHorse()
    {
        if (IsCurrentlyRiding)
        {
            IsCurrentlyRiding = false;

            transform.name = "Horse";
            // The position is read before the Player-tagged object is deactivated below, since
            // GameObject.FindWithTag only finds active objects.
            Vector3 playerPos = GameObject.FindWithTag("Player").transform.position;
            // For example, a rider at x 10 is set down at x 11, beside the horse.
            playerPos.x++;

            GameObject.FindWithTag("Player").SetActive(false);
            GameObject.Find("_PlayerManager").GetComponent<Player>().IsRidingHorse = false;
            GetComponent<CharController>().IsHorsePlayerInput = false;

            if (PlayerFunctions.GetPlayerGender() == "male")
            {
                GameObject.Find("_PlayerManager").GetComponent<Player>().MaleCharacterObject.SetActive(true);
                GameObject.Find("_PlayerManager").GetComponent<Player>().MaleCharacterObject.transform.position = playerPos;
            }
            else
            {
                GameObject.Find("_PlayerManager").GetComponent<Player>().FemaleCharacterObject.SetActive(true);
                GameObject.Find("_PlayerManager").GetComponent<Player>().FemaleCharacterObject.transform.position = playerPos;
            }

            // A null target makes the camera look for the Player-tagged object again.
            Camera.main.GetComponent<OrbitCamera>().SetTarget(null);

            GameObject.Find("HorseTamingProgress").GetComponent<HorseDisplayBar>().HideDisplay();
            
        }
    }
}
