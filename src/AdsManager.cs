/*
 * Keeps the last awakened instance in a static field and shows an ad when asked.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class AdsManager : MonoBehaviour
{
    public static AdsManager Instance;

    private void Awake()
    {
        Instance = this;
    }

    public void showAds()
    {
        Advertisement.Show();
    }
}
