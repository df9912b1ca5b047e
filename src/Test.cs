using UnityEngine;

/// <summary>
/// Resets the score to 0, and Space starts MainLearn.
/// </summary>
public class Test : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        StaticValue.iScore = 0;
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Space))
        {
            CallScene.CallMainLearn();
        }
    }
}
