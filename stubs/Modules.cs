// Stand-ins for TextMeshPro, Unity's UI, scene management and Unity Ads.
namespace TMPro { public class TextMeshProUGUI { public string text; } }

namespace UnityEngine.UI { public class Slider { public float maxValue, value; } }

namespace UnityEngine.SceneManagement { public static class SceneManager { } }

namespace UnityEngine.Advertisements { public static class Advertisement { public static void Show() => Console.WriteLine("Advertisement.Show"); } }
