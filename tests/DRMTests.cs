/*
 * Checks the Android ID and the DRM save storage. The first test splits getID's output as
 * Crypto.DRMEncrypt builds it: a 16-byte IV, then AES-CBC data under the SHA-256 of DRM_KEY. It
 * expects JSON holding the hashed device ID and a NONCE. The second test deletes user_info.json,
 * checks that the storage recreates it with empty defaults, and round-trips a state through a new
 * instance.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using EduUtils.Data;
using EduUtils.Interface.DRM.Android;
using EduUtils.Interface.DRM.Helpers;
using UnityEngine;
using Xunit;

public class DRMTests
{
    [Fact]
    public void AndroidIDIsEncryptedDeviceHashWithFreshNonce()
    {
        AndroidID androidID = new AndroidID();
        byte[] data = Convert.FromBase64String(androidID.getID());
        Aes aes = Aes.Create();
        aes.Key = SHA256.HashData(Encoding.UTF8.GetBytes(ProductConfig.getInstance().DRM_KEY));
        JsonElement json = JsonDocument.Parse(aes.DecryptCbc(data.AsSpan(16), data.AsSpan(0, 16))).RootElement;

        Assert.Equal(CodeAuthType.S_ID, androidID.getAuthType());
        // The two calls must differ, so each call has to encrypt with a fresh IV or nonce.
        Assert.NotEqual(androidID.getID(), androidID.getID());
        Assert.Equal(new Crypto().HashID(SystemInfo.deviceUniqueIdentifier), json.GetProperty("ID").GetString());
        Assert.InRange(long.Parse(json.GetProperty("NONCE").GetString()), 0, int.MaxValue - 1);
    }

    [Fact]
    public void StorageSeedsNewFileAndKeepsState()
    {
        // The file is deleted first so that the seeding path runs even when an earlier run left a
        // file.
        string path = Path.Combine(Application.persistentDataPath, ProductConfig.getInstance().SAVEFILE_FOLDER_NAME, "user_info.json");
        if (File.Exists(path))
        {
            File.Delete(path);
        }
        CodeDRMStorage storage = new CodeDRMStorage();
        CodeDRMState seeded = storage.getState();
        Assert.True(File.Exists(path));
        Assert.Equal((CodeAuthType.NoneCode, "", "", "", 0L), (seeded.authType, seeded.key, seeded.ID, seeded.authCode, seeded.lastValidActivation));

        storage.setState(new CodeDRMState { authType = CodeAuthType.S_ID, key = "K", ID = "I", authCode = "C", lastValidActivation = 1765650000 });
        CodeDRMState read = new CodeDRMStorage().getState();
        Assert.Equal((CodeAuthType.S_ID, "K", "I", "C", 1765650000L), (read.authType, read.key, read.ID, read.authCode, read.lastValidActivation));
    }
}
