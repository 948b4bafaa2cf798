using System;
using System.Collections.Generic;
using System.Linq;

using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component;

namespace RalnoTo.Questor.Domain.Project
{
	/// <summary>
	/// Shares the field's wells (producers, water and gas injectors of the production profile)
	/// among the components that host wells: the platform wells of each topsides and the wells of
	/// each subsea development. Counts already given are kept; the wells they leave of the field
	/// total are split evenly over the hosts with no count yet, the remainder going to the first.
	/// The work is done on construction.
	/// </summary>
	public class WellDistribution
	{
		private static readonly string[] ProfileWells = { "NumberProducingWells", "NumberWaterInjectors", "NumberGasInjectors" };
		private static readonly string[] TopsidesWells = { "WellsPlatProd", "WellsPlatWinj", "WellsPlatGinj" };
		private static readonly string[] SubseaWells = { "ProductionWells", "WaterInjectionWells", "GasInjectionWells" };

		private readonly ProductionProfile _profile;
		private readonly List<QFieldDevComponent> _topsides;
		private readonly List<QFieldDevComponent> _subsea;

		public WellDistribution(ProductionProfile profile, IEnumerable<FieldDevelopmentNetwork> networks)
		{
			_profile = profile;
			List<QFieldDevComponent> components = networks.SelectMany(n => n.ComponentsSorted).ToList();
			_topsides = components.Where(c => c.ComponentType == ComponentType.TOPSIDES).ToList();
			_subsea = components.Where(c => c.ComponentType == ComponentType.SUBSEA).ToList();
			if (_profile == null)
				return;

			for (int kind = 0; kind < ProfileWells.Length; kind++)
			{
				List<QValue> hosts = Hosts(kind).ToList();
				List<QValue> open = hosts.Where(IsUnset).ToList();
				int free = Math.Max(0, FieldTotal(kind) - Held(hosts.Where(v => !IsUnset(v))));
				for (int i = 0; i < open.Count; i++)
				{
					open[i].Parse(free / open.Count + (i == 0 ? free % open.Count : 0));
				}
			}
		}

		/// <summary>
		/// Gives the main (first) topsides, unless its count is locked, every field well that no
		/// other host holds.
		/// </summary>
		public void MainTopsides()
		{
			if (_profile == null || _topsides.Count == 0)
				return;
			for (int kind = 0; kind < ProfileWells.Length; kind++)
			{
				QValue main = _topsides[0].Properties[TopsidesWells[kind]];
				if (main.IsLocked)
					continue;
				int held = Held(Hosts(kind).Where(v => !ReferenceEquals(v, main)));
				main.Parse(Math.Max(0, FieldTotal(kind) - held));
			}
		}

		private static int Held(IEnumerable<QValue> hosts)
		{
			return hosts.Where(v => !v.IsNull).Sum(v => Math.Max(0, v.ToInt()));
		}

		/// <summary>
		/// A count nobody has given yet: empty, or negative as new subsea developments start.
		/// </summary>
		private static bool IsUnset(QValue wells)
		{
			return !wells.IsLocked && (wells.IsNull || wells.ToInt() < 0);
		}

		private int FieldTotal(int kind)
		{
			QValue total = _profile.Properties[ProfileWells[kind]];
			return total.IsNull ? 0 : total.ToInt();
		}

		private IEnumerable<QValue> Hosts(int kind)
		{
			return _topsides.Select(t => t.Properties[TopsidesWells[kind]])
				.Concat(_subsea.Select(s => s.Properties[SubseaWells[kind]]))
				.Where(v => v != null);
		}
	}
}
