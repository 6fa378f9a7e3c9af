namespace RadioControl
{
    /// <summary>
    /// The spot window's base interface: turns a spot's frequency text into the mode it is worked in.
    /// </summary>
    public interface ITextTransformer
    {
        string Transform(string strFrequency);
    }
}
