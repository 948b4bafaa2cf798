/*
 * Works out which oil stream feeds a piece of oil processing equipment. GetInboundOilStream first
 * picks a fallback from the host's streamlet mixer or input stream. If the equipment has an
 * upstream link, it then takes that upstream equipment's oil stream through the type switch in
 * GetOilStream.
 */
namespace RalnoTo.Questor.Domain.Component
{
	using System;


	using RalnoTo.Questor.Core.Technical;
	using RalnoTo.Questor.Domain.Project;


	internal abstract class OilProcessingEquipmentAdapter : SubComponentDataAdapter
	{
		private OilProcessing HostOilProcessing { get; }

		protected OilProcessingEquipmentAdapter(OilProcessing oilProcessing)
			: base(oilProcessing)
		{
			HostOilProcessing = oilProcessing;
		}

		protected QStream GetInboundOilStream(QFieldDevSubComponent equipment)
		{
			QStream stream;
			// When the host returns a mixer for this equipment, the mixer's streamlet source
			// replaces the host input as the fallback.
			OilProcessingMixer mixer = HostOilProcessing.GetStreamletMixer(equipment);

			if (mixer != null)
			{
				stream = mixer.StreamletSource;
			}
			else
			{
				stream = HostOilProcessing._InputStream;
			}

			// Only the first inbound link is read, and an upstream equipment of unrecognised type
			// yields the fallback instead of throwing.
			if (equipment.InboundLinks.Count > 0)
			{
				return
					OilProcessingEquipmentAdapter.GetOilStream(
						(QFieldDevSubComponent)equipment.InboundLinks[0], stream);
			}

			return stream;
		}

		public static QStream GetOilStream(QFieldDevSubComponent equipment)
		{
			// Null equipment still returns null here; only an unrecognised equipment type throws.
			return GetOilStream(equipment, null, true);
		}

		public static QStream GetOilStream(QFieldDevSubComponent equipment, QStream defaultStream)
		{
			return GetOilStream(equipment, defaultStream, false);
		}

		private static QStream GetOilStream(QFieldDevSubComponent equipment, QStream defaultStream, bool throwOnFailure)
		{
			if (equipment == null)
			{
				return defaultStream;
			}

			switch (equipment)
			{
				case Separator separator:
					return separator.OilStream;

				case HeatExchanger heatExchanger:
					return heatExchanger.OilStream;

				case ReboiledStabiliser reboiledStabiliser:
					return reboiledStabiliser.OilStream;

				case Dehydrator dehydrator:
					return dehydrator.OilStream;

				case OilProcessingMixer oilProcessingMixer:
					return oilProcessingMixer.OilStream;

				default:
					if (!throwOnFailure)
					{
						return defaultStream;
					}

					throw new ArgumentException(
						"Cannot determine oil stream of supplied equipment " + equipment.GetType() + ".",
						"equipment");
			}
		}
	}
}
