/*
 * Reads an XML description kept in a spreadsheet cell's note and uses it to fill that cell's
 * value, style, border, alignment and cell type. The value comes from a component, the project's
 * field development profile or the cost database. PopulateCellFromNote parses the note and has
 * CreateCellComment build a CellComment from the root element's attributes, with the attribute
 * readers at the end supplying defaults. It then branches on the comment's kind. Most branches
 * clear the note or swap it for the value's user comment, so a filled cell no longer carries the
 * XML.
 */
using System;
using System.Xml;

using FarPoint.Win.Spread.CellType;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Domain;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Component.ProjectCosts;
using RalnoTo.Questor.Presentation;

namespace RalnoTo.Questor.Presentation
{
	internal static partial class ReportTools
	{
		private static void PopulateCellFromNote(FarPoint.Win.Spread.Cell cell, object component, bool fromExcel)
		{
			// Cells taken from Excel are reset to black on white, and further down the note's
			// Style is not applied to them.
			if (fromExcel)
			{
				cell.ForeColor = System.Drawing.Color.Black;
				cell.BackColor = System.Drawing.Color.White;
			}

			// Only notes starting with "<CellValue" are read as value descriptions; a missing or
			// other note leaves the cell as it is, apart from the colour reset.
			if (cell.Note != null && cell.Note.StartsWith("<CellValue"))
			{
				XmlDocument xmlDocument = new XmlDocument();
				// With no resolver, LoadXml does not fetch external resources such as DTDs named
				// in the note.
				xmlDocument.XmlResolver = null;

				try
				{
					xmlDocument.LoadXml(cell.Note);
					CellComment cmt = CreateCellComment(xmlDocument.DocumentElement);

					if (!cmt.Style.Equals("") && !fromExcel)
						cell.StyleName = cmt.Style;

					// The comment's Left, Top, Right and Bottom flags choose which sides get the
					// one-pixel black line.
					if (cmt.HasBorder)
						cell.Border = new FarPoint.Win.LineBorder(System.Drawing.Color.Black, 1, cmt.Left, cmt.Top, cmt.Right, cmt.Bottom);

					// A comment with an empty or missing Type attribute only draws a border, then
					// drops its note.
					if (cmt.IsBorderOnly)
					{
						cell.Note = null;
					}
					else if (cmt.IsProperty)
					{
						// "Name" is read for any property note on a field development component,
						// before the other checks.
						if (cmt.GetComponentPart(0).Equals("Name") && component is QFieldDevComponent)
							cell.Value = ((QFieldDevComponent)component).Name;
						// For non-cost property notes, the two well counts are read from the
						// component as Drilling and right-aligned. For cost notes only a QValue of
						// "CURRENCY" in any case fills the cell, using the offshore cost reader's
						// currency name when that reader is set and the onshore one otherwise.
						if (cmt.IsProjectCosts == false)
						{
							QFieldDevComponent qCompCmt = (component as QFieldDevComponent);
							if (cmt.GetComponentPart(0).Equals("NumberOfPreDrilledWells"))
							{
								Drilling drill = (qCompCmt as Drilling);
								cell.Value = drill.NumberOfPreDrilledWells;
								cell.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
							}
							if (cmt.GetComponentPart(0).Equals("NumberOfConductors"))
							{
								Drilling drill = (qCompCmt as Drilling);
								cell.Value = drill.NumberOfConductors;
								cell.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
							}
						}
						else if (cmt.QValue.ToUpper() == "CURRENCY")
							cell.Value = ((DBReader)JetDBReader.Cost ?? JetDBReader.CostOnshore).CSInfo.CurrencyName;
						// The note is cleared for every property note, whether or not a value was
						// written.
						cell.Note = null;
					}
					else if (cmt.IsProductionFacilityType)
					{
						// Only onshore production facilities get a label; any other component
						// keeps its value but still loses the note.
						QFieldDevComponent devComp = component as QFieldDevComponent;
						if (devComp.ComponentType == ComponentType.ONSHOREPRODFAC)
						{
							if ((devComp as ProductionFacility).IsManifoldStation())
							{
   								 cell.Value = "Manifold station";
							}
							else
							{
   								 cell.Value = "Production station";
							}
						}
						cell.Note = null;
					}
					else if (cmt.IsTopsideFunctionList)
					{
						QFieldDevComponent devComp = component as QFieldDevComponent;
						Topside topside = null;

						if (devComp.ComponentType == ComponentType.TOPSIDES)
						{
							topside = (devComp as Topside);
						}
						else
						{
							// If the component is not itself a topside, its input-linked
							// components are searched; with several topsides the last one in the
							// list wins, because the loop does not stop.
							foreach (QFieldDevComponent topsideCandidate in devComp.ComponentList(LinkDirection.INPUT))
							{
								if (topsideCandidate.ComponentType == ComponentType.TOPSIDES)
								{
									topside = (topsideCandidate as Topside);
								}
							}
						}

						if (topside != null)
						{
							Topside t = topside as Topside;

							// Letters are appended in the fixed order C, D, P, Q, W, so a topside
							// with drilling and quarters shows "DQ"; with no functions the cell
							// shows the comment's Default.
							string funcStr = "";

							if (((IComponentSuperstructure)t).functionCompression())
								funcStr += "C";
							if (((IComponentSuperstructure)t).functionDrilling())
								funcStr += "D";
							if (((IComponentSuperstructure)t).functionProduction())
								funcStr += "P";
							if (((IComponentSuperstructure)t).functionQuarters())
								funcStr += "Q";
							if (((IComponentSuperstructure)t).functionWellhead())
								funcStr += "W";

							cell.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;

							if (funcStr.Equals(""))
								cell.Value = cmt.Default;
							else
								cell.Value = funcStr;
						}
						// The note is cleared even when no topside was found and the value was
						// left alone.
						cell.Note = null;
					}
					else
					{
						QValue v = null;

						// The first component part picks the source, compared in upper case: THIS,
						// PROFILE or PROJECTCOSTS. Any other word leaves v null and the cell gets
						// the default below.
						string s = cmt.GetComponentPart(0);
						s = s.ToUpper(System.Globalization.CultureInfo.InvariantCulture);

						if (s.Equals("THIS"))
						{
							v = FindQValue(cmt.GetComponent(), (QFieldDevComponent)component, cmt.QValue);
						}
						else if (s.Equals("PROFILE"))
						{
							v = FindQValue(DomainManager.Instance().Project.FieldDevProfile.Properties, cmt.QValue);
						}
                        else if (s.Equals("PROJECTCOSTS"))
                        {
                            v = FindQValue(cmt.GetComponent(), (Domain.Component.ProjectCosts.ProjectCosts)component, cmt.QValue);
                        }

						if (v != null && !v.IsNull)
						{
							// Text and enum values count as descriptions, which sends TextOrNumber
							// comments down the text path instead of the number path.
							bool isDescriptionField = (v.IsText || v.IsEnum);

							// A LINEPIPE value is joined with the same component's Diameter, each
							// to three decimals with its unit, e.g. 12.5 and 0.61 give "12.5
							// <unit> x 0.61 <unit>". Because v is replaced, the user comment
							// copied later comes from the Diameter value.
							if (cmt.QValue.ToUpper(System.Globalization.CultureInfo.InvariantCulture).Equals("LINEPIPE"))
							{
								string diamString = v.ToDouble(new QPrecision(QPrecisionType.DecimalPlaces, 3)).ToString() + " " + v.QUnit.Abbr + " x ";
								cmt.QValue = "Diameter";
								v = FindQValue(cmt.GetComponent(), (QFieldDevComponent)component, cmt.QValue);
								diamString += v.ToDouble(new QPrecision(QPrecisionType.DecimalPlaces, 3)).ToString() + " " + v.QUnit.Abbr;

								cell.Value = diamString;
							}
							else if (cmt.IsText || (cmt.IsTextOrNumber && isDescriptionField))
							{
								// Booleans are shown as Yes or No by checking whether their string
								// form is "TRUE" in any case.
								if (v.IsBoolean)
								{
									if (v.ToString().ToUpper(System.Globalization.CultureInfo.InvariantCulture).Equals("TRUE"))
									{
										cell.Value = "Yes";
									}
									else
									{
										cell.Value = "No";
									}
								}
								else
								{
									cell.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
									cell.Value = v.ToString();
									if (ReportTools._decommissioning && cmt.QValue == "Alias")
										cell.Value += " decommissioning";
								}
							}
							else if (cmt.IsNumber || (cmt.IsTextOrNumber && !isDescriptionField))
							{
								cell.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;

								string valueString = "";
								double value = 0.0f;
								bool customDP = true;

								// Significant figures win over decimal places. Drilling components
								// with decimal places are read through the overload that takes the
								// value's own unit. Values with no custom precision are read with
								// _integerPrecision if real, otherwise as an int, and customDP
								// records that.
								if ((v.IsReal || v.IsCardinal) && (cmt.DecimalPlaces > 0 || cmt.SignificantFigures > 0))
								{
									if (cmt.SignificantFigures > 0)
									{
										value = v.ToDouble(new QPrecision(QPrecisionType.SignificantFigures, cmt.SignificantFigures));
									}
                                    else if (component is Drilling || component is DrillingOnshore)
                                    {
                                        value = v.ToDouble(v.QUnit.ID);
                                    }
									else
									{
										value = v.ToDouble(new QPrecision(QPrecisionType.DecimalPlaces, cmt.DecimalPlaces));
									}
								}
								else
								{
									if (v.IsReal)
									{
										value = v.ToDouble(_integerPrecision);
									}
									else
									{
										value = v.ToInt();
									}

									customDP = false;
								}

								// The numeric cell type is set only when no unit text will be
								// written. It uses 0 decimals without custom precision, counts
								// them from the rounded value under significant figures (0.01234
								// at 2 SF gives 0.012, so 3), and otherwise uses DP.
								if (v.QUnit.ID == QUnitID.Dimensionless_Dimensionless || !cmt.ShowUnit)
								{
									var numType = new NumberCellType();
									if (!customDP) 
									{
										numType.DecimalPlaces = 0;
									}
									else if (cmt.SignificantFigures > 0)
									{
										numType.DecimalPlaces = CountDecimalPlaces(value);
									}
									else
									{
										numType.DecimalPlaces = cmt.DecimalPlaces;
									}
									numType.Separator = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberGroupSeparator;
									numType.ShowSeparator = true;

									cell.CellType = numType;
								}

								// With a unit shown, the cell holds text made from the current
								// culture's number format, so the numeric cell type above is not
								// applied.
								if (cmt.ShowUnit && v.QUnit.ID != QUnitID.Dimensionless_Dimensionless)
								{
									valueString = value.ToString() + " " + v.QUnit.Abbr;
								}

								if (valueString.Equals(""))
								{
									// A NaN value leaves the cell's value untouched.
									if (!Double.IsNaN(value))
									{
										if (cmt.ShowPercentSign)
										{
											PercentCellType numType = new PercentCellType();
											if (cmt.SignificantFigures > 0)
											{
												numType.DecimalPlaces = CountDecimalPlaces(value);
											}
											else
											{
												numType.DecimalPlaces = cmt.DecimalPlaces;
											}
											numType.FixedPoint = true; 

											cell.CellType = numType;

											// The percent cell type displays a fraction as a
											// percentage, so a stored 12.5 is written as 0.125.
											cell.Value = value / 100f;
										}
										else
										{
											cell.Value = value;
										}
									}
								}
								else
								{
									cell.Value = valueString;
								}
							}
							else if (cmt.IsEnum)
							{
								// The integer value, as a string, is the key into the enum texts
								// that CellComment built from the note's child nodes.
								cell.Value = cmt.GetEnumValue(v.ToInt().ToString());
							}
							else if (cmt.IsUnit)
							{
								cell.Value = v.QUnit.Abbr;
							}

							// The XML note is dropped and, except for unit cells, replaced by the
							// value's user comment when there is one.
							cell.Note = null;

							if (!cmt.IsUnit)
							{
								IUserComment comment = (IUserComment)v;
								if (comment.UserComment != null)
									cell.Note = comment.UserComment.ToString();
							}
						}
						else
						{
							// A missing or null value shows the comment's Default, centred.
							cell.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
							cell.Value = cmt.Default;
							cell.Note = null;
						}
					}
				}
				catch (System.Xml.XmlException xe)
				{
					Console.WriteLine(xe.Message);
				}
			}
		}

