/*
 * Keeps a CodeDRMState in the "user_info" JSON save file under the product's save folder. The
 * constructor opens the file and seeds defaults when it is new. getState copies each stored field
 * into a fresh state, and setState writes all fields back and flushes.
 */
using EduUtils.Data;

namespace EduUtils.Interface.DRM.Helpers
{
    public class CodeDRMStorage
    {
        //SaveFile
        private JSONSaveFile saveFile;

        public CodeDRMStorage()
        {
            saveFile = new JSONSaveFile(ProductConfig.getInstance().SAVEFILE_FOLDER_NAME, "user_info", true, false);
            // A new file gets NoneCode, empty strings and a zero activation date, so getState
            // finds every key.
            if (saveFile.newSaveFile)
            {
                saveFile["AuthType"].AsInt = (int)CodeAuthType.NoneCode;
                saveFile["key"].Value = "";
                saveFile["id"] = "";
                saveFile["auth_code"].Value = "";
                saveFile["activation_date"].AsInt = 0;
                saveFile.flush();
            }
        }

        public CodeDRMState getState()
        {
            CodeDRMState state = new CodeDRMState();
            state.authType = (CodeAuthType)saveFile["AuthType"].AsInt;
            state.key = saveFile["key"].Value;
            state.ID = saveFile["id"].Value;
            state.authCode = saveFile["auth_code"].Value;
            // If the stored activation date cannot be read as an int, it falls back to 0 instead
            // of throwing.
            try
            {
                state.lastValidActivation = saveFile["activation_date"].AsInt;
            }
            catch (System.Exception e)
            {
                state.lastValidActivation = (int)0;
            }
            return state;
        }

        public void setState(CodeDRMState codeDRMState)
        {
            saveFile["AuthType"].AsInt = (int)codeDRMState.authType;
            saveFile["key"] = codeDRMState.key;
            saveFile["id"] = codeDRMState.ID;
            saveFile["auth_code"] = codeDRMState.authCode;
            saveFile["activation_date"].AsInt = (int)codeDRMState.lastValidActivation;
            // Flushing here persists each setState call immediately.
            saveFile.flush();
        }
    }
}
