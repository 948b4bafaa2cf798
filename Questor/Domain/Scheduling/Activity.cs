/*
 * Models one scheduled activity of a component. Its start, duration, end and cost-distribution
 * settings are held as named values in a QProperties bag, and its total cost is spread over days.
 * The constructor creates every property, takes a distribution type from the caller or from a
 * table keyed by activity type, and loads three period time and cost percentages for that type
 * from a second table. CostPeriod splits the activity span into three consecutive periods by those
 * time percentages and asks PeriodCost for each period's prorated share of a day range. Project
 * management activities derive their start, duration and end from the component's other activities
 * each time they are read, and Refresh can reposition a linked activity when a precedent is
 * locked.
 */
using System;
using System.Collections.Specialized;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Core;



namespace RalnoTo.Questor.Domain.Scheduling
{
	/// <summary>
	/// Holds one activity of a component; timing and distribution values live in qProp under the
	/// string keys declared below, and every getter, DistributionCost and DistributionTime looks
	/// them up by those keys.
	/// </summary>
	[System.Diagnostics.DebuggerDisplay("{_component.Name}.{activityType}: Start={Start} Dur={Duration} End={End}")]
	public class Activity: IActivity
	{
		/// <summary>
		/// Which scheduling activity this is; ProjManage changes how Start, Duration and End are
		/// produced and excludes the activity from the component span calculations.
		/// </summary>
		private RalnoTo.Questor.Domain.Component.SchedulingActivityCode activityType;
		/// <summary>
		/// Owning component; its Activities list is scanned for the project management span, and
		/// its start month and ghosted flag feed CostPeriod and Cost.
		/// </summary>
		private Component _component;

		/// <summary>
		/// Keys into qProp; the constructor must create a property under each name before any
		/// getter calls Items with it.
		/// </summary>
		private const string START			= "Start";
		private const string DURATION		= "Duration";
		private const string END			= "End";

		private const string PERIODONETIME	= "PeriodOneTime";
		private const string PERIODTWOTIME	= "PeriodTwoTime";
		private const string PERIODTHREETIME = "PeriodThreeTime";

		private const string PERIODONECOST	= "PeriodOneCost";
		private const string PERIODTWOCOST	= "PeriodTwoCost";
		private const string PERIODTHREECOST = "PeriodThreeCost";

		/// <summary>
		/// Key for the enum-valued distribution property; the short codes below are the lookup keys
		/// into the cost distribution table.
		/// </summary>
		private const string DISTRIBUTIONTYPE = "DistributionType";
		internal const string DISTRIBUTIONDPD = "DPD";
		internal const string DISTRIBUTIONUNI = "UNI";
		internal const string DISTRIBUTIONTRI = "TRI";
		internal const string DISTRIBUTIONUSERDEFINED = "User";
		internal const string DISTRIBUTIONCBD = "CBD";
		
		/// <summary>
		/// These integers are what the distribution property stores through the enum options built
		/// in the constructor.
		/// </summary>
		public enum DistributionType
		{
			DPD = 1,
			UNI = 2,
			TRI = 3,
			UserDefined = 4,
			CBD = 5
		}

		/// <summary>
		/// Selects one of the three consecutive periods into which an activity's span and cost are
		/// split.
		/// </summary>
		public enum Period
		{
			one = 1,
			two = 2,
			three = 3
		}

		/// <summary>
		/// Holds every named value of this activity; Properties exposes it and IsLocked scans it.
		/// </summary>
		private QProperties qProp = new QProperties();

