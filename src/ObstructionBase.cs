/*
 * Base for obstacles that act on the player: subclasses override the effect method, play the
 * attached AudioSource clip, and subtract points from the shared score, while bDoOnce guards
 * one-time effects.
 */
using UnityEngine;

public abstract class ObstructionBase : MonoBehaviour
{
    public bool bDoOnce = true;

    public virtual void ObstrucionEffect(GameObject player)
    {
        if (bDoOnce)
        {
            Debug.Log("継承してつかってね");
            bDoOnce = false;
        }
    }
    protected void PlaySE()
    {
        AudioSource audioSource = GetComponent<AudioSource>();
        audioSource.PlayOneShot(audioSource.clip);
    }
    protected void TakeOffPoints(int point)
    {
        StaticValue.iScore -= point;
        Debug.Log(StaticValue.iScore);
    }
}
