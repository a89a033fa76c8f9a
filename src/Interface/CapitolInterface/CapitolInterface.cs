/*
 * On Start, activates the chapter object picked by ActionList.currentChapterIndex, or the first
 * one in the editor when the index is -1. It sorts that object's child Elements into game and
 * lesson lists, wires their mouse events and registers the interface sounds on the VOICE layer. It
 * then selects the element that matches the chapter's current action. Every assignment to
 * ActiveELement runs JumpTo, so the indicator follows the selection. A click selects an element,
 * while a double click or the play button starts the chapter from the selected element, and the
 * back button loads the "Interface" level.
 */
using System.Collections.Generic;
using EduUtils.Events;
using EduUtils.Interface.InterfacePlayList;
using EduUtils.Interface.Navigation;
using EduUtils.Sound;
using UnityEngine;

namespace EduUtils.Interface.CapitolInterface
{
    public class CapitolInterface : MonoBehaviour
    {
        /// <summary>
        /// Filled in Start; SelectActive uses its first entry when no action is found, so the
        /// chapter needs at least one lesson element then.
        /// </summary>
        private List<Element> lessonElements = new List<Element>();
        private List<Element> gameElements = new List<Element>();


        public GameObject backButton;

        public Indicator indicator;

        public GameObject playButton;

        public GameObject[] capitols;

        /// <summary>
        /// Set only through ActiveELement, so the indicator is moved on every change.
        /// </summary>
        private Element _activeElement;

        //DEBUG ASSETS
        public bool skipNoneVisual = false;

        public Element ActiveELement
        {
            get { return _activeElement; }
            set
            {
                _activeElement = value;
                JumpTo();
            }
        }

        public AudioClip[] capitolInterfaceSounds;

        private void Start()
        {
            GameObject selected;
            if (ActionList.currentChapterIndex == -1 && Application.isEditor)
            {
                selected = capitols[0];
            }
            else
            {
                selected = capitols[ActionList.currentChapterIndex];
            }

            selected.SetActive(true);

            // Only direct children are inspected, and children without an Element are ignored.
            foreach (Transform node in selected.transform)
            {
                Element element = node.gameObject.GetComponent<Element>();
                if (element != null)
                {
                    // Any type other than GAME is treated as a lesson.
                    if (element.type == CapElementType.GAME)
                    {
                        gameElements.Add(element);
                    }
                    else
                    {
                        lessonElements.Add(element);
                    }

                    MouseEventSystem mouseEvents = element.gameObject.GetOrAddComponent<MouseEventSystem>();
                    // Needed so doElementClick receives DOUBLE_CLICK events.
                    mouseEvents.hasDoubleClick = true;
                    mouseEvents.MouseEvent += doElementClick;
                }
            }

            SoundManager.getInstance().addSounds(capitolInterfaceSounds, SoundManager.getInstance().getLayerByName("VOICE"));

            SelectActive();

            backButton.GetOrAddComponent<MouseEventSystem>().MouseEvent += handleGoBack;

            playButton.GetOrAddComponent<MouseEventSystem>().MouseEvent += handlePlay;
        }

        private void SelectActive()
        {
            InterfaceAction currentChapterAction = ActionList.currentChapter.CurrentAction;
            // With no current action, it falls back to the action just before currentIndex.
            if (currentChapterAction == null)
            {
                currentChapterAction =
                    ActionList.currentChapter.getActionAt(ActionList.currentChapter.currentIndex - 1);
            }

            if (currentChapterAction == null)
            {
                ActiveELement = lessonElements[0];
                return;
            }

            // Advances the chapter itself past non-visual actions. If the chapter runs out, it
            // returns without changing the selection.
            if ((currentChapterAction.subType == ActionSubType.NON_VISUAL) && skipNoneVisual)
            {
                bool chapterEnded = false;
                while (currentChapterAction.subType == ActionSubType.NON_VISUAL && !chapterEnded)
                {
                    chapterEnded = !ActionList.currentChapter.NextAction();
                    if (!chapterEnded) currentChapterAction = ActionList.currentChapter.getActionAt(ActionList.currentChapter.currentIndex - 1);
                    else return;
                }
            }

            // Lesson elements are searched before game elements, so a lesson match wins. With no
            // match, the active element stays as it was.
            foreach (Element element in lessonElements)
            {
                if (element.isSameElementMetadata(currentChapterAction.parseName()))
                {
                    ActiveELement = element;
                    return;
                }
            }

            foreach (Element element in gameElements)
            {
                if (element.isSameElementMetadata(currentChapterAction.parseName()))
                {
                    ActiveELement = element;
                    return;
                }
            }
        }

        private void handleGoBack(GameObject target, MouseEventType type)
        {
            if (type == MouseEventType.CLICK)
            {
                Navigator.getInstance().LoadLevel("Interface");
            }
        }

        /// <summary>
        /// Virtual so a subclass may replace the play behaviour; doElementClick also routes double
        /// clicks here.
        /// </summary>
        protected virtual void handlePlay(GameObject target, MouseEventType type)
        {
            if (type == MouseEventType.CLICK)
            {
                // Points the chapter at the selected element before processing, so play starts
                // from that element.
                ActionList.currentChapter.setCurrentActionFromElement(ActiveELement);
                ActionList.currentChapter.ProccessAction(false);

            }
        }

        private void doElementClick(GameObject targetObject, MouseEventType type)
        {
            if (type == MouseEventType.CLICK)
            {
                Element element = targetObject.GetComponent<Element>();
                ActiveELement = element;
            }

            // handlePlay uses ActiveELement rather than targetObject, so it plays whichever
            // element is currently selected.
            if (type == MouseEventType.DOUBLE_CLICK)
            {
                handlePlay(targetObject, MouseEventType.CLICK);
            }
        }

        private void JumpTo()
        {
            // Moves the indicator to the element's world position, then lets it update from the
            // element.
            indicator.gameObject.transform.position = ActiveELement.gameObject.transform.position;
            indicator.UpdateIndicator(ActiveELement);
        }

        // Update is called once per frame
        void Update()
        {
        }
    }
}