		internal Activity(Component component, RalnoTo.Questor.Domain.Component.SchedulingActivityCode activityType, double start, 
			double duration, double end, double totalCost, 
			ScheduleActivityCostDistributionType costDistributionType, ScheduleActivityLink linkedToActivity)
		{
			
			QValue qStart	= qProp.CreateProperty(START, QValueType.Real);
			QValue qDuration = qProp.CreateProperty(DURATION, QValueType.Real);
			QValue qEnd	= qProp.CreateProperty(END, QValueType.Real);

			qStart.Parse(start);
			qDuration.Parse(duration);
			// The end passed in is stored as given; only Refresh derives end from start plus
			// duration.
			qEnd.Parse(end);

			QValue qCost1 = qProp.CreateProperty(PERIODONECOST, QValueType.Real);
			QValue qCost2 = qProp.CreateProperty(PERIODTWOCOST, QValueType.Real);
			QValue qCost3 = qProp.CreateProperty(PERIODTHREECOST, QValueType.Real);
			
			QValue qTime1 = qProp.CreateProperty(PERIODONETIME, QValueType.Real);
			QValue qTime2 = qProp.CreateProperty(PERIODTWOTIME, QValueType.Real);
			QValue qTime3 = qProp.CreateProperty(PERIODTHREETIME, QValueType.Real);
			
			// Options for the distribution property; CBD's display text is its short code.
			QValueEnumOption[] enumOptions = { 
												 new QValueEnumOption((int) DistributionType.DPD, "Down payment and delivery (DPD)"),
												 new QValueEnumOption((int) DistributionType.UNI, "Uniform (UNI)"),
												 new QValueEnumOption((int) DistributionType.TRI, "Triangular (TRI)"),
												 new QValueEnumOption((int) DistributionType.UserDefined, "User defined"),
												 new QValueEnumOption((int) DistributionType.CBD, DISTRIBUTIONCBD)};

			QValue qDistributionType = qProp.CreateProperty(DISTRIBUTIONTYPE, enumOptions);

			_component = component;
			this.activityType = activityType;
			cost = totalCost;

			// UNI is only an initial value; both branches below replace it.
			DistributionType d = DistributionType.UNI;
			string distribution = DistributionString(d);
			// With no distribution given, the code is read from a table row matched by activity
			// type and mapped to the enum; otherwise the caller's type is translated, which throws
			// for anything but down payment/delivery or uniform.
			if(costDistributionType == ScheduleActivityCostDistributionType.NoneDefined)
			{
				distribution = JetDBReader.TechnicalGlobal.GetItemTextFromTable(DataItem.ScheduleActivityCostDistribution, SchedulingActivityCodeDatabase.Match(activityType), tblScheduleActivityCostDistribution.ActivityCode, tblScheduleActivityCostDistribution.CostDistributionType);
				d = DistributionEnum(distribution);
			}
			else
			{
				d = TranslateCostDistributionType(costDistributionType);
				distribution = DistributionString(d);
			}

			qDistributionType.Parse((int)d);


			// The three down-payment and three time values come from the table row whose code is
			// the distribution string; CostPeriod and PeriodCost treat them as percentages of cost
			// and of activity duration.
			int p1D = (int) JetDBReader.TechnicalGlobal.GetItemFromTable(DataItem.ScheduleCostDistributionTypes, distribution, tblScheduleCostDistributionTypes.Code, tblScheduleCostDistributionTypes.Period1DownPayment);
			int p2D = (int) JetDBReader.TechnicalGlobal.GetItemFromTable(DataItem.ScheduleCostDistributionTypes, distribution, tblScheduleCostDistributionTypes.Code, tblScheduleCostDistributionTypes.Period2DownPayment);
			int p3D = (int) JetDBReader.TechnicalGlobal.GetItemFromTable(DataItem.ScheduleCostDistributionTypes, distribution, tblScheduleCostDistributionTypes.Code, tblScheduleCostDistributionTypes.Period3DownPayment);
			int p1T = (int) JetDBReader.TechnicalGlobal.GetItemFromTable(DataItem.ScheduleCostDistributionTypes, distribution, tblScheduleCostDistributionTypes.Code, tblScheduleCostDistributionTypes.Period1Time);
			int p2T = (int) JetDBReader.TechnicalGlobal.GetItemFromTable(DataItem.ScheduleCostDistributionTypes, distribution, tblScheduleCostDistributionTypes.Code, tblScheduleCostDistributionTypes.Period2Time);
			int p3T = (int) JetDBReader.TechnicalGlobal.GetItemFromTable(DataItem.ScheduleCostDistributionTypes, distribution, tblScheduleCostDistributionTypes.Code, tblScheduleCostDistributionTypes.Period3Time);
			
			qCost1.Parse( p1D );
			qCost2.Parse( p2D );
			qCost3.Parse( p3D );

			qTime1.Parse( p1T );
			qTime2.Parse( p2T );
			qTime3.Parse( p3T );

			// Only lag, link type and activity type are copied into a new Link; with no link the
			// field stays null, which is where the precedent walk in AnyPrecedentActivityIsLocked
			// stops.
			if(linkedToActivity != null)
			{
				this.linkedToActivity = new Link(linkedToActivity.Lag, linkedToActivity.ActivityLinkType, linkedToActivity.ActivityType);
			}
		}
		

