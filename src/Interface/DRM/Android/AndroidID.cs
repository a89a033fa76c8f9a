/*
 * Produces an encrypted device identifier for the S_ID auth type. It hashes Unity's
 * deviceUniqueIdentifier, packs the hash with a random nonce into a JSON object with ID and NONCE
 * keys, and encrypts that JSON text with Crypto.DRMEncrypt.
 */
using EduUtils.Interface.DRM.Helpers;
using EduUtils.Data;
using System;
using System.Security.Cryptography;
using SimpleJSON;

namespace EduUtils.Interface.DRM.Android
{
    public class AndroidID : IPlatformID
    {



        public CodeAuthType getAuthType()
        {
            return CodeAuthType.S_ID;
        }

        public string getID()
        {
            String id = UnityEngine.SystemInfo.deviceUniqueIdentifier;
            Crypto crypto = new Crypto();


            int nonce;
            using (RandomNumberGenerator random = RandomNumberGenerator.Create())
            {
                byte[] nonceBytes = new byte[4];
                random.GetBytes(nonceBytes);
                // The unsigned value is reduced modulo Int32.MaxValue, so the int cast is
                // non-negative, in the range 0 to 2147483646. Because of the nonce, the JSON
                // differs on each call.
                nonce = (int)(BitConverter.ToUInt32(nonceBytes, 0) % (uint)Int32.MaxValue);
            }
            id = crypto.HashID(id);
            JSONClass jSON = (JSONClass)JSON.Parse("{}");
            jSON["ID"] = id;
            jSON["NONCE"] = nonce.ToString();
            id = crypto.DRMEncrypt(jSON.ToString());

            return id;
        }

    }
}
