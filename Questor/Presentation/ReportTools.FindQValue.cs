/*
 * Resolves one named value for a field development component by walking a path of segment names,
 * where segments from index 1 pick subcomponents, trains, wells, links or streams below the
 * component passed in. A one-segment path reads the component's own properties. Longer paths first
 * take oil processing on topsides and production facilities, then branch on the component type:
 * upper-cased segments are mapped through per-type hashtables to subcomponent enums, and the walk
 * descends by type checks or by child display names. The method reads the static _decommissioning
 * flag and overwrites the shared _subComponent. It also records processing capacities whose zero
 * value hides related values on later calls, so capacities must be asked for first.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

using ChartFX.WinForms;

using FarPoint.Win.Spread;
using FarPoint.Win.Spread.Model;

using log4net;

using DevExpress.XtraTreeList.Nodes;

using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Economics;
using RalnoTo.Questor.Domain.Project;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Lng;
using RalnoTo.Questor.QuestorShared;


namespace RalnoTo.Questor.Presentation
{
  internal static partial class ReportTools
  {
    #region FindQValue
    
    
    // Finds the value named qvalueName on the component or subcomponent given by path
    private static QValue FindQValue(string[] path, QFieldDevComponent qfdc, string qvalueName)
    {
      // Any branch that cannot resolve the path leaves this null, and the final return hands it
      // back. An empty path matches neither outer branch and also gives null. The method never
      // reads path[0] itself: selection starts at path[1], and only the pipeline-style types pass
      // the whole array on to FindQValueGeneral.
      QValue ReturnQ = null;

      // A single segment addresses the component itself, so the value comes straight from its own
      // property set with no subcomponent lookup.
      if (path.Length == 1)
      {
        QProperties QProps = ((IQTechnicalEngine)qfdc).Properties;
        // In decommissioning mode every name except Alias is read from the decommissioning
        // engine's property set. Alias is always read from the ordinary set, whichever mode is
        // active.
        if(_decommissioning && qvalueName != "Alias")
        {
          QProps = ((IQDecommTechnicalEngine)qfdc).Properties;
        }
        ReturnQ = QProps.Items(qvalueName);
      }
      else if (path.Length > 1)
      {
        #region Oil Processing
        // Oil processing is found directly on the topside or production facility,
        // bypassing its other subcomponents.
        if (path[1].ToUpper(CultureInfo.InvariantCulture).Equals("OILPROCESSING"))
        {
          // Only a Topside or a ProductionFacility yields an oil processing unit. For any other
          // component op stays null, and the whole oil processing branch returns null without
          // reaching the type switch below.
          OilProcessing op = null;
          if(qfdc is Topside)
          {
             // The as cast means that a returned subcomponent which is not an OilProcessing is
             // treated the same as a missing one.
             op = ((qfdc as Topside).GetSubComponent(Topside.TopsidesSubComponent.OilProcessing)) as OilProcessing;
          }
          else if (qfdc is ProductionFacility)
          {
            op = ((qfdc as ProductionFacility).GetSubComponent(ProductionFacility.ProductionFacilitySubComponent.OilProcessing)) as OilProcessing;	
          }
          if (op != null)
          {
            // A two-segment path reads the oil processing unit's own property through the indexer.
            if (path.Length == 2)
            {
              ReturnQ = ((IQTechnicalEngine)op).Properties[qvalueName];
            }
            else
            { // check for multiple trains...
              // A third segment of the form name-number selects one train. For example, "X-2"
              // splits into {"X","2"}, and the unit is asked for train 2 of X. A non-numeric
              // number part makes int.Parse throw, and nothing here catches it.
              string[] paths = path[2].Split(new char[] { '-' });
              // _subComponent is shared across calls, so it is cleared before use. Otherwise an
              // object left over from an earlier lookup would pass the check below and overwrite
              // the result that FindQValueGeneral returned.
              _subComponent = null;
              if (paths.Length == 2)
              {
                int iTrain = int.Parse(paths[1], CultureInfo.InvariantCulture);
                _subComponent = op.GetSubComponent(paths[0], iTrain);
              }
              else
              {
                // Without exactly one dash, the path minus its first segment goes to
                // FindQValueGeneral, with the oil processing unit as the start. For example,
                // {"T","OilProcessing","A","B"} becomes {"OilProcessing","A","B"}.
                string[] sPath = path.Skip(1).ToArray();
                ReturnQ = FindQValueGeneral(sPath, op, qvalueName);
              }

              // This is non-null only when a numbered train was found. A missing train leaves the
              // result null, and a result from the general lookup is kept because _subComponent
              // was cleared.
              if (_subComponent != null)
              {
                ReturnQ = ((IQTechnicalEngine)_subComponent).Properties[qvalueName];
              }
            }
          }
        } // end OilProcessing
        #endregion 
      
        else
        {
          // Every other multi-segment path is routed by the component's type. Types that have no
          // case here fall out of the switch and return null.
          switch (qfdc.ComponentType)
          {
            case ComponentType.DRILLING:
              Drilling qfdcDrilling = qfdc as Drilling;
              // The well number is whatever follows the first five characters of segment 1; for
              // example, "abcde12" gives 12. A segment shorter than five characters, or a
              // non-numeric tail, throws, and no handler in this case catches it.
              int iWellNoOffshore = int.Parse(path[1].Substring(5, path[1].Length - 5));
              // Wells are matched on their WellNo property, and the first match returns at once.
              // With no match the case breaks and null is returned.
              foreach (QFieldDevComponent q in ((Drilling)qfdcDrilling).SubProject.Components)
              {
                if (((IQTechnicalEngine)q).Properties["WellNo"].ToInt() == iWellNoOffshore)
                {
                  return ((IQTechnicalEngine)q).Properties[qvalueName];
                }
              }
              break;

            case ComponentType.ONSHOREDRILL:
              DrillingOnshore qfdcDrillingOnshore = qfdc as DrillingOnshore;
              // Onshore wells use the same five-character prefix rule and the same first-match
              // search as the offshore drilling case.
              int iWellNoOnshore = int.Parse(path[1].Substring(5, path[1].Length - 5));
              foreach (QFieldDevComponent q in ((DrillingOnshore)qfdcDrillingOnshore).SubProject.Components)
              {
                if (((IQTechnicalEngine)q).Properties["WellNo"].ToInt() == iWellNoOnshore)
                {
                  return ((IQTechnicalEngine)q).Properties[qvalueName];
                }
              }
              break;

            case ComponentType.PIPELINE:
            case ComponentType.Plem:
            case ComponentType.POWERCABLEOFFSHORE:
            case ComponentType.PowerCableOnshore:
              // These linear component types hand over the whole path, including segment 0, and
              // the answer from FindQValueGeneral is returned unchanged.
              return FindQValueGeneral(path, qfdc, qvalueName);

            case ComponentType.ProductionFacility:
              // Segment 1 is matched against the names of the facility's direct children, and an
              // unknown name returns null at once.
              QFieldDevComponent qpf = qfdc.SubProject.FindComponentByName(path[1].ToString());
              if (qpf != null)
              {
                // Two segments read the child's own value, and three segments look one level
                // further down by name. Four or more segments fall through to the break with a
                // null result.
                if (path.Length == 2)
                {
                  return ((IQTechnicalEngine)qpf).Properties[qvalueName];
                }
                else if (path.Length == 3)
                {
                  QFieldDevComponent qpff = qpf.SubProject.FindComponentByName(path[2].ToString());
                  if (qpff != null)
                  {
                    QValue qpffv = ((IQTechnicalEngine)qpff).Properties[qvalueName];
                    // A grandchild value that reports IsNull is returned as a null reference, so
                    // callers see an unset value the same way as a missing component.
                    if (!qpffv.IsNull)
                    {
                      return qpffv;
                    }
                    else
                    {
                      return null;
                    }
                  }
                  else
                  {
                    return null;
                  }
                }
              }
              else
              {
                return null;
              }
              break;

            case ComponentType.TOPSIDES:// must be valid or program wouldn't get this far.
              // The key table is rebuilt on every call and depends on _decommissioning, so a
              // segment resolves only in the mode it is listed for. For example, "Power" maps to a
              // subcomponent in normal mode but is absent from the four decommissioning keys.
              Hashtable topsides_subcmpt = new Hashtable();
              if (_decommissioning == false)
              {
                topsides_subcmpt.Add("COMMSCONTROL", Topside.TopsidesSubComponent.CommsControl);
                topsides_subcmpt.Add("DRILLINGFACILITIES", Topside.TopsidesSubComponent.DrillingFacilities);
                topsides_subcmpt.Add("FLARESTRUCTURE", Topside.TopsidesSubComponent.FlareStructure);
                topsides_subcmpt.Add("GASCOMPRESSION", Topside.TopsidesSubComponent.GasCompression);
                topsides_subcmpt.Add("GASPROCESSING", Topside.TopsidesSubComponent.GasProcessing);
                topsides_subcmpt.Add("MANIFOLDING", Topside.TopsidesSubComponent.Manifolding);
                topsides_subcmpt.Add("OILEXPORT", Topside.TopsidesSubComponent.OilExport);
                topsides_subcmpt.Add("OILPROCESSING", Topside.TopsidesSubComponent.OilProcessing);
                topsides_subcmpt.Add("POWER", Topside.TopsidesSubComponent.Power);
                topsides_subcmpt.Add("QUARTERS", Topside.TopsidesSubComponent.Quarters);
                topsides_subcmpt.Add("UTILITIES", Topside.TopsidesSubComponent.Utilities);
                topsides_subcmpt.Add("WATERINJECTION", Topside.TopsidesSubComponent.WaterInjection);
              }
              else
              {
                topsides_subcmpt.Add("TOPSIDEDECOMMWEIGHTS", Topside.TopsidesDecommSubComponent.Weight);
                topsides_subcmpt.Add("TOPSIDEDECOMMVOLUME", Topside.TopsidesDecommSubComponent.Volume);
                topsides_subcmpt.Add("TOPSIDEDECOMMFLUSHING", Topside.TopsidesDecommSubComponent.Flushing);
                topsides_subcmpt.Add("TOPSIDEDECOMMMANHOURS", Topside.TopsidesDecommSubComponent.Manhours);
              }

              // All keys are upper case, so segment 1 is upper-cased with the invariant culture,
              // which makes the match case-insensitive.
              string testString = path[1].ToUpper(CultureInfo.InvariantCulture);
              // Set up trap in here - if it goes wrong, we might as well trap the error inside
              // the method rather than pass it up to the calling level.
              _subComponent = null;

              // A segment missing from the table makes the Hashtable indexer return null, and
              // unboxing that null into the enum throws a NullReferenceException. The empty catch
              // turns this into a null _subComponent, so the whole topsides case returns null.
              // GetSubComponent or GetDecommSubComponent is called to match the table that was
              // built.
              try
              {
                if (_decommissioning == true)
                {
                  _subComponent = ((Topside)qfdc).GetDecommSubComponent((Topside.TopsidesDecommSubComponent)topsides_subcmpt[testString]);
                }
                else
                {
                  _subComponent = ((Topside)qfdc).GetSubComponent((Topside.TopsidesSubComponent)topsides_subcmpt[testString]);
                }
              }
              catch (Exception)
              {

              }

              if (_subComponent != null)
              {
                // The branches below mostly test for exact type equality, so a subclass of
                // OilExport, GasCompression, Manifolding or TopsideUtilities falls to the later
                // branches. GasProcessing is tested with as and so also matches subclasses. Every
                // type branch needs more than two segments, so a two-segment path always reaches
                // the generic lookup.
                if (_subComponent.GetType() == typeof(OilExport) && path.Length > 2)
                { // export pipeline or pigging
                  try
                  {
                    var oilexport = (OilExport)_subComponent;
                    string testString2 = path[2].ToUpper(CultureInfo.InvariantCulture);
                    // Segment 2 picks either the export pipeline or the pigging unit. Any other
                    // word leaves the result null, and an exception from either lookup is absorbed
                    // by the surrounding catch.
                    switch (testString2)
                    {
                      case "PIPELINE":
                        // ExportPipeline is taken with as, so a pipeline that is not a technical
                        // engine is treated like a missing one.
                        var pipeline = oilexport.ExportPipeline as IQTechnicalEngine;
                        if (pipeline != null)
                        {
                          ReturnQ = pipeline.Properties[qvalueName];
                        }
                        break;
                      case "PIGGING":
                        var pigging = oilexport.Pigging;
                        if (pigging != null)
                        {
                          ReturnQ = ((IQTechnicalEngine)pigging).Properties[qvalueName];
                        }
                        break;
                    }
                  }
                  catch (Exception) { } // expected with some bad inputs
                } // end export pipeline or pigging
                else if ((_subComponent as GasProcessing) != null && path.Length > 2)
                { // get gas prcessing subcomponent
                  // Only MercuryRemover is recognised under gas processing here, compared
                  // case-insensitively. Any other third segment leaves the result null rather than
                  // reading the gas processing unit itself.
                  if (String.Compare(path[2], "MercuryRemover", StringComparison.InvariantCultureIgnoreCase) == 0)
                  {
                    IQTechnicalEngine qMercury = ((GasProcessing)_subComponent).MercuryRemoverUnit();
                    if (qMercury != null)
                    {
                      ReturnQ = qMercury.Properties[qvalueName];
                    }
                  }
                } // end get gas prcessing subcomponent
                else if (_subComponent.GetType() == typeof(GasCompression) && path.Length > 2)
                {
                  // Segment 2 chooses one of four compressor services, or PIPELINE. PIPELINE reads
                  // the export gas pipeline's property at once and leaves _gas null, so the second
                  // switch is skipped. An unknown word also leaves _gas null.
                  GasCompGeneral _gas = null;

                  switch (path[2].ToUpper(CultureInfo.InvariantCulture))
                  {
                    case "FLASH":
                      _gas = ((GasCompression)_subComponent).FlashGas();
                      break;
                    case "EXPORT":
                      _gas = ((GasCompression)_subComponent).ExportGas();
                      break;
                    case "LIFT":
                      _gas = ((GasCompression)_subComponent).LiftGas();
                      break;
                    case "INJECTION":
                      _gas = ((GasCompression)_subComponent).InjectionGas();
                      break;
                    case "PIPELINE":
                      if (((GasCompression)_subComponent).Adapter.ExportGasPipeline != null)
                      {
                        ReturnQ = ((IQTechnicalEngine)((GasCompression)_subComponent).Adapter.ExportGasPipeline).Properties[qvalueName];
                      }
                      break;
                  }

                  if (_gas != null)
                  {
                    // DriverType is read from the compressor's DriverTypeProperty rather than from
                    // its property set. The two pigging names come from the Pigging object after a
                    // cast to GasCompExport, so they need a compressor of that type. This branch
                    // has no try, so a failed cast reaches the caller.
                    switch (qvalueName)
                    {
                      case "DriverType":
                        ReturnQ = _gas.DriverTypeProperty;
                        break;
                      case "PiggingSelected":
                      case "PiggingWeight":
                        ReturnQ = ((IQTechnicalEngine)((GasCompExport)_gas).Pigging).Properties[qvalueName];
                        break;
                      default:
                        ReturnQ = ((IQTechnicalEngine)_gas).Properties[qvalueName];
                        break;
                    }
                  }
                }
                else if (_subComponent.GetType() == typeof(Manifolding) && path.Length > 2)
                {
                  try
                  {
                    // Segment 2 names one of ten manifold kinds, and each is passed with the value
                    // name to ManifoldProperty. An unknown word leaves the result null, and
                    // exceptions are absorbed by the catch.
                    var manifolding = (Manifolding)_subComponent;
                    string testString2 = path[2].ToUpper(CultureInfo.InvariantCulture);
                    switch (testString2)
                    {
                      case "CONTROLPACKAGE":
                        ReturnQ = manifolding.ManifoldProperty(Manifolding.ManifoldingSubType.ControlPackage, qvalueName);
                        break;
                      case "GASINJECTION":
                        ReturnQ = manifolding.ManifoldProperty(Manifolding.ManifoldingSubType.GasInjection, qvalueName);
                        break;
                      case "GASLIFT":
                        ReturnQ = manifolding.ManifoldProperty(Manifolding.ManifoldingSubType.GasLift, qvalueName);
                        break;
                      case "HYDRAULIC":
                        ReturnQ = manifolding.ManifoldProperty(Manifolding.ManifoldingSubType.Hydraulic, qvalueName);
                        break;
                      case "PRODUCTION":
                        ReturnQ = manifolding.ManifoldProperty(Manifolding.ManifoldingSubType.Production, qvalueName);
                        break;
                      case "TEST":
                        ReturnQ = manifolding.ManifoldProperty(Manifolding.ManifoldingSubType.Test, qvalueName);
                        break;
                      case "WATERINJECTION":
                        ReturnQ = manifolding.ManifoldProperty(Manifolding.ManifoldingSubType.WaterInjection, qvalueName);
                        break;
                      case "WELLKILL":
                        ReturnQ = manifolding.ManifoldProperty(Manifolding.ManifoldingSubType.WellKill, qvalueName);
                        break;
                      case "HIPPS":
                        ReturnQ = manifolding.ManifoldProperty(Manifolding.ManifoldingSubType.Hipps, qvalueName);
                        break;
                      case "PIGGING":
                        ReturnQ = manifolding.ManifoldProperty(Manifolding.ManifoldingSubType.Pigging, qvalueName);
                        break;
                    }
                  }
                  catch (Exception) { } // expected with some bad inputs
                } // end get manifold subcomponent
                else if (_subComponent.GetType() == typeof(TopsideUtilities) && path.Length > 2)
                {
                  // Every deeper utilities path is treated as chemical injection, and segment 2 is
                  // not checked. The array from segment 2 onward goes to
                  // FindChemicalInjectionQValue; for example, {"T","Utilities","A","B"} becomes
                  // {"A","B"}. The break below leaves the switch with a null result.
                  TopsideUtilities topsideUtilities = (TopsideUtilities)_subComponent;
                  if (topsideUtilities == null)
                    break;

                  var chemInj = topsideUtilities.ChemicalInjectionAndStorage;
                  var trimmedPath = path.Skip(2).ToArray();
                  ReturnQ = FindChemicalInjectionQValue(chemInj, trimmedPath, qvalueName);
                } // end utilities subcomponent
                else if (path.Length == 3 && testString == "POWER")
                {
                  // Power children are found by their display names, not by the segment text. A
                  // three-segment power path reads the generation and distribution child only when
                  // segment 2 is GenerationAndDistribution; otherwise the result stays null.
                  if (path[2].ToUpper(CultureInfo.InvariantCulture) == "GENERATIONANDDISTRIBUTION")
                    ReturnQ = ((IQTechnicalEngine)(QFieldDevSubComponent)_subComponent.SubProject.FindComponentByName("Power generation and distribution")).Properties[qvalueName];
                }
                else if (path.Length == 4 && testString == "POWER")
                {
                  // With four segments only segment 3 is examined, under the generation and
                  // distribution child. For example, {"T","Power","x","PowerUPS"} reads the
                  // uninterruptible power supply whatever segment 2 says.
                  string testString2 = path[3].ToUpper(CultureInfo.InvariantCulture);
                  QFieldDevSubComponent rpwr = (QFieldDevSubComponent)_subComponent.SubProject.FindComponentByName("Power generation and distribution");
                  if (testString2 == "WASTEHEATRECOVERY")
                  {
                    ReturnQ = ((IQTechnicalEngine)(QFieldDevSubComponent)((QFieldDevComponent)rpwr).SubProject.FindComponentByName("Waste heat recovery")).Properties[qvalueName];
                  }
                  else if (testString2 == "POWERUPS")
                  {
                    ReturnQ = ((IQTechnicalEngine)(QFieldDevSubComponent)((QFieldDevComponent)rpwr).SubProject.FindComponentByName("Uninterruptible power supply")).Properties[qvalueName];
                  }
                  else if (testString2 == "ONCETHRUSTEAMGEN")
                  {
                    ReturnQ = ((IQTechnicalEngine)(QFieldDevSubComponent)((QFieldDevComponent)rpwr).SubProject.FindComponentByName("Once through steam generation")).Properties[qvalueName];
                  }
                }
                else // all other sub components
                {
                  // The remaining subcomponents are read from the decommissioning or the ordinary
                  // property set, matching the mode in which the subcomponent itself was fetched.
                  if (_decommissioning)
                  {
                    ReturnQ = ((IQDecommTechnicalEngine)_subComponent).Properties[qvalueName];
                  }
                  else
                  {
                    ReturnQ = ((IQTechnicalEngine)_subComponent).Properties[qvalueName];
                  }
                  if (ReturnQ != null)
                  {
                    // Names are compared in invariant upper case. A capacity name stores its value
                    // in a static field, read in the value's own unit; only zero versus non-zero
                    // matters, so the unit does not change the test. A zero capacity is reported
                    // as null. Dependent names return null while the stored capacity is zero:
                    // CapacityCooling of 0 makes a later GasCoolingTrains null, while 40 lets it
                    // through. Only asking for the capacity refreshes it.
                    switch (qvalueName.ToUpper(CultureInfo.InvariantCulture))
                    { // skip some results
                      case "CAPACITYCOOLING":
                        _coolingCapacity = ReturnQ.ToDouble(ReturnQ.QUnit.ID);
                        if (_coolingCapacity == 0.0)
                        { // means not set yet
                          ReturnQ = null;
                        }
                        break;
                      case "GASCOOLINGTRAINS":
                      case "COOLINGPROCESS":
                      case "GASCOOLINGSPEC":
                      case "GASCOOLINGPRESSURESPEC":
                        if (_coolingCapacity == 0.0)
                        {
                          // didn't find cooling capacity, don't want trains and spec from wrong component
                          ReturnQ = null;
                        }
                        break;

                      case "CAPACITYACIDGASREMOVAL":
                        _removalCapacity = ReturnQ.ToDouble(ReturnQ.QUnit.ID);
                        if (_removalCapacity == 0.0)
                        { // means not set yet
                          ReturnQ = null;
                        }
                        break;
                      case "CO2LEFTPERCENT":
                      case "ACIDGASREMOVALTRAINS":
                      case "ACIDGASREMOVALPROCESS":
                      case "H2SLEFTPPM":
                        if (_removalCapacity == 0.0)
                        {
                          // didn't find removal capacity, don't want trains and spec from wrong component
                          ReturnQ = null;
                        }
                        break;

                      case "CAPACITYDEHYDRATION":
                        _dehydrationCapacity = ReturnQ.ToDouble(ReturnQ.QUnit.ID);
                        if (_dehydrationCapacity == 0.0)
                        { // means not set yet
                          ReturnQ = null;
                        }
                        break;
                      case "DEHYDRATIONTEMPERATURE":
                      case "DEHYDRATIONTRAINS":
                      case "DEHYDRATIONPROCESS":
                      case "PRESSURESPEC":
                        if (_dehydrationCapacity == 0.0)
                        {
                          // didn't find dehydration capacity, don't want trains and spec from wrong component
                          ReturnQ = null;
                        }
                        break;

                      case "CAPACITYDEWPOINTCONTROL":
                        _dewpointCapacity = ReturnQ.ToDouble(ReturnQ.QUnit.ID);
                        if (_dewpointCapacity == 0.0)
                        { // means not set yet
                          ReturnQ = null;
                        }
                        break;
                      case "DEWPOINTPROCESS":
                      case "DEWPOINTPRESSURE":
                      case "DEWPOINTCONTROLTRAINS":
                      case "DEWPOINTTEMPERATURE":
                        if (_dewpointCapacity == 0.0)
                        {
                          // didn't find dewpoint capacity, don't want trains and spec from wrong component
                          ReturnQ = null;
                        }
                        break;

                      case "CAPACITYSTABILISER":
                        _stabiliserCapacity = ReturnQ.ToDouble(ReturnQ.QUnit.ID);
                        if (_stabiliserCapacity == 0.0)
                        { // means not set yet
                          ReturnQ = null;
                        }
                        break;
                      case "STABILISERTRAINS":
                        if (_stabiliserCapacity == 0.0)
                        {
                          // didn't find stabiliser capacity, don't want trains and spec from wrong component
                          ReturnQ = null;
                        }
                        break;

                        // by default include everything that gets this far
                    } // end of skip some results switch
                  }
                } // end of all other sub components
              } // end _subComponent != null
              break; //case Topside

            case ComponentType.Separator:
              // The walk starts at the separator itself and takes segments from index 1. Each
              // segment is first tried as a subcomponent name of the current component. Only when
              // that fails is it compared with the literal, case-sensitive words InboundLink or
              // OutboundLink.
              QFieldDevComponent sep = qfdc;
              QFieldDevComponent sep_next = null;
              for (int i = 1; i < path.Length; i++)
              {
                // Each step overwrites sep_next, so a failed name sets it to null while sep stays
                // where it is. An unmatched middle segment is therefore skipped:
                // {"S","A","zz","B"} still reaches B under A. An unmatched last segment leaves
                // sep_next null, and the result null.
                sep_next = sep.SubProject.FindSubComponentByName(path[i]);
                if (sep_next != null)
                {
                  sep = sep_next;
                  continue;
                }
                else if (path[i] == "InboundLink")
                {
                  // A link is followed only when exactly one exists. With zero or several links
                  // the step does not move, and sep_next stays null from the failed name search.
                  if (sep.InboundLinks.Count == 1)
                  {
                    sep_next = sep.InboundLinks[0];
                    sep = sep_next;
                  }
                }
                else if (path[i] == "OutboundLink")
                {
                  if (sep.OutboundLinks.Count == 1)
                  {
                    sep_next = sep.OutboundLinks[0];
                    sep = sep_next;
                  }
                }
              }

              // The value is read from the last component reached, through sep_next. If the final
              // step failed, the result is null even though earlier steps moved sep.
              if (sep_next != null)
              {
                ReturnQ = ((IQTechnicalEngine)sep_next).Properties[qvalueName];
              }
              break;

            case ComponentType.ONSHORETERMFAC:
              // Terminal keys are upper-case subcomponent words. As in the topsides case, an
              // unknown segment 1 makes the enum unboxing throw, and the catch below absorbs it.
              Hashtable terminal_subcmpt = new Hashtable();
              terminal_subcmpt.Add("CIVILS", Terminal.TerminalSubComponent.Civils);
              terminal_subcmpt.Add("CONTROLANDCOMMUNICATIONS", Terminal.TerminalSubComponent.ControlAndCommunications);
              terminal_subcmpt.Add("POWERGENERATION", Terminal.TerminalSubComponent.PowerGeneration);
              terminal_subcmpt.Add("PRODUCTEXPORT", Terminal.TerminalSubComponent.ProductExport);
              terminal_subcmpt.Add("PRODUCTSTORAGE", Terminal.TerminalSubComponent.ProductStorage);
              terminal_subcmpt.Add("UTILITIES", Terminal.TerminalSubComponent.Utilities);

              string testString_terminal = path[1].ToUpper(CultureInfo.InvariantCulture);
              _subComponent = null; // Protects against errors being thrown for having subcomponent initialised

              // The whole terminal lookup sits inside the try, including the power descent and the
              // generic read. Any exception, such as an unknown key, an absent named child or a
              // failed cast, therefore ends the case with a null result.
              try
              {
                _subComponent = ((Terminal)qfdc).GetSubComponent((Terminal.TerminalSubComponent)terminal_subcmpt[testString_terminal]);
              
               // check for Power Generation and Distribution
                if (path.Length == 3 && testString_terminal == "POWERGENERATION")
                {
                  if (path[2].ToUpper(CultureInfo.InvariantCulture) == "GENERATIONANDDISTRIBUTION")
                  {
                    ReturnQ = ((IQTechnicalEngine)(QFieldDevSubComponent)_subComponent.SubProject.FindComponentByName("Power generation and distribution")).Properties[qvalueName];
                  }
                }
                else if (path.Length == 4 && testString_terminal == "POWERGENERATION")
                {
                  string testString2 = path[3].ToUpper(CultureInfo.InvariantCulture);
                  if (testString2 == "WASTEHEATRECOVERY")
                  {
                    ReturnQ = ((IQTechnicalEngine)(QFieldDevSubComponent)((QFieldDevComponent)((QFieldDevSubComponent)_subComponent.SubProject.FindComponentByName("Power generation and distribution")).SubProject.FindComponentByName("Waste heat recovery"))).Properties[qvalueName];
                  }
                  else if (testString2 == "POWERUPS")
                  {
                    ReturnQ = ((IQTechnicalEngine)(QFieldDevSubComponent)((QFieldDevComponent)((QFieldDevSubComponent)_subComponent.SubProject.FindComponentByName("Power generation and distribution")).SubProject.FindComponentByName("Uninterruptible power supply"))).Properties[qvalueName];
                  }
                }
                else // all other sub components
                {
                  ReturnQ = ((IQTechnicalEngine)_subComponent).Properties[qvalueName];
                } // end of all other sub components
              }
              catch (Exception)
              {

              }
              break;// ComponentType.Terminal

            case ComponentType.ONSHOREPRODFAC:
              Hashtable productionfacility_subcmpt = new Hashtable();
              productionfacility_subcmpt.Add("COMMSCONTROL", ProductionFacility.ProductionFacilitySubComponent.ControlComms);
              productionfacility_subcmpt.Add("GASCOMPRESSION", ProductionFacility.ProductionFacilitySubComponent.GasCompression);
              productionfacility_subcmpt.Add("GASPROCESSING", ProductionFacility.ProductionFacilitySubComponent.GasProcessing);
              productionfacility_subcmpt.Add("MANIFOLDING", ProductionFacility.ProductionFacilitySubComponent.Manifolding);
              productionfacility_subcmpt.Add("OILPROCESSING", ProductionFacility.ProductionFacilitySubComponent.OilProcessing);
              productionfacility_subcmpt.Add("POWER", ProductionFacility.ProductionFacilitySubComponent.Power);
              productionfacility_subcmpt.Add("UTILITIES", ProductionFacility.ProductionFacilitySubComponent.Utilities);
              productionfacility_subcmpt.Add("WATERINJECTION", ProductionFacility.ProductionFacilitySubComponent.WaterInjection);
              productionfacility_subcmpt.Add("PRODUCEDWATER", ProductionFacility.ProductionFacilitySubComponent.ProducedWater);
              productionfacility_subcmpt.Add("PRODUCTEXPORT", ProductionFacility.ProductionFacilitySubComponent.ProductExport);
              productionfacility_subcmpt.Add("PRODUCTSTORAGE", ProductionFacility.ProductionFacilitySubComponent.ProductStorage);
              productionfacility_subcmpt.Add("CIVILS", ProductionFacility.ProductionFacilitySubComponent.CivilsArea);

              // The same upper-case key matching is used as for topsides and terminals, and an
              // unknown segment 1 is absorbed by the catch, leaving _subComponent null.
              string testString_productionfacility = path[1].ToUpper(CultureInfo.InvariantCulture);
              _subComponent = null; // Protects against errors being thrown for having subcomponent initialised

              // Power paths return directly from inside the try. Unlike the terminal case, a
              // three-segment POWER path whose segment 2 is not GenerationAndDistribution does not
              // return. It continues into the type checks after the try with the power
              // subcomponent still selected.
              try
              {
                _subComponent = ((ProductionFacility)qfdc).GetSubComponent((ProductionFacility.ProductionFacilitySubComponent)productionfacility_subcmpt[testString_productionfacility]);
               
                // check for Power Generation and Distribution
                if (path.Length == 3 && testString_productionfacility == "POWER")
                {
                  if (path[2].ToUpper(CultureInfo.InvariantCulture) == "GENERATIONANDDISTRIBUTION")
                  {
                    ReturnQ = ((IQTechnicalEngine)(QFieldDevSubComponent)_subComponent.SubProject.FindComponentByName("Power generation and distribution")).Properties[qvalueName];
                    return ReturnQ;
                  }
                }
                else if (path.Length == 4 && testString_productionfacility == "POWER")
                {
                  string testString2 = path[3].ToUpper(CultureInfo.InvariantCulture);
                  if (testString2 == "WASTEHEATRECOVERY")
                  {
                    ReturnQ = ((IQTechnicalEngine)(QFieldDevSubComponent)((QFieldDevComponent)((QFieldDevSubComponent)_subComponent.SubProject.FindComponentByName("Power generation and distribution")).SubProject.FindComponentByName("Waste heat recovery"))).Properties[qvalueName];
                    return ReturnQ;
                  }
                  else if (testString2 == "POWERUPS")
                  {
                    ReturnQ = ((IQTechnicalEngine)(QFieldDevSubComponent)((QFieldDevComponent)((QFieldDevSubComponent)_subComponent.SubProject.FindComponentByName("Power generation and distribution")).SubProject.FindComponentByName("Uninterruptible power supply"))).Properties[qvalueName];
                    return ReturnQ;
                  }
                  else if (testString2 == "ONCETHRUSTEAMGEN")
                  {
                    ReturnQ = ((IQTechnicalEngine)(QFieldDevSubComponent)((QFieldDevComponent)((QFieldDevSubComponent)_subComponent.SubProject.FindComponentByName("Power generation and distribution")).SubProject.FindComponentByName("Once through steam generation"))).Properties[qvalueName];
                    return ReturnQ;
                  }
                }
              }
              catch (Exception)
              {

              }

              // These type branches lie outside the try, so exceptions raised from here on reach
              // the caller.
              if (_subComponent != null)
              {
                if (_subComponent.GetType() == typeof(Manifolding) && path.Length > 2)
                {
                  Manifolding _manifold = (Manifolding)_subComponent;
                  // The onshore manifold set recognises eight kinds, without the Hipps and Pigging
                  // entries of the topsides case. An unknown word leaves the result null.
                  switch (path[2].ToUpper(CultureInfo.InvariantCulture))
                  {
                    case "CONTROLPACKAGE":
                      ReturnQ = _manifold.ManifoldProperty(Manifolding.ManifoldingSubType.ControlPackage, qvalueName);
                      break;
                    case "GASINJECTION":
                      ReturnQ = _manifold.ManifoldProperty(Manifolding.ManifoldingSubType.GasInjection, qvalueName);
                      break;
                    case "GASLIFT":
                      ReturnQ = _manifold.ManifoldProperty(Manifolding.ManifoldingSubType.GasLift, qvalueName);
                      break;
                    case "HYDRAULIC":
                      ReturnQ = _manifold.ManifoldProperty(Manifolding.ManifoldingSubType.Hydraulic, qvalueName);
                      break;
                    case "PRODUCTION":
                      ReturnQ = _manifold.ManifoldProperty(Manifolding.ManifoldingSubType.Production, qvalueName);
                      break;
                    case "TEST":
                      ReturnQ = _manifold.ManifoldProperty(Manifolding.ManifoldingSubType.Test, qvalueName);
                      break;
                    case "WATERINJECTION":
                      ReturnQ = _manifold.ManifoldProperty(Manifolding.ManifoldingSubType.WaterInjection, qvalueName);
                      break;
                    case "WELLKILL":
                      ReturnQ = _manifold.ManifoldProperty(Manifolding.ManifoldingSubType.WellKill, qvalueName);
                      break;
                  }
                }
                else if (_subComponent.GetType() == typeof(GasCompression) && path.Length > 2)
                {
                  GasCompGeneral _gas = null;

                  switch (path[2].ToUpper(CultureInfo.InvariantCulture))
                  {
                    case "FLASH":
                      _gas = ((GasCompression)_subComponent).FlashGas();
                      break;
                    case "EXPORT":
                      _gas = ((GasCompression)_subComponent).ExportGas();
                      break;
                    case "LIFT":
                      _gas = ((GasCompression)_subComponent).LiftGas();
                      break;
                    case "INJECTION":
                      _gas = ((GasCompression)_subComponent).InjectionGas();
                      break;
                    case "PIPELINE":
                      if (((GasCompression)_subComponent).Adapter.ExportGasPipeline != null)
                      {
                        ReturnQ = ((IQTechnicalEngine)((GasCompression)_subComponent).Adapter.ExportGasPipeline).Properties[qvalueName];
                      }
                      break;
                  }

                  if (_gas != null)
                  {
                    // Only DriverType is special-cased here. The pigging names go through the
                    // compressor's ordinary property set, unlike the topsides case.
                    if (qvalueName == "DriverType")
                      ReturnQ = _gas.DriverTypeProperty;
                    else
                      ReturnQ = ((IQTechnicalEngine)_gas).Properties[qvalueName];
                  }
                } // end get gas compression subcomponent
                else if (_subComponent.GetType() == typeof(ProductionFacilityUtilities) && path.Length > 2)
                {
                  ProductionFacilityUtilities utilities = (ProductionFacilityUtilities)_subComponent;
                  if (utilities == null)
                    break;
                  
                    // Segment 2 picks steam generation, whose properties are read directly, or
                    // chemical injection, which passes the path from segment 2 onward to
                    // FindChemicalInjectionQValue. Any other word, or a missing steam generation
                    // unit, leaves the result null.
                    string testString2 = path[2].ToUpperInvariant();
                    if (testString2.CompareTo("STEAMGENERATION") == 0)
                    {
                      var steamgen = utilities.SteamGeneration;
                      if (steamgen == null)
                        break;

                      ReturnQ = steamgen.Properties[qvalueName];
                    }
                    else if (testString2.CompareTo("CHEMICALINJECTION") == 0)
                    {
                      var chemInj = utilities.ChemicalInjectionAndStorage;
                      var trimmedPath = path.Skip(2).ToArray();
                      ReturnQ = FindChemicalInjectionQValue(chemInj, trimmedPath, qvalueName);
                    }
                 
                } // end utilities
                else
                {
                  // For gas processing with a deeper path, MercuryRemover or SulphurRemover
                  // returns directly, or returns null when the unit is absent. Unlike topsides,
                  // any other segment 2 falls through to the gas processing unit's own property
                  // set below.
                  GasProcessing gasprocs = _subComponent as GasProcessing;
                  if (gasprocs != null && path.Length > 2)
                  { // get gas processing subcomponent
                    string testString2 = path[2].ToUpperInvariant();
                    if (testString2.CompareTo("MERCURYREMOVER") == 0)
                    {
                      IQTechnicalEngine qMercury = gasprocs.MercuryRemoverUnit();
                      if (qMercury != null)
                      {
                        ReturnQ = qMercury.Properties[qvalueName];
                        return ReturnQ;
                      }
                      else
                      {
                        return null;
                      }
                    }
                    else if (testString2.CompareTo("SULPHURREMOVER") == 0)
                    {
                      IQTechnicalEngine qSulfur = gasprocs.SulphurRemoverUnit();
                      if (qSulfur != null)
                      {
                        ReturnQ = qSulfur.Properties[qvalueName];
                        return ReturnQ;
                      }
                      else
                      {
                        return null;
                      }
                    }
                  } // end get gas prcessing subcomponent

                  // all other sub components
                  ReturnQ = ((IQTechnicalEngine)_subComponent).Properties[qvalueName];
                  // This applies the same capacity gating as the topsides case and shares the same
                  // static fields. A capacity read on one facility therefore still governs
                  // dependent reads on later calls until the capacity is asked for again.
                  if (ReturnQ != null)
                  {
                    switch (qvalueName.ToUpper(CultureInfo.InvariantCulture))
                    { // skip some results
                      case "CAPACITYCOOLING":
                        _coolingCapacity = ReturnQ.ToDouble(ReturnQ.QUnit.ID);
                        if (_coolingCapacity == 0.0)
                        { // means not set yet
                          ReturnQ = null;
                        }
                        break;
                      case "GASCOOLINGTRAINS":
                      case "COOLINGPROCESS":
                      case "GASCOOLINGSPEC":
                      case "GASCOOLINGPRESSURESPEC":
                        if (_coolingCapacity == 0.0)
                        {
                          // didn't find cooling capacity, don't want trains and spec from wrong component
                          ReturnQ = null;
                        }
                        break;

                      case "CAPACITYACIDGASREMOVAL":
                        _removalCapacity = ReturnQ.ToDouble(ReturnQ.QUnit.ID);
                        if (_removalCapacity == 0.0)
                        { // means not set yet
                          ReturnQ = null;
                        }
                        break;
                      case "CO2LEFTPERCENT":
                      case "ACIDGASREMOVALTRAINS":
                      case "ACIDGASREMOVALPROCESS":
                      case "H2SLEFTPPM":
                        if (_removalCapacity == 0.0)
                        {
                          // didn't find removal capacity, don't want trains and spec from wrong component
                          ReturnQ = null;
                        }
                        break;

                      case "CAPACITYDEHYDRATION":
                        _dehydrationCapacity = ReturnQ.ToDouble(ReturnQ.QUnit.ID);
                        if (_dehydrationCapacity == 0.0)
                        { // means not set yet
                          ReturnQ = null;
                        }
                        break;
                      case "DEHYDRATIONTEMPERATURE":
                      case "DEHYDRATIONTRAINS":
                      case "DEHYDRATIONPROCESS":
                      case "PRESSURESPEC":
                        if (_dehydrationCapacity == 0.0)
                        {
                          // didn't find dehydration capacity, don't want trains and spec from wrong component
                          ReturnQ = null;
                        }
                        break;

                      case "CAPACITYDEWPOINTCONTROL":
                        _dewpointCapacity = ReturnQ.ToDouble(ReturnQ.QUnit.ID);
                        if (_dewpointCapacity == 0.0)
                        { // means not set yet
                          ReturnQ = null;
                        }
                        break;
                      case "DEWPOINTPROCESS":
                      case "DEWPOINTPRESSURE":
                      case "DEWPOINTCONTROLTRAINS":
                      case "DEWPOINTTEMPERATURE":
                        if (_dewpointCapacity == 0.0)
                        {
                          // didn't find dewpoint capacity, don't want trains and spec from wrong component
                          ReturnQ = null;
                        }
                        break;

                      case "CAPACITYSTABILISER":
                        _stabiliserCapacity = ReturnQ.ToDouble(ReturnQ.QUnit.ID);
                        if (_stabiliserCapacity == 0.0)
                        { // means not set yet
                          ReturnQ = null;
                        }
                        break;
                      case "STABILISERTRAINS":
                        if (_stabiliserCapacity == 0.0)
                        {
                          // didn't find stabiliser capacity, don't want trains and spec from wrong component
                          ReturnQ = null;
                        }
                        break;

                        // by default include everything that gets this far
                    } // end of skip some results switch
                  }
                } // end of all other sub components
              } // end _subComponent != null
              break; //case ProductionFacilityOnshore
            case ComponentType.ONSHOREINFRA:
              //Parameters 1 - hashmap key string represenation of enum, 2 - the assigned enum value
              Hashtable infrastructure_subcmpt = new Hashtable();
              infrastructure_subcmpt.Add("ADMINOFFICES", Infrastructure.InfrastructureSubComponent.AdministrationOffices);
              infrastructure_subcmpt.Add("AIRSTRIP", Infrastructure.InfrastructureSubComponent.AirStrip);
              infrastructure_subcmpt.Add("CONSTRUCTIONCAMP", Infrastructure.InfrastructureSubComponent.ConstructionCamp);
              infrastructure_subcmpt.Add("HOUSING", Infrastructure.InfrastructureSubComponent.Housing);
              infrastructure_subcmpt.Add("MEDICAL", Infrastructure.InfrastructureSubComponent.Medical);
              infrastructure_subcmpt.Add("OPERATIONSCAMP", Infrastructure.InfrastructureSubComponent.OperationsCamp);
              infrastructure_subcmpt.Add("POWERTRANSMISSION", Infrastructure.InfrastructureSubComponent.PowerTransmission);
              infrastructure_subcmpt.Add("RAIL", Infrastructure.InfrastructureSubComponent.Rail);
              infrastructure_subcmpt.Add("ROAD", Infrastructure.InfrastructureSubComponent.Road);
              infrastructure_subcmpt.Add("WELFARE", Infrastructure.InfrastructureSubComponent.Welfare);

              _subComponent = null; // Protects against errors being thrown for having subcomponent initialised
              try
              {
                // Infrastructure has no deeper levels: segment 1 selects the subcomponent and any
                // further segments are ignored. An unknown key is absorbed by the catch and gives
                // null.
                _subComponent = ((Infrastructure)qfdc).GetSubComponent((Infrastructure.InfrastructureSubComponent)infrastructure_subcmpt[path[1].ToUpper(CultureInfo.InvariantCulture)]);
              }
              catch (Exception)
              {

              }

              if (_subComponent != null)
              {
                ReturnQ = ((IQTechnicalEngine)_subComponent).Properties[qvalueName];
              }
              break;

            case ComponentType.LNGREGASONSHORE:
              // Most keys are plain subcomponent words. Odourisation, control and communications,
              // utilities, power and civils carry an LNGREGAS or LNGREGASONSHORE prefix, so
              // segment 1 must use the prefixed form.
              Hashtable LNGRegas_subcmpt = new Hashtable();
              LNGRegas_subcmpt.Add("LNGCOMPOSITION", LngRegasOnshore.LngRegasOnshoreSubcomponent.Composition);
              LNGRegas_subcmpt.Add("MARINEINFRASTRUCTURE", LngRegasOnshore.LngRegasOnshoreSubcomponent.MarineInfrastruture);
              LNGRegas_subcmpt.Add("LNGSTORAGE", LngRegasOnshore.LngRegasOnshoreSubcomponent.LngStorage);
              LNGRegas_subcmpt.Add("LNGPROCESSING", LngRegasOnshore.LngRegasOnshoreSubcomponent.LngProcessing);
              LNGRegas_subcmpt.Add("LNGPUMPING", LngRegasOnshore.LngRegasOnshoreSubcomponent.LngPumping);
              LNGRegas_subcmpt.Add("PRODUCTSTORAGE", LngRegasOnshore.LngRegasOnshoreSubcomponent.ProductStorage);
              LNGRegas_subcmpt.Add("PRODUCTEXPORT", LngRegasOnshore.LngRegasOnshoreSubcomponent.ProductExport);
              LNGRegas_subcmpt.Add("VAPOURHANDLING", LngRegasOnshore.LngRegasOnshoreSubcomponent.VapourHandling);
              LNGRegas_subcmpt.Add("VAPOURISATION", LngRegasOnshore.LngRegasOnshoreSubcomponent.Vapourisation);
              LNGRegas_subcmpt.Add("LNGREGASODOURISATION", LngRegasOnshore.LngRegasOnshoreSubcomponent.Odourisation);
              LNGRegas_subcmpt.Add("LNGREGASONSHORECONTROLANDCOMMUNICATIONS", LngRegasOnshore.LngRegasOnshoreSubcomponent.ControlAndCommunications);
              LNGRegas_subcmpt.Add("LNGREGASONSHOREUTILITIES", LngRegasOnshore.LngRegasOnshoreSubcomponent.Utilities);
              LNGRegas_subcmpt.Add("LNGREGASONSHOREPOWER", LngRegasOnshore.LngRegasOnshoreSubcomponent.Power);
              LNGRegas_subcmpt.Add("LNGREGASONSHORECIVILS", LngRegasOnshore.LngRegasOnshoreSubcomponent.Civils);

              string testString_LNG = path[1].ToUpper(CultureInfo.InvariantCulture);
              _subComponent = null; // Protects against errors being thrown for having subcomponent initialised

              try
              {
                // Power paths return from inside the try. If an exception occurs after the
                // subcomponent was found, such as a missing generation and distribution child, it
                // is swallowed. The path then continues into the checks below with _subComponent
                // still set, and usually ends in the generic read.
                _subComponent = ((LngRegasOnshore)qfdc).GetSubcomponentFromType((LngRegasOnshore.LngRegasOnshoreSubcomponent)LNGRegas_subcmpt[path[1].ToUpper(CultureInfo.InvariantCulture)]);
                
                // check for Power Generation and Distribution
                if (path.Length == 3 && testString_LNG == "LNGREGASONSHOREPOWER")
                {
                  if (path[2].ToUpper(CultureInfo.InvariantCulture) == "GENERATIONANDDISTRIBUTION")
                  {
                    ReturnQ = ((IQTechnicalEngine)(QFieldDevSubComponent)_subComponent.SubProject.FindComponentByName("Power generation and distribution")).Properties[qvalueName];
                    return ReturnQ;
                  }
                }
                else if (path.Length == 4 && testString_LNG == "LNGREGASONSHOREPOWER")
                {
                  string testString2 = path[3].ToUpper(CultureInfo.InvariantCulture);
                  if (testString2 == "WASTEHEATRECOVERY")
                  {
                    ReturnQ = ((IQTechnicalEngine)(QFieldDevSubComponent)((QFieldDevComponent)((QFieldDevSubComponent)_subComponent.SubProject.FindComponentByName("Power generation and distribution")).SubProject.FindComponentByName("Waste heat recovery"))).Properties[qvalueName];
                    return ReturnQ;
                  }
                  else if (testString2 == "POWERUPS")
                  {
                    ReturnQ = ((IQTechnicalEngine)(QFieldDevSubComponent)((QFieldDevComponent)((QFieldDevSubComponent)_subComponent.SubProject.FindComponentByName("Power generation and distribution")).SubProject.FindComponentByName("Uninterruptible power supply"))).Properties[qvalueName];
                    return ReturnQ;
                  }
                }
              }
              catch (Exception)
              {

              }

              if (_subComponent != null)
              {
                // The deeper branches key on segment 2 alone and do not check which subcomponent
                // segment 1 chose; children are then located by display name. These first two
                // branches each read one named child of the chosen subcomponent, and a missing
                // child breaks out with a null result.
                if (path.Length > 2 && path[2].ToString().ToUpper(CultureInfo.InvariantCulture) == "LNGPUMPINGPRODUCTEXPORT")
                {
                  //product export is a sub component of lng pumping component
                  QFieldDevComponent LngExportChild = _subComponent.SubProject.FindComponentByName("LNG pumping product export");
                  if (LngExportChild == null)
                  {
                    break;
                  }
                  else
                  {
                    ReturnQ = ((IQTechnicalEngine)LngExportChild).Properties[qvalueName];
                  }
                }
                else if (path.Length > 2 && path[2].ToString().ToUpper(CultureInfo.InvariantCulture) == "MARINEINFRASTRUCTUREFLOWLINE")
                {
                  //flowline is a sub component of the marine infrastrucutre component
                  QFieldDevComponent LngFlowlineChild = _subComponent.SubProject.FindComponentByName("Marine infrastructure flowline");
                  if (LngFlowlineChild == null)
                  {
                    break;
                  }
                  else
                  {
                    ReturnQ = ((IQTechnicalEngine)LngFlowlineChild).Properties[qvalueName];
                  }
                }
                else if (path.Length > 2 && path[2].ToString().ToUpper(CultureInfo.InvariantCulture) == "NITROGENINJECTION")
                {
                  // The nitrogen injection, demethaniser, deethaniser and stabiliser branches cast
                  // the chosen subcomponent to LngProcessing outside the try, so segment 1 must
                  // name LngProcessing. Three segments read the unit itself. A fourth segment
                  // names one of its streams, and an unrecognised fourth word leaves the result
                  // null.
                  QFieldDevComponent nitrogenInjection = ((LngProcessing)_subComponent).NitrogenInjection;
                  // A missing nitrogen injection gives null at every depth.
                  if (nitrogenInjection == null)
                  {
                    break;
                  }
                  if (path.Length == 3)
                  {
                    if (nitrogenInjection == null)
                    {
                      break;
                    }
                    ReturnQ = ((IQTechnicalEngine)nitrogenInjection).Properties[qvalueName];
                  }
                  else if (path[3].ToString().ToUpper(CultureInfo.InvariantCulture) == "STREAMLNGINLET")
                  {
                    // sub components of nitrogen injection
                    QFieldDevComponent LngNitroChild = nitrogenInjection.SubProject.FindComponentByName("Inlet stream");
                    if (LngNitroChild == null)
                    {
                      break;
                    }
                    else
                    {
                      ReturnQ = ((IQTechnicalEngine)LngNitroChild).Properties[qvalueName];
                    }
                  }
                  else if (path[3].ToString().ToUpper(CultureInfo.InvariantCulture) == "STREAMLNGOUTLET")
                  {
                    // sub components of nitrogen injection
                    QFieldDevComponent LngNitroChild = nitrogenInjection.SubProject.FindComponentByName("Outlet stream");
                    if (LngNitroChild == null)
                    {
                      break;
                    }
                    else
                    {
                      ReturnQ = ((IQTechnicalEngine)LngNitroChild).Properties[qvalueName];
                    }
                  }
                }
                else if (path.Length > 2 && path[2].ToString().ToUpper(CultureInfo.InvariantCulture) == "DEMETHANISER")
                {
                  //get demethaniser component from lng processing
                  QFieldDevComponent LngDemethaniser = ((LngProcessing)_subComponent).Demethaniser;
                  // A missing demethaniser gives null at every depth.
                  if (LngDemethaniser == null)
                  {
                    break;
                  }
                  if (path.Length == 3)
                  {
                    if (LngDemethaniser == null)
                    {
                      break;
                    }
                    ReturnQ = ((IQTechnicalEngine)LngDemethaniser).Properties[qvalueName];
                  }
                  else if (path[3].ToString().ToUpper(CultureInfo.InvariantCulture) == "STREAMLNGSALES")
                  {
                    //sub component comparities off the demethaniser for path[3]
                    QFieldDevComponent LngDemethaniserChildSales = LngDemethaniser.SubProject.FindComponentByName("Sales stream");
                    if (LngDemethaniserChildSales == null)
                    {
                      break;
                    }
                    else
                    {
                      ReturnQ = ((IQTechnicalEngine)LngDemethaniserChildSales).Properties[qvalueName];
                    }
                  }
                  else if (path[3].ToString().ToUpper(CultureInfo.InvariantCulture) == "STREAMLNGNGL")
                  {
                    //sub component comparities off the demethaniser for path[3]
                    QFieldDevComponent LngDemethaniserChildNGL = LngDemethaniser.SubProject.FindComponentByName("NGL stream");
                    if (LngDemethaniserChildNGL == null)
                    {
                      break;
                    }
                    else
                    {
                      ReturnQ = ((IQTechnicalEngine)LngDemethaniserChildNGL).Properties[qvalueName];
                    }
                  }
                }
                else if (path.Length > 2 && path[2].ToString().ToUpper(CultureInfo.InvariantCulture) == "DEETHANISER")
                {
                  //get deethaniser component from lng processing
                  QFieldDevComponent LngDeethaniser = ((LngProcessing)_subComponent).Deethaniser;
                  // A missing deethaniser breaks out with null. Otherwise, as for the other
                  // processing units, three segments read the unit and four segments select a
                  // stream by display name.
                  if (LngDeethaniser == null)
                  {
                    break;
                  }
                  else if (path.Length == 3)
                  {
                    ReturnQ = ((IQTechnicalEngine)LngDeethaniser).Properties[qvalueName];
                  }
                  else if (path[3].ToString().ToUpper(CultureInfo.InvariantCulture) == "STREAMLNGOVERHEAD")
                  {
                    //sub component comparities off the deethaniser for path[3]
                    QFieldDevComponent LngDeethaniserChild = LngDeethaniser.SubProject.FindComponentByName("Overhead stream");
                    ReturnQ = ((IQTechnicalEngine)LngDeethaniserChild).Properties[qvalueName];
                  }
                  else if (path[3].ToString().ToUpper(CultureInfo.InvariantCulture) == "STREAMLNGNGL")
                  {
                    //sub component comparities off the deethaniser for path[3]
                    QFieldDevComponent LngDeethaniserChild = LngDeethaniser.SubProject.FindComponentByName("NGL stream");
                    ReturnQ = ((IQTechnicalEngine)LngDeethaniserChild).Properties[qvalueName];
                  }
                }
                else if (path.Length > 2 && path[2].ToString().ToUpper(CultureInfo.InvariantCulture) == "STABILISER")
                {
                  //get stabiliser from lng processing
                  QFieldDevComponent LngStabiliser = ((LngProcessing)_subComponent).Stabiliser;
                  // The stabiliser follows the same pattern as the deethaniser: null unit gives
                  // null, three segments read the unit, and four segments pick the LPG or gasoline
                  // stream.
                  if (LngStabiliser == null)
                  {
                    break;
                  }
                  else if (path.Length == 3)
                  {
                    ReturnQ = ((IQTechnicalEngine)LngStabiliser).Properties[qvalueName];
                  }
                  else if (path[3].ToString().ToUpper(CultureInfo.InvariantCulture) == "STREAMLNGLPG")
                  {
                    QFieldDevComponent LngStabiliserChild = LngStabiliser.SubProject.FindComponentByName("LPG stream");
                    ReturnQ = ((IQTechnicalEngine)LngStabiliserChild).Properties[qvalueName];
                  }
                  else if (path[3].ToString().ToUpper(CultureInfo.InvariantCulture) == "STREAMLNGGASOLINE")
                  {
                    QFieldDevComponent LngStabiliserChild = LngStabiliser.SubProject.FindComponentByName("Gasoline stream");
                    ReturnQ = ((IQTechnicalEngine)LngStabiliserChild).Properties[qvalueName];
                  }
                }
                else if (path.Length > 2 && testString_LNG == "VAPOURHANDLING")
                {
                  //get vapour handling subcomponents

                  CultureInfo cultureInfo = CultureInfo.InvariantCulture;
                  IQTechnicalEngine LngVTemp = null;

                  // Vapour handling is chosen by segment 1 rather than segment 2, with segments
                  // compared in invariant upper case. GasCompression with four segments ending in
                  // ExportGasCompressor reads the export compressor. Any other GasCompression path
                  // reads the gas compression unit itself. VapourReturnBlowers followed by
                  // LiftGasCompressor reads the lift gas compressor under the blowers.
                  if (path[2].ToUpper(cultureInfo) == "GASCOMPRESSION")
                  {
                    //gas compression
                    QFieldDevComponent LngVTempA = _subComponent.SubProject.FindComponentByName("Gas compression");
                    if (path.Length == 4 && path[3].ToUpper(cultureInfo) == "EXPORTGASCOMPRESSOR")
                    {
                      //gas compression after export
                      GasCompGeneral LngVTempC = ((GasCompression)LngVTempA).ExportGas();
                      // DriverType sets the result directly and leaves LngVTemp null, so the break
                      // below exits with that value kept rather than cleared.
                      if (qvalueName == "DriverType")
                      {
                        ReturnQ = LngVTempC.DriverTypeProperty;
                      }
                      else
                      {
                        LngVTemp = (IQTechnicalEngine)LngVTempC;
                      }
                    }
                    else
                    {
                      LngVTemp = LngVTempA as IQTechnicalEngine;
                    }
                  }
                  else if (path.Length == 4 && path[2].ToUpper(cultureInfo) == "VAPOURRETURNBLOWERS" &&
                    path[3].ToUpper(cultureInfo) == "LIFTGASCOMPRESSOR")
                  {
                    //lift gas compressor
                    QFieldDevComponent LngVTempA = _subComponent.SubProject.FindComponentByName("Vapour return blowers");
                    if (LngVTempA != null)
                    {
                      LngVTemp = LngVTempA.SubProject.FindComponentByName("Lift gas compressor") as IQTechnicalEngine;
                    }
                  }

                  // A null engine means no branch matched or a child was missing. The break keeps
                  // whatever ReturnQ already holds.
                  if (LngVTemp == null)
                  {
                    break;
                  }
                  else
                  {
                    ReturnQ = LngVTemp.Properties[qvalueName];
                  }
                }
                else // all other sub components
                {
                  // This is reached for two-segment paths, and for deeper paths whose segment 2
                  // matches no branch when segment 1 is not VapourHandling. It reads the chosen
                  // subcomponent's own property.
                  ReturnQ = ((IQTechnicalEngine)_subComponent).Properties[qvalueName];
                } // end of all other sub components
              }
              break;//ComponentType.LNGRegas
            
            case ComponentType.BRIDGELINK:
            
              string testString_bl = path[1].ToUpper(CultureInfo.InvariantCulture);

              // Bridge links recognise two segment-1 words. PROCESS descends into the process
              // subcomponent, and LINKS reports the aliases of the connected ends; any other word
              // returns null.
              if (testString_bl == "PROCESS")
              {
                BridgeLink bl = (BridgeLink)qfdc;
                QFieldDevSubComponent qfdsProcess = bl.Process;
                if (qfdsProcess == null)
                {
                  break;
                }
                else
                {
                  // Segment 2 is a child name under the process, and three or more segments read
                  // that child. Without it, the process's own property is read.
                  if (path.Length > 2)
                  {
                    QFieldDevSubComponent qfdsProcessChild = (QFieldDevSubComponent)qfdsProcess.SubProject.FindComponentByName(path[2]);
                    if (qfdsProcessChild == null)
                    {
                      break;
                    }
                    else
                    {
                      if (qvalueName == "FlowDirection")
                      {
                        // Flow direction compares the child's inlet and outlet component IDs with
                        // the IDs of the bridge's first two inbound links, taken in enumeration
                        // order; later links are ignored. With links A then B, inlet A gives "End
                        // 1 -> End 2". Inlet B with outlet A fails the first test and gives "End 2
                        // -> End 1". With no match the result stays null.
                        string InletReferenceID = ((IQTechnicalEngine)qfdsProcessChild).Properties["InletComponentId"].ToString();
                        string OutletReferenceID = ((IQTechnicalEngine)qfdsProcessChild).Properties["OutletComponentId"].ToString();
                        string EndOneReferenceID = string.Empty;
                        string EndTwoReferenceID = string.Empty;
                        int iLink = 0;

                        foreach (QFieldDevComponent qfdsLink in bl.InboundLinks)
                        {
                          iLink++;

                          if (iLink == 1)
                          {
                            EndOneReferenceID = qfdsLink.ID;
                          }
                          else if (iLink == 2)
                          {
                            EndTwoReferenceID = qfdsLink.ID;
                          }
                        }

                        string FlowDirection = string.Empty;

                        if (InletReferenceID == EndOneReferenceID ||
                          OutletReferenceID == EndTwoReferenceID)
                        {
                          FlowDirection = "End 1 -> End 2";
                        }
                        else if (InletReferenceID == EndTwoReferenceID ||
                          OutletReferenceID == EndOneReferenceID)
                        {
                          FlowDirection = "End 2 -> End 1";
                        }

                        if (FlowDirection.Length > 0)
                        {
                          // The result is a new text-typed, dimensionless property created only to
                          // carry the computed string; it is not a property of the component.
                          ReturnQ = new QProperties().CreateProperty("FlowDirection", QValueType.Text, QUnitCategoryID.Dimensionless);
                          ReturnQ.Parse(FlowDirection);
                        }
                      }
                      else
                      {
                        ReturnQ = ((IQTechnicalEngine)qfdsProcessChild).Properties[qvalueName];
                      }
                    }
                  }
                  else
                  {
                    ReturnQ = ((IQTechnicalEngine)qfdsProcess).Properties[qvalueName];
                  }
                }
              }
              else if (testString_bl == "LINKS")
              {
                BridgeLink bl = (BridgeLink)qfdc;

                // The value names end1 and end2, compared case-sensitively, pick the first or
                // second inbound link and return its Alias. Any other name, or too few links,
                // leaves the result null.
                int iLink = 0;

                foreach (QFieldDevComponent qfdsLink in bl.InboundLinks)
                {
                  iLink++;

                  if (qvalueName == "end1" && iLink == 1)
                  {
                    ReturnQ = ((IQTechnicalEngine)qfdsLink).Properties["Alias"];
                  }

                  if (qvalueName == "end2" && iLink == 2)
                  {
                    ReturnQ = ((IQTechnicalEngine)qfdsLink).Properties["Alias"];
                  }
                }
              }
              break;

            case ComponentType.ONSHOREUSER:
              Hashtable userdefinedonshore_subcmpt = new Hashtable();
              // Only OPEX is mapped for user-defined onshore components. Any other segment 1 makes
              // the unboxing throw inside the try and yields null.
              userdefinedonshore_subcmpt.Add("OPEX", UserDefinedOnshore.SubComponentType.Opex);
              _subComponent = null; // Protects against errors being thrown for having subcomponent initialised
              
              try
              {
                _subComponent = ((UserDefinedOnshore)qfdc).GetSubComponent((UserDefinedOnshore.SubComponentType)userdefinedonshore_subcmpt[path[1].ToUpper(CultureInfo.InvariantCulture)]);
              }
              catch (Exception)
              {

              }

              if (_subComponent != null)
              {
                ReturnQ = ((IQTechnicalEngine)_subComponent).Properties[qvalueName];
              }
              break;
          } // case end
        } // end else
      } // end else if
      // Cases that break, and paths that no branch matched, return the value gathered so far,
      // which is null when nothing was assigned.
      return ReturnQ;
    } // end of FindQValue
    #endregion
  }
}
