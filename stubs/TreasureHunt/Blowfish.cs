// Stand-in for the TreasureHunt Blowfish cipher. It deciphers nothing: the buffer is cleared, so
// no enciphered text can pass as a password.
using System;

namespace TreasureHunt
{
    public class Blowfish
    {
        public Blowfish(byte[] key) { }

        public void Decipher(byte[] data, int length) => Array.Clear(data, 0, length);
    }
}
