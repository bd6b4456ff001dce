// The Unity editor's and player's part: builds the scenes and plays typed commands.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;

Scenes.Play();
Console.Write(Scenes.Screen());
// Each command is run and then the screen is printed again. The loop ends when input runs out or
// when Application.Quit has set Player.quit.
for (string line; !Player.quit && (line = Console.ReadLine()) != null; Console.Write(Scenes.Screen())) Scenes.Run(line);

public static class Scenes
{
    public static void Play()
    {
        Player.scenes["Start"] = () => new GameObject("Splash", new LoadScene());
        Player.scenes["Game"] = Game;
        SceneManager.LoadScene("Start");
        // One Step right away runs the Start methods of the splash scene before the first screen
        // is printed.
        Player.Step();
    }

    static GameObject Trash(string kind)
    {
        var piece = new GameObject(kind, new Rigidbody2D(), new Collider2D(), new DragDrop()) { tag = kind };
        // The piece is taken back out of Player.objects, so Step never moves it and neither Screen
        // nor Find ever sees it. It lives only in TrashThrow's fields as an original for
        // Object.Instantiate, whose copies add themselves back to the list.
        Player.objects.Remove(piece);
        return piece;
    }

    static void Game()
    {
        var dialogue = new Dialogue
        {
            characterName = new(), characterText = new(), animator = new(), displayName = "Robin",
            sentences = ["Hi! I throw trash.", "Sort it into the bins."]
        };
        // The object is built from the very instances held by the dialogue's fields, so the
        // Dialogue component and the object share its text, name and animator components.
        new GameObject("Dialogue", dialogue.characterName, dialogue.characterText, dialogue.animator, dialogue);
        new GameObject("Arm", new TrashThrow
        {
            trash_paper = Trash("Paper"), trash_bio = Trash("Bio"), trash_glass = Trash("Glass"), trash_plastic = Trash("Plastic")
        }) { transform = { position = new(8, 4) } };
        // Both the game-over canvas and the exit canvas below start inactive, so Find and Screen
        // skip them until SetActive(true).
        var lives = new LifeCounter
        {
            life1 = new("Life1"), life2 = new("Life2"), life3 = new("Life3"), life4 = new("Life4"), life5 = new("Life5"),
            gameOverCanvas = new("GameOver", new Reload()) { activeSelf = false }
        };
        new GameObject("Lives", lives);
        string[] kinds = { "Paper", "Bio", "Glass", "Plastic" };
        for (int i = 0; i < 4; i++)
            new GameObject(kinds[i] + "Bin", new Collider2D { size = new(3, 3) }, new Trashcan { lifeCounter = lives })
            {
                // The bins sit at x = -6, -2, 2 and 6 with y = -4, each with a 3 by 3 collider.
                // Each bin's tag equals a trash kind, which lets a piece's tag plus "Bin" name its
                // matching bin.
                tag = kinds[i], transform = { position = new(4 * i - 6, -4) }
            };
        new GameObject("Exit", new ExitManager { exitCanvas = new("ExitCanvas", new Reload()) { activeSelf = false } });
    }

    // A typed command, then a frame ("wait": the frames of that much game time).
    public static void Run(string line)
    {
        var word = line.Split(' ');
        if (word[0] == "wait")
            for (float t = Player.frame; t < float.Parse(word[1]); t += Player.frame) Player.Step();
        // The key lasts for exactly one frame, because Step clears Input.key at its end.
        if (word[0] == "key") Input.key = Enum.Parse<KeyCode>(word[1]);
        if (word[0] == "mouse")
        {
            Input.mousePosition = new(float.Parse(word[1]), float.Parse(word[2]));
            // Any fourth word other than "down" counts as released.
            Input.mouseButton = word[3] == "down";
        }
        // If no active object has that name, nothing is sent, but the frame still advances.
        if (word[0] == "click") GameObject.Find(word[1])?.SendMessage(word[2]);
        Player.Step();
    }

    /// <summary>
    /// Prints one line for each active object: its name, tag and position, followed by whatever its
    /// components' ToString gives.
    /// </summary>
    public static string Screen() => string.Concat(Player.objects.Where(o => o.activeSelf)
        .Select(o => $"{o.name} {o.tag} {o.transform.position}{string.Concat<Component>(o.components)}\n"));
}
