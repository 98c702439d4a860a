using UnityEngine;

// The main camera: it follows its target smoothly from behind and above.
public class CamSmoothFollow : BMBSingleton<CamSmoothFollow>
{
    public Transform target;
    public float distance = 10f;
    public float height = 5f;
    public float damping = 3f;

    void LateUpdate()
    {
        if (!target) return;

        Vector3 wanted = target.position - target.forward * distance + Vector3.up * height;
        transform.position = Vector3.Lerp(transform.position, wanted, damping * Time.deltaTime);
        transform.LookAt(target.position);
    }
}
