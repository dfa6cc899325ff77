/*
 * Builds the level's targets as copies of its prefab under this object, keyed by instance ID, and
 * destroys them all on request. Start builds them for the chosen level unless none was chosen.
 * setPool replaces the dictionary without destroying anything, so changeLevel clears the pool
 * first.
 */
using System.Collections.Generic;
using UnityEngine;

public class TargetManger : MonoBehaviour
{
    Dictionary<int, GameObject> targetPool;
    public static TargetManger Instance;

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
        setPool(GameController.Instance.level.target);
    }

    public void setPool(Target target)
    {
        targetPool = new Dictionary<int, GameObject>();
        // size is the copy count: level 1's size 8 gives eight targets.
        for (int i = 0; i < target.size; i++)
        {
            GameObject targetObject = Instantiate(Resources.Load("Prefab/Target/" + target.type) as GameObject);
            targetObject.transform.parent = this.transform;
            targetPool.Add(targetObject.GetInstanceID(), targetObject);
        }
    }

    public void clearPool()
    {
        if (targetPool != null)
        {
            foreach (GameObject targetObject in targetPool.Values)
            {
                Destroy(targetObject);
            }
            targetPool.Clear();
        }
    }
}