		private double ComponentEarliestStart()
		{
			// MaxValue surviving the loop means no activity qualified, which the return maps to 0.
			double earliestTime = Double.MaxValue;

			// Project management activities are skipped so that the span covers the other
			// activities only. With no other activities the result is 0.
			foreach(Activity activity in _component.Activities)
			{
				if(activity.activityType != SchedulingActivityCode.ProjManage)
				{
					double actStart = activity.Start.ToDouble();
					if(actStart < earliestTime)
						earliestTime = actStart;
				}
			}
			return earliestTime == Double.MaxValue ? 0 : earliestTime;
		}

		/// <summary>
		/// Latest end among non-ProjManage activities, taken as start plus duration rather than the
		/// stored End; 0 when none qualify. Example: activities at 0+10 and 5+20 give 25.
		/// </summary>
		private double ComponentLatestEnd()
		{
			double lastestTime = Double.MinValue;

			foreach(Activity activity in _component.Activities)
			{
				if(activity.activityType != SchedulingActivityCode.ProjManage)
				{
					double actEnd = activity.Start.ToDouble() + activity.Duration.ToDouble();
					if(actEnd > lastestTime)
						lastestTime = actEnd;
				}
			}
			return lastestTime == Double.MinValue ? 0 : lastestTime;
		}

		#region Implementation of IActivity

		public RalnoTo.Questor.Domain.Component.SchedulingActivityCode ActivityType
		{
			get
			{
				return activityType;
			}
		}

		/// <summary>
		/// For ProjManage the stored start is overwritten with the component's earliest start on
		/// every read, so a value parsed into it is replaced at the next access.
		/// </summary>
		public QValue Start
		{
			get
			{
				if(activityType == SchedulingActivityCode.ProjManage)
				{
					qProp.Items(START).Parse(this.ComponentEarliestStart());
				}
				return qProp.Items(START);
			}
		}

		/// <summary>
		/// Example: other activities spanning day 5 to day 25 give a project management duration of
		/// 20.
		/// </summary>
		public QValue Duration
		{
			get
			{
				if(activityType == SchedulingActivityCode.ProjManage)
				{
					qProp.Items(DURATION).Parse(this.ComponentLatestEnd() - this.ComponentEarliestStart());
				}
				return qProp.Items(DURATION);
			}
		}

		/// <summary>
		/// For ProjManage the stored end is replaced by the latest end of the other activities on
		/// each read.
		/// </summary>
		public QValue End
		{
			get
			{
				if(activityType == SchedulingActivityCode.ProjManage)
				{
					qProp.Items(END).Parse(this.ComponentLatestEnd());
				}
				return qProp.Items(END);
			}
		}

		/// <summary>
		/// When the component's field component has GhostedCapex set this reads 0, so CostPeriod
		/// and PeriodCost also yield 0.
		/// </summary>
		public double Cost
		{
			get
			{
				if(this.Component.FieldComponent.GhostedCapex)
					return 0;
				return cost;
			}
		}

		/// <summary>
		/// Returns the stored cost percentage for the period; a Period value outside one to three
		/// gives null.
		/// </summary>
		public QValue DistributionCost(Period period)
		{
			switch(period)
			{
				case Period.one: return qProp.Items(PERIODONECOST);
				case Period.two: return qProp.Items(PERIODTWOCOST);
				case Period.three: return qProp.Items(PERIODTHREECOST);
				default: return null;			
			}
		}

		/// <summary>
		/// Same lookup for the period's share of the activity duration, as a percentage.
		/// </summary>
		public QValue DistributionTime(Period period)
		{
			switch(period)
			{
				case Period.one: return qProp.Items(PERIODONETIME);
				case Period.two: return qProp.Items(PERIODTWOTIME);
				case Period.three: return qProp.Items(PERIODTHREETIME);
				default: return null;
			}
		}

		public QValue Distribution
		{
			get
			{
				return qProp.Items(DISTRIBUTIONTYPE);
			}
		}

