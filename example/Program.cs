// The start: a console host that plays the engine's part for the game on the stand-in engine.
// It builds each scene the game loads and starts with Title. Each line of standard input is one
// frame, or N frames where it holds a number N; space, m and n press that key on the line's first
// frame, and up, down, left and right hold the Vertical or Horizontal axis for its frames.
// After each line it writes the scene, the score, each Text and where the player is.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

var texts = new List<Text>();

Scene("Title", () =>
{
    Make("Title", 0, typeof(Test));
    Make("PressSpace", 0, typeof(Image), typeof(Tenmetu));
    Make("Logo", 0, typeof(PlayerMove)).GetComponent<PlayerMove>().RotateSpeed = 90;
});
Scene("MainLearn", () =>
{
    GameObject cube = Make("Cube", 0.05f, typeof(Rigidbody), typeof(CapsuleCollider), typeof(Player), typeof(LeanPlayer), typeof(KnowledgeParent));
    Player player = cube.GetComponent<Player>();
    player.goOldWomanSetPosition = new GameObject("OldWomanSetPosition");
    player.goOldWomanSetPosition.transform.parent = cube.transform;
    Make("Knowledge", 2.5f, typeof(Rigidbody), typeof(CapsuleCollider), typeof(Knowledge)).tag = Constants.TAG_KNOWLEDGE;
    Make("Knowledge", 4.5f, typeof(Rigidbody), typeof(CapsuleCollider), typeof(Knowledge)).tag = Constants.TAG_KNOWLEDGE;
    Sound(Make("People", 7.5f, typeof(ObstructionPeople), typeof(AudioSource)));
    Sound(Make("Banana", 10.5f, typeof(ObstructionBanana), typeof(AudioSource)));
    Make("Counter", 15.5f, typeof(CapsuleCollider), typeof(Counter)).GetComponent<Collider>().isTrigger = true;
    Make("Goal", 16.7f, typeof(CapsuleCollider), typeof(Goal)).GetComponent<Collider>().isTrigger = true;
    Make("GroundMother", -5, typeof(GroundMother));
    Make("SpeedSter", -6, typeof(SpeedSter)).GetComponent<SpeedSter>().target = cube.transform;
    Make("GameObject", 0, typeof(IntelliList), typeof(St));
    GameObject manager = Make("GameManager", 0, typeof(GameManagerMain));
    manager.GetComponent<GameManagerMain>().textTimeCount = Show(manager);
});
Scene("Result", () =>
{
    Show(new GameObject("Score"));
    Make("Result", 0, typeof(Result));
});
Scene("GameOver", () => Make("GameOver", 0, typeof(MoveTitleScene)));

Engine.LoadScene("Title");
string line;
while ((line = Console.ReadLine()) != null)
{
    string[] words = line.ToLower().Split(' ', StringSplitOptions.RemoveEmptyEntries);
    int frames = words.Select(w => int.TryParse(w, out int n) ? n : 0).FirstOrDefault(n => n > 0, 1);
    Engine.axes["Vertical"] = words.Contains("up") ? 1 : words.Contains("down") ? -1 : 0;
    Engine.axes["Horizontal"] = words.Contains("right") ? 1 : words.Contains("left") ? -1 : 0;
    KeyCode[] keys = new[] { KeyCode.Space, KeyCode.M, KeyCode.N }.Where(k => words.Contains(k.ToString().ToLower())).ToArray();
    for (int i = 0; i < frames; i++) Engine.Frame(0.02f, i == 0 ? keys : new KeyCode[0]);
    Console.WriteLine($"[{Engine.scene}] score {StaticValue.iScore} {string.Join(" ", texts.Select(t => "\"" + t.text + "\""))} player {GameObject.Find("Cube")?.transform.position}");
}

void Scene(string name, Action build) => Engine.scenes[name] = () => { texts.Clear(); build(); };

GameObject Make(string name, float z, params Type[] components)
{
    var o = new GameObject(name);
    o.transform.position = new Vector3(0, 0, z);
    foreach (Type t in components) o.AddComponent(t);
    return o;
}

Text Show(GameObject o)
{
    Text text = o.AddComponent<Text>();
    texts.Add(text);
    return text;
}

void Sound(GameObject o) => o.GetComponent<AudioSource>().clip = new AudioClip { name = o.name };
