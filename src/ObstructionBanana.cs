/*
 * Launches the player with an impulse of forward times power plus 20 up, turns this collider into
 * a trigger, plays the clip and lowers the shared score by one.
 */
using UnityEngine;

[RequireComponent(typeof(CapsuleCollider))]
public class ObstructionBanana : ObstructionBase
{
    Rigidbody rbd;
    public Transform PlayerTra;
    public float power=1;
    public override void ObstrucionEffect(GameObject player)
    {
        PlayerTra = player.gameObject.transform;
        GetComponent<CapsuleCollider>().isTrigger = true;
        rbd = player.gameObject.GetComponent<Rigidbody>();
        rbd.AddForce(PlayerTra.forward * power + PlayerTra.up* 20, ForceMode.Impulse);
        PlaySE();
        StaticValue.iScore--;
        Debug.Log(StaticValue.iScore);
    }
}