		/// <summary>
		/// Returns the part of Cost falling between startDay and endDay. Start and End are shifted
		/// by the component's start month converted to days so both ranges share one scale.
		/// Example: Start 0, End 100, start month 0, time 20/60/20, cost 30/40/30, Cost 1000, range
		/// 0 to 50: periods end at 20, 80 and 100; period one gives 300, period two 30/60 of 400 =
		/// 200, period three 0, total 500.
		/// </summary>
		public double CostPeriod(double startDay, double endDay)
		{

			double fromDate		= RalnoTo.Questor.Core.CoreUnitDatabase.Convert(RalnoTo.Questor.Core.CoreUnitCategoryID.Time, 
				QUnitID.Time_Months, // IdOfNativeUnit, 
				QUnitID.Time_Days, // IdOfTargetUnit, 
				(double)this.Component.DateStartMonth); 
			double result		= 0;

			// set the start / end dates of the activity
			double actStart		= Start.ToDouble() + fromDate;
			double actEnd		= End.ToDouble() + fromDate;
			double duration		= actEnd - actStart;

			// just in case
			if(startDay > endDay)
			{
				double temp = startDay;
				startDay	= endDay;
				endDay		= temp;
			}
	
			// calc the start/end of the overlap for this period
			double overlapStart = (startDay < actStart)	? actStart : startDay;
			double overlapEnd	= (endDay	> actEnd)	? actEnd : endDay;

			// if there is no overlap to include?
			if(overlapStart > overlapEnd)
			{
				result = 0;
			}
			else if(duration == 0)			 // if no duration, its whole cost falls on its day, a period's end day being the next period's
			{
				// Example: an activity on day 30 gets nothing for range 0 to 30 but its full cost
				// for range 30 to 60, so a shared boundary day is counted once.
				result = (actStart < endDay) ? this.Cost : 0;
			}
			else
			{
				// calc the period days
				double cdt1day		= (duration / 100) * DistributionTime(Period.one).ToDouble();
				double cdt2day		= (duration / 100) * DistributionTime(Period.two).ToDouble();
				double cdt3day		= (duration / 100) * DistributionTime(Period.three).ToDouble();

				// set the points for the time
				double p1End		= actStart + cdt1day;
				double p2End		= p1End + cdt2day;
				double p3End		= p2End + cdt3day;

				// Each call receives the overall overlap and clips it again to its own period.
				result = PeriodCost(Period.one,		actStart,	p1End,	overlapStart,	overlapEnd)
						+ PeriodCost(Period.two,	p1End,		p2End,	overlapStart,	overlapEnd)
						+ PeriodCost(Period.three,	p2End,		p3End,	overlapStart,	overlapEnd);
			}	

			return result;
		}


		/// <summary>
		/// Prorates a period's share of cost by how much of the period the range covers: Cost ×
		/// percent / 100 × overlap length / period length. A zero-length period adds nothing here,
		/// unlike the zero-duration activity case in CostPeriod.
		/// </summary>
		private double PeriodCost(Period period, double periodStart, double periodEnd, double startDay, double endDay)
		{
			double result	= 0;

			double actStart	= Start.ToDouble();
			double actEnd	= End.ToDouble();
			double pDur		= periodEnd - periodStart;

			// calc the start/end of the overlap for this period
			double overlapStart = (startDay < periodStart)	? periodStart : startDay;
			double overlapEnd	= (endDay	> periodEnd)	? periodEnd : endDay;

			if(overlapStart > overlapEnd)		// no overlap
			{
				result = 0;
			}
			else if(pDur == 0)					// no duration
			{
				result = 0;
			}
			else
			{
				double percent = DistributionCost(period).ToDouble();
				double cost		= Cost / 100 * percent;
				result			= ((overlapEnd - overlapStart) / pDur) * cost;
			}

			return result;
		}

		/// <summary>
		/// True when any property in qProp is locked, including distribution and period values, not
		/// only timing.
		/// </summary>
		public bool IsLocked
		{
			get
			{
				foreach(QValue value in Properties)
				{
					if(value.IsLocked)
					{
						return true;
					}
				}
				return false;
			}
		}

		public Component Component
		{
			get
			{
				return _component;
			}
		}

