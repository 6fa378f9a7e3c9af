/*
 * Maps a radio model name to a two-character hexadecimal address string, and also records the call
 * time and the requested model in static fields that the rest of this partial class shares.
 */
using System;
namespace WelveTor
{
    public static partial class IcomBackEnd
    {
        public static string GetRadioAddress(string model)
        {
            // Both shared fields are set on every call, before the lookup, so they change even
            // when the model is unrecognised.
            previousTime = DateTime.Now;
            string radioAddress = "";
            icomModel = model;
            // There is no default case, so a null or unlisted model (for example "IC-718") leaves
            // the empty string to be returned.
            switch (model)
            {
                case "IC-7610":
                    radioAddress = "98";
                    break;
                case "IC-7300":
                    radioAddress = "94";
                    break;
                // These two models fall through to share one address.
                case "IC-7851":
                case "IC-7850":
                    radioAddress = "8E";
                    break;
                case "IC-7600":
                    radioAddress = "7A";
                    break;
                case "IC-7100":
                    radioAddress = "88";
                    break;
                case "IC-7800":
                    radioAddress = "6A";
                    break;
                case "IC-7700":
                    radioAddress = "74";
                    break;
                case "IC-9700":
                    radioAddress = "A2";
                    break;
                case "IC-705":
                    radioAddress = "A4";
                    break;
            }

            return radioAddress;
        }
    }
}
