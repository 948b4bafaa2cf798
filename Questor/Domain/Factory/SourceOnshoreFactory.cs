/*
 * Builds onshore source components and attaches an adapter that answers their questions from the
 * owning project. Both Create overloads construct the component, with or without an explicit ID,
 * then wire a new SourceOnshoreAdapter that holds the project and the component. The adapter
 * caches nothing. Elevation, water-injection source and terrain are read from the project's
 * field-development profile on each access. The source type is worked out from the component's
 * outbound pipeline links.
 */
using RalnoTo.Questor.Domain.Project;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Onshore;
using RalnoTo.Questor.Domain.Component.PipeSize;

namespace RalnoTo.Questor.Domain.Factory
{
	// Source_onshore
	internal class SourceOnshoreFactory : ComponentFactory
	{
		internal SourceOnshoreFactory()
		{
		}

		/// <summary>
		/// The overload without an ID passes only the display name, leaving the identifier to the
		/// single-argument SourceOnshore constructor.
		/// </summary>
		public override QFieldDevComponent Create(string DisplayName, QFieldDevProject Project, object componentSpecific)
		{
			SourceOnshore sourceOnshore = new SourceOnshore(DisplayName);
			SetSourceOnshoreAdapter(sourceOnshore, Project);

			return sourceOnshore;
		}

		public override QFieldDevComponent Create(string DisplayName, string ID, QFieldDevProject Project, object componentSpecific)
		{
			SourceOnshore sourceOnshore = new SourceOnshore(DisplayName, ID);
			SetSourceOnshoreAdapter(sourceOnshore, Project);

			return sourceOnshore;
		}

		/// <summary>
		/// The adapter and the component reference each other: the adapter keeps the component to
		/// inspect its links, and the component holds the adapter as its Adapter.
		/// </summary>
		private void SetSourceOnshoreAdapter(SourceOnshore sourceOnshore, QFieldDevProject Project)
		{
			SourceOnshoreAdapter sourceOnshoreAdapter = new SourceOnshoreAdapter(Project, sourceOnshore);
			sourceOnshore.Adapter = sourceOnshoreAdapter;
		}

        private class SourceOnshoreAdapter : ISourceOnshoreAdapter
		{
			#region Private Members

			private QFieldDevProject _Project = null;
			private SourceOnshore _SourceOnshore = null;

			#endregion Private Member

			#region Public Constructors

			public SourceOnshoreAdapter(QFieldDevProject Project, SourceOnshore sourceOnshore)
			{
				_Project = Project;
				_SourceOnshore = sourceOnshore;
			}

			#endregion Public Constructors

            #region ISourceOnshore Members

            /// <summary>
            /// The profile's Elevation property is converted to metres, so callers get metres
            /// whatever unit the profile stores.
            /// </summary>
            public double Elevation_m => this._Project.FieldDevProfile.Properties["Elevation"].ToDouble(QUnitID.Length_Metres);

			public OnshoreSourceTypes OnshoreSourceType
            {
                get
                {
                    // OilWell is the result when no outbound link is a pipeline, or when no
                    // pipeline reports one of the compared flow types.
                    OnshoreSourceTypes sourceType = OnshoreSourceTypes.OilWell;
                    foreach (QFieldDevComponent conn in _SourceOnshore.OutboundLinks)
                    {
                        if (conn is IComponentPipeline)
                        {
                            IComponentPipeline pipeline = conn as IComponentPipeline;
                            // FlowType() returns an int, so it is compared against the enum value
                            // cast to int.
                            if (pipeline.FlowType() == (int)FlowType.Gas)
                            {
                                sourceType = OnshoreSourceTypes.GasWell;
                            }
                            else if (pipeline.FlowType() == (int)FlowType.Liquid)
                            {
                                sourceType = OnshoreSourceTypes.GasWell;
                            }
                        }
                    }

					return sourceType;
                }
            }

            /// <summary>
            /// The stored integer IDs are cast straight to the enums; an int-to-enum cast does no
            /// range check, so an ID outside the enum still yields a value.
            /// </summary>
            public SourceOnshore.OnshoreSourceWaterInjectionSources WaterInjectionSource => (SourceOnshore.OnshoreSourceWaterInjectionSources)this._Project.FieldDevProfile.Properties["WaterImportMethodID"].ToInt();

            public TerrainType Terrain => (TerrainType)this._Project.FieldDevProfile.Properties["Terrain"].ToInt();
            #endregion
        }
	}
}
