// What the Level1 scene holds, built as Unity builds it from the scene file, with the fields that
// the Inspector sets. The example plays it; the tests build on it.
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Everything is created and wired in the constructor before UnityHost runs any frame, so each
/// component's Start later finds its fields already set.
/// </summary>
public class Level1
{
    /// <summary>
    /// The initializer runs before the constructor body, so Buggy exists when the components below
    /// are added to it.
    /// </summary>
    public readonly GameObject Buggy = new GameObject("Buggy") { tag = "Player" };
    public readonly TAS1 Timer;
    public readonly GameOver Over;
    public readonly COLB1 Box;
    public readonly FinishLine1 Finish;
    public readonly RMenu1 Menu;

    public Level1()
    {
        // The game-over panel and the reward menu share this one ads object through their govideo
        // fields.
        var ads = new GameObject("Ads").AddComponent<GoogleMobileAdsDemoScript1>();
        Timer = Buggy.AddComponent<TAS1>();
        Buggy.AddComponent<RCCCarCameraConfig>();
        Buggy.AddComponent<Renderer>().material = new Material { name = "BuggyPaint" };
        // No physics runs here, so positions never cause a collision; only UnityHost.Collide
        // delivers one.
        Buggy.transform.position = new Vector3(0, 0, 5);

        Over = new GameObject("GameOver").AddComponent<GameOver>();
        // Hidden objects start inactive, so the host calls no Start or Update on anything they
        // hold until SetActive(true).
        Over.gameOverPanel = Hidden("GameOverPanel");
        Over.restartButton = new GameObject("RestartButton");
        Over.mmButton = new GameObject("MainMenuButton");
        Over.govideo = ads;
        Timer.scoreText = NewText("ScoreText");
        Timer.RT = NewText("TimeText");
        Timer.over = Over;

        Box = new GameObject("Box").AddComponent<COLB1>();
        Box.transform.position = new Vector3(0, 0, 30);
        // Prefab takes these out of the scene list, so they are never run or found by tag, only
        // copied.
        Box.remains1 = UnityHost.Prefab("BoxRemains");
        Box.Diamond1 = UnityHost.Prefab("Diamond");

        Menu = new GameObject("RewardMenu").AddComponent<RMenu1>();
        Menu.rewardPanel = new GameObject("RewardPanel");
        Menu.restartButton = new GameObject("RestartButton");
        Menu.mmButton = new GameObject("MainMenuButton");
        Menu.exitButton = new GameObject("NextButton");
        Menu.Star1 = Hidden("Star1");
        Menu.Star2 = Hidden("Star2");
        Menu.Star3 = Hidden("Star3");
        Menu.sc = Timer;
        Menu.scoreText = NewText("RewardScoreText");
        Menu.ani = new GameObject("StarAnimation").AddComponent<Animation>();
        Menu.govideo = ads;

        Finish = new GameObject("FinishLine").AddComponent<FinishLine1>();
        Finish.transform.position = new Vector3(0, 0, 100);
        Finish.reward = Menu;
        Wreck(Finish);
    }

    /// <summary>Gives a finish or crash line its nine wreck-piece prefabs and its particle prefab.</summary>
    public static void Wreck(MonoBehaviour line)
    {
        // Each name must match a public instance field of the runtime type of line, or GetField
        // returns null and SetValue throws.
        foreach (string piece in new[] { "RearLeftHolder", "RearLeftRot", "RearRightHolder", "RearRightRot", "CarBody",
                                         "LB_Wheel", "LF_Wheel", "RB_Wheel", "RF_Wheel" })
            line.GetType().GetField(piece).SetValue(line, UnityHost.Prefab(piece));
        // The field receives the ParticleSystem component, not the GameObject that holds it.
        line.GetType().GetField("particlePrefab").SetValue(line, UnityHost.Prefab("Explosion").AddComponent<ParticleSystem>());
    }

    public static GameObject Hidden(string name)
    {
        var go = new GameObject(name);
        go.SetActive(false);
        return go;
    }

    /// <summary>
    /// The Text's text stays null until a script sets it.
    /// </summary>
    public static Text NewText(string name) => new GameObject(name).AddComponent<Text>();
}
