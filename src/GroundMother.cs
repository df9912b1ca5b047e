using UnityEngine;

/// <summary>
/// Turns toward and steps toward the object named "Cube" every frame, so its speed depends on frame
/// rate.
/// </summary>
public class GroundMother : MonoBehaviour
{
    // 追いかける対象
    public Transform target;

    // 追いかける速度
    float speed = 0.01f;

    // Use this for initialization
    void Start()
    {
        // 追いかける対象を設定
        target = GameObject.Find("Cube").transform;
    }
    // Update is called once per frame
    void Update()
    {
            // 追いかける対象の方向に回転する
            transform.rotation = Quaternion.Slerp(
                transform.rotation,
                Quaternion.LookRotation(target.position - transform.position), 0.3f);
            // 追いかける対象に向かって移動する
            transform.position += transform.forward * speed;
    }
}
