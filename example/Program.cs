// Plays the Unity engine's part for the scripts in src/: builds each scene's objects in code, runs
// frames of 1/60 s on the input lines and prints after each line what the screen would show.
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;

var started = new HashSet<MonoBehaviour>();
var scene = "";
SceneManager.LoadScene("Intro");
string line;
while (!Application.quit && (line = Console.ReadLine()) != null)
{
    int frames = 1;
    Input.held = new();
    foreach (var word in line.Split(' ', StringSplitOptions.RemoveEmptyEntries))
        if (int.TryParse(word, out var count))
            frames = count;
        else if (Scripts().Count(s => Call(s, word, BindingFlags.DeclaredOnly)) == 0)
            Input.held.Add(word);
    for (int frame = 0; frame < frames && !Application.quit; frame++)
    {
        if (SceneManager.loading != null)
        {
            scene = SceneManager.loading;
            SceneManager.loading = null;
            GameObject.scene.Clear();
            MonoBehaviour.invokes.Clear();
            Load(scene);
        }
        Input.down = frame == 0 ? Input.held : new();
        Time.deltaTime = Time.timeScale / 60;
        var scripts = Scripts();
        foreach (var script in scripts.Where(started.Add))
            Call(script, "Start");
        scripts.ForEach(s => Call(s, "Update"));
        scripts.ForEach(s => Call(s, "LateUpdate"));
        Time.time += Time.deltaTime;
        foreach (var invoke in MonoBehaviour.invokes.Where(i => i.time <= Time.time).ToList())
        {
            MonoBehaviour.invokes.Remove(invoke);
            Call(invoke.script, invoke.method);
        }
    }
    var shown = GameObject.scene.Where(o => o.activeSelf).Select(o =>
        $"{o.name} {o.transform.position} {MathF.Round((o.transform.eulerAngles.y % 360 + 360) % 360)} {o.GetComponent<Animator>()?.state}".TrimEnd());
    Console.WriteLine(string.Join(" | ", shown.Prepend($"{scene} timeScale {Time.timeScale} cursor {Cursor.visible} {Cursor.lockState}")));
}

List<MonoBehaviour> Scripts() =>
    GameObject.scene.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();

// Calls the script's method of that name, if it has one; a public one only where flags has no NonPublic.
bool Call(object script, string method, BindingFlags flags = BindingFlags.NonPublic)
{
    var called = script.GetType().GetMethod(method, flags | BindingFlags.Public | BindingFlags.Instance);
    called?.Invoke(script, null);
    return called != null;
}

// The scenes as their files would hold them.
void Load(string scene)
{
    if (scene == "Intro")
        new GameObject("Intro").AddComponent<Intro>();
    if (scene == "Main_Menu")
        Panels(new GameObject("MainMenu").AddComponent<MainMenu>(), "panelMenu", "panelInfo", "panelDifficulty", "panelOptions");
    if (scene == "Game_Level")
    {
        var player = new GameObject("Player") { tag = "Player" };
        player.AddComponent<Animator>();
        player.AddComponent<CharacterController>();
        player.AddComponent<PlayerStatistic>();
        player.AddComponent<PlayerController>();
        new GameObject("Main Camera").AddComponent<FolowCamera>().transform.position = new Vector3(0, 10, -10);
        Panels(new GameObject("GameMenu").AddComponent<GameMenu>(), "panelPlayer", "panelGameMenu", "panelOptions");
    }
}

// Puts a new object for each panel into the script's [SerializeField] field of that name, as scene loading does.
void Panels(MonoBehaviour script, params string[] names)
{
    foreach (var name in names)
        script.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(script, new GameObject(name));
}
