/*
 * Defines a settings contract covering audio volumes, ownership and consent flags, display
 * resolution and quality level, and free-form named values set and read through generic methods;
 * listeners subscribe to SettingsChanged.
 */
using UnityEngine;

namespace EduUtils.Data {
    public interface ISettings {
        event SettingsTypeDelegate SettingsChanged;

        float backgroundVolume { get; set; }
        float sfxVolume { get; set; }
        float voiceVolume { get; set; }

        bool OwnsFullVersion { get; set; }
        bool playedIntro { get; set; }
        bool GGSAutoLogin { get; set; }
        bool isFullScreen { get; set; }
        bool AcceptedPrivacyPolicy { get; set; }

        Resolution resolution { get; set; }
        int QualityLevel { get; set; }
        /// <summary>
        /// Read-only, unlike the settable QualityLevel.
        /// </summary>
        string QualityLevelName { get; }

        bool OfflineVideoStorage { get; set; }
        bool promptForUpdate { get; set; }
        bool UsedKeyToActivate { get; set; }
        float MovieVolume { get; set; }

        Resolution getActualCurrentResolution();

        void SetCustom<T>(string name, T value);
        /// <summary>
        /// Callers should check the returned bool before using result.
        /// </summary>
        bool GetCustom<T>(string name, out T result);
    }
}
