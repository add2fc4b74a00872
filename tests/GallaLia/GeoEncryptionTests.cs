/*
 * Tests of GeoEncryption's salted password hashing, comparison and uniqueness checks. One salt and
 * the hash of "secret" under it are made once, in static fields, and every test checks against
 * that pair, passing the salt as its GUID string where a comparison takes one.
 */
using System;
using System.Collections.Generic;
using System.Text;
using GallaLia;
using Xunit;

namespace Tests
{
    public class GeoEncryptionTests
    {
        private static readonly Guid Salt = GeoEncryption.GetGuid();
        /// <summary>
        /// The salt goes into the hash as the GUID's bytes, while ArePasswordsEqual takes the
        /// GUID's string form.
        /// </summary>
        private static readonly byte[] Stored = GeoEncryption.Hash("secret", Salt.ToByteArray());

        [Fact]
        public void HashIsSha512OfPasswordFollowedBySalt()
        {
            // FIPS 180-2 test vector: SHA-512("abc")
            Assert.Equal("ddaf35a193617abacc417349ae20413112e6fa4e89a97ea20a9eeee64b55d39a2192992a274fc1a836ba3c23a3feebbd454d4423643ce80e2a9ac94fa54ca49f",
                BitConverter.ToString(GeoEncryption.Hash("ab", Encoding.UTF8.GetBytes("c"))).Replace("-", "").ToLowerInvariant());
            // Hashing "ab" with salt "c" matching SHA-512("abc") shows the password's UTF-8 bytes
            // come first and the salt's bytes follow; a new GUID salt gives a different hash.
            Assert.NotEqual(Stored, GeoEncryption.Hash("secret", GeoEncryption.GetGuid().ToByteArray()));
        }

        [Fact]
        public void PasswordsCompareOnlyWithTheRightPasswordAndSalt()
        {
            Assert.True(GeoEncryption.ArePasswordsEqual(Stored, Salt.ToString(), "secret"));
            Assert.False(GeoEncryption.ArePasswordsEqual(Stored, Salt.ToString(), "Secret"));
            // A different, well-formed salt fails just as a wrong password does.
            Assert.False(GeoEncryption.ArePasswordsEqual(Stored, GeoEncryption.GetGuid().ToString(), "secret"));
        }

        [Theory]
        [InlineData(false, "right", "secret")]
        [InlineData(true, "not-a-guid", "secret")]
        [InlineData(true, "", "secret")]
        [InlineData(true, null, "secret")]
        [InlineData(true, "right", "")]
        [InlineData(true, "right", null)]
        public void ComparingWithMissingOrBadInputIsFalse(bool withHash, string salt, string password)
        {
            // "right" stands for the shared salt's string; only the first row keeps the stored
            // hash, and with a null hash even the correct salt and password compare false.
            Assert.False(GeoEncryption.ArePasswordsEqual(withHash ? Stored : null, salt == "right" ? Salt.ToString() : salt, password));
        }

        [Fact]
        public void CompareByteArraysNeedsSameLengthAndBytes()
        {
            Assert.True(GeoEncryption.CompareByteArrays(new byte[] { 1, 2 }, new byte[] { 1, 2 }));
            Assert.False(GeoEncryption.CompareByteArrays(new byte[] { 1, 2 }, new byte[] { 1, 3 }));
            Assert.False(GeoEncryption.CompareByteArrays(new byte[] { 1, 2 }, new byte[] { 1, 2, 3 }));
            Assert.False(GeoEncryption.CompareByteArrays(null, new byte[] { 1 }));
        }

        [Fact]
        public void PasswordIsUniqueUnlessAStoredCredentialMatchesIt()
        {
            var other = GeoEncryption.GetGuid();
            var credentials = new Dictionary<string, byte[]>
            {
                { "not-a-guid", Stored },
                { other.ToString(), GeoEncryption.Hash("other", other.ToByteArray()) },
            };
            // The stored hash sits under a key that isn't a GUID and the other key's hash is of a
            // different password, so no entry matches "secret".
            Assert.True(GeoEncryption.IsPasswordUnique(credentials, "secret"));
            credentials.Add(Salt.ToString(), Stored);
            // Once the same hash is stored under the salt that made it, "secret" matches it.
            Assert.False(GeoEncryption.IsPasswordUnique(credentials, "secret"));
            Assert.True(GeoEncryption.IsPasswordUnique(new Dictionary<string, byte[]>(), "secret"));
        }
    }
}
