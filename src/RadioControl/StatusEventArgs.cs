/*
 * Event arguments pairing an Importance level with a message; both are fixed in the constructor
 * and read-only afterward.
 */
namespace RadioControl {
    using WelveTor;
    using System;
    using System.Diagnostics;

    public sealed class StatusEventArgs : EventArgs {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Importance state;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string message;

        /// <summary>
        /// Neither value is checked, so a null message is stored as given, and handlers should
        /// allow for it.
        /// </summary>
        public StatusEventArgs(Importance state, string message) {
            State = state;
            Message = message;
        }

        public Importance State {
            get {
                return state;
            }
            private set {
                state = value;
            }
        }

        public string Message {
            get {
                return message;
            }
            private set {
                message = value;
            }
        }
    }
}
