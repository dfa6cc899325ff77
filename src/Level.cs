/// <summary>
/// Data for one level: prefab type names for hurdle, target and player, plus sizes and a hurdle
/// angle.
/// </summary>
public class Level
{
    public Hurdel hurdel;
    public Target target;
    public Player player;
}

public class Hurdel
{
    public string type;
    public int size;
    public float angel;
}

public class Target
{
    public string type;
    public int size;
}

public class Player
{
    public string type;
}
