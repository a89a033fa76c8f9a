/*
 * Plain data for a licence: authentication type, key, ID, authorisation code and last valid
 * activation value.
 */
namespace EduUtils.Interface.DRM.Helpers
{
    public enum CodeAuthType
    {
        NoneCode,
        S_ID
    }

    public class CodeDRMState
    {
        public CodeAuthType authType;
        public string key;
        public string ID;
        public string authCode;
        public long lastValidActivation;
    }
}
