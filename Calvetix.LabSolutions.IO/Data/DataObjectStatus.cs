namespace Calvetix.LabSolutions.IO.Data
{
    /// <summary>Bits of FileObject.GetStatus(): bit 0 is set for a file opened read-only.</summary>
    [System.Flags]
    public enum DataObjectStatus : uint
    {
        Read = 1u,
    }

    /// <summary>Bits of FileObject.GetStatus(): bit 1 is set for a file that holds no LC, GC or PDA data.</summary>
    [System.Flags]
    public enum FileIoStatus : uint
    {
        INVALID = 2u,
    }
}
