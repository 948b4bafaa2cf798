/*
 * Exposes the sizing inputs for an onshore pipeline's inlet or outlet slug catcher, with the
 * caller choosing which one through the catcher type. Terrain, material, outer diameter and
 * maximum operating pressure are worked out by the pipeline itself. Volume, catcher diameter,
 * finger count and finger length are read from the pipeline's property set and converted to a
 * fixed unit. Each of those four values has a matching lock flag. Every selecting member treats
 * Inlet as the inlet catcher and any other type value as the outlet catcher.
 */
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component.PipeSize;
using RalnoTo.Questor.Onshore;

namespace RalnoTo.Questor.Domain.Component
{
    internal class PipelineOnshoreSlugCatcherAdapter : IPipelineOnshoreSlugCatcherAdapter, ICompAdapter
    {
        /// <summary>
        /// Pipeline that performs the four calculated lookups (terrain, material, outer diameter,
        /// pressure).
        /// </summary>
        private readonly PipelineOnshore _pipelineOnshore;
        /// <summary>
        /// Property set that backs every volume, diameter, finger and lock read.
        /// </summary>
        private readonly QProperties _pipelineOnshoreProperties;

        internal PipelineOnshoreSlugCatcherAdapter(PipelineOnshore pipelineOnshore)
        {
            _pipelineOnshore = pipelineOnshore;
            // The property set is fetched once, through the technical-engine interface, so all
            // later property reads go through this single reference.
            _pipelineOnshoreProperties = ((IQTechnicalEngine)_pipelineOnshore).Properties;
        }

        /// <summary>
        /// Terrain, material, outer diameter and maximum pressure are delegated to the pipeline's
        /// own calculation for the requested catcher.
        /// </summary>
        TerrainType IPipelineOnshoreSlugCatcherAdapter.TerrainType(SlugCatcherType slugCatcherType)
            => _pipelineOnshore.CalculateSlugCatcherTerrain(slugCatcherType);

        Material IPipelineOnshoreSlugCatcherAdapter.Material(SlugCatcherType slugCatcherType)
            => _pipelineOnshore.CalculateSlugCatcherMaterial(slugCatcherType);

        double IPipelineOnshoreSlugCatcherAdapter.PipelineOuterDiameterIn(SlugCatcherType slugCatcherType)
            => _pipelineOnshore.CalculateSlugCatcherPipelineOuterDiameterIn(slugCatcherType);

        double IPipelineOnshoreSlugCatcherAdapter.MaxOperatingPressureBara(SlugCatcherType slugCatcherType)
            => _pipelineOnshore.CalculateSlugCatcherMaxOperatingPressureBara(slugCatcherType);

        /// <summary>
        /// Any type other than Inlet falls to the Outlet property, and the value is converted to
        /// cubic feet whatever unit it is stored in.
        /// </summary>
        double IPipelineOnshoreSlugCatcherAdapter.SlugCatcherVolumeFt3(SlugCatcherType slugCatcherType)
            => slugCatcherType == SlugCatcherType.Inlet
                ? _pipelineOnshoreProperties["InletSlugVolume"].ToDouble(QUnitID.ft3)
                : _pipelineOnshoreProperties["OutletSlugVolume"].ToDouble(QUnitID.ft3);

        /// <summary>
        /// Reports whether the volume picked by the same Inlet/Outlet rule is locked, so callers
        /// can tell a fixed value from one open to calculation.
        /// </summary>
        bool IPipelineOnshoreSlugCatcherAdapter.SlugCatcherVolumeLocked(SlugCatcherType slugCatcherType)
            => slugCatcherType == SlugCatcherType.Inlet
                ? _pipelineOnshoreProperties["InletSlugVolume"].IsLocked
                : _pipelineOnshoreProperties["OutletSlugVolume"].IsLocked;

        /// <summary>
        /// Catcher diameter, converted to inches.
        /// </summary>
        double IPipelineOnshoreSlugCatcherAdapter.SlugCatcherDiameterIn(SlugCatcherType slugCatcherType)
            => slugCatcherType == SlugCatcherType.Inlet
                ? _pipelineOnshoreProperties["InletSlugCatcherDiameter"].ToDouble(QUnitID.in_)
                : _pipelineOnshoreProperties["OutletSlugCatcherDiameter"].ToDouble(QUnitID.in_);

        bool IPipelineOnshoreSlugCatcherAdapter.SlugCatcherDiameterLocked(SlugCatcherType slugCatcherType)
            => slugCatcherType == SlugCatcherType.Inlet
                ? _pipelineOnshoreProperties["InletSlugCatcherDiameter"].IsLocked
                : _pipelineOnshoreProperties["OutletSlugCatcherDiameter"].IsLocked;

        /// <summary>
        /// Finger count, read as an integer.
        /// </summary>
        int IPipelineOnshoreSlugCatcherAdapter.SlugCatcherNumberOfFingers(SlugCatcherType slugCatcherType)
            => slugCatcherType == SlugCatcherType.Inlet
                ? _pipelineOnshoreProperties["InletNoOfFingers"].ToInt()
                : _pipelineOnshoreProperties["OutletNoOfFingers"].ToInt();

        bool IPipelineOnshoreSlugCatcherAdapter.SlugCatcherNumberOfFingersLocked(SlugCatcherType slugCatcherType)
            => slugCatcherType == SlugCatcherType.Inlet
                ? _pipelineOnshoreProperties["InletNoOfFingers"].IsLocked
                : _pipelineOnshoreProperties["OutletNoOfFingers"].IsLocked;

        /// <summary>
        /// Finger length, converted to metres.
        /// </summary>
        double IPipelineOnshoreSlugCatcherAdapter.SlugCatcherLengthPerFingerM(SlugCatcherType slugCatcherType)
            => slugCatcherType == SlugCatcherType.Inlet
                ? _pipelineOnshoreProperties["InletLengthPerFinger"].ToDouble(QUnitID.m)
                : _pipelineOnshoreProperties["OutletLengthPerFinger"].ToDouble(QUnitID.m);

        bool IPipelineOnshoreSlugCatcherAdapter.SlugCatcherLengthPerFingerLocked(SlugCatcherType slugCatcherType)
            => slugCatcherType == SlugCatcherType.Inlet
                ? _pipelineOnshoreProperties["InletLengthPerFinger"].IsLocked
                : _pipelineOnshoreProperties["OutletLengthPerFinger"].IsLocked;
    }
}
