using UnityEngine;

// Hands the body from animation to physics.
public class Ragdoll : MonoBehaviour {
    public void ActivateRagdoll()
    {
        GetComponent<Animator>().enabled = false;
        foreach (Rigidbody body in GetComponentsInChildren<Rigidbody>())
            body.isKinematic = false;
    }
}
