/*
 * Enumerates the dewpoint control processes, numbered from 1, so the default 0 names none.
 */
using System;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Technical;
using RalnoTo.Questor.QuestorShared;
using Math = System.Math;

namespace RalnoTo.Questor.Domain.Component
{
	public enum DewpointProcess
	{
		Refrigeration = 1,
		JTValue = 2,
		Expander = 3
	}
}
