using System;
using System.Collections.Generic;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Core.Application;

namespace RalnoTo.Questor.Presentation
{
    /// <summary>
    /// This class is used to manage the content of the Onshore Link currently being
    /// edited.
    /// </summary>
    internal class OnshoreLinkContent : ILinkContent
    {
        /// <summary>
        /// Conveniently identify all link components
        /// </summary>
        public LinkContent<QFieldDevComponent> All
        { 
            // A new container is built on every read, and pipelines are the only components in an
            // onshore link.
            get
            {
                var all = new LinkContent<QFieldDevComponent>();
                all.Add((IEnumerable<QFieldDevComponent>)Pipeline.Components);
                return all;
            }
        }

        /// <summary>
        /// Add the specified component to the link based upon component type.
        /// </summary>
        /// <param name="component">The component to add.</param>
        public void Add(QFieldDevComponent component)
        {
            // Subclasses of PipelineOnshore pass this test, but null does not, so a null component
            // also gets the ArgumentException.
            if (component is PipelineOnshore)
            {
                Pipeline.Add((PipelineOnshore)component);
            }
            else
            {
                throw new ArgumentException("Unsupported onshore link component type", "component");
            }
        }

        /// <summary>
        /// Provide access to handle the Onshore Pipeline items.
        /// </summary>
        public LinkContent<PipelineOnshore> Pipeline { get; private set; }

        public OnshoreLinkContent()
        {
            // Created here so that All and Add never see a null Pipeline, and the private setter
            // keeps it from being replaced from outside.
            Pipeline = new LinkContent<PipelineOnshore>();
        }
    }
}
