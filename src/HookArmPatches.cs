/*
 * Lets a thrown hook stick to level geometry by running before each HookArm physics step. It acts
 * only while the hook is still flying and nothing is caught. An enemy sphere-cast over this step's
 * travel distance returns early, leaving enemy catches to the original FixedUpdate. Otherwise, a
 * ray hit on the environment mask fills the caught fields and switches the state to Pulling. It
 * then starts the pull animation, hand pose and sounds. The prefix returns void, so the original
 * FixedUpdate still runs afterward and sees the new state.
 */
using HarmonyLib;
using UnityEngine;

namespace WallGrappleMod
{
    [HarmonyPatch(typeof(HookArm))]
    public class HookArmPatches
    {
        [HarmonyPatch("FixedUpdate")]
        [HarmonyPrefix]
        static void FixedUpdatePrefix(
            HookArm __instance,
            ref HookState ___state,
            ref Vector3 ___hookPoint,
            Vector3 ___throwDirection,
            LayerMask ___enviroMask,
            LayerMask ___enemyMask,
            ref Transform ___caughtTransform,
            ref Vector3 ___caughtPoint,
            ref Collider ___caughtCollider,
            ref bool ___lightTarget,
            Animator ___anim,
            AudioSource ___aud,
            GameObject ___hitSound,
            GameObject ___pullSound,
            GameObject ___wooshSound,
            ref GameObject ___currentWoosh,
            AudioClip ___pullLoop)
        {
            if (___state != HookState.Throwing || ___caughtTransform != null)
                return;

            // Distance the hook covers this step at 250 units per second; with a 0.02 s fixed step
            // this is 5 units.
            float moveDistance = 250f * Time.fixedDeltaTime;

            RaycastHit enemyHit;
            if (Physics.SphereCast(___hookPoint, 0.35f, ___throwDirection, out enemyHit, moveDistance, ___enemyMask, QueryTriggerInteraction.Ignore))
                return;

            RaycastHit wallHit;
            if (Physics.Raycast(___hookPoint, ___throwDirection, out wallHit, moveDistance, ___enviroMask, QueryTriggerInteraction.Ignore))
            {
                ___caughtTransform = wallHit.transform;
                ___caughtCollider = wallHit.collider;

                Vector3 worldPoint = wallHit.point + wallHit.normal * 0.05f;
                // The point sits 0.05 units off the surface along its normal. The offset is taken
                // only from the transform's position, with no rotation or scale applied.
                ___caughtPoint = worldPoint - wallHit.transform.position;
                ___hookPoint = worldPoint;
                ___lightTarget = false;

                ___state = HookState.Pulling;

                if (___anim != null)
                    ___anim.Play("Pull", -1, 0f);

                if (__instance.hand != null)
                    __instance.hand.transform.localPosition = new Vector3(-0.015f, 0.071f, 0.04f);

                if (___hitSound != null)
                    GameObject.Instantiate(___hitSound);

                if (___wooshSound != null)
                    ___currentWoosh = GameObject.Instantiate(___wooshSound);

                if (___pullSound != null)
                    GameObject.Instantiate(___pullSound);

                if (___aud != null && ___pullLoop != null)
                {
                    ___aud.clip = ___pullLoop;
                    ___aud.SetPitch(Random.Range(0.9f, 1.1f));
                    ___aud.panStereo = -0.5f;
                    ___aud.Play(true);
                }
            }
        }
    }
}
