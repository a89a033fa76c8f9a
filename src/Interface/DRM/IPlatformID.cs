/*
 * Contract for a platform source of an ID and the authentication type it reports.
 */
using EduUtils.Interface.DRM.Helpers;

namespace EduUtils.Interface.DRM
{
    public interface IPlatformID
    {
        CodeAuthType getAuthType();
        string getID();
    }
}
