namespace EduUtils.Interface.InterfacePlayList
{
    public enum ActionSubType
    {
        VISUAL,
        NON_VISUAL
    }

    public class InterfaceAction
    {
        // The level that the action loads, such as "Lessons/Lesson1".
        public string name;
        public ActionSubType subType;

        // Elements are matched by the level's name without its folder.
        public string parseName()
        {
            return name.Substring(name.LastIndexOf('/') + 1);
        }
    }
}
