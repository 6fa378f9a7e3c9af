namespace RadioControl
{
    /// <summary>
    /// Fixed texts that ScopeForm compares and shows. The band codes are the radio's band numbers
    /// BN00 (160 m) to BN10 (6 m), as the per-band SDRplay gains are stored; InFocus is the reply
    /// SpectrumControlClient.QueryRemoteStatus gives when the remote program's control port does
    /// not answer.
    /// </summary>
    internal static class Constants
    {
        public const string K4 = "BN00";
        public const string K4_26 = "BN01";
        public const string K4_28 = "BN02";
        public const string K4_50 = "BN03";
        public const string K4_70 = "BN04";
        public const string KX3 = "BN05";
        public const string KX2 = "BN06";
        public const string K3 = "BN07";
        public const string K3S = "BN08";
        public const string K15 = "BN09";
        public const string Trx = "BN10";
        public const string FlexSDR = "SDRPlay";
        public const string NotKX3 = "RemoteSpectrum";
        public const string InFocus = "Cannot open PCM/Carrier control port";
        public const string InavlidCatMessage = "The remote spectrum program does not answer on its control port.";
    }
}
