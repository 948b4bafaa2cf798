/*
 * Fixed pigging defaults, readable only through the explicit IPiggingAdapter members: pigging is
 * available but not selected, the flow is oil, there is no receiver, the remarks are empty, and
 * there is one 10-inch line at a design pressure of 172.368932 barg.
 */
using System.Collections.Generic;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.QuestorShared;

namespace RalnoTo.Questor.Domain.Component
{
	internal class DefaultPiggingAdapter: IPiggingAdapter, ICompAdapter
	{
		bool IPiggingAdapter.IsPiggingAvailable => true;

		bool IPiggingAdapter.IsPiggingSelected => false;

		string IPiggingAdapter.PiggingSelectedDisplayName => "Pig launcher";

		string IPiggingAdapter.PiggingWeightDisplayName => "Pig launcher weight";

		string IPiggingAdapter.EquipmentListDescription => "Pig launcher";

		string IPiggingAdapter.EquipmentListRemarks => string.Empty;

		bool IPiggingAdapter.IsFlowOil => true;

		bool IPiggingAdapter.HasReceiver => false;

		double IPiggingAdapter.DesignPressureBarg => 172.368932;

		/// <summary>
		/// A new one-element array is built on every read.
		/// </summary>
		IEnumerable<double> IPiggingAdapter.LineDiametersInch => new double[] { 10.0 };
	}
}
