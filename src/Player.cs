using UnityEngine;

/// <summary>
/// Walks forward with the vertical axis and sets off each obstacle it runs into.
/// </summary>
public class Player : MonoBehaviour
{
    public float fVerticalMoveSpeed = 5;
    public int iNumberOfHitPeople;
    // Child where hit people are stacked.
    public GameObject goOldWomanSetPosition;

    void Update()
    {
        transform.position += transform.forward * Input.GetAxis("Vertical") * fVerticalMoveSpeed * Time.deltaTime;
    }
    void OnCollisionEnter(Collision collision)
    {
        ObstructionBase obstruction = collision.gameObject.GetComponent<ObstructionBase>();
        if (obstruction != null)
        {
            obstruction.ObstrucionEffect(gameObject);
        }
    }
}
