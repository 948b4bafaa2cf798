using System;
using System.Linq;
using RalnoTo.Common.Persistence.Attribute.Xml;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.QuestorShared;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// The values the component reads from its owner; implemented by TopsidesPowerRequirementsAdapter.
    /// </summary>
    public interface IPowerRequirementsAdapter : ICompAdapter
    {

    }
}
