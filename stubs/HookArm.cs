// Stand-in for the game's whip arm; Harmony finds the patch's fields by name.
using UnityEngine;

public enum HookState
{
    Ready,
    Throwing,
    Pulling
}

public class HookArm : MonoBehaviour
{
    public GameObject hand, hitSound, pullSound, wooshSound, currentWoosh;
    public HookState state;
    public Vector3 hookPoint, throwDirection, caughtPoint;
    public LayerMask enviroMask, enemyMask;
    public Transform caughtTransform;
    public Collider caughtCollider;
    public bool lightTarget;
    public Animator anim;
    public AudioSource aud;
    public AudioClip pullLoop;

    // The hook flies on while thrown.
    public void FixedUpdate()
    {
        if (state == HookState.Throwing)
            hookPoint += throwDirection * (250f * Time.fixedDeltaTime);
    }
}

public static class AudioSourceExtensions
{
    public static void SetPitch(this AudioSource source, float pitch)
    {
        source.pitch = pitch;
    }

    public static void Play(this AudioSource source, bool tracked)
    {
    }
}
