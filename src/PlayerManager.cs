/*
 * Spawns one gun from the level's player prefab under this object, either at Start unless no level
 * was chosen or on request, and destroys the last gun spawned on request.
 */
using UnityEngine;

public class PlayerManager : MonoBehaviour
{
    GameObject playerGun;
    public static PlayerManager Instance;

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
        setPlayerGun(GameController.Instance.level.player);
    }

    public void setPlayerGun(Player player)
    {
        playerGun = Instantiate(Resources.Load("Prefab/Player/" + player.type) as GameObject);
        playerGun.transform.parent = this.transform;
    }

    public void PlayerDestory()
    {
        if (playerGun != null)
        {
            Destroy(playerGun);
        }
    }
}
