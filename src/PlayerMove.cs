using UnityEngine;

/// <summary>
/// Spins a transform about Y at RotateSpeed degrees per second while keeping X and Z at zero.
/// </summary>
public class PlayerMove : MonoBehaviour
{
    public float RotateSpeed;
    Transform PlayerRotate;
    float DeltaTime;
    // Start is called before the first frame update
    void Start()
    {
        // Records only the first frame's delta; Update uses the current one.
        DeltaTime = Time.deltaTime;
        PlayerRotate = transform;
    }

    // Update is called once per frame
    void Update()
    {
        PlayerRotate.eulerAngles = new Vector3(0, PlayerRotate.eulerAngles.y + RotateSpeed * Time.deltaTime, 0);
        
    }
}
