// Stand-in for DotFPE.FE1 (format-preserving encryption over the integers 0..modulus-1), which no
// registry here serves. A keyed Feistel network: the domain 0..a*b-1 (a*b >= modulus, a and b near
// the square root of the modulus) is split into a part mod a and a part mod b, each round adds an
// HMAC-SHA256 of the key, modulus, tweak, round and other part; results at or above the modulus are
// encrypted again (cycle-walking). Each round is invertible, so Encrypt is a bijection of
// 0..modulus-1 onto itself for a given key and tweak.
using System;
using System.IO;
using System.Numerics;
using System.Security.Cryptography;

namespace DotFPE
{
    public static class FE1
    {
        private const int Rounds = 12;

        public static BigInteger Encrypt(BigInteger modulus, BigInteger input, byte[] key, byte[] tweak)
        {
            if (input.Sign < 0 || input >= modulus)
                throw new ArgumentOutOfRangeException(nameof(input), "The input must be at least 0 and below the modulus.");

            BigInteger a = CeilingSqrt(modulus);
            BigInteger b = (modulus + a - 1) / a;

            using (var hmac = new HMACSHA256(key))
            {
                byte[] prefix = Prefix(modulus, tweak);
                BigInteger x = input;
                do
                {
                    x = Permute(x, a, b, hmac, prefix);
                } while (x >= modulus);
                return x;
            }
        }

        // One pass of the network over 0..a*b-1. With x = L*b + R (L < a, R < b), a round gives
        // x' = R*a + ((L + F(R)) mod a); the next round splits x' by b again.
        private static BigInteger Permute(BigInteger x, BigInteger a, BigInteger b, HMAC hmac, byte[] prefix)
        {
            for (int round = 0; round < Rounds; round++)
            {
                BigInteger left = x / b;
                BigInteger right = x % b;
                BigInteger mixed = (left + RoundValue(hmac, prefix, round, right, a)) % a;
                x = right * a + mixed;
            }
            return x;
        }

        private static BigInteger RoundValue(HMAC hmac, byte[] prefix, int round, BigInteger right, BigInteger a)
        {
            int needed = a.ToByteArray().Length + 16;
            var output = new MemoryStream();
            for (int block = 0; output.Length < needed; block++)
            {
                var message = new MemoryStream();
                message.Write(prefix, 0, prefix.Length);
                WriteInt(message, round);
                WriteInt(message, block);
                WriteBytes(message, right.ToByteArray());
                byte[] mac = hmac.ComputeHash(message.ToArray());
                output.Write(mac, 0, mac.Length);
            }
            byte[] bytes = new byte[needed + 1];
            Array.Copy(output.ToArray(), bytes, needed);
            bytes[needed] = 0;
            return new BigInteger(bytes) % a;
        }

        private static byte[] Prefix(BigInteger modulus, byte[] tweak)
        {
            var stream = new MemoryStream();
            WriteBytes(stream, modulus.ToByteArray());
            WriteBytes(stream, tweak);
            return stream.ToArray();
        }

        private static void WriteBytes(Stream stream, byte[] bytes)
        {
            WriteInt(stream, bytes.Length);
            stream.Write(bytes, 0, bytes.Length);
        }

        private static void WriteInt(Stream stream, int value)
        {
            stream.WriteByte((byte)(value >> 24));
            stream.WriteByte((byte)(value >> 16));
            stream.WriteByte((byte)(value >> 8));
            stream.WriteByte((byte)value);
        }

        // Smallest r with r*r >= n, for n >= 1 (Newton's method for the floor, then one step up).
        private static BigInteger CeilingSqrt(BigInteger n)
        {
            BigInteger r = n;
            BigInteger next = (r + 1) / 2;
            while (next < r)
            {
                r = next;
                next = (r + n / r) / 2;
            }
            return r * r < n ? r + 1 : r;
        }
    }
}
