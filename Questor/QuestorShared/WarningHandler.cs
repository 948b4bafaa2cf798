/*
 * Raises a warning on the component when a value in an inbound component differs from the matching
 * value in its export pipeline.
 */
using System;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component;

namespace RalnoTo.Questor.QuestorShared
{
    public static class WarningHandler
    {
        public static void GenerateExportPipelineDiscrepancyWarning(QFieldDevComponent component, string valueDescription, string inBoundComponentAlias, string exportDescription, string pipelineAlias)
        {
            // The description appears in full first and then in lower case at the end, for example
            // "Pressure in A … different from P pressure".
            string warning = string.Format("{0} in {1} {2} export pipeline is different from {3} {4}", valueDescription, inBoundComponentAlias, exportDescription, pipelineAlias, valueDescription.ToLower());
            component.RaiseMessage(new QMessageEventArgs(QMessageType.Warning, warning));
        }
    }
}
