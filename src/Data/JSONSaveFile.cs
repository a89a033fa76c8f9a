/*
 * Holds a JSON object from a file under Application.persistentDataPath in memory. The constructor
 * reads the file, or starts empty and sets newSaveFile when createIfMissing allows, or throws. The
 * indexer changes only memory, and flush writes everything back unless the instance is read-only.
 */
using System.IO;
using SimpleJSON;
using UnityEngine;

namespace EduUtils.Data
{
    public class JSONSaveFile
    {
        private string path;
        private bool readOnly;
        private JSONClass data;

        public bool newSaveFile;

        public JSONSaveFile(string folderName, string fileName, bool createIfMissing, bool readOnly)
        {
            this.readOnly = readOnly;
            path = Path.Combine(Application.persistentDataPath, folderName, fileName + ".json");
            if (File.Exists(path))
            {
                data = (JSONClass)JSON.Parse(File.ReadAllText(path));
            }
            else if (createIfMissing)
            {
                data = new JSONClass();
                newSaveFile = true;
            }
            else
            {
                throw new FileNotFoundException("No save file", path);
            }
        }

        public JSONNode this[string key]
        {
            get { return data[key]; }
            set { data[key] = value; }
        }

        public void flush()
        {
            if (readOnly)
            {
                return;
            }
            // The folder may not exist yet for a new save, so it is created before writing.
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, data.ToString());
        }
    }
}
