namespace RalnoTo.Questor.QuestorShared
{
    public static class PipelineAlias
    {
        private const string OFFSHORE_PIPELINE_DEFAULT_STRING = " pipeline (offshore ";
        private const string ONSHORE_PIPELINE_DEFAULT_STRING = " pipeline (onshore ";

        /// <summary>
        /// Alias is left unchanged unless it's the same as QName.
        /// </summary>
        /// <returns>Alias</returns>
        public static string Create(string currentFlowType, string name, string alias, bool isOffshorePipeline)
        {
            if (alias == name)
            {
                // If the name has no space, LastIndexOf returns -1 and the whole name is used.
                int index = name.LastIndexOf(" ");
                // The suffix keeps the leading space, which is why the default strings end in
                // "(offshore " with no trailing space.
                string Suffix = (index < 0 ? " " + name : name.Substring(index)) + ")"; // Ensure closing bracket "...)"
                string defaultStringToSet = !isOffshorePipeline ? ONSHORE_PIPELINE_DEFAULT_STRING : OFFSHORE_PIPELINE_DEFAULT_STRING;
                return currentFlowType + defaultStringToSet + Suffix;
            }

            return alias;
        }

        /// <summary>
        /// Update the alias with new flow type. The alias will be changed only if the alias is the same as the name or if the alias uses the system default alias.
        /// </summary>
        public static string UpdateFlowTypeInDefaultAlias(string currentFlowType, string name, string alias, bool isOffshorePipeline)
        {
            // Always change the alias if the alias is default derived from {name}
            // or the alias uses system default alias which means it has default {flowtype}
            const bool hasDefaultFlowType = false;
            // The constant is false, so only the two checks below can force a change.
            bool aliasChangeRequired = hasDefaultFlowType;
            if (isOffshorePipeline)
                aliasChangeRequired |= alias.Contains(OFFSHORE_PIPELINE_DEFAULT_STRING);
            else
                aliasChangeRequired |= alias.Contains(ONSHORE_PIPELINE_DEFAULT_STRING);
            aliasChangeRequired |= (alias == name);

            if (!aliasChangeRequired)
            {
                return alias;
            }

            // The alias is reset to the name so that Create will rebuild it instead of returning
            // it unchanged.
            alias = name;
            return Create(currentFlowType, name, alias, isOffshorePipeline);
        }
    }
}
