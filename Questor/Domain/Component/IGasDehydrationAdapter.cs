/*
 * Defines the gas dehydration process choices and whether the dehydration target is a dewpoint or
 * a water content, both numbered from 1.
 */
using System;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Technical;
using RalnoTo.Questor.QuestorShared;
using Math = System.Math;

namespace RalnoTo.Questor.Domain.Component
{
	public enum GasDehydrationProcess
	{
		MolecularSieve = 1,
		TEGConventional = 2,
		TEGStrippingGas = 3,
		TEGColdFinger = 4,
		TEGDrizo = 5
	}

	public enum GasDehydrationSpec
	{
		Dewpoint = 1,
		Water = 2
	}
}
