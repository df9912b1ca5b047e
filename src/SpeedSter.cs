/*
 * Chases the assigned target: each frame it turns partway toward it, steps forward, and steps
 * further during a recurring burst.
 */
using UnityEngine;

public class SpeedSter : MonoBehaviour
{
    // 追いかける対象
    public Transform target;

    float TimeCount;

    // 追いかける速度
    float speed = 0.01f;

    int REMAINDER = 10;

    float QUADSPEED = 4f;

    // Use this for initialization
    void Start()
    {
    }
    // Update is called once per frame
    void Update()
    {
        TimeCount += Time.deltaTime;

        GroundMotherMove();
    }
    void GroundMotherMove()
    {
        // 追いかける対象の方向に回転する
        transform.rotation = Quaternion.Slerp(
            transform.rotation,
            Quaternion.LookRotation(target.position - transform.position), 0.3f);

        // 追いかける対象に向かって移動する
        transform.position += transform.forward * speed;

        // The burst covers whole seconds that are multiples of ten, e.g. TimeCount 10 to 10.99,
        // moving 0.05 per frame instead of 0.01.
        if ((int)TimeCount % REMAINDER == 0)
        {
            transform.position += transform.forward * speed * QUADSPEED;
        }
    }
}
