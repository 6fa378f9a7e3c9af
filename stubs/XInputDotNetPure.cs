// STAND-IN for XInputDotNetPure (the XInput game pad wrapper for .NET).
// This is not the real library: only the types and members that RadioControl / WelveTor call are here.
// There is no XInput here: GetState always reports that no pad is connected, nothing pressed.
namespace XInputDotNetPure
{
    public enum PlayerIndex { One, Two, Three, Four }
    public enum ButtonState { Pressed, Released }

    public struct GamePadButtons
    {
        public ButtonState A => ButtonState.Released;
        public ButtonState B => ButtonState.Released;
        public ButtonState X => ButtonState.Released;
        public ButtonState Y => ButtonState.Released;
        public ButtonState Start => ButtonState.Released;
        public ButtonState Back => ButtonState.Released;
        public ButtonState LeftShoulder => ButtonState.Released;
        public ButtonState RightShoulder => ButtonState.Released;
    }

    public struct GamePadDPad
    {
        public ButtonState Up => ButtonState.Released;
        public ButtonState Down => ButtonState.Released;
        public ButtonState Left => ButtonState.Released;
        public ButtonState Right => ButtonState.Released;
    }

    public struct GamePadThumbSticks
    {
        public struct StickValue { public float X => 0f; public float Y => 0f; }
        public StickValue Left => new StickValue();
        public StickValue Right => new StickValue();
    }

    public struct GamePadState
    {
        public bool IsConnected => false;
        public GamePadButtons Buttons => new GamePadButtons();
        public GamePadDPad DPad => new GamePadDPad();
        public GamePadThumbSticks ThumbSticks => new GamePadThumbSticks();
    }

    public static class GamePad
    {
        /// <summary>No pad is ever connected here.</summary>
        public static GamePadState GetState(PlayerIndex playerIndex) => new GamePadState();
    }
}
