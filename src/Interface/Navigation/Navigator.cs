/*
 * Lazily created single Navigator whose LoadLevel passes a level name such as "Lessons/Lesson1"
 * straight to SceneManager.LoadScene.
 */
using UnityEngine.SceneManagement;

namespace EduUtils.Interface.Navigation
{
    public class Navigator
    {
        private static Navigator instance;

        public static Navigator getInstance()
        {
            if (instance == null)
            {
                instance = new Navigator();
            }
            return instance;
        }

        public void LoadLevel(string name)
        {
            SceneManager.LoadScene(name);
        }
    }
}
