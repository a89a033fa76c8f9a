/*
 * Callback signature for methods that take an ISettings object and return nothing.
 */
namespace EduUtils.Data {
    public delegate void SettingsTypeDelegate(ISettings settings);
}
