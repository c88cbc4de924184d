/*
 * Protobuf enum of device mz modes; OriginalName attributes keep the proto names for JSON and
 * reflection.
 */
namespace Calvetix.SYLEDOR.Device
{
    public enum MzMode {
        [Google.Protobuf.Reflection.OriginalName("MZMODE_mz_mode")] MzMode = 0,
        /// <summary>
        /// Second name for 0; PreferredAlias false keeps it out of formatted output.
        /// </summary>
        [Google.Protobuf.Reflection.OriginalName("MZMODE_mz_mode", PreferredAlias = false)] MzmodeMzMode = 0,
        [Google.Protobuf.Reflection.OriginalName("MZMODE_DemoMode")] DemoMode = 2,
        [Google.Protobuf.Reflection.OriginalName("MZMODE_SequentialBaselevelMeasureMode")] SequentialBaselevelMeasureMode = 3,
    }
}
