/*
 * Hashes passwords with SHA-512 over the UTF-8 password bytes followed by a salt, and checks a
 * plaintext password against stored hashes. Salts are passed as Guid strings, which
 * ArePasswordsEqual and IsPasswordUnique parse into 16 bytes, rehash with Hash and compare to
 * stored bytes through CompareByteArrays.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using System.Collections.Generic;

namespace GallaLia
{
    public static class GeoEncryption
    {
        /// <summary>
        /// Returns a unique Guid
        /// </summary>
        /// <returns>Guid</returns>
        public static Guid GetGuid()
        {
            return Guid.NewGuid();
        }

        /// <summary>
        /// Returns a hashed password
        /// </summary>
        /// <returns>byte[]</returns>
        public static byte[] Hash(string plainTextPassword, byte[] salt)
        {
            var plainText = Encoding.UTF8.GetBytes(plainTextPassword);

            // Password bytes come first and salt bytes after them, so "abc" with a 16-byte Guid
            // salt gives a 19-byte buffer; stored hashes only match if built in this same order.
            var plainTextWithSaltBytes = new byte[plainText.Length + salt.Length];

            for (int i = 0; i < plainText.Length; i++)
            {
                plainTextWithSaltBytes[i] = plainText[i];
            }
            for (int j = 0; j < salt.Length; j++)
            {
                plainTextWithSaltBytes[plainText.Length + j] = salt[j];
            }

            using (var sha512 = SHA512.Create())
            {
                // The SHA-512 digest is always 64 bytes, whatever the input length.
                return sha512.ComputeHash(plainTextWithSaltBytes);
            }
        }

        //compare bytes are equal
        public static bool CompareByteArrays(byte[] array1, byte[] array2)
        {
            // Null on either side or differing lengths count as unequal, while two empty arrays
            // count as equal.
            if (array1 == null || array2 == null || array1.Length != array2.Length) return false; 
            for (int i = 0; i < array1.Length; i++)
            {
                if (array1[i] != array2[i]) return false; 
            }
            return true; 
        }

        /// <summary>
        /// Returns a boolean telling whether both the hashed passwords are same or not
        /// </summary>
        /// <param name="oldPwd">hashcode of password</param>
        /// <param name="oldPwdsalt">Salt used to hash</param>
        /// <returns>bool</returns>
        public static bool ArePasswordsEqual(byte[] oldPwd, string oldPwdsalt, string plainTextPassword)
        {
            if (oldPwd == null || oldPwd.Length == 0 || string.IsNullOrEmpty(plainTextPassword) ||
                string.IsNullOrEmpty(oldPwdsalt))
            {
                return false;
            }

            Guid salt;

            // A salt string that is not a Guid makes the check return false instead of throwing.
            if (!Guid.TryParse(oldPwdsalt, out salt))
            {
                return false;
            }

            byte[] hashedPwd = Hash(plainTextPassword, salt.ToByteArray());

            return CompareByteArrays(hashedPwd, oldPwd);
        }

        /// <summary>
        /// Returns a boolean telling whether its unique or not
        /// </summary>
        /// <returns>bool</returns>
        public static bool IsPasswordUnique(Dictionary<string, byte[]> credentials, string plainTextPassword)
        {
            // Each key is a salt Guid string and each value the hash stored with it; an empty
            // dictionary leaves the password unique.
            foreach (var credential in credentials)
            {
                bool isEqual = false;
                Guid salt;

                // Keys that do not parse as a Guid are skipped and never count as a match.
                if (Guid.TryParse(credential.Key, out salt))
                {
                    var hashedPwd = Hash(plainTextPassword, salt.ToByteArray());

                    isEqual = CompareByteArrays(hashedPwd, credential.Value);
                }

                if (isEqual)
                {
                    return false;
                }
            }
            return true;
        }
    }
}
