/*
 * xUnit tests that drive a CapitolInterface screen only through engine messages and check the
 * indicator, the VOICE sound layer and the active scene. The constructor runs for each test: it
 * builds a chapter with Lesson1, Lesson2 and Game1 elements, makes that chapter the only one in
 * the static ActionList, and resets the scene to Capitol so that a load shows up as a name change.
 * Open then sets the cursor and sends Start.
 */
using System.Collections.Generic;
using EduUtils.Interface.CapitolInterface;
using EduUtils.Interface.InterfacePlayList;
using EduUtils.Sound;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class CapitolInterfaceTests
{
    private InterfaceChapter chapter = new InterfaceChapter();
    private CapitolInterface screen = new GameObject("Screen").AddComponent<CapitolInterface>();
    private List<GameObject> elements = new List<GameObject>();

    public CapitolInterfaceTests()
    {
        ActionList.chapters = new List<InterfaceChapter> { chapter };
        ActionList.currentChapterIndex = 0;
        SceneManager.LoadScene("Capitol");
        screen.capitols = new[] { new GameObject("Capitol") };
        foreach (string level in new[] { "Lessons/Lesson1", "Lessons/Lesson2", "Games/Game1" })
        {
            chapter.actions.Add(new InterfaceAction { name = level });
            Element element = new GameObject(level).AddComponent<Element>();
            element.type = level.StartsWith("Games") ? CapElementType.GAME : CapElementType.LESSON;
            element.metadata = chapter.actions[^1].parseName();
            // Each element's x is its index in elements, so the tests compare the indicator's x
            // with it to tell which element is selected.
            element.transform.position = new Vector3 { x = elements.Count };
            element.transform.SetParent(screen.capitols[0].transform);
            elements.Add(element.gameObject);
        }
        // The action is inserted after the elements are made, so the actions run Lesson1, Lesson2,
        // Videos/Intro, Game1, and only the first two share indices with their elements.
        chapter.actions.Insert(2, new InterfaceAction { name = "Videos/Intro", subType = ActionSubType.NON_VISUAL });
        screen.backButton = new GameObject("Back");
        screen.playButton = new GameObject("Play");
        screen.indicator = new GameObject("Indicator").AddComponent<Indicator>();
        screen.indicator.lessonMark = new GameObject("LessonMark");
        screen.indicator.gameMark = new GameObject("GameMark");
        screen.capitolInterfaceSounds = new[] { new AudioClip() };
    }

    private void Open(int currentIndex, bool skipNoneVisual = false)
    {
        chapter.currentIndex = currentIndex;
        screen.skipNoneVisual = skipNoneVisual;
        screen.gameObject.SendMessage("Start");
    }

    /// <summary>
    /// Rows: cursor 0 selects Lesson1, cursor 2 selects Lesson2, and cursor 3, past the non-visual
    /// Videos/Intro, selects Game1 when skipNoneVisual is on.
    /// </summary>
    [Theory]
    [InlineData(0, false, 0)]
    [InlineData(2, false, 1)]
    [InlineData(3, true, 2)]
    public void StartSelectsLastActionReached(int currentIndex, bool skipNoneVisual, int selected)
    {
        Open(currentIndex, skipNoneVisual);

        Assert.Equal(selected, screen.indicator.transform.position.x);
        // Game1 is the only GAME element, so the game mark is on only when index 2 is selected.
        Assert.Equal(selected == 2, screen.indicator.gameMark.activeSelf);
        Assert.Contains(screen.capitolInterfaceSounds[0], SoundManager.getInstance().getLayerByName("VOICE"));
    }

    [Fact]
    public void ClickSelectsAndDoubleClickPlays()
    {
        Open(2);
        elements[0].SendMessage("OnMouseUpAsButton");
        Assert.Equal(0, screen.indicator.transform.position.x);
        Assert.Equal("Capitol", SceneManager.GetActiveScene().name);

        // Two quick clicks on Game1 are expected to load its level, while the single click on
        // Lesson1 loaded nothing.
        elements[2].SendMessage("OnMouseUpAsButton");
        elements[2].SendMessage("OnMouseUpAsButton");
        Assert.Equal("Games/Game1", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void PlayLoadsSelectedElementsLevel()
    {
        Open(2);
        screen.playButton.SendMessage("OnMouseUpAsButton");
        Assert.Equal("Lessons/Lesson2", SceneManager.GetActiveScene().name);
        Assert.Same(chapter.actions[1], chapter.CurrentAction);
    }

    [Fact]
    public void BackLoadsInterface()
    {
        Open(0);
        screen.backButton.SendMessage("OnMouseUpAsButton");
        Assert.Equal("Interface", SceneManager.GetActiveScene().name);
    }
}
