/*
 * Selectable entry marked as lesson or game, whose metadata is compared by exact string equality
 * with an action's parsed level name.
 */
using UnityEngine;

namespace EduUtils.Interface.CapitolInterface
{
    public enum CapElementType
    {
        LESSON,
        GAME
    }

    public class Element : MonoBehaviour
    {
        public CapElementType type;

        public string metadata;

        public bool isSameElementMetadata(string name)
        {
            return metadata == name;
        }
    }
}
