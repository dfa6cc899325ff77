/*
 * Spins its hurdle back and forth about the Y axis without end and destroys itself when the
 * HurdelDestroy event fires; it listens for that event only while enabled.
 */
using UnityEngine;
using DG.Tweening;

public class HurdelMover : MonoBehaviour
{
    [HideInInspector]
    public float speed = 10;
    [HideInInspector]
    public float agnle = 720;
    public void OnEnable()
    {
        EventManager.StartListening("HurdelDestroy", HurdelDestroy);
    }
    private void OnDisable()
    {
        EventManager.StopListening("HurdelDestroy", HurdelDestroy);
    }
    private void HurdelDestroy()
    {
        EventManager.StopListening("HurdelDestroy", HurdelDestroy);
        Destroy(this.gameObject);
    }
    // Start is called before the first frame update
    void Start()
    {
        // Start runs after Instantiate returns, so the speed and agnle set by the manager are
        // already in place; speed is the tween duration in seconds.
        this.transform.localPosition = new Vector3(0, 0, 0);
        transform.DORotate(new Vector3(0, agnle, 0), speed, RotateMode.FastBeyond360)
    .SetLoops(-1, LoopType.Yoyo);
    }

    // Update is called once per frame
    void Update()
    {

    }
}
