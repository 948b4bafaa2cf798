/*
 * Declares what a deethaniser host exposes: the inlet stream to read, plus a write-only setter
 * that hands it the Deethaniser component.
 */
using System;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Technical;
using RalnoTo.Questor.QuestorShared;
using Math = System.Math;

namespace RalnoTo.Questor.Domain.Component
{
	public interface IDeethaniserAdapter : ICompAdapter
	{
		QStream InputStream { get;  }
		Deethaniser ChildComponent { set; }
	}
}