		/// <summary>
		/// Counts the characters after the invariant decimal point in the number's string form,
		/// e.g. "3.125" has its point at index 1 and length 5, giving 3. A form with no point, such
		/// as "1230" or "1E-05", gives 0.
		/// </summary>
		private static int CountDecimalPlaces(double number)
		{
			var ci = System.Globalization.CultureInfo.InvariantCulture;

			var numString = number.ToString(ci);
			int numLength = numString.Length;
			string decimalString = ci.NumberFormat.NumberDecimalSeparator;
			int decimalIndex = numString.IndexOf(decimalString);
			int returnValue = 0;

			if (decimalIndex == -1)
			{
				returnValue = 0;
			}
			else
			{
				returnValue = numLength - decimalIndex - 1;
			}

			return returnValue;
		}

		// Used a cell note will have an associated String
		// holding the value, unit and number type it should
		// contain when output in an XML Export.
		// This is contained in a XML string which should be
		// matched with the same type as the file format.
		private static CellComment CreateCellComment(XmlElement node)
		{
			CellComment cmt = null;

			// Missing attributes read as "" or as these defaults: DP 2, SF 0, ShowUnit true,
			// ShowPercentSign false. Only Number comments receive DP.
			string type = GetStringFromAttribute(node.Attributes["Type"]);
			string component = GetStringFromAttribute(node.Attributes["Component"]);
			string qvalue = GetStringFromAttribute(node.Attributes["QValue"]);
			string default_Renamed = GetStringFromAttribute(node.Attributes["Default"]);
			string border = GetStringFromAttribute(node.Attributes["Border"]);
			string style = GetStringFromAttribute(node.Attributes["Style"]);
			int dp = GetIntFromAttribute(node.Attributes["DP"], 2);
			int sf = GetIntFromAttribute(node.Attributes["SF"], 0);
			bool su = GetBooleanFromAttribute(node.Attributes["ShowUnit"], true);
			bool sp = GetBooleanFromAttribute(node.Attributes["ShowPercentSign"], false);

			switch (type)
			{
				case "Enum":
					cmt = new CellComment(CellComment.CommentType.Enum, component, qvalue, default_Renamed, node.ChildNodes);
					break;
				case "Number":
					cmt = new CellComment(CellComment.CommentType.Number, component, qvalue, default_Renamed, dp);
					break;
				case "Property":
					cmt = new CellComment(CellComment.CommentType.Property, component, qvalue);
					break;
				case "Text":
					cmt = new CellComment(CellComment.CommentType.Text, component, qvalue, default_Renamed);
					break;
				case "Unit":
					cmt = new CellComment(CellComment.CommentType.Unit, component, qvalue, default_Renamed);
					break;
				case "TopsideFunctionList":
					cmt = new CellComment(CellComment.CommentType.TopsideFunctions);
					break;
                case "ProductionFacilityType":
                    cmt = new CellComment(CellComment.CommentType.ProductionFacilityType);
                    break;
				case "TextOrNumber":
					cmt = new CellComment(CellComment.CommentType.TextOrNumber, component, qvalue, default_Renamed);
					break;
				// An empty Type, which includes a missing Type attribute, makes a border-only
				// comment.
				case "":
					cmt = new CellComment(CellComment.CommentType.BorderOnly);
					break;
				default:
					// An unknown Type throws ArgumentOutOfRangeException, which
					// PopulateCellFromNote does not catch, since it catches only XmlException.
					throw new System.ArgumentOutOfRangeException("node", type, "Unknown type in CreateCellComment");
			}

			if (!border.Equals(""))
			{
				cmt.SetBorder(border);
			}
			if (!style.Equals(""))
			{
				cmt.Style = style;
			}

			// Significant figures and the unit and percent flags are set on every kind of comment,
			// including border-only ones.
			cmt.SignificantFigures = sf;
			cmt.ShowUnit = su;
			cmt.ShowPercentSign = sp;

			return cmt;
		}

