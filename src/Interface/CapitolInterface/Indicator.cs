/*
 * Shows exactly one of two marks for an element: the game mark for GAME elements and the lesson
 * mark for every other type.
 */
using UnityEngine;

namespace EduUtils.Interface.CapitolInterface
{
    public class Indicator : MonoBehaviour
    {
        public GameObject lessonMark;
        public GameObject gameMark;

        public void UpdateIndicator(Element element)
        {
            gameMark.SetActive(element.type == CapElementType.GAME);
            lessonMark.SetActive(element.type != CapElementType.GAME);
        }
    }
}
