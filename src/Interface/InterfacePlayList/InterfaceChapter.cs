/*
 * Holds a chapter's actions with a cursor. NextAction sets CurrentAction to the action at
 * currentIndex and advances the cursor, setCurrentActionFromElement jumps to the action that
 * matches an element's metadata, and ProccessAction loads CurrentAction's level through Navigator.
 */
using System.Collections.Generic;
using EduUtils.Interface.CapitolInterface;
using EduUtils.Interface.Navigation;

namespace EduUtils.Interface.InterfacePlayList
{
    public class InterfaceChapter
    {
        public List<InterfaceAction> actions = new List<InterfaceAction>();

        // The next action to run.
        public int currentIndex;

        // The action being run, null before one starts.
        public InterfaceAction CurrentAction;

        public InterfaceAction getActionAt(int index)
        {
            return index >= 0 && index < actions.Count ? actions[index] : null;
        }

        public bool NextAction()
        {
            if (currentIndex >= actions.Count)
            {
                return false;
            }
            CurrentAction = actions[currentIndex++];
            return true;
        }

        public void setCurrentActionFromElement(Element element)
        {
            CurrentAction = actions.Find(action => element.isSameElementMetadata(action.parseName()));
            // No match gives null, and IndexOf gives -1, so currentIndex resets to 0.
            currentIndex = actions.IndexOf(CurrentAction) + 1;
        }

        public void ProccessAction(bool next)
        {
            // With next false, the current action's level is loaded again.
            if (next && !NextAction())
            {
                return;
            }
            Navigator.getInstance().LoadLevel(CurrentAction.name);
        }
    }
}
