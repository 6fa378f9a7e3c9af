/*
 * Generates an RSA key pair. Initialize fixes the bit size, random generator, public exponent and
 * prime certainty. DesignFilter then draws primes p and q, derives d and the Chinese-remainder
 * values, and returns the public and private parts as a StagePair. Initialize must run first.
 */
namespace RadioControl {
    using System;
    using System.Security.Cryptography;

    internal class FilterDesigner {
        private const int DefaultCertainty = 12;

        private FilterState keyParameters;

        private static readonly BigNumber DefaultExponent = BigNumber.ValueOf(65537L);

        public FilterDesigner() {
        }

        /// <summary>
        /// Any RandomSource other than a FilterState gets exponent 65537 and certainty 12.
        /// </summary>
        internal void Initialize(RandomSource parameters) {
            if (parameters is FilterState) {
                keyParameters = (FilterState)parameters;
                return;
            }

            keyParameters = new FilterState(DefaultExponent, parameters.Rng, parameters.Count, DefaultCertainty);
        }

        internal StagePair DesignFilter() {
            BigNumber p, q, n, d, exponent, pMinusOne, qMinusOne, temp;
            // A Count of 1025 gives pBits 513 and qBits 512.
            int pBits = (keyParameters.Count + 1) / 2;
            int qBits = keyParameters.Count - pBits;
            {
                exponent = keyParameters.PublicExponent;
                while (true) {
                    p = new BigNumber(pBits, 1, keyParameters.Rng);
                    // A candidate is kept only if it is not 1 mod e, passes the primality test,
                    // and gcd(e, p-1) is 1, so that e is invertible.
                    if (!p.Mod(exponent).Equals(BigNumber.One))
                        if (p.IsProbablePrime(keyParameters.Certainty))
                            if (exponent.Gcd(p.Subtract(BigNumber.One)).Equals(BigNumber.One))
                                break;
                }
                while (true) {
                    q = new BigNumber(qBits, 1, keyParameters.Rng);
                    if (!q.Equals(p))
                        if (!q.Mod(exponent).Equals(BigNumber.One))
                            if (q.IsProbablePrime(keyParameters.Certainty))
                                if (exponent.Gcd(q.Subtract(BigNumber.One)).Equals(BigNumber.One)) {
                                    n = p.Multiply(q);
                                    // If the product is too short, the larger prime is kept as p
                                    // and another q is drawn.
                                    if (n.BitLength == keyParameters.Count)
                                        break;
                                    p = p.Max(q);
                                }
                }
            }
            // p becomes the larger prime, as qInv = q^-1 mod p expects.
            if (p.CompareTo(q) < 0) {
                temp = p;
                p = q;
                q = temp;
            }
            pMinusOne = p.Subtract(BigNumber.One);
            qMinusOne = q.Subtract(BigNumber.One);
            temp = pMinusOne.Multiply(qMinusOne);
            d = exponent.ModInverse(temp);
            BigNumber dP = d.Remainder(pMinusOne);
            BigNumber dQ = d.Remainder(qMinusOne);
            BigNumber qInv = q.ModInverse(p);
            // The first part carries only n and e; the second carries every private value.
            return new StagePair(new CoordinateSpace(false, n, exponent), new FieldParameters(n, exponent, d, p, q, dP, dQ, qInv));
        }
    }
}