		private static string GetStringFromAttribute(XmlAttribute attrib)
		{
			string value_Renamed = "";

			if (attrib != null)
			{
				value_Renamed = attrib.Value;
			}

			return value_Renamed;
		}

		private static int GetIntFromAttribute(XmlAttribute attrib, int defaultValue)
		{
			int value_Renamed = defaultValue;

			if (attrib != null)
			{
				try
				{
					// Parsing uses the invariant culture, and any failure falls back to the
					// default, e.g. "2.5" or "abc" with default 2 gives 2.
					value_Renamed = System.Int32.Parse(attrib.Value, System.Globalization.CultureInfo.InvariantCulture);
				}
				catch (System.Exception)
				{
					value_Renamed = defaultValue;
				}
			}

			return value_Renamed;
		}

		private static bool GetBooleanFromAttribute(XmlAttribute attrib, bool defaultValue)
		{
			bool value_Renamed = defaultValue;

			if (attrib != null)
			{
				// Only "false" in any case gives false; any other value that is present, even ""
				// or "no", gives true.
				if (attrib.Value.ToUpper(System.Globalization.CultureInfo.InvariantCulture).Equals("FALSE"))
				{
					value_Renamed = false;
				}
				else
				{
					value_Renamed = true;
				}
			}

			return value_Renamed;
		}
	}
}
