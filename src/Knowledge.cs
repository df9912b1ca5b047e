using UnityEngine;


/// <summary>
/// Marks this Rigidbody so it never goes to sleep.
/// </summary>
public class Knowledge : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // With a negative sleep threshold the body keeps simulating even when it is nearly at
        // rest.
        transform.GetComponent<Rigidbody>().sleepThreshold=-1f;
    }

    // Update is called once per frame
    void Update()
    {
    }
}
