/*
 * Reports a fully equipped topside for control and communications sizing, with wellhead,
 * production, drilling, compression and quarters all present. The adapter holds no state, so its
 * answers never change.
 */
using RalnoTo.Questor.Core;
using RalnoTo.Questor.QuestorShared;

namespace RalnoTo.Questor.Domain.Component
{
    #region default topside control and communications adapter
    /// <summary>
    /// Provide all the Control and Communications adapter to adapt the topsides by default.
    /// </summary>
    internal class DefaultTopsideControlAndCommunicationsAdapter : ITopsideControlAndCommunicationsAdapter
    {
        /// <summary>
        /// Initializes a new instance of DefaultTopsideControlAndCommunicationsAdapter class.
        /// </summary>
        public DefaultTopsideControlAndCommunicationsAdapter()
        { }

        #region ITopsideControlAndCommunicationsAdapter Members

        public bool Wellhead
        {
            get { return true; }
        }

        public bool Production
        {
            get { return true; }
        }

        public bool Drilling
        {
            get { return true; }
        }

        public bool Compression
        {
            get { return true; }
        }

        public bool Quarters
        {
            get { return true; }
        }

        /// <summary>
        /// The type and subtype are paired as a standard jacket.
        /// </summary>
        public Topside.TopsideSubstructureType SubstructureType
        {
            get { return Topside.TopsideSubstructureType.Jacket; }
        }

        public Topside.TopsideSubstructureSubType SubstructureSubType
        {
            get { return Topside.TopsideSubstructureSubType.JacketStandard; }
        }

        /// <summary>
        /// Existing systems are not integrated. This is the only flag here that reports false.
        /// </summary>
        public bool IntegrateExistingSystems
        {
            get { return false; }
        }
        #endregion
    }
    #endregion
}
