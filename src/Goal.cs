using UnityEngine;


/// <summary>
/// Any collider entering this trigger loads the Result scene.
/// </summary>
public class Goal : MonoBehaviour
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
        CallScene.CallResult();
    }
}
