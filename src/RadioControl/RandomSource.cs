/*
 * Bundles a cryptographic random generator with a count, which FilterDesigner uses as the modulus
 * bit size.
 */
namespace RadioControl {
    using System;
    using System.Security.Cryptography;

    internal class RandomSource {
        private RNGCryptoServiceProvider rng;

        private int count;

        internal RandomSource(RNGCryptoServiceProvider rng, int count) {
            // Construction fails on a null generator or a count below 1, so every instance holds a
            // generator and a count of at least 1.
            if (rng == null)
                throw new ArgumentNullException(StringTable.Get(291192));

            if (count < 1)
                throw new ArgumentException(StringTable.Get(291205), StringTable.Get(291272));
            {
                this.rng = rng;

                this.count = count;
            }
        }

        internal RNGCryptoServiceProvider Rng {
            get {
                return rng;
            }
        }

        internal int Count {
            get {
                return count;
            }
        }
    }
}
