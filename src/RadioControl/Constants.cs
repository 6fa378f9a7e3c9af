namespace RadioControl
{
    /// <summary>
    /// Fixed texts that ScopeForm compares and shows. The band codes are the radio's band numbers
    /// BN00 (160 m) to BN10 (6 m), as the per-band SDRplay gains are stored; ControlPortClosedReply is the reply
    /// SpectrumControlClient.QueryRemoteStatus gives when the remote program's control port does
    /// not answer.
    /// </summary>
    internal static class Constants
    {
        public const string Band160m = "BN00";
        public const string Band80m = "BN01";
        public const string Band60m = "BN02";
        public const string Band40m = "BN03";
        public const string Band30m = "BN04";
        public const string Band20m = "BN05";
        public const string Band17m = "BN06";
        public const string Band15m = "BN07";
        public const string Band12m = "BN08";
        public const string Band10m = "BN09";
        public const string Band6m = "BN10";
        public const string SdrPlay = "SDRPlay";
        public const string RemoteSpectrum = "RemoteSpectrum";
        public const string ControlPortClosedReply = "Cannot open PCM/Carrier control port";
        public const string NoControlPortMessage = "The remote spectrum program does not answer on its control port.";
    }
}
