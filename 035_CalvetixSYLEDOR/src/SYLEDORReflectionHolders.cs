// Descriptor holders that the message classes of the project point to, written from those callers:
// the descriptors themselves are not in the project. Binary serialization of their messages works;
// JSON, ToString and reflection need a descriptor and are not available for them.
using pbr = global::Google.Protobuf.Reflection;

namespace Calvetix.SYLEDOR {

  /// <summary>Holder of SYLEDORAcquisitionMethod.proto, whose descriptor is not in the project: Descriptor is null.</summary>
  public static partial class SYLEDORAcquisitionMethodReflection {
    public static pbr::FileDescriptor Descriptor {
      get { return null; }
    }
  }

  /// <summary>Holder of SYLEDORAdductIon.proto, whose descriptor is not in the project: Descriptor is null.</summary>
  public static partial class SYLEDORAdductIonReflection {
    public static pbr::FileDescriptor Descriptor {
      get { return null; }
    }
  }

  /// <summary>Holder of SYLEDORCentroidSpectrum.proto, whose descriptor is not in the project: Descriptor is null.</summary>
  public static partial class SYLEDORCentroidSpectrumReflection {
    public static pbr::FileDescriptor Descriptor {
      get { return null; }
    }
  }

  /// <summary>Holder of SYLEDORChromatogram.proto, whose descriptor is not in the project: Descriptor is null.</summary>
  public static partial class SYLEDORChromatogramReflection {
    public static pbr::FileDescriptor Descriptor {
      get { return null; }
    }
  }

  /// <summary>Holder of SYLEDORConfigInformation.proto, whose descriptor is not in the project: Descriptor is null.</summary>
  public static partial class SYLEDORConfigInformationReflection {
    public static pbr::FileDescriptor Descriptor {
      get { return null; }
    }
  }

  /// <summary>Holder of SYLEDORControlLog.proto, whose descriptor is not in the project: Descriptor is null.</summary>
  public static partial class SYLEDORControlLogReflection {
    public static pbr::FileDescriptor Descriptor {
      get { return null; }
    }
  }

  /// <summary>Holder of SYLEDORPeakMonitorParameters.proto, whose descriptor is not in the project: Descriptor is null.</summary>
  public static partial class SYLEDORPeakMonitorParametersReflection {
    public static pbr::FileDescriptor Descriptor {
      get { return null; }
    }
  }

  /// <summary>Holder of SYLEDORGUMSynchronizedState.proto, whose descriptor is not in the project: Descriptor is null.</summary>
  public static partial class SYLEDORGUMSynchronizedStateReflection {
    public static pbr::FileDescriptor Descriptor {
      get { return null; }
    }
  }
}

namespace Calvetix.SYLEDOR.Device {

  /// <summary>Holder of SYLEDORFirmwareAcquisitionData.proto, whose descriptor is not in the project: Descriptor is null.</summary>
  public static partial class SYLEDORFirmwareAcquisitionDataReflection {
    public static pbr::FileDescriptor Descriptor {
      get { return null; }
    }
  }
}