		/// <summary>
		/// Display name for the activity type; a code with no case throws
		/// ArgumentOutOfRangeException.
		/// </summary>
		public string ActivityName
		{
			get
			{
				string actName = "";
				switch(activityType)
				{
					case SchedulingActivityCode.Design:
					{
						actName = "Design";
						break;
					}
					case SchedulingActivityCode.Equipment:
					{
						actName = "Equipment";
						break;
					}
					case SchedulingActivityCode.Materials:
					{
						actName = "Materials";
						break;
					}
					case SchedulingActivityCode.PreDrilling:
					{
						actName = "Predrilling";
						break;
					}
					case SchedulingActivityCode.Drilling:
					{
						actName = "Drilling";
						break;
					}
					case SchedulingActivityCode.Procurement:
					{
						actName = "Procurement";
						break;
					}
					case SchedulingActivityCode.Prefabrication:
					{
						actName = "Prefabrication";
						break;
					}
					case SchedulingActivityCode.Fabrication:
					{
						actName = "Fabrication";
						break;
					}
					case SchedulingActivityCode.Construction:
					{
						actName = "Construction";
						break;
					}
					case SchedulingActivityCode.Installation:
					{
						actName = "Installation";
						break;
					}
					case SchedulingActivityCode.HookUp:
					{
						actName = "Hookup";
						break;
					}
					case SchedulingActivityCode.TieIn:
					{
						actName = "Tie in";
						break;
					}
					case SchedulingActivityCode.InstallCommission:
					{
						actName = "Install & commission";
						break;
					}
					case SchedulingActivityCode.ProjManage:
					{
						actName = "Project management";
						break;
					}
					case SchedulingActivityCode.MobilizeToSite:
					{
						actName = "Mobilize to site";
						break;
					}
					case SchedulingActivityCode.ReadyForOperation:
					{
						actName = "Ready for operation";
						break;
					}
					default:
					{
						throw new ArgumentOutOfRangeException("activityType", activityType, "Activity.ActivityName: Invalid activity type for activity " + ActivityType.ToString());						
					}
				} // end switch
				return actName;
			}
		}

		#region Link
		/// <summary>
		/// Link to a preceding activity; null means unlinked. Set by the constructor or the
		/// ActivityLink setter and followed by Refresh and AnyPrecedentActivityIsLocked.
		/// </summary>
		Link linkedToActivity;
		public Link ActivityLink
		{
			get { return this.linkedToActivity; }
			set { this.linkedToActivity = value; }
		}
		#endregion Link

		#region Cost
		/// <summary>
		/// Total cost as last set by the constructor or Refresh; read through Cost, which can mask
		/// it to 0.
		/// </summary>
		double cost;
		#endregion Cost

		#endregion Implementation of IActivity

		#region QProperties IProperties members
		public RalnoTo.Questor.Core.QProperties Properties {  get { return qProp; } }
		#endregion

		/// <summary>
		/// Builds the distribution choices, keyed by enum value with the short code as the value;
		/// CBD is not among them.
		/// </summary>
		public ListDictionary UIDistributionTypes()
		{
			ListDictionary distributionList = new ListDictionary();
			distributionList.Add(DistributionType.DPD, DistributionString ( DistributionType.DPD ) );
			distributionList.Add(DistributionType.TRI, DistributionString ( DistributionType.TRI ) );
			distributionList.Add(DistributionType.UNI, DistributionString ( DistributionType.UNI ) );
			distributionList.Add(DistributionType.UserDefined, DistributionString ( DistributionType.UserDefined ) );
			return distributionList;
		}
		
		//return the string name for the enum
		public static string DistributionString(DistributionType type)
		{
			switch(type)
			{
                case DistributionType.DPD: return DISTRIBUTIONDPD;
                case DistributionType.UNI: return DISTRIBUTIONUNI;
                case DistributionType.TRI: return DISTRIBUTIONTRI;
                case DistributionType.UserDefined: return DISTRIBUTIONUSERDEFINED;
                case DistributionType.CBD:	return DISTRIBUTIONCBD;
				// An undefined enum value, e.g. from a cast integer, maps to the DPD code.
				default: return DISTRIBUTIONDPD;
			}
		}
		//return the int value for a distribution type string
		internal DistributionType DistributionEnum( string type )
		{
			// Matching is exact and case-sensitive; any unmatched code, including null, falls back
			// to DPD.
			switch ( type )
			{
				case DISTRIBUTIONDPD:		return DistributionType.DPD;
				case DISTRIBUTIONUNI:		return DistributionType.UNI;
				case DISTRIBUTIONTRI:		return DistributionType.TRI;
				case DISTRIBUTIONUSERDEFINED:	return DistributionType.UserDefined;
				default:					return DistributionType.DPD;
			}
		}

