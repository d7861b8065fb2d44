// Stand-in for the game: only the classes the plug-in patches.
using UnityEngine;

/// <summary>
/// Game classes whose Start and SetItemSales bodies are empty, unlike the game's.
/// </summary>
public class SprayPaintItem : MonoBehaviour
{
    public bool isWeedKillerSprayBottle;
    private float sprayCanTank = 1f;
    public float weedSize = 1f;

    public void Start() { }

    public void ResizeMatrix(float shrinkSpeed, bool shrink) => weedSize += shrink ? -shrinkSpeed : shrinkSpeed;
}

public class Item
{
    public string itemName;
    public int creditsWorth;
}

public class Terminal : MonoBehaviour
{
    public Item[] buyableItemsList;

    public void SetItemSales() { }
}

public class StartOfRound : MonoBehaviour
{
    public void Start() { }
}
