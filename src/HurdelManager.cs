/*
 * Builds the rotating hurdle objects for a level from a Resources prefab and keeps them in a
 * dictionary keyed by instance ID. Each hurdle gets its spin angle and speed from its index before
 * its own Start runs. Clearing empties the dictionary and raises the HurdelDestroy event, which
 * makes the hurdle objects destroy themselves.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class HurdelManager : MonoBehaviour
{

    Dictionary<int, GameObject> hurdelPool;
    public static HurdelManager Instance;
    [HideInInspector]
    public Transform lastTransfrom;
    Color color1;
    Color color2;
    Material material;
    [HideInInspector]
    GameObject hurdelObject;
    float angleFactor = 30.0f;
    private void Awake()
    {
        Instance = this;
    }

    private void Start()
    {
        if (GameController.Instance.level == null)
        {
            return;
        }
        setHurdelPool(GameController.Instance.level.hurdel);
    }

    public void setHurdelPool(Hurdel hurdel)
    {

        if (hurdel == null)
        {
            return;
        }
        // Replaces any earlier dictionary without destroying its objects; call clearHurdelPool
        // first to remove the old hurdles.
        hurdelPool = new Dictionary<int, GameObject>();
        for (int i = 0; i < hurdel.size; i++)
        {
            hurdelObject = Instantiate(Resources.Load("Prefab/Hurdel/" + hurdel.type) as GameObject);
            hurdelObject.SetActive(true);
            hurdelObject.transform.parent = this.transform;
            hurdelObject.transform.position = new Vector3(0, 0, 0);
            // Example with angel 30: index 0 gets 30 and speed 5, index 1 gets -90, and index 2
            // gets 70; odd indices keep the mover's default speed.
            if (i % 2 == 0)
            {
                angleFactor = hurdel.angel + i * 20;
                hurdelObject.GetComponent<HurdelMover>().speed = 5;
            }
            else
            {
                angleFactor = hurdel.angel* -(i + 2);
            }
            hurdelObject.GetComponent<HurdelMover>().agnle = angleFactor;
            hurdelPool.Add(hurdelObject.GetInstanceID(), hurdelObject);
        }
    }

    public void getPool()
    {
    }

    public void removeFromPool(GameObject hurdelObject)
    {
        if (hurdelPool != null)
        {
            hurdelPool.Remove(hurdelObject.GetInstanceID());
        }
    }

    public void clearHurdelPool()
    {
        if (hurdelPool != null)
        {
            hurdelPool.Clear();
            EventManager.TriggerEvent("HurdelDestroy");
        }
    }
}
