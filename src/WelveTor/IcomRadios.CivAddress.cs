namespace WelveTor
{
    partial class IcomRadios
    {
        /// <summary>
        /// Public and writable, so any caller can replace the default 0x98.
        /// </summary>
        public byte         civAddress      = 0x98;

    }
}
