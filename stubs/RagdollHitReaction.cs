// Stand-in for the MLSpace ragdoll asset's RagdollHitReaction, which can't be had here: the body
// goes from the Animator to the ragdoll, so the Animator is switched off.
using UnityEngine;

namespace MLSpace
{
    public class RagdollHitReaction : MonoBehaviour
    {
        public void doRagdoll(RaycastHit hit, Vector3 force)
        {
            GetComponent<Animator>().enabled = false;
            Debug.Log(name + " falls as a ragdoll");
        }
    }
}
