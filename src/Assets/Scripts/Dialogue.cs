/*
 * Shows a speaker's lines one at a time with a typing effect. Start plays the first line, and each
 * NextSentence call stops any typing still running and types the next line. After the last line,
 * the panel closes and the object named Arm starts throwing trash.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using TMPro;

public class Dialogue : MonoBehaviour
{
    public TextMeshProUGUI characterName;
    public TextMeshProUGUI characterText;

    public Animator animator;

    public string displayName;

    [TextArea(3, 6)]
    public string[] sentences;

    private int numberOfSentences;
    private int currentSentenceNumber;
    /// <summary>
    /// Kept so that NextSentence can stop this exact typing coroutine before it starts another one.
    /// </summary>
    IEnumerator currentTypeEffect;

    // Start is called before the first frame update
    void Start()
    {
        numberOfSentences = sentences.Length;
        PlayDialogue();
    }

    public void PlayDialogue()
    {
        animator.SetBool("DialogueActive", true);
        characterName.text = displayName;
        currentTypeEffect = TypeEffect(sentences[currentSentenceNumber]);
        StartCoroutine(currentTypeEffect);
        // This is now the index of the next line, so after the first line it is 1.
        currentSentenceNumber++;
    }

    public void NextSentence()
    {
        if (currentSentenceNumber < numberOfSentences)
        {
            StopCoroutine(currentTypeEffect);
            currentTypeEffect = TypeEffect(sentences[currentSentenceNumber]);
            StartCoroutine(currentTypeEffect);
            currentSentenceNumber++;
        }
        else
        {
            StopCoroutine(currentTypeEffect);
            // Typing may have been cut off partway, so the last line is written out in full; with
            // three lines, element 2 is shown.
            characterText.text = sentences[currentSentenceNumber - 1];
            currentSentenceNumber = numberOfSentences;

            animator.SetBool("DialogueActive", false);

            GameObject ArmCanvas = GameObject.Find("Arm");
            ArmCanvas.GetComponent<TrashThrow>().StartThrowing();
        }
    }

    IEnumerator TypeEffect(string currentSentence)
    {
        characterText.text = "";
        foreach(char character in currentSentence.ToCharArray())
        {
            characterText.text += character;
            yield return new WaitForSeconds(0.02f);
        }
    }
}
