/*
 * Holds one validity flag fixed at construction, which StagePair checks when it is built.
 */
namespace RadioControl {
    internal class BooleanResult : ResultBase {
        private readonly bool isValid;

        internal BooleanResult(bool isValid) {
            this.isValid = isValid;
        }

        internal bool IsValid {
            get {
                return isValid;
            }
        }
    }
}
