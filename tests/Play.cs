using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts play's scenes afresh and plays them through play's own commands.
/// </summary>
public static class Play
{
    public static void Boot(int scene)
    {
        // The scripts' static flags live as long as the process, which here outlives one game.
        PauseMenuScript.GameIsPaused = false;
        PauseMenuScript2.GameIsPaused = false;
        UnityEngine.Random.InitState(1);
        Scenes.Register();
        PlayerLoop.Boot(scene);
    }

    public static void Run(string command)
    {
        Program.Run(command);
    }

    public static string Scene
    {
        get { return SceneManager.activeSceneName; }
    }

    public static string Text(string name)
    {
        return GameObject.Find(name).GetComponent<TMPro.TextMeshProUGUI>().text;
    }

    public static GameObject[] Tagged(string tag)
    {
        return Object.FindObjectsOfType<Collider2D>().Where(c => c.CompareTag(tag)).Select(c => c.gameObject).ToArray();
    }

    /// <summary>
    /// Each frame places the player under the lowest object with that tag once it falls below y = 0, and else
    /// out of the way at x = 9, until the condition holds.
    /// </summary>
    public static void Follow(string tag, System.Func<bool> until)
    {
        Transform player = GameObject.Find("player").transform;
        for (int frame = 0; frame < 5000 && !until(); frame++)
        {
            GameObject lowest = Tagged(tag).Where(o => o.transform.position.y < 0f)
                .OrderBy(o => o.transform.position.y).FirstOrDefault();
            float x = lowest == null ? 9f : lowest.transform.position.x;
            player.position = new Vector3(x, player.position.y, 0f);
            Run("wait 1");
        }
        Assert.True(until());
    }
}
