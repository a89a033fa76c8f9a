/*
 * Lazily created, shared settings holding the save folder name and the text from which Crypto
 * derives its AES key.
 */
namespace EduUtils.Data
{
    public class ProductConfig
    {
        private static ProductConfig instance;

        public string SAVEFILE_FOLDER_NAME = "EduUtils";
        public string DRM_KEY = "EduUtils";

        public static ProductConfig getInstance()
        {
            if (instance == null)
            {
                instance = new ProductConfig();
            }
            return instance;
        }
    }
}
