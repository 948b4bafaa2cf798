using System.Collections.Generic;
using System.Linq;

namespace RalnoTo.Questor.Domain.Component.EquipmentList
{
    /// <summary>
    /// A equipment system for an equipment list.
    /// </summary>
    public class EquipmentSystem
    {
        #region Fields...

        private string _title;
        /// <summary>
        /// Keyed by title: two subsystems with the same title make Dictionary.Add throw.
        /// </summary>
        private Dictionary<string,EquipmentSubSystem> _subSystems = new Dictionary<string,EquipmentSubSystem>();

        #endregion

        #region Constructors...

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="title">The title of the system.</param>
        public EquipmentSystem(string title)
        {
            _title = title;
        }

        #endregion

        #region Methods...'

        /// <summary>
        /// Adds a subsystem to the system.
        /// Subsystems with no equipment are ignored.
        /// </summary>
        /// <param name="subSystem">The subsystem to add.</param>
        public void AddEquipmentSubSystem(EquipmentSubSystem subSystem)
        {
            // Subsystems with no items are dropped here, so callers need not check before adding.
            if (subSystem.EquipmentItems.Length > 0)
                _subSystems.Add(subSystem.Title,subSystem);
        }

        /// <summary>
        /// Gets a subsystem by title.
        /// </summary>
        /// <param name="subSystemTitle">The title to find.</param>
        /// <returns>
        /// The subsystem by title, or null if not found.
        /// </returns>
        public EquipmentSubSystem GetSubSystem(string subSystemTitle)
        {
            EquipmentSubSystem subSystem = null;

            // A null title makes ContainsKey throw ArgumentNullException instead of returning
            // null.
            if (_subSystems.ContainsKey(subSystemTitle))
                subSystem = _subSystems[subSystemTitle];

            return subSystem;
        }

        #endregion

        #region Properties...

        /// <summary>
        /// Gets the title.
        /// </summary>
        public string Title
        {
            get { return _title; }
        }

        /// <summary>
        /// Gets the subsystems.
        /// </summary>
        public EquipmentSubSystem[] SubSystems
        {
            // Returns a new array copy on each call, so changes to it do not affect the system.
            get { return _subSystems.Values.ToArray(); }
        }

        #endregion
    }
}
