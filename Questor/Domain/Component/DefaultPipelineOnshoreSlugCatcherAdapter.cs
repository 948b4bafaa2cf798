/*
 * Supplies fixed fallback answers for the onshore slug catcher pipeline interface, and every
 * method ignores the slug catcher type it is given. Each member is an explicit interface
 * implementation, so these values can be reached only through an
 * IPipelineOnshoreSlugCatcherAdapter reference. All the Locked members return false, so none of
 * the sizing values they pair with is marked as locked.
 */
using System;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// Provides default values to the onshore pipleine interface.
    /// </summary>  
    class DefaultPipelineOnshoreSlugCatcherAdapter : IPipelineOnshoreSlugCatcherAdapter, ICompAdapter
    {
        /// <summary>
        /// Gets the terrain type.
        /// </summary>
        RalnoTo.Questor.Onshore.TerrainType IPipelineOnshoreSlugCatcherAdapter.TerrainType(SlugCatcherType slugCatcherType)
        {
            // The same terrain is returned for every slug catcher type.
            return Onshore.TerrainType.RollingOrHilly;
        }

        /// <summary>
        /// Gets the material.
        /// </summary>
        PipeSize.Material IPipelineOnshoreSlugCatcherAdapter.Material(SlugCatcherType slugCatcherType)
        {
            return RalnoTo.Questor.Domain.Component.PipeSize.Material.Carbon;
        }
        /// <summary>
        /// Gets the pipeline outer diameter.
        /// </summary>
        double IPipelineOnshoreSlugCatcherAdapter.PipelineOuterDiameterIn(SlugCatcherType slugCatcherType)
        {
            // This is a 12 inch outer diameter, in the inch unit the member name carries.
            return 12;
        }
        /// <summary>
        /// Gets the max operating.
        /// </summary>
        /// <param name="slugCatcherType">Type of the slug catcher.</param>
        double IPipelineOnshoreSlugCatcherAdapter.MaxOperatingPressureBara(SlugCatcherType slugCatcherType)
        {
            // This is 500 bara, and it is not checked against the material or diameter above.
            return 500;
        }

        double IPipelineOnshoreSlugCatcherAdapter.SlugCatcherVolumeFt3(SlugCatcherType slugCatcherType)
        {
            // A zero volume is paired with an unlocked flag, so the value is marked as open rather
            // than fixed.
            return 0;
        }

        bool IPipelineOnshoreSlugCatcherAdapter.SlugCatcherVolumeLocked(SlugCatcherType slugCatcherType)
        {
            return false;
        }
        double IPipelineOnshoreSlugCatcherAdapter.SlugCatcherDiameterIn(SlugCatcherType slugCatcherType)
        {
            return 0;
        }
        bool IPipelineOnshoreSlugCatcherAdapter.SlugCatcherDiameterLocked(SlugCatcherType slugCatcherType)
        {
            return false;
        }
        int IPipelineOnshoreSlugCatcherAdapter.SlugCatcherNumberOfFingers(SlugCatcherType slugCatcherType)
        {
            // The default is a single finger of 1 m, with both values unlocked.
            return 1;
        }
        bool IPipelineOnshoreSlugCatcherAdapter.SlugCatcherNumberOfFingersLocked(SlugCatcherType slugCatcherType)
        {
            return false;
        }
        double IPipelineOnshoreSlugCatcherAdapter.SlugCatcherLengthPerFingerM(SlugCatcherType slugCatcherType)
        {
            return 1;
        }
        bool IPipelineOnshoreSlugCatcherAdapter.SlugCatcherLengthPerFingerLocked(SlugCatcherType slugCatcherType)
        {
            return false;
        }
    }
}
