/*
 * Each xUnit test plays the game by feeding typed commands through Scenes.Run and then checks what
 * is shown. The constructor calls Scenes.Play before every test, which reloads the Start scene and
 * clears the objects and routines held in Player's static state. Helpers find the newest thrown
 * piece, click through the dialogue, and drag a piece onto its matching bin or a wrong one.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The game, played by typed commands.
public class GameTests
{
    public GameTests() => Scenes.Play();

    static bool Shown(string name) => GameObject.Find(name) != null;
    /// <summary>
    /// The thrown piece is the last object that has a DragDrop. The trash originals are not in
    /// Player.objects, so they never count.
    /// </summary>
    static GameObject Piece => Player.objects.LastOrDefault(o => o.GetComponent<DragDrop>() != null);

    static void Run(params string[] commands) => System.Array.ForEach(commands, Scenes.Run);

    /// <summary>
    /// The dialogue is passed after 2.1 s. Two clicks run through both sentences, after which the
    /// first test shows that a piece exists.
    /// </summary>
    static void Throw() => Run("wait 2.1", "click Dialogue NextSentence", "click Dialogue NextSentence");

    static void Drop(bool right)
    {
        var piece = Piece;
        var from = piece.transform.position;
        // A wrong drop sends a Bio piece to the GlassBin and every other kind to the BioBin.
        var to = GameObject.Find(right ? piece.tag + "Bin" : piece.tag == "Bio" ? "GlassBin" : "BioBin").transform.position;
        // The mouse is pressed on the piece and then moved to the bin while still held. One frame
        // later the piece must sit at the bin's position and still exist.
        Run($"mouse {from.x} {from.y} down", $"mouse {to.x} {to.y} down", "wait 0.02");
        Assert.Equal(to.ToString(), piece.transform.position.ToString());
        Assert.Contains(piece, Player.objects);
        // Releasing over the bin removes the piece from the objects.
        Run($"mouse {to.x} {to.y} up", "wait 0.02");
        Assert.DoesNotContain(piece, Player.objects);
    }

    [Fact]
    public void SplashThenDialogueIsTypedThenTheArmThrows()
    {
        Run("wait 1.9");
        Assert.True(Shown("Splash"));
        Run("wait 0.2");
        var text = GameObject.Find("Dialogue").GetComponent<Dialogue>().characterText;
        var typed = text.text.Length;
        Run("wait 0.02");
        // Each 0.02 s frame types exactly one more character of the sentence.
        Assert.Equal("Hi! I throw trash."[..(typed + 1)], text.text);
        Run("click Dialogue NextSentence");
        Assert.Equal("So", text.text);
        Assert.Null(Piece);
        Run("click Dialogue NextSentence");
        Assert.Contains("\"Robin\" \"Sort it into the bins.\" DialogueActive=False", Scenes.Screen());
        Assert.NotNull(Piece);
    }

    [Fact]
    public void ArmThrowsEveryTwoSecondsAndUntouchedPiecesFallAway()
    {
        Throw();
        var first = Piece;
        Run("wait 0.5");
        Assert.True(first.transform.position.x < 8 && first.transform.position.y < 4);
        // The piece is placed on the PaperBin's centre without any drag. After 1.4 s more it is
        // gone, and Life5 still shows, so no life is lost.
        first.transform.position = new(-6, -4);
        Run("wait 1.4");
        Assert.Null(Piece);
        Run("wait 0.2");
        Assert.NotNull(Piece);
        Assert.True(Shown("Life5"));
    }

    [Fact]
    public void WrongBinsCostLivesUntilGameOverAndRestart()
    {
        Throw();
        Drop(true);
        for (int lives = 5; lives > 0; lives--)
        {
            Assert.True(Shown("Life" + lives));
            Assert.False(Shown("GameOver"));
            // Two seconds give the arm time to throw the next piece.
            Run("wait 2");
            // Each wrong drop hides one life image, counting down from Life5, until GameOver shows
            // after the fifth.
            Drop(false);
        }
        Assert.False(Shown("Life1"));
        Assert.True(Shown("GameOver"));
        Run("click GameOver RestartGame");
        Assert.True(Shown("Splash"));
        Run("wait 2.1");
        Assert.True(Shown("Life5"));
    }

    [Fact]
    public void EscapeOpensTheExitMenuThatClosesOrQuits()
    {
        Run("wait 2.1", "key Escape");
        Assert.True(Shown("ExitCanvas"));
        // Calling the ExitCanvas method on the canvas closes it again. A second Escape reopens it
        // for ExitGame.
        Run("click ExitCanvas ExitCanvas");
        Assert.False(Shown("ExitCanvas"));
        Run("key Escape", "click ExitCanvas ExitGame");
        Assert.True(Player.quit);
    }
}
