/*
 * When a tagged knowledge object collides, it becomes a child so it moves with this object.
 */
using UnityEngine;

public class KnowledgeParent : MonoBehaviour
{
    void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.tag==Constants.TAG_KNOWLEDGE)
        {
            collision.gameObject.transform.parent = gameObject.transform;
            Debug.Log("aaa");
        }
    }
}