		/// <summary>
		/// Only down payment/delivery and uniform are accepted; every other value, NoneDefined
		/// included, throws, so the constructor calls this only when a type was given.
		/// </summary>
		private DistributionType TranslateCostDistributionType(ScheduleActivityCostDistributionType costDistributionType)
		{
			DistributionType tmpDistributionType = DistributionType.UNI;
			switch(costDistributionType)
			{
				case ScheduleActivityCostDistributionType.DownpaymentDelivery:
					tmpDistributionType = DistributionType.DPD;
					break;
				case ScheduleActivityCostDistributionType.Uniform:
					tmpDistributionType = DistributionType.UNI;
					break;
				default:
					throw new ArgumentOutOfRangeException("costDistributionType", costDistributionType, "Unknown cost distribution type passed into Schedule.Activity");
			}
			return tmpDistributionType;
		}

		/// <summary>
		/// Overwrites start, duration and cost and sets end to their sum, reading values back from
		/// the properties so end matches what they store. If the activity is linked and some
		/// activity up the link chain has a locked start or duration, the start is recomputed from
		/// the directly linked activity and end moves with it, keeping the duration.
		/// </summary>
		internal void Refresh(double start, double duration, double totalCost, ScheduleActivityLink linkedToActivity)
		{
			qProp.Items(START).Parse(start);
			qProp.Items(DURATION).Parse(duration);
			double tmpStart = qProp.Items(START).ToDouble();
			double tmpDuration = qProp.Items(DURATION).ToDouble();
			qProp.Items(END).Parse(tmpStart + tmpDuration);
			this.cost = totalCost;

			if (ActivityLink != null)
			{
				SchedulingActivityCode myActCode = ActivityType;
				if (AnyPrecedentActivityIsLocked(this))
				{
					Activity linkedActivity = ActivityLink.LinkedToActivity;
					// Example for EndToStart: linked start 10, duration 5, lag 2 gives start 17;
					// StartToStart gives 12. A link type with no case leaves the start as just
					// set.
					switch (ActivityLink.LinkType)
					{
						case ScheduleActivityLinkType.EndToStart:
							tmpStart = linkedActivity.Start.ToDouble() + linkedActivity.Duration.ToDouble() + ActivityLink.Lag;
							break;
						case ScheduleActivityLinkType.StartToStart:
							tmpStart = linkedActivity.Start.ToDouble() + ActivityLink.Lag;
							break;
						case ScheduleActivityLinkType.StartToEnd:	
							// The Duration property here reads the value stored a few lines above,
							// so this activity ends at the linked end plus lag.
							tmpStart = linkedActivity.Start.ToDouble() + linkedActivity.Duration.ToDouble() - Duration.ToDouble() + ActivityLink.Lag;
							break;
						case ScheduleActivityLinkType.EndToEnd:
							// Finish-finish places this activity's end at the linked activity's
							// end plus lag, so its own duration is taken away to give the start.
							tmpStart = linkedActivity.Start.ToDouble() + linkedActivity.Duration.ToDouble() - tmpDuration + ActivityLink.Lag;
							break;
					}
					// Writes through the getters; end becomes the new start plus the stored
					// duration.
					Start.Parse(tmpStart);
					End.Parse((tmpStart+tmpDuration));
				}
			}		
		}

		/// <summary>
		/// Iteratively call AnyPrecedentActivityIsLocked till it reaches the top of the pile or until it hits a wall.
		/// </summary>
		/// <param name="activity">The last activity which was being inspected</param>
		/// <returns>true if the activity has any precedents locked higher in the pile</returns>
		internal bool AnyPrecedentActivityIsLocked(Activity activity)
		{
			// The activity passed in is not checked itself, only those reached by following links;
			// the loop ends at the first locked start or duration or at an activity with no link.
			bool isLocked = false;
			Activity checkActivity = activity;
			while (checkActivity.ActivityLink != null)
			{
				checkActivity = checkActivity.ActivityLink.LinkedToActivity;
				if (checkActivity.Start.IsLocked || checkActivity.Duration.IsLocked)
				{
					isLocked = true;
					break;
				}
			}

			return isLocked;
		}
	} // class
} // namespace
