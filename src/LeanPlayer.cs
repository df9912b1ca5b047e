/*
 * Turns the rigidbody around the world up axis from horizontal input: each frame adds angular
 * acceleration of input times pi times ten, so full right input gives about 31.4.
 */
using UnityEngine;

public class LeanPlayer : MonoBehaviour
{
    private float RotateSpeed;
    public Transform PlayerRotate;
    private float DeltaTime;
    private Rigidbody rig;
    private int MULTIPLIED_NUM = 10;

    void Start()
    {
        DeltaTime = Time.deltaTime;
        rig = transform.GetComponent<Rigidbody>();
    }

    void Update()
    {
        this.PlayerMove(Input.GetAxis("Horizontal"));
    }
    void PlayerMove(float Hor)
    {
        rig.AddTorque(Hor * Vector3.up * Mathf.PI * MULTIPLIED_NUM, ForceMode.Acceleration);
    }

}
