// Stand-in for the Unity engine: rigid bodies, colliders and sound sources. Bodies keep the
// velocities that forces give them; the physics simulation itself is not rebuilt.
using System;

namespace UnityEngine;

public enum ForceMode { Impulse, Acceleration }

public class Rigidbody : Component
{
    public float mass = 1;
    public float sleepThreshold = 0.005f;
    public Vector3 velocity, angularVelocity;

    public void AddForce(Vector3 force, ForceMode mode) => velocity += Change(force, mode);
    public void AddTorque(Vector3 torque, ForceMode mode) => angularVelocity += Change(torque, mode);

    // An impulse is divided by the mass; an acceleration is taken over the frame time.
    Vector3 Change(Vector3 v, ForceMode mode) => mode == ForceMode.Impulse ? v * (1 / mass) : v * Time.deltaTime;
}

public class Collider : Component
{
    public bool isTrigger;
}

public class CapsuleCollider : Collider { }

public class Collision
{
    public readonly GameObject gameObject;
    internal Collision(GameObject gameObject) { this.gameObject = gameObject; }
}

public class AudioClip
{
    public string name;
}

// There is no sound device: a clip played is written to the console.
public class AudioSource : Component
{
    public AudioClip clip;
    public void PlayOneShot(AudioClip clip) => Console.WriteLine("♪ " + clip.name);
}
