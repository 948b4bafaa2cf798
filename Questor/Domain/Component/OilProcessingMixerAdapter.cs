using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Technical;

namespace RalnoTo.Questor.Domain.Component
{
  /// <summary>
  /// Adapter for an oil processing mixer.
  /// </summary>
  internal class OilProcessingMixerAdapter : IOilProcessingMixerAdapter
  {
    /// <summary>
    /// Gets the oil processing to which the mixer belongs.
    /// </summary>
    public OilProcessing HostOilProcessing { get; }

    public OilProcessingMixerAdapter(OilProcessing oilProcessing)
    {
      HostOilProcessing = oilProcessing;
    }

    /// <summary>
    /// Gets or sets the custom oil processing mixer.
    /// </summary>
    public OilProcessingMixer Mixer { get; set; }

    /// <summary>
    /// Gets the main inlet.
    /// </summary>
    public QStream MainInput
    {
      get
      {
        // With no main input component attached, the mixer falls back to the host's input stream.
        return OilProcessingEquipmentAdapter.GetOilStream(this.Mixer.MainInputComponent, this.HostOilProcessing.InputStream);
      }
    }

    /// <summary>
    /// Gets the input for the streamlet stream.
    /// </summary>
    public QStream StreamletInput
    {
      get
      {
        // With no streamlet input component attached, the streamlet comes from the mixer's own
        // generated StreamletSource.
        return OilProcessingEquipmentAdapter.GetOilStream(this.Mixer.StreamletInputComponent, this.Mixer.StreamletSource);
      }
    }
  }
}
