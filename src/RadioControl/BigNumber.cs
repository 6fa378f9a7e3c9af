using System;
using System.Numerics;
using System.Security.Cryptography;

namespace RadioControl
{
    /// <summary>
    /// An immutable arbitrary-size integer for FilterDesigner's key generation, over
    /// System.Numerics.BigInteger.
    /// </summary>
    internal class BigNumber : IComparable<BigNumber>
    {
        internal static readonly BigNumber One = new BigNumber(BigInteger.One);

        private readonly BigInteger value;

        private BigNumber(BigInteger value)
        {
            this.value = value;
        }

        /// <summary>
        /// A random probable prime of exactly bitLength bits, tested with the given certainty.
        /// </summary>
        internal BigNumber(int bitLength, int certainty, RNGCryptoServiceProvider rng)
        {
            byte[] bytes = new byte[(bitLength + 7) / 8 + 1];
            do
            {
                rng.GetBytes(bytes);
                bytes[bytes.Length - 1] = 0;
                BigInteger candidate = new BigInteger(bytes) & ((BigInteger.One << bitLength) - 1);
                // The top bit gives the length, the low bit makes it odd.
                value = candidate | (BigInteger.One << (bitLength - 1)) | BigInteger.One;
            }
            while (!IsProbablePrime(certainty));
        }

        internal static BigNumber ValueOf(long value)
        {
            return new BigNumber(new BigInteger(value));
        }

        internal int BitLength
        {
            get
            {
                int bits = 0;
                for (BigInteger rest = BigInteger.Abs(value); rest > 0; rest >>= 1)
                    bits++;
                return bits;
            }
        }

        internal BigNumber Mod(BigNumber modulus)
        {
            BigInteger remainder = value % modulus.value;
            return new BigNumber(remainder < 0 ? remainder + modulus.value : remainder);
        }

        internal BigNumber Remainder(BigNumber divisor) { return new BigNumber(value % divisor.value); }
        internal BigNumber Subtract(BigNumber other) { return new BigNumber(value - other.value); }
        internal BigNumber Multiply(BigNumber other) { return new BigNumber(value * other.value); }
        internal BigNumber Gcd(BigNumber other) { return new BigNumber(BigInteger.GreatestCommonDivisor(value, other.value)); }
        internal BigNumber Max(BigNumber other) { return value >= other.value ? this : other; }

        /// <summary>The inverse of this number modulo m, by the extended Euclidean algorithm.</summary>
        internal BigNumber ModInverse(BigNumber m)
        {
            BigInteger a = Mod(m).value, b = m.value, x0 = 1, x1 = 0;
            while (b != 0)
            {
                BigInteger q = a / b;
                BigInteger t = a - q * b; a = b; b = t;
                t = x0 - q * x1; x0 = x1; x1 = t;
            }
            if (a != 1)
                throw new ArithmeticException();
            return new BigNumber(x0 < 0 ? x0 + m.value : x0);
        }

        /// <summary>
        /// Miller-Rabin with enough rounds that a composite passes with a chance below
        /// 2^-certainty.
        /// </summary>
        internal bool IsProbablePrime(int certainty)
        {
            BigInteger n = BigInteger.Abs(value);
            if (n < 2) return false;
            if (n < 4) return true;
            if (n.IsEven) return false;
            BigInteger d = n - 1;
            int s = 0;
            while (d.IsEven) { d >>= 1; s++; }
            byte[] bytes = n.ToByteArray();
            using (var rng = new RNGCryptoServiceProvider())
            {
                for (int round = 0; round < (certainty + 1) / 2; round++)
                {
                    BigInteger a;
                    do
                    {
                        rng.GetBytes(bytes);
                        bytes[bytes.Length - 1] &= 0x7F;
                        a = new BigInteger(bytes);
                    }
                    while (a < 2 || a > n - 2);
                    BigInteger x = BigInteger.ModPow(a, d, n);
                    if (x == 1 || x == n - 1) continue;
                    bool witness = true;
                    for (int i = 1; i < s && witness; i++)
                    {
                        x = BigInteger.ModPow(x, 2, n);
                        if (x == n - 1) witness = false;
                    }
                    if (witness) return false;
                }
            }
            return true;
        }

        public int CompareTo(BigNumber other) { return value.CompareTo(other.value); }
        public override bool Equals(object obj) { return obj is BigNumber && ((BigNumber)obj).value == value; }
        public override int GetHashCode() { return value.GetHashCode(); }
    }

    /// <summary>The key-generation parameters: public exponent, random source, size and certainty.</summary>
    internal class FilterState : RandomSource
    {
        internal FilterState(BigNumber publicExponent, RNGCryptoServiceProvider rng, int count, int certainty) : base(rng, count)
        {
            PublicExponent = publicExponent;
            Certainty = certainty;
        }

        internal BigNumber PublicExponent { get; private set; }
        internal int Certainty { get; private set; }
    }

    /// <summary>The base of the key halves that FilterDesigner returns.</summary>
    internal abstract class ResultBase
    {
    }

    /// <summary>An RSA key half: modulus and exponent; private ones report IsValid.</summary>
    internal class CoordinateSpace : BooleanResult
    {
        internal readonly BigNumber Modulus, Exponent;

        internal CoordinateSpace(bool isPrivate, BigNumber modulus, BigNumber exponent) : base(isPrivate)
        {
            Modulus = modulus;
            Exponent = exponent;
        }
    }

    /// <summary>The private half with its CRT values.</summary>
    internal class FieldParameters : CoordinateSpace
    {
        internal readonly BigNumber PublicExponent, P, Q, DP, DQ, QInv;

        internal FieldParameters(BigNumber modulus, BigNumber publicExponent, BigNumber privateExponent, BigNumber p, BigNumber q, BigNumber dP, BigNumber dQ, BigNumber qInv)
            : base(true, modulus, privateExponent)
        {
            PublicExponent = publicExponent;
            P = p; Q = q; DP = dP; DQ = dQ; QInv = qInv;
        }
    }
}
