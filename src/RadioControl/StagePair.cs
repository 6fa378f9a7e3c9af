/*
 * Holds the two results produced by FilterDesigner and checks their validity flags once, at
 * construction.
 */
namespace RadioControl {
    using System;

    internal class StagePair {
        private readonly BooleanResult first;

        private readonly BooleanResult second;

        internal StagePair(BooleanResult first, BooleanResult second) {
            // The first result must report IsValid false and the second true, or an
            // ArgumentException is thrown. A null argument fails on the property read instead.
            if (first.IsValid) throw new ArgumentException(StringTable.Get(291040), StringTable.Get(291083));

            if (!second.IsValid) throw new ArgumentException(StringTable.Get(291114), StringTable.Get(291159));
            {
                this.first = first;

                this.second = second;
            }
        }

        internal BooleanResult First {
            get {
                return first;
            }
        }

        internal BooleanResult Second {
            get {
                return second;
            }
        }
    }
}
