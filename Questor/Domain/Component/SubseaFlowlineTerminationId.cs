using System;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// Helper class containing utilities for working with the Id of <see cref="SubseaFlowlineTermination"/> components.
    /// </summary>
    internal static class SubseaFlowlineTerminationId
    {
        /// <summary>
        /// Neither the link id nor the flowline id may contain this character, or Decompose will
        /// split at the wrong place.
        /// </summary>
        private const char compositeIdSeparator = ':';

        /// <summary>
        /// Creates a composite flowline termination id from the specified <see cref="SubseaLink"/> 
        /// and <see cref="SubseaFlowline"/> components.
        /// </summary>
        public static string Compose(SubseaLink link, SubseaFlowline flowline)
        {
            return Compose(link.ID, flowline.ID);
        }

        /// <summary>
        /// Creates a composite flowline termination id from the specified link and flowline ids.
        /// </summary>
        public static string Compose(string linkId, string flowlineId)
        {
            return $"{linkId}{compositeIdSeparator}{flowlineId}";
        }

        /// <summary>
        /// Decomposes a composite flowline termination id to a tuple containing the link and flowline id.
        /// </summary>
        public static (string linkId, string flowlineId) Decompose(string compositeId)
        {
            // "a:b" gives ("a", "b"). An id without the separator throws IndexOutOfRangeException
            // at results[1], and anything after a second separator is dropped.
            var results = compositeId.Split(new char[]
            {
                compositeIdSeparator
            });
            return (results[0], results[1]);
        }
    }
}
