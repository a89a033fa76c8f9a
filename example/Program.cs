// Does the engine's part and prints each result.
using System;
using System.Collections.Generic;
using EduUtils.Interface.Android;
using EduUtils.Interface.CapitolInterface;
using EduUtils.Interface.DRM.Android;
using EduUtils.Interface.DRM.Helpers;
using EduUtils.Interface.InterfacePlayList;
using EduUtils.Sound;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// The first command-line argument, if there is one, replaces the default code, and
// codeInputChanged is called by hand with the field's current text.
CodeField codeField = new GameObject("CodeField").AddComponent<CodeField>();
codeField.field = codeField.gameObject.AddComponent<InputField>();
codeField.field.text = args.Length > 0 ? args[0] : "ABC-DEFG";
codeField.codeInputChanged(codeField.field.text);
Console.WriteLine($"code: {codeField.field.text}, caret {codeField.field.caretPosition}");

// Start reads currentIndex 2 as the cursor, and adding the chapter with index 0 makes
// ActionList.currentChapter return it.
InterfaceChapter chapter = new InterfaceChapter { currentIndex = 2 };
ActionList.chapters.Add(chapter);
ActionList.currentChapterIndex = 0;
CapitolInterface screen = new GameObject("CapitolInterface").AddComponent<CapitolInterface>();
screen.capitols = new[] { new GameObject("Capitol1") };
List<GameObject> elements = new List<GameObject>();
// Each level gets a matching action and element; metadata is the level name after its last slash,
// such as Lesson1, which setCurrentActionFromElement compares.
foreach (string level in new[] { "Lessons/Lesson1", "Lessons/Lesson2", "Games/Game1" })
{
    chapter.actions.Add(new InterfaceAction { name = level });
    Element element = new GameObject(level).AddComponent<Element>();
    element.type = level.StartsWith("Games") ? CapElementType.GAME : CapElementType.LESSON;
    element.metadata = chapter.actions[^1].parseName();
    element.transform.SetParent(screen.capitols[0].transform);
    elements.Add(element.gameObject);
}
screen.backButton = new GameObject("Back");
screen.playButton = new GameObject("Play");
screen.indicator = new GameObject("Indicator").AddComponent<Indicator>();
screen.indicator.lessonMark = new GameObject("LessonMark");
screen.indicator.gameMark = new GameObject("GameMark");
screen.capitolInterfaceSounds = new[] { new AudioClip() };

Send(screen.gameObject, "Start", "opened");
// The VOICE layer is read after Start because the tests expect Start to add capitolInterfaceSounds
// to it.
Console.WriteLine($"VOICE clips: {SoundManager.getInstance().getLayerByName("VOICE").Count}");
Send(elements[0], "OnMouseUpAsButton", "click");
Send(screen.playButton, "OnMouseUpAsButton", "play");
// Two clicks in a row on Game1 make up the double click that the tests expect to load Games/Game1.
Send(elements[2], "OnMouseUpAsButton", "click");
Send(elements[2], "OnMouseUpAsButton", "second click");
Send(screen.backButton, "OnMouseUpAsButton", "back");

AndroidID androidID = new AndroidID();
Console.WriteLine($"platform ID ({androidID.getAuthType()}): {androidID.getID()}");
CodeDRMState state = new CodeDRMStorage().getState();
Console.WriteLine($"licence state: {state.authType}, '{state.key}', '{state.ID}', '{state.authCode}', {state.lastValidActivation}");

// Sends one engine message, then prints the selected element, which indicator mark is on and the
// active scene, using the screen set up above.
void Send(GameObject target, string message, string step)
{
    target.SendMessage(message);
    string mark = screen.indicator.gameMark.activeSelf ? "game" : "lesson";
    Console.WriteLine($"{step}: {screen.ActiveELement.gameObject.name} selected ({mark} mark), level {SceneManager.GetActiveScene().name}");
}
