/*
 * Static chapter list and selected index; currentChapter indexes the list directly, so reading it
 * before a chapter is chosen throws ArgumentOutOfRangeException.
 */
using System.Collections.Generic;

namespace EduUtils.Interface.InterfacePlayList
{
    public static class ActionList
    {
        public static List<InterfaceChapter> chapters = new List<InterfaceChapter>();

        // -1 until a chapter is chosen.
        public static int currentChapterIndex = -1;

        public static InterfaceChapter currentChapter
        {
            get { return chapters[currentChapterIndex]; }
        }
    }
}
