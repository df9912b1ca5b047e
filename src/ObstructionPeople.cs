/*
 * On the first hit only, lowers the player's vertical speed by one, stacks this object on the
 * player's carry point, plays the clip and takes two points.
 */
using UnityEngine;

[RequireComponent(typeof(CapsuleCollider))]
public class ObstructionPeople : ObstructionBase
{
    public override void ObstrucionEffect(GameObject player)
    {
        if (bDoOnce)
        {
            player.GetComponent<Player>().fVerticalMoveSpeed--;

            int iNumberOfHitPeople = player.GetComponent<Player>().iNumberOfHitPeople;

            this.transform.parent = player.GetComponent<Player>().goOldWomanSetPosition.transform;
            // Each earlier hit moves the slot up and back, e.g. count 2 gives (0, 0.5, -0.8).
            this.transform.localPosition = new Vector3(0, 0.1f + 0.2f * iNumberOfHitPeople, -0.2f - 0.3f * iNumberOfHitPeople);

            player.GetComponent<Player>().iNumberOfHitPeople++;
            bDoOnce = false;
            PlaySE();
            TakeOffPoints(2);
        }
    }
}
