using UnityEngine;


/// <summary>
/// Counts Knowledge objects inside this trigger by adding on entry and subtracting on exit.
/// </summary>
public class Counter : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    void OnTriggerEnter(Collider other)
    {
        if (other.tag == Constants.TAG_KNOWLEDGE)
        {
            StaticValue.iScore++;
            Debug.Log(StaticValue.iScore);
        }

    }
    void OnTriggerExit(Collider other)
    {
        if (other.tag == Constants.TAG_KNOWLEDGE)
        {
            // Leaving undoes the point from entry, so an object that passes straight through adds
            // nothing.
            StaticValue.iScore--;
            Debug.Log(StaticValue.iScore);
        }

    }
}
