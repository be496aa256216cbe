/*
 * Turns one sizing and its project into flat properties that a DevExpress report binds to:
 * physical quantities become display strings and unit strings, and the rest is handed over as
 * objects. The constructor stores the parameters and the project, then assigns the sizing. That
 * setter does most of the work: it recalculates the sizing, builds a new DataSetReportsValve with
 * one row per valve, applies units and number format, and takes snapshots of the inlet components,
 * enabled outlet pipes, comments, messages and the last five history entries. For each valve the
 * caller sets CurrentValveIndex and then CurrentValve, which appends that valve's selected
 * accessories, certificates, inspections and visible parts, refills the spare parts table and
 * reloads the drawings. Almost every other getter reads through CurrentSizing, CurrentValve,
 * CurrentPipe or the medium at the moment it is called, so the order of these assignments decides
 * what the report prints.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

using DevExpress.XtraReports.UI;

using Pelvirel.Valvestar.Core.Collections;
using Pelvirel.Valvestar.Core.DAL.Designations;
using Pelvirel.Valvestar.Core.DAL.Drawings;
using Pelvirel.Valvestar.Core.FireCase;
using Pelvirel.Valvestar.Core.Mediums;
using Pelvirel.Valvestar.Core.Pipes;
using static Pelvirel.Valvestar.Core.Pipes.OutletLine;
using Pelvirel.Valvestar.Core.Profiles;
using Pelvirel.Valvestar.Core.Projects;
using Pelvirel.Valvestar.Core.Reports;
using Pelvirel.Valvestar.Core.Reports.Utils;
using Pelvirel.Valvestar.Core.Sizings;
using Pelvirel.Valvestar.Core.Sizings.API520;
using Pelvirel.Valvestar.Core.Sizings.History;
using Pelvirel.Valvestar.Core.Units;
using Pelvirel.Valvestar.Core.Valves;
using Pelvirel.Valvestar.Core.Valves.Connections;
using static Pelvirel.Valvestar.Core.Valves.Components;

namespace Pelvirel.Valvestar.Core
{
	/// <summary>
	/// Supplies report bindings for one sizing and, in turn, each of its valves, outlet pipes and
	/// pipe components. Set CurrentSizing first. Then, for each valve, set CurrentValveIndex and
	/// after it CurrentValve. The getters always read whatever is current at that moment. Value
	/// getters and their matching Unit getters blank out under the same conditions, so they appear
	/// or disappear as a pair.
	/// </summary>
	public class ReportProxy
	{
		#region Private Static Reader

		/// <summary>
		/// Used by GetDimensionValue to match unit names without regard to case.
		/// </summary>
		private static readonly StringComparer _oic = StringComparer.OrdinalIgnoreCase;

		#endregion

		#region Private Date

		/// <summary>
		/// Backing field for Parameters. Its Report and ReportOutputType feed CurrentReport and
		/// CurrentReportOutputType, and its ResetUnits and UnitsInfo are read each time a non-null
		/// sizing is assigned.
		/// </summary>
		private ReportParameters _reportParameters;

		/// <summary>
		/// Holds the project whose Fields the header getters read. Within this class it is assigned
		/// only in the constructor, so later sizings keep this project.
		/// </summary>
		private Project _project;
		/// <summary>
		/// Holds the object produced by CopyWithoutRecalculation and then recalculated, not the
		/// sizing passed to the setter. The outlet line getters read it directly rather than
		/// through CurrentSizing.
		/// </summary>
		private Sizing _sizing;
		/// <summary>
		/// The valve the Valve_ getters read. A null sizing sets it to null; otherwise only the
		/// CurrentValve setter replaces it.
		/// </summary>
		private Valve _valve;
		/// <summary>
		/// Inlet component snapshot taken when a sizing is set. It is null when there is no inlet
		/// line or the line has no components.
		/// </summary>
		private PipeComponentOld[] _inletPipeComponents;
		/// <summary>
		/// The array that ReportUtils.GetMessageItems returned for the stored sizing. The Messages
		/// getter hands it out unchanged.
		/// </summary>
		private MessageItem[] _messages;
		/// <summary>
		/// Built in the CurrentSizing setter. Each read of the Comments getter replaces it with a
		/// narrowed copy.
		/// </summary>
		private CommentItem[] _comments;
		/// <summary>
		/// Same order as the DataTableValves rows, so a row index also indexes this array. It is
		/// null for a sizing without valves.
		/// </summary>
		private Valve[] _valves;
		/// <summary>
		/// Holds at most EnabledPipeCount pipes from the outlet line, in list order.
		/// </summary>
		private Pipe[] _pipes;
		/// <summary>
		/// The selected outlet pipe. It is assigned through CurrentPipe so that the component array
		/// and the selected component stay in step with it.
		/// </summary>
		private Pipe _pipe;
		/// <summary>
		/// Components of the selected pipe. The array is rebuilt each time CurrentPipe is set.
		/// </summary>
		private PipeComponent[] _outletPipeComponents;
		/// <summary>
		/// The selected outlet component that OutletPipeComponentIcon reads. Selecting a pipe
		/// resets it to that pipe's first component.
		/// </summary>
		private PipeComponent _pipeComponent;

		/// <summary>
		/// Replaced rather than reused each time a sizing with valves is set.
		/// </summary>
		private DataSetReportsValve _reportsValve = new DataSetReportsValve();

		/// <summary>
		/// Last grouped focus images. Assigning a valve sets it to null, and each read of
		/// SectionalFocuses that finds images rebuilds it.
		/// </summary>
		private SixImages[] _sectionalFocuses;

		/// <summary>
		/// The five history slots are null until the first non-null sizing is set. From then on
		/// each slot is a new one-element array per sizing.
		/// </summary>
		private HistoryItem[] _history1;
		private HistoryItem[] _history2;
		private HistoryItem[] _history3;
		private HistoryItem[] _history4;
		private HistoryItem[] _history5;

		#endregion

		#region Public Constructor

		/// <summary>
		/// Parameters must be assigned before CurrentSizing, because the CurrentSizing setter reads
		/// Parameters.ResetUnits and Parameters.UnitsInfo. The project is taken from the sizing's
		/// ParentProject rather than from the parameters.
		/// </summary>
		public ReportProxy(ReportParameters reportParameters)
		{
			// The same ReportParameters object also supplies the report and the output type later,
			// through CurrentReport and CurrentReportOutputType.
			Parameters = reportParameters;

			// ParentProject is read before the CurrentSizing setter runs, so
			// reportParameters.Sizing must not be null here. The setter's null branch cannot help
			// with that.
			CurrentProject = reportParameters.Sizing.ParentProject;
			// All setup runs inside the setter: recalculation, data set rebuild, units and number
			// format, and the pipe, comment, message and history snapshots.
			CurrentSizing = reportParameters.Sizing;

		}

		#endregion

		#region Public Static Method

		/// <summary>
		/// Null, NaN, and values that are zero in the selected unit all print as an empty field
		/// rather than as a number.
		/// </summary>
		public static string GetPhysicalEntityValue(PhysicalEntity entity)
		{
			// The tests run left to right, so IsNaN and IsZeroInSelectedUnit are read only for a
			// non-null entity.
			if (entity == null || entity.IsNaN || entity.IsZeroInSelectedUnit)
			{
				return string.Empty;
			}
			// In every other case the entity formats itself. This helper adds no rounding or
			// grouping of its own.
			return entity.ValueAsString();
		}

		/// <summary>
		/// Uses the same test as GetPhysicalEntityValue, so a blank value never shows a unit beside
		/// it.
		/// </summary>
		public static string GetPhysicalEntityUnit(PhysicalEntity entity)
		{
			// Nearly every Unit getter below comes through here. Because the test matches the
			// value helpers, a blanked value never gets a stray unit label.
			if (entity == null || entity.IsNaN || entity.IsZeroInSelectedUnit)
			{
				return string.Empty;
			}

			// LocalizedUnit supplies the label that is printed next to the value.
			return entity.LocalizedUnit();
		}

		/// <summary>
		/// Lengths in mm and inch get a fixed format with the current culture's group separator: mm
		/// keeps at most one decimal, inch at most three. In an English culture, 1234.56 mm prints
		/// "1,234.6" and 1.23456 inch prints "1.235". Other units fall back to
		/// GetPhysicalEntityValue.
		/// </summary>
		public static string GetDimensionValue(Length entity)
		{
			// The cast makes the null test go through PhysicalEntity, as in the other helpers.
			if ((PhysicalEntity)entity == null || entity.IsNaN || entity.IsZeroInSelectedUnit)
			{
				// The blank conditions are the same as in GetPhysicalEntityValue and
				// GetPhysicalEntityUnit, so a dimension printed here still pairs with its Unit
				// getter.
				return string.Empty;
			}

			// The selected unit is compared with the enum names, ignoring case.
			if (_oic.Equals(entity.SelectedUnit, LengthUnit.mm.ToString()))
			{
				// Indexing the entity by its own selected unit gives the number in that unit. That
				// number is formatted here instead of going through ValueAsString.
				var val = entity[entity.SelectedUnit];
				// One decimal at most, a trailing zero dropped, and at least one integer digit.
				// For example, 12.04 prints "12", 0.5 prints "0.5" and 1500 prints "1,500" in an
				// English culture.
				return val.ToString("#,##0.#", CultureInfo.CurrentCulture.NumberFormat);
			}
			if (_oic.Equals(entity.SelectedUnit, LengthUnit.inch.ToString()))
			{
				// Up to three decimals with grouping. For example, 2.5 prints "2.5" and 10 prints
				// "10".
				return entity[entity.SelectedUnit].ToString("#,##0.###", CultureInfo.CurrentCulture.NumberFormat);
			}

			// Any selected unit other than mm and inch uses the entity's own formatting.
			return GetPhysicalEntityValue(entity);
		}

		#endregion

		#region Public Date

		/// <summary>
		/// Read again by the CurrentSizing setter on every assignment. Replacing it affects later
		/// sizings and the report getters, but not a sizing that is already set up.
		/// </summary>
		public ReportParameters Parameters
		{
			get { return _reportParameters; }
			set { _reportParameters = value; }
		}

		/// <summary>
		/// Exposes the data set that the CurrentSizing and CurrentValve setters fill. A caller may
		/// swap it in, but the next sizing with valves clears and disposes whatever is stored here
		/// and builds a new one.
		/// </summary>
		public DataSetReportsValve ReportsValve
		{
			get
			{
				return _reportsValve;
			}
			set
			{
				_reportsValve = value;
			}
		}

		/// <summary>
		/// Row index into ReportsValve.DataTableValves for the valve about to be assigned to
		/// CurrentValve. -1 means no row, and it is reset on every sizing that has valves.
		/// </summary>
		public int CurrentValveIndex = -1;

		/// <summary>
		/// The header getters read this project and its Fields without a null test, so it must be
		/// set before any of them is read.
		/// </summary>
		public Project CurrentProject
		{
			get
			{
				return _project;
			}
			set
			{
				_project = value;
			}
		}

		/// <summary>
		/// Returns the recalculated object, not the one passed in. Most sizing-level getters read
		/// through it at call time.
		/// </summary>
		public Sizing CurrentSizing
		{
			get
			{
				return _sizing;
			}
			set
			{
				// A null sizing clears the valve list of the current copy and drops the sizing and
				// valve. _valves, the pipe arrays, comments, messages and history keep their
				// earlier values.
				if (value == null)
				{
					// Valves are cleared on the stored sizing before it is dropped. The data set
					// and CurrentValveIndex are left as they were.
					if (_sizing != null && _sizing.Valves != null)
					{
						_sizing.Valves.Clear();
					}
					_sizing = null;
					_valve = null;
					return;
				}

				// The report works on the object returned by CopyWithoutRecalculation, which is
				// recalculated here. ResetUnits and SetNumberFormat below act on that object
				// through CurrentSizing, not on the value passed in.
				_sizing = value.CopyWithoutRecalculation();
				// Recalculation runs before the unit reset and before any getter reads a
				// calculation result, so the report sees results for this object.
				_sizing.Recalculate();

				if (_sizing.Valves != null && _sizing.Valves.Count > 0)
				{
					// A new array is made for each sizing with valves, so the Valves getter never
					// shares an array between sizings.
					_valves = new Valve[_sizing.Valves.Count];

					// The old data set is cleared and disposed, and a new one is built, so valve,
					// accessory, part and spare part rows of an earlier sizing do not carry over.
					// CurrentValveIndex goes back to -1 because row positions now refer to the new
					// table.
					if (_reportsValve != null)
					{
						// Clear empties the tables and Dispose releases the old data set. The
						// field is set to null until the new set is created a few lines below.
						_reportsValve.Clear();
						_reportsValve.Dispose();
						_reportsValve = null;
					}

					CurrentValveIndex = -1;

					_reportsValve = new DataSetReportsValve();

					// Rows are added in the same order as _valves, so index i in DataTableValves
					// and in Valves names the same valve. CurrentValve relies on this through
					// CurrentValveIndex.
					for (int i = 0; i < _sizing.Valves.Count; i++)
					{
						// Only the article number goes onto the valve row. Everything else about
						// the valve is read at print time through CurrentValve.
						_reportsValve.DataTableValves.AddDataTableValvesRow(_sizing.Valves[i].ArticleNumber);

						_valves.SetValue(_sizing.Valves[i], i);
					}
				}
				else
				{
					// Without valves only _valves becomes null. The previous data set and
					// CurrentValveIndex stay as they were, because that block is skipped.
					_valves = null;
				}

				// Units are reset only when the parameters ask for it, but the number format is
				// always applied. Both run here, before any report getter formats a value.
				if (Parameters.ResetUnits)
				{
					// Runs before SetNumberFormat, so the format is applied after any unit change.
					// Both calls receive the same UnitsInfo.
					CurrentSizing.ResetUnits(Parameters.UnitsInfo);
				}
				// Applied to every non-null sizing, whether or not units were reset.
				CurrentSizing.SetNumberFormat(Parameters.UnitsInfo);


				// When InletLine exists, its PipeComponents list is read for Count before anything
				// else, so that list must not be null.
				if (_sizing.InletLine != null && _sizing.InletLine.PipeComponents.Count > 0)
				{
					// Items are read through a BindingSource over the PipeComponents property.
					// Each item must be a PipeComponentOld, or the foreach cast throws. The array
					// length comes from PipeComponents.Count.
					BindingSource bs = new BindingSource(_sizing.InletLine, "PipeComponents");

					// The array length and the enumerated items both come from the same
					// PipeComponents list, so index runs from 0 to Count - 1.
					_inletPipeComponents = new PipeComponentOld[_sizing.InletLine.PipeComponents.Count];

					int index = 0;
					foreach (PipeComponentOld pipeComponent in bs.List)
					{
						_inletPipeComponents.SetValue(pipeComponent, index);
						index++;
					}
				}
				else
				{
					_inletPipeComponents = null;
				}

				// Only the first EnabledPipeCount entries of Pipes are copied. The loop stops
				// there even if the list holds more.
				if (_sizing.OutletLine != null && _sizing.OutletLine.EnabledPipeCount > 0)
				{
					BindingSource bs = new BindingSource(_sizing.OutletLine, "Pipes");
					// Sized to EnabledPipeCount. For example, with 2 enabled pipes in a list of 4,
					// only the first two pipes are copied and _pipes[0] becomes CurrentPipe.
					_pipes = new Pipe[_sizing.OutletLine.EnabledPipeCount];

					int index = 0;
					foreach (Pipe pipe in bs.List)
					{
						if (index >= _sizing.OutletLine.EnabledPipeCount)
						{
							break;
						}
						_pipes.SetValue(pipe, index);
						index ++;
					}
					// Assigning CurrentPipe also fills OutletPipeComponents and selects the first
					// component, so the outlet getters start on the first pipe.
					CurrentPipe = _pipes[0];
				}
				else
				{
					// Setting CurrentPipe to null also clears the outlet component array and the
					// selected component.
					CurrentPipe = null;
					// Cleared after CurrentPipe has already reset the outlet component array and
					// the selected component.
					_pipes = null;
				}

				// Computed once per sizing from the stored object. The Messages getter returns
				// this array as it is.
				_messages = ReportUtils.GetMessageItems(_sizing);

				if (_sizing.Comments != null && _sizing.Comments.Count > 0)
				{
					var index = 0;

					// One slot per comment. The loop fills every slot, so no entry stays null.
					_comments = new CommentItem[_sizing.Comments.Count];

                    // Adding None to the visible sections keeps comments whose key matched no
                    // section. The Comments getter drops any comment whose section is not visible.
                    ReportController.VisibleSections.Add(ReportSectionsEnumeration.None);

					// Each entry's key and text go into a CommentItem together with the section
					// chosen below.
					foreach (KeyValuePair<int,string> item in _sizing.Comments)
					{
                        ReportSectionsEnumeration section = ReportSectionsEnumeration.None;

                        // Keys from 12000 up belong to the valve part list. For example, key 12005
                        // goes to ValvePartlist. Lower keys take the section of the first entry
                        // whose designation number equals the key, and stay None when no entry
                        // matches.
                        if( item.Key >= 12000 )
                        {
                            section = ReportSectionsEnumeration.ValvePartlist;
                        }
                        else
                        {
                            // The scan stops at the first match. If two entries share a
                            // designation, the earlier one decides the section.
                            foreach (DesignationSection ds in ReportController.SectionsForDesignations)
                            {
                                if ((int)ds.Designation == item.Key)
                                {
                                    section = ds.Section;
                                    break;
                                }
                            }
                        }

                        // Slots follow the order in which _sizing.Comments enumerates its entries.
                        _comments.SetValue(new CommentItem(item.Key, item.Value, section), index);

						index ++;
					}
				}
				else
				{
					// With no comments _comments is null, and the Comments getter returns that
					// null unchanged.
					_comments = null;
				}

				// Each history slot is a one-element array holding a single item. Together the
				// five slots show at most five entries, oldest first.
				History1 = new HistoryItem[1];
				// New arrays are made for each sizing, so an array from an earlier sizing still
				// held elsewhere is not overwritten.
				History2 = new HistoryItem[1];
				History3 = new HistoryItem[1];
				History4 = new HistoryItem[1];
                History5 = new HistoryItem[1];

                // With five or more entries, the slots take the last five: for 7 entries, History1
                // to History5 hold entries 2 to 6. With fewer, entries fill from History1 and the
                // remaining slots stay null: for 3 entries, History4 and History5 are null.
                if( _sizing.History != null && _sizing.History.Count > 0 )
                {
                    // For exactly 5 entries, Count - 5 is 0, so both branches agree and the slots
                    // hold entries 0 to 4 in order.
                    History1[0] = _sizing.History.Count >= 5 ? _sizing.History[_sizing.History.Count - 5] : _sizing.History.Count > 0 ? _sizing.History[0] : null;
                    History2[0] = _sizing.History.Count >= 5 ? _sizing.History[_sizing.History.Count - 4] : _sizing.History.Count > 1 ? _sizing.History[1] : null;
                    History3[0] = _sizing.History.Count >= 5 ? _sizing.History[_sizing.History.Count - 3] : _sizing.History.Count > 2 ? _sizing.History[2] : null;
                    History4[0] = _sizing.History.Count >= 5 ? _sizing.History[_sizing.History.Count - 2] : _sizing.History.Count > 3 ? _sizing.History[3] : null;
                    // History5 holds the newest entry only when there are five or more entries.
                    // With 4 entries it stays null and the newest entry sits in History4.
                    History5[0] = _sizing.History.Count >= 5 ? _sizing.History[_sizing.History.Count - 1] : _sizing.History.Count > 4 ? _sizing.History[4] : null;
                }
                else
                {
                    // With no history, or a null list, each slot array exists but holds null, so a
                    // report bound to a slot finds one empty item rather than a null array.
                    History1[0] = null;
                    History2[0] = null;
                    History3[0] = null;
                    History4[0] = null;
                    History5[0] = null;
                }
			}
		}

		/// <summary>
		/// Returns the valve last assigned. Many Valve_ getters, such as the calculation, approval,
		/// coefficient and dimension groups, read it without a null test.
		/// </summary>
		public Valve CurrentValve
		{
			get
			{
				return _valve;
			}
			set
			{
				// Cleared first so the SectionalFocuses getter does not return the previous
				// valve's pages when the new valve has no focus images.
				_sectionalFocuses = null;

				// Stored before any table work, so CurrentValve and the Valve_ getters already
				// refer to the new valve while its rows are being added.
				_valve = value;

                // CurrentValveIndex must hold the row of the valve being assigned before this
                // setter runs. Right after CurrentSizing is set it is -1, which is not a valid
                // row. Every row added below is linked to this valve row.
                DataSetReportsValve.DataTableValvesRow dr = _reportsValve.DataTableValves[CurrentValveIndex];

				// Accessory, certificate, inspection and part list rows are appended per valve and
				// linked to dr, so they build up across valves. Only the spare parts table is
				// cleared further down.
				foreach (Accessory item in _valve.Components.Accessories)
				{
					// Only selected accessories reach the table. GetAdditionalPartListWarning
					// applies the same filter.
					if (item.Selected)
					{
						// Each row keeps the code and text and is linked to dr, so the report can
						// list accessories under their valve row.
						_reportsValve.DataTableAccessories.AddDataTableAccessoriesRow(dr, item.Code, item.Text);
					}
				}

                foreach (Certificate item in _valve.Components.Certificates)
				{
					if (item.Selected)
					{
                        // Certificates use the same rule: selected items only, stored with code
                        // and text under the valve row.
                        _reportsValve.DataTableMaterialCertificates.AddDataTableMaterialCertificatesRow(dr, item.Code, item.Text);
					}
				}

				foreach (Inspection item in _valve.Components.Inspections)
				{
					if (item.Selected)
					{
						// Inspections use the same rule again, one row per selected item.
						_reportsValve.DataTableInspections.AddDataTableInspectionsRow(dr, item.Code, item.Text);
					}
				}

				// For this valve type, parts are split by their ID across three tables. Pilot,
				// PistonSize1 and Diaphragm go to DataTablePartList, Main goes to
				// DataTablePartList1, and Tubing goes to DataTablePartList2. Any other ID is left
				// out, and the ID itself is stored on the row.
				if (_valve.IsPosv())
				{
					// Only visible parts are copied, and visibility is checked before the ID is
					// looked at.
					foreach (Part item in _valve.Components.Parts)
					{
						if (!item.IsVisible())
						{
							continue;
						}

						switch (item.PoprvIDForViewsInFormsAndReports)
						{
							case PoprvInfo.Pilot:
							case PoprvInfo.PistonSize1:
							case PoprvInfo.Diaphragm:
                                // The ID is stored as an int in the last column. Pilot,
                                // PistonSize1 and Diaphragm rows share this table, and the ID
                                // tells them apart.
                                _reportsValve.DataTablePartList.AddDataTablePartListRow(dr, item.RegNo, item.Position, item.Text, item.Quantity, item.MaterialUS, item.MaterialEU, (int)item.PoprvIDForViewsInFormsAndReports);
								break;

							case PoprvInfo.Main:
                                _reportsValve.DataTablePartList1.AddDataTablePartList1Row(dr, item.RegNo, item.Position, item.Text, item.Quantity, item.MaterialUS, item.MaterialEU, (int)item.PoprvIDForViewsInFormsAndReports);
								break;

							case PoprvInfo.Tubing:
                                _reportsValve.DataTablePartList2.AddDataTablePartList2Row(dr, item.RegNo, item.Position, item.Text, item.Quantity, item.MaterialUS, item.MaterialEU, (int)item.PoprvIDForViewsInFormsAndReports);
								break;

							default:
								break;
						}
					}
				}
				else
				{
					// All other valves put every visible part into DataTablePartList with ID 0.
					foreach (Part item in _valve.Components.Parts)
					{
						if (!item.IsVisible())
						{
							continue;
						}
                        // Here the last column is always 0, so these rows carry no ID distinction,
                        // unlike rows from the IsPosv branch.
                        _reportsValve.DataTablePartList.AddDataTablePartListRow(dr, item.RegNo, item.Position, item.Text, item.Quantity, item.MaterialUS, item.MaterialEU, 0);
					}
				}

				// Spare parts hold only the current valve, unlike the tables filled above.
				_reportsValve.DataTableValvesSpareParts.Clear();

				// A null result skips the loop, which leaves the spare parts table empty after the
				// Clear above.
				SparePart[] spareParts = SpareParts.GetSpareParts(_valve);

				if (spareParts != null)
				{
					foreach (SparePart item in spareParts)
					{
						// Counts are recalculated for the number of valves before F1Count, F2Count
						// and F5Count are read into the row.
						item.ReCalculateCountAccToQuantity(_valve.QuantityOfValves);
						// The column order differs from the other tables: PartNumber comes before
						// the parent row dr.
						_reportsValve.DataTableValvesSpareParts.AddDataTableValvesSparePartsRow(item.PartNumber, dr, item.PosNo, item.Designation, item.F1Count, item.F2Count, item.F5Count);
					}

					spareParts = null;
				}

				// Drawings are unloaded before loading, so ValveDrawing, the numbered drawings and
				// SectionalFocuses all refer to this valve.
				Drawings.UnLoadAllDrawings();
				// Drawings is shared by ValveDrawing, ValveDrawingWithNumber,
				// ValveSectionalDrawingWithNumber and SectionalFocuses, so all of them show the
				// valve assigned last.
				Drawings.LoadAllDrawings(_valve);
			}
		}

		/// <summary>
		/// Read from Parameters on each call, so it follows whichever ReportParameters is stored at
		/// that moment.
		/// </summary>
		public XtraReport CurrentReport
		{
			get { return Parameters.Report; }
		}

		public ReportOutputTypes CurrentReportOutputType
		{
			get { return Parameters.ReportOutputType; }
		}

		/// <summary>
		/// Built anew on every read from the resource text plus the current valve's extra warning,
		/// so the result changes with CurrentValve.
		/// </summary>
		public string ReportsPartListWarning
		{
			get
			{
				string sWarning = Utils.GetResourceString("Reports.PartListWarning");
				sWarning += GetAdditionalPartListWarning();
				return sWarning;
			}
		}

		/// <summary>
		/// Returns the extra option-code text once, as soon as any selected accessory has one of
		/// the listed codes, compared ignoring case. With no valve or no match the result is empty,
		/// and ReportsPartListWarning is then just the base text.
		/// </summary>
		private string GetAdditionalPartListWarning()
		{
			// The codes are compared ignoring case. The array is recreated on every call.
			string[] AccessoryCodes = new string[] { "R67", "I39", "R3A", "R3C", "R20", "R66" };

			if (CurrentValve == null)
			{
				return "";
			}

			foreach (Accessory item in CurrentValve.Components.Accessories)
			{
				if (!item.Selected)
				{
					continue;
				}

				// Copied into a local that the Find lambda captures.
				var acc = item;
				var accCode = Array.Find(AccessoryCodes, s => s.Equals(acc.Code, StringComparison.OrdinalIgnoreCase));
				// Array.Find returns null when nothing matches, and IsNullOrEmpty treats that as
				// no match.
				if (!String.IsNullOrEmpty(accCode))
				{
					// The extra text starts on its own line after the base warning. The first
					// selected accessory with a listed code ends the search.
					string extraText = Environment.NewLine + Utils.GetResourceString("Reports.PartListOptionCodesWarning");
					return extraText;
				}
			}
			return "";
		}

		#endregion

		#region Public Header

		/// <summary>
		/// Header getters read the project taken from the sizing's ParentProject in the
		/// constructor.
		/// </summary>
		public string ProjectName
		{
			get { return CurrentProject.Name; }
		}

		/// <summary>
		/// Read from ProjectInfo rather than from Fields, unlike the other header getters.
		/// </summary>
		public string ApplicationVersion
		{
			get { return CurrentProject.ProjectInfo.ApplicationVersion; }
		}
		
		/// <summary>
		/// The header getters come in pairs: the plain getter returns a field's Value and the
		/// ...Text getter returns the same field's Designation.
		/// </summary>
		public string ProjectJob
		{
			get { return CurrentProject.Fields[DesignationNumbers.Commission].Value; }
		}

		public string ProjectJobText
		{
			get { return CurrentProject.Fields[DesignationNumbers.Commission].Designation; }
		}

		public string ProjectCustomer
		{
			get { return CurrentProject.Fields[DesignationNumbers.Customer].Value; }
		}

		public string ProjectCustomerText
		{
			get { return CurrentProject.Fields[DesignationNumbers.Customer].Designation; }
		}

		public string ProjectClient
		{
			get { return CurrentProject.Fields[DesignationNumbers.Client].Value; }
		}

		public string ProjectClientText
		{
			get { return CurrentProject.Fields[DesignationNumbers.Client].Designation; }
		}

		public string ProjectProject_site
		{
			get { return CurrentProject.Fields[DesignationNumbers.Project_site].Value; }
		}

		public string ProjectProject_siteText
		{
			get { return CurrentProject.Fields[DesignationNumbers.Project_site].Designation; }
		}

		public string ProjectPlant
		{
			get { return CurrentProject.Fields[DesignationNumbers.Plant].Value; }
		}

		public string ProjectPlantText
		{
			get { return CurrentProject.Fields[DesignationNumbers.Plant].Designation; }
		}

		public string ProjectLocation
		{
			get { return CurrentProject.Fields[DesignationNumbers.Location].Value; }
		}

		public string ProjectLocationText
		{
            get { return CurrentProject.Fields[DesignationNumbers.Location].Designation; }
		}

		public string ProjectContractor
		{
			get { return CurrentProject.Fields[DesignationNumbers.Contractor].Value; }
		}

		public string ProjectContractorText
		{
			get { return CurrentProject.Fields[DesignationNumbers.Contractor].Designation; }
		}

		public string ProjectProject_reference
		{
			get { return CurrentProject.Fields[DesignationNumbers.Project_reference].Value; }
		}

		public string ProjectProject_referenceText
		{
			get { return CurrentProject.Fields[DesignationNumbers.Project_reference].Designation; }
		}

		public string ProjectDoc
		{
			get { return CurrentProject.Fields[DesignationNumbers.Doc].Value; }
		}


		public string ProjectDocText
		{
			get { return CurrentProject.Fields[DesignationNumbers.Doc].Designation; }
		}

		public string ProjectPlace_of_installation
		{
			get { return CurrentProject.Fields[DesignationNumbers.Place_of_installation].Value; }
		}

		public string ProjectPlace_of_installationText
		{
			get { return CurrentProject.Fields[DesignationNumbers.Place_of_installation].Designation; }
		}

		/// <summary>
		/// ProjectJobNo reads the Job field, while ProjectJob reads the Commission field.
		/// </summary>
		public string ProjectJobNo
		{
			get { return CurrentProject.Fields[DesignationNumbers.Job].Value; }
		}

		public string ProjectJobNoText
		{
			get { return CurrentProject.Fields[DesignationNumbers.Job].Designation; }
		}

		public string ProjectProtected_equipment
		{
			get { return CurrentProject.Fields[DesignationNumbers.Protected_equipment].Value; }
		}

		public string ProjectProtected_equipmentText
		{
			get { return CurrentProject.Fields[DesignationNumbers.Protected_equipment].Designation; }
		}

		#endregion

		#region Public Medium

		/// <summary>
		/// Requires a non-null CurrentSizing. Every medium getter and medium Unit getter goes
		/// through it.
		/// </summary>
		public Medium CurrentMedium
		{
			get { return CurrentSizing.Medium; }
		}

		/// <summary>
		/// Requires the medium to be a Gas, as do Gas_K and Gas_MolarmassUnit.
		/// </summary>
		public string Gas_Molarmass
		{
			get { return GetPhysicalEntityValue((CurrentMedium as Gas).Molarmass1); }
		}

		public ItemWithoutUnit Gas_K
		{
			// ItemWithoutUnit results are handed to the report as objects, not strings, so they
			// skip the null, NaN and zero blanking and have no Unit getter.
			get { return (CurrentMedium as Gas).k1; }
		}

		/// <summary>
		/// Unlike the other medium getters, this returns a NaN item when the medium is not a gas.
		/// The others cast with as and need the matching medium type.
		/// </summary>
		public ItemWithoutUnit Gas_Z
		{
			get
			{
				// The type test guards the cast, so Z1 is read only from a real Gas.
				if (CurrentMedium != null && CurrentMedium is Gas)
				{
					return ((Gas)CurrentMedium).Z1;
				}
				// Returns a NaN item rather than null, so a field bound here always receives an
				// object.
				return new ItemWithoutUnit(Double.NaN);
			}
		}

		/// <summary>
		/// The Liquid getters and their units require the medium to be a Liquid.
		/// </summary>
		public string Liquid_Density
		{
			get { return GetPhysicalEntityValue((CurrentMedium as Liquid).Density1); }
		}

		public string Liquid_Viscosity
		{
			get { return GetPhysicalEntityValue((CurrentMedium as Liquid).Viscosity); }
		}

		public string Medium_Name
		{
			// Name and Formula do not depend on the medium type.
			get { return CurrentMedium.Name; }
		}

		public string Medium_Formula
		{
			get { return CurrentMedium.Formula; }
		}

		/// <summary>
		/// The Steam getters and their units require the medium to be Steam.
		/// </summary>
		public ItemWithoutUnit Steam_K
		{
			get { return (CurrentMedium as Steam).k; }
		}

		public string Steam_V
		{
			get { return GetPhysicalEntityValue((CurrentMedium as Steam).v); }
		}

		/// <summary>
		/// The HotWater getters and their units require the medium to be HotWater.
		/// </summary>
		public ItemWithoutUnit HotWater_k
		{
			get { return (CurrentMedium as HotWater).k; }
		}

		public ItemWithoutUnit HotWater_xd
		{
			get { return (CurrentMedium as HotWater).xd; }
		}

		public ItemWithoutUnit HotWater_xf
		{
			get { return (CurrentMedium as HotWater).xf; }
		}

		public string HotWater_h
		{
			// h and h_ are separate HotWater members, each with its own value getter and Unit
			// getter.
			get { return GetPhysicalEntityValue((CurrentMedium as HotWater).h); }
		}

		public string HotWater_h_
		{
			get { return GetPhysicalEntityValue((CurrentMedium as HotWater).h_); }
		}

		public string HotWater_r
		{
			get { return GetPhysicalEntityValue((CurrentMedium as HotWater).r); }
		}

		#endregion

		#region Public SizingInfo

		public string Sizing_Name
		{
			// Uses the sizing's ToString, which is separate from FullName below.
			get { return CurrentSizing.ToString(); }
		}

		public string Sizing_FullName
		{
			get { return CurrentSizing.FullName; }
		}

		/// <summary>
		/// The left logo uses LogoImage2 and the right one uses LogoImage1. Without logotypes, both
		/// give null.
		/// </summary>
		public Image LogoImageLeft
		{
			get
			{
				// The logos come from the global current profile, not from the parameters or the
				// project.
				if (Profile.CurrentProfile.Logotypes == null)
				{
					return null;
				}
				return Profile.CurrentProfile.Logotypes.LogoImage2;
			}
		}

		public Image LogoImageRight
		{
			get
			{
				if (Profile.CurrentProfile.Logotypes == null)
				{
					return null;
				}
				return Profile.CurrentProfile.Logotypes.LogoImage1; 
			}
		}

		public string SizingDateOfCreation
		{
			// Created is returned as SizingInfo stores it, with no reformatting here.
			get { return CurrentSizing.SizingInfo.Created; }
		}

		/// <summary>
		/// Null for any standard other than API520, and also when the sizing is not an
		/// API520Sizing.
		/// </summary>
		public API520Sizing CurrentSizingAPI520
		{
			get
			{
				if (CurrentSizing.Standard == Standard.API520)
				{
					return CurrentSizing as API520Sizing;
				}
				return null;
			}
		}

		public string SizingTag_No
		{
			get { return CurrentSizing.TagNo; }
		}

		#endregion

		#region Public Warnings and Notices

		public MessageItem[] Messages
		{
			get { return _messages; }
		}

		public CommentItem[] Comments
		{
			get
			{
				if (_comments != null)
				{
					// Keeps only comments whose section is in ReportController.VisibleSections.
					// The filtered array replaces _comments, so a later call filters only what
					// earlier calls kept. An empty result leaves null until CurrentSizing is set
					// again.
					GenericCollection<CommentItem> commentsToDisplay = new GenericCollection<CommentItem>();

					foreach (CommentItem item in _comments)
					{
						if (ReportController.VisibleSections.Contains(item.Section))
						{
							commentsToDisplay.Add(item);
						}
					}
					
					if (commentsToDisplay.Count > 0)
					{
						_comments = new CommentItem[commentsToDisplay.Count];
						int index = 0;

						foreach (object item in commentsToDisplay)
						{
							_comments.SetValue(item, index);
							index++;
						}
					}
					else
					{
						_comments = null;
					}
				}

				return _comments;
			}
		}

		#endregion

		#region Public Sizing

		public Valve[] Valves
		{
			get { return _valves; }
		}

		#endregion

		#region Public Firecase

		public FireCaseAPI520 Firecase
		{
			// Null when the sizing has no fire case. FireCaseVisible tests this same value.
			get { return CurrentSizing.FireCase; }
		}

		/// <summary>
		/// The other fire case getters and their units need a fire case. Bind them only when this
		/// is true.
		/// </summary>
		public bool FireCaseVisible
		{
			get { return (CurrentSizing.FireCase != null); }
		}

		public string FireCaseCalculationType
		{
			// The enum value and its type are passed to EnumInfo, and its ToString is what gets
			// printed.
			get { return new EnumInfo(Firecase.CalculationType, typeof (FireCaseCalculationType)).ToString(); }
		}

		public string FireCaseVesselType
		{
			get { return new EnumInfo(Firecase.VesselType, typeof (VesselType)).ToString(); }
		}

		public string FireCaseVesselHead
		{
			get { return new EnumInfo(Firecase.VesselHead, typeof (VesselHeadType)).ToString(); }
		}

		public string FireCaseVesselDiameter
		{
			get { return GetPhysicalEntityValue(Firecase.VesselDiameter); }
		}

		public string FireCaseVesselLength
		{
			get { return GetPhysicalEntityValue(Firecase.VesselLength); }
		}

		public string FireCaseVesselElevation
		{
			get { return GetPhysicalEntityValue(Firecase.VesselElevation); }
		}

		public string FireCaseLiquidDepth
		{
			get { return GetPhysicalEntityValue(Firecase.LiquidDepth); }
		}

		public string FireCaseVesselIsolation
		{
			get { return new EnumInfo(Firecase.IsolationType, typeof (VesselIsolationType)).ToString(); }
		}

		public ItemWithoutUnit FireCaseEnvFactor
		{
			// Unitless fire case items are returned as objects, so they bypass the blanking rule
			// used by the string getters.
			get { return Firecase.EnvironmentFactor;}
		}

		public string FireCaseEvaporationHeat
		{
			get { return GetPhysicalEntityValue(Firecase.EvaporationHeat); }
		}

		public string FireCaseDrainagePresence
		{
			get { return new EnumInfo(Firecase.DrainagePresence, typeof(YesNoEnum)).ToString(); }
		}

		public string FireCaseWettedSurfaceCalc
		{
			get { return GetPhysicalEntityValue(Firecase.WettedSurfaceCalculated); }
		}

		public string FireCaseWettedSurfaceManual
		{
			get { return GetPhysicalEntityValue(Firecase.WettedSurfaceManual); }
		}

		public string FireCaseVesselWallTemperature
		{
			get { return GetPhysicalEntityValue(Firecase.VesselWallTemperature); }
		}

		public string FireCaseGasNormalPressure
		{
			get { return GetPhysicalEntityValue(Firecase.GasNormalPressure); }
		}

		public string FireCaseGasNormalTemperature
		{
			get { return GetPhysicalEntityValue(Firecase.GasNormalTemperature); }
		}

		public string FireCaseLiquidLevel
		{
			get { return GetPhysicalEntityValue(Firecase.EffectiveLiquidLevel); }
		}

		public ItemWithoutUnit FireCaseEnvFactorMin
		{
			get { return Firecase.MinimumFactorValue;}
		}

		public ItemWithoutUnit FireCaseDischargeCoef
		{
			get { return Firecase.DischargeCoefficient;}
		}

		public string FireCaseUnwettedSurfaceCalc
		{
			get { return GetPhysicalEntityValue(Firecase.UnwettedSurfaceCalculated); }
		}

		public string FireCaseUnwettedSurfaceManual
		{
			get { return GetPhysicalEntityValue(Firecase.UnwettedSurfaceManual); }
		}

		public string FireCaseMinimumMassFlow
		{
			get { return GetPhysicalEntityValue(Firecase.RequiredMassFlow); }
		}

		public string FireCaseMinimumFlowArea
		{
			get { return GetPhysicalEntityValue(Firecase.RequiredFlowArea); }
		}

		#endregion

		#region Public ServiceCondition

		public string MAWP
		{
			// The service condition getters read common members of ServiceCondition, whatever
			// standard the sizing uses. Each value getter pairs with the Unit getter of the same
			// member.
			get { return GetPhysicalEntityValue(CurrentSizing.ServiceCondition.MAWP); }
		}

		public string SetPressure
		{
			get { return GetPhysicalEntityValue(CurrentSizing.ServiceCondition.SetPressure); }
		}

		public string PressureDrop
		{
			get { return GetPhysicalEntityValue(CurrentSizing.ServiceCondition.PressureDrop); }
		}

		public string Pressure
		{
			get { return GetPhysicalEntityValue(CurrentSizing.ServiceCondition.Pressure); }
		}

		public string BackPressure
		{
			get { return GetPhysicalEntityValue(CurrentSizing.ServiceCondition.BackPressure); }
		}

		public string BackPressureConstant
		{
			get { return GetPhysicalEntityValue(CurrentSizing.ServiceCondition.BackPressureConstant); }
		}

		public string BackPressureSupImpVariable
		{
			get { return GetPhysicalEntityValue(CurrentSizing.ServiceCondition.BackPressureSupImpVariable); }
		}

		public string BackPressureBuiltUp
		{
			get { return GetPhysicalEntityValue(CurrentSizing.ServiceCondition.BackPressureBuiltUp); }
		}

		public string Temperature
		{
			get { return GetPhysicalEntityValue(CurrentSizing.ServiceCondition.Temperature); }
		}

		public string OperatingTemperature
		{
			get { return GetPhysicalEntityValue(CurrentSizing.ServiceCondition.OperatingTemperature); }
		}

		public string Overpressure
		{
			get { return GetPhysicalEntityValue(CurrentSizing.ServiceCondition.Overpressure); }
		}

		public string RequiredMassFlow
		{
			get { return GetPhysicalEntityValue(CurrentSizing.ServiceCondition.RequiredMassFlow); }
		}

		public string RequiredVolumeFlow
		{
			get { return GetPhysicalEntityValue(CurrentSizing.ServiceCondition.RequiredVolumeFlow); }
		}

		public string RequiredStandardVolumeFlow
		{
			get { return GetPhysicalEntityValue(CurrentSizing.ServiceCondition.RequiredStandardVolumeFlow); }
		}

		#endregion

		#region Public Configuration

		public string EnvironmentalPressure
		{
			// Read from the configuration rather than the service condition. Its Unit getter reads
			// the same member.
			get { return GetPhysicalEntityValue(CurrentSizing.Configuration.EnvironmentalPressure); }
		}

		public bool RaptureDiskVisible
		{
			// This controls visibility only. RaptureDisk can still be null while this is true if
			// the service condition is neither of the two types it checks.
			get { return CurrentSizing.IsAPI; }
		}

		/// <summary>
		/// Kc comes only from ASME VIII or API 520 service conditions, and any other kind gives
		/// null. Whether the field shows is decided separately by RaptureDiskVisible.
		/// </summary>
		public ItemWithoutUnit RaptureDisk
		{
			get
			{
				ItemWithoutUnit kc = null;

				// Checked in order: ASME VIII first, then API 520.
				if (CurrentSizing.ServiceCondition is Sizings.ASMEVIII.ServiceConditionASMEVIII)
				{
					kc = (CurrentSizing.ServiceCondition as Sizings.ASMEVIII.ServiceConditionASMEVIII).Kc;
				}
				else if (CurrentSizing.ServiceCondition is Sizings.API520.ServiceConditionAPI520)
				{
					kc = (CurrentSizing.ServiceCondition as Sizings.API520.ServiceConditionAPI520).Kc;
				}
				
				return kc;
			}
		}

		public bool DrynessVisible
		{
			// Both the standard and the medium type must match.
			get { return (CurrentSizing.Standard == Standard.ENISO4126 && CurrentSizing.MediumType == MediumType.WettedSteam); }
		}

		/// <summary>
		/// Null unless DrynessVisible. When visible, the service condition is expected to be the
		/// ISO 4126 wetted steam type.
		/// </summary>
		public ItemWithoutUnit Dryness
		{
			get { return DrynessVisible ? (CurrentSizing.ServiceCondition as Sizings.ISO4126.ServiceConditionWettedSteamISO4126).x : null; }
		}

		public string CaseForBlowOff
		{
			get { return CurrentSizing.CaseForBlowOf; }
		}

		/// <summary>
		/// The InitialSizing getters below read the first API520 valve and the API520 calculation
		/// result. Bind them only when this is true.
		/// </summary>
		public bool InitialSizingVisible
		{
			get
			{
				// The Count test runs only after the standard check has passed.
				return CurrentSizing.Standard == Standard.API520 && CurrentSizingAPI520.API520Valves.Count > 0;
			}
		}

		public string InitialSizingNPS
		{
			get
			{
				// Reads index 0, so it needs at least one API520 valve. InitialSizingVisible
				// checks for that.
				return CurrentSizingAPI520.API520Valves[0].ConnectionDisplay;
			}
		}

		public string InitialSizingPR
		{
			get
			{
				// The inlet and outlet values are joined with " x ", so values a and b print as "a
				// x b".
				return CurrentSizingAPI520.API520Valves[0].PRInlet + " x " + CurrentSizingAPI520.API520Valves[0].PROutlet;
			}
		}

		public string InitialSizingMaterial
		{
			get
			{
				// Utils.GetEnumItemName turns BodyId into a name from the API520Material enum.
				return Utils.GetEnumItemName<API520Material>(CurrentSizingAPI520.API520Valves[0].BodyId);
			}
		}

		public string InitialSizingRequiredOrifice
		{
			get
			{
				// CalculationResult must be an API520CalculationResult for this cast to succeed.
				// RequiredOrifice is returned as it is.
				return ((API520CalculationResult) CurrentSizingAPI520.CalculationResult).InitialSizingCalculationResult.RequiredOrifice;
			}
		}

		public string InitialSizingSelectedOrifice
		{
			get
			{
				// Concatenating with "" turns the value into a string and turns null into an empty
				// string.
				return
					((API520CalculationResult) CurrentSizingAPI520.CalculationResult).InitialSizingCalculationResult.
						SelectedOrifice + "";
			}
		}

		#endregion

		#region Public InletPipeData

		public PipeComponentOld[] InletPipeComponents
		{
			get { return _inletPipeComponents; }
		}

		public InletLine InletPipeLine
		{
			// The inlet getters read this line directly. Only InletAccordingTo tests it for null.
			get { return CurrentSizing.InletLine; }
		}

		public string InletPipeLength
		{
			get { return GetPhysicalEntityValue(InletPipeLine.Length); }
		}

		/// <summary>
		/// Only AD2000A2 and ENISO4126 lines get a text. Any other standard, or no inlet line,
		/// gives an empty string.
		/// </summary>
		public string InletAccordingTo
		{
			get
			{
				string s = "";

				if (InletPipeLine != null)
				{
					if (InletPipeLine.Standard == Standard.AD2000A2)
					{
						// Both texts come from Utils members rather than from resource lookups
						// made here.
						s = Utils.CalculationAccordingToAD2000;
					}
					else if (InletPipeLine.Standard == Standard.ENISO4126)
					{
						s = Utils.CalculationAccordingToISO;
					}
				}

				return s;
			}
		}

		public string InletPipeInnerDiameter
		{
			get { return GetPhysicalEntityValue(InletPipeLine.InnerDiameter); }
		}

		public ItemWithoutUnit InletPipeRoughness
		{
			// Roughness, the resistances, Lambda and the permitted resistance are ItemWithoutUnit
			// objects and have no Unit getters.
			get { return InletPipeLine.Roughness; }
		}

		public ItemWithoutUnit InletPipeResistenceOfCompleteLine
		{
			get { return InletPipeLine.ResistanceOfCompleteLine; }
		}

		public ItemWithoutUnit InletPipeResistenceOfPipeComponents
		{
			get { return InletPipeLine.ResistanceOfPipeComponents; }
		}

		public string InletPipePressureLoss
		{
			get { return GetPhysicalEntityValue(InletPipeLine.PressureLoss); }
		}

		public ItemWithoutUnit InletPipeResistanceOfStraightLine
		{
			get { return InletPipeLine.ResistanceOfStraightLine; }
		}

		public ItemWithoutUnit InletPipeLambda
		{
			get { return InletPipeLine.Lambda; }
		}

		public string InletPipeAllowablePressureLoss
		{
			get { return GetPhysicalEntityValue(InletPipeLine.AllowablePressureLoss); }
		}

		public string InletPipePressureLossPercentage
		{
			// The percentage goes through the same blanking test, so a zero percentage prints as
			// an empty field with no unit.
			get { return GetPhysicalEntityValue(InletPipeLine.PressureLossPercentage); }
		}

		public ItemWithoutUnit InletPipePermitedResistance
		{
			get { return InletPipeLine.PermitedResistance; }
		}

		public string InletPipeMaximumLengthOfStraightLine
		{
			get { return GetPhysicalEntityValue(InletPipeLine.MaximumLengthOfStraightLine); }
		}

		public string InletPipeMaximumLengthOfStraightLineWithoutComponents
		{
			get { return GetPhysicalEntityValue(InletPipeLine.MaximumLengthOfStraightLineWithoutComponents); }
		}

		public string InletPipeH
		{
			get { return GetPhysicalEntityValue(InletPipeLine.H); }
		}

		#endregion

		#region Public OutletPipeData

		/// <summary>
		/// Same rule as InletAccordingTo, applied to the outlet line of the sizing.
		/// </summary>
		public string OutletAccordingTo
		{
			get
			{
				string s = "";

				if (CurrentSizing.OutletLine != null)
				{
					if (CurrentSizing.OutletLine.Standard == Standard.AD2000A2)
					{
						s = Utils.CalculationAccordingToAD2000;
					}
					else if (CurrentSizing.OutletLine.Standard == Standard.ENISO4126)
					{
						s = Utils.CalculationAccordingToISO;
					}
				}

				return s;
			}
		}

		public Pipe CurrentPipe
		{
			get { return _pipe; }
			// Selecting a pipe refills its component array and selects the first component. A null
			// pipe or a pipe with no components clears both.
			set
			{
				// Stored first, so CurrentPipe returns the new pipe even when that pipe has no
				// components.
				_pipe = value;

				// For a non-null pipe, Components must not be null, because Count is read
				// directly.
				if (_pipe != null && _pipe.Components.Count > 0)
				{
					// Copied the same way as the inlet line, except that each item must be a
					// PipeComponent.
					BindingSource bs = new BindingSource(_pipe, "Components");

					_outletPipeComponents = new PipeComponent[_pipe.Components.Count];

					int index = 0;
					foreach (PipeComponent pipeComponent in bs.List)
					{
						_outletPipeComponents.SetValue(pipeComponent, index);
						index++;
					}

					// Each pipe selection resets the selection to the first component. A caller
					// stepping through components sets CurrentPipeComponent afterwards.
					CurrentPipeComponent = _outletPipeComponents[0];
				}
				else
				{
					_outletPipeComponents = null;
					CurrentPipeComponent = null;
				}
			}
		}

		public PipeComponent CurrentPipeComponent
		{
			get { return _pipeComponent; }
			// Accepts any component. Nothing here ties it to CurrentPipe.
			set { _pipeComponent = value; }
		}

		/// <summary>
		/// Null when no component is selected. The component's IconIndex must lie within the pipe
		/// icon image list.
		/// </summary>
		public Image OutletPipeComponentIcon
		{
			get
			{
				if (_pipeComponent != null)
				{
					// The image list is fetched on every read, and IconIndex picks the image from
					// it.
					return Line.GetPipeIconsImageList().Images[_pipeComponent.IconIndex];
				}
				return null;
			}
		}

		public PipeComponent[] OutletPipeComponents
		{
			get { return _outletPipeComponents; }
		}

		public Pipe[] Pipes
		{
			get { return _pipes; }
		}

		public string OutletPipeLength
		{
			// The outlet pipe getters read CurrentPipe directly, so they need a sizing with at
			// least one enabled outlet pipe.
			get { return GetPhysicalEntityValue(CurrentPipe.Length); }
		}

		public string OutletPipeInnerDiameter
		{
			get { return GetPhysicalEntityValue(CurrentPipe.InnerDiameter); }
		}

		public ItemWithoutUnit OutletPipeRoughness
		{
			get { return CurrentPipe.Roughness; }
		}

		public ItemWithoutUnit OutletPipeResistenceOfPipeComponents
		{
			// The same EffResistanceFittings member is also printed as text by
			// OutletPipeComponentsZetaTotal.
			get { return CurrentPipe.EffResistanceFittings; }
		}

		/// <summary>
		/// Reads from the outlet line as a whole rather than from CurrentPipe, as do
		/// OutletPipePermitedResistance, OutletPipeH and OutletPipeBuiltupRatio.
		/// </summary>
		public string OutletPipePressureLossInReductor
		{
			get { return GetPhysicalEntityValue(_sizing.OutletLine.SilencerPressureDrop); }
		}

		public ItemWithoutUnit OutletPipeResistanceOfStraightLine
		{
			get { return CurrentPipe.EffResistanceStraight; }
		}

		public ItemWithoutUnit OutletPipeLambda
		{
			get { return CurrentPipe.FrictionCoefficient; }
		}

		public ItemWithoutUnit OutletPipeResistenceOfCompleteLine
		{
			get { return CurrentPipe.EffResistance; }
		}

		public ItemWithoutUnit OutletPipePermitedResistance
		{
			// Reads EffTotalResistance of the whole outlet line, so it is the same whichever pipe
			// is current.
			get { return _sizing.OutletLine.EffTotalResistance; }
		}

		public string OutletPipeMaximumLengthOfStraightLine
		{
			get { return GetPhysicalEntityValue(CurrentPipe.MaxLength); }
		}

		public string OutletPipeComponentsZetaTotal
		{
			// Same member as OutletPipeResistenceOfPipeComponents, but here it is formatted as
			// text under the blanking rule.
			get { return GetPhysicalEntityValue(CurrentPipe.EffResistanceFittings); }
		}

		public string OutletPipeH
		{
			get { return GetPhysicalEntityValue(_sizing.OutletLine.HeightOfLiquidColumn); }
		}

		public string OutletPipeBuiltupRatio
		{
			get { return GetPhysicalEntityValue(_sizing.OutletLine.BuiltupRatio); }
		}
		#endregion

		#region Public CalculationResult

		public string Sizing_CertifiedMassFlow
		{
			// Sizing-level results come from CurrentSizing.CalculationResult. The Valve_ results
			// below come from each valve's own CalculationResult.
			get { return GetPhysicalEntityValue(CurrentSizing.CalculationResult.CertifiedMassFlow); }
		}

		public string Sizing_CapacityExceed
		{
			get { return GetPhysicalEntityValue(CurrentSizing.CalculationResult.CapacityExceed); }
		}

		public string Sizing_Ksh
		{
			// Sizing_Ksh has no matching Unit getter, unlike the other sizing results in this
			// group.
			get { return GetPhysicalEntityValue(CurrentSizing.CalculationResult.Ksh); }
		}

		public string Sizing_CertifiedStandardVolumeFlow
		{
			get { return GetPhysicalEntityValue(CurrentSizing.CalculationResult.CertifiedStandardVolumeFlow); }
		}

		public string Sizing_CertifiedVolumeFlow
		{
			get { return GetPhysicalEntityValue(CurrentSizing.CalculationResult.CertifiedVolumeFlow); }
		}

		public string Sizing_MaximumMassFlow
		{
			get { return GetPhysicalEntityValue(CurrentSizing.CalculationResult.MaximumMassFlow); }
		}

		public string Sizing_MaximumStandardVolumeFlow
		{
			get { return GetPhysicalEntityValue(CurrentSizing.CalculationResult.MaximumStandardVolumeFlow); }
		}

		public string Sizing_MaximumVolumeFlow
		{
			get { return GetPhysicalEntityValue(CurrentSizing.CalculationResult.MaximumVolumeFlow); }
		}

		#endregion

		#region Public Valve

		#region Valve Identification

		public string Valve_ArticleNumber
		{
			// The valve identification getters read CurrentValve without a null test.
			get { return CurrentValve.ArticleNumber; }
		}

		public string Valve_ArticleNumberCustomized
		{
			get { return CurrentValve.ArticleNumberCustomized; }
		}

		public string Valve_QuantityOfValves
		{
			// Uses the string form of the quantity. Spare parts and the serial number list use the
			// numeric QuantityOfValves.
			get { return CurrentValve.QuantityOfValvesStringType; }
		}

		public string Valve_ASMENBGS
		{
			get { return CurrentValve.ASMENBGS; }
		}

		public string Valve_ASMENBL
		{
			get { return CurrentValve.ASMENBL; }
		}

		public LiftCharacteristic Valve_LiftCharacteristicGasAD2000A2
		{
			get { return CurrentValve.LiftCharacteristicGasAD2000A2; }
		}

		public LiftCharacteristic Valve_LiftCharacteristicGasAPI
		{
			get { return CurrentValve.LiftCharacteristicGasAPI; }
		}

		public LiftCharacteristic Valve_LiftCharacteristicLiquidAD2000A2
		{
			get { return CurrentValve.LiftCharacteristicLiquidAD2000A2; }
		}

		public LiftCharacteristic Valve_LiftCharacteristicLiquidAPI
		{
			get { return CurrentValve.LiftCharacteristicLiquidAPI; }
		}

		#endregion

		#region Valve: Main Components

		/// <summary>
		/// Never returns null: a missing valve or bonnet yields a new empty Bonnet, so bound fields
		/// read from a blank object.
		/// </summary>
		public Bonnet Valve_Bonnet
		{
			get
			{
				if (CurrentValve == null)
				{
					return new Bonnet();
				}
				return CurrentValve.Bonnet == null ? new Bonnet() : CurrentValve.Bonnet;
			}
		}

		public bool Valve_OrifiseVisible
		{
			// Uses the same IsAPI test as RaptureDiskVisible and Valve_Orifice.
			get { return CurrentSizing.IsAPI; }
		}

		/// <summary>
		/// Empty outside API sizings. The ASME orifice is read only when IsAPI is true.
		/// </summary>
		public string Valve_Orifice
		{
			get
			{
				string s = "";
				if (CurrentSizing.IsAPI)
				{
					// Orifice is read only for API sizings. Other sizings get an empty string
					// without touching it.
					s = CurrentValve.Orifice.ASME;
				}
				return s;
			}
		}

		public LiftingDevice Valve_LiftingDevice
		{
			get { return CurrentValve.LiftingDevice; }
		}

		/// <summary>
		/// True only for a valve that is not a POSV and has a lifting device.
		/// </summary>
		public bool Valve_LiftingDeviceVisible
		{
			// The tests run left to right, so IsPosv and LiftingDevice are read only for a
			// non-null valve.
			get { return CurrentValve != null && !CurrentValve.IsPosv() && CurrentValve.LiftingDevice != null ; }
		}

		/// <summary>
		/// Returns a new Body only when there is no valve. A valve without a body returns null.
		/// </summary>
		public Body Valve_Body
		{
			get
			{
				if (CurrentValve == null)
				{
					return new Body();
				}

				return CurrentValve.Body;
			}
		}

		public string Valve_Manufacturer
		{
			get
			{
				// This getter and the orifice and order code getters return an empty string when
				// no valve is set, unlike most Valve_ getters.
				if (CurrentValve == null)
				{
					return String.Empty;
				}
				return CurrentValve.Manufacturer;
			}
		}

		public string Valve_Orifice_ASME
		{
			get
			{
				if (CurrentValve == null)
				{
					return String.Empty;
				}
				return CurrentValve.Orifice.ASME;
			}
		}

		public string Valve_Orifice_LEO_GS
		{
			get
			{
				if (CurrentValve == null)
				{
					return String.Empty;
				}
				return CurrentValve.Orifice.LEO_GS;
			}
		}

		public string Valve_Orifice_LEO_L
		{
			get
			{
				if (CurrentValve == null)
				{
					return String.Empty;
				}
				return CurrentValve.Orifice.LEO_L;
			}
		}

		public ItemWithoutUnit Valve_SBMAX
		{
			get
			{
				if (CurrentValve == null)
				{
					// Valve_SBMAX falls back to a NaN item when no valve is set. Valve_SBMIN has
					// no such fallback.
					return new ItemWithoutUnit(Double.NaN);
				}
				return CurrentValve.SBMAX;
			}
		}

		public ItemWithoutUnit Valve_SBMIN
		{
			get
			{
				return CurrentValve.SBMIN;
			}
		}

		public string Valve_TUVLISTNO
		{
			get { return CurrentValve.TUVLISTNO; }
		}

		public string Valve_OrderCode
		{
			get
			{
				if (CurrentValve == null)
				{
					return string.Empty;
				}
				return CurrentValve.OrderCode;
			}
		}

		#endregion

		#region Valve: Calculation Result

		public string Valve_CertifiedMassFlow
		{
			// Each valve result and its Unit getter read the same member of
			// CurrentValve.CalculationResult, so they blank together.
			get { return GetPhysicalEntityValue(CurrentValve.CalculationResult.CertifiedMassFlow); }
		}

		public string Valve_CapacityExceed
		{
			get { return GetPhysicalEntityValue(CurrentValve.CalculationResult.CapacityExceed); }
		}

		public string Valve_CertifiedStandardVolumeFlow
		{
			get { return GetPhysicalEntityValue(CurrentValve.CalculationResult.CertifiedStandardVolumeFlow); }
		}

		public string Valve_CertifiedVolumeFlow
		{
			get { return GetPhysicalEntityValue(CurrentValve.CalculationResult.CertifiedVolumeFlow); }
		}

		public string Valve_MaximumMassFlow
		{
			get { return GetPhysicalEntityValue(CurrentValve.CalculationResult.MaximumMassFlow); }
		}

		public string Valve_MaximumStandardVolumeFlow
		{
			get { return GetPhysicalEntityValue(CurrentValve.CalculationResult.MaximumStandardVolumeFlow); }
		}

		public string Valve_MaximumVolumeFlow
		{
			get { return GetPhysicalEntityValue(CurrentValve.CalculationResult.MaximumVolumeFlow); }
		}

		public string Valve_NoiseAD2000A2
		{
			get { return GetPhysicalEntityValue(CurrentValve.CalculationResult.NoiseAD2000A2); }
		}

		public string Valve_NoiseAPI520
		{
			get { return GetPhysicalEntityValue(CurrentValve.CalculationResult.NoiseAPI520); }
		}

		public string Valve_NoiseISO4126
		{
			get { return GetPhysicalEntityValue(CurrentValve.CalculationResult.NoiseISO4126); }
		}

		public string Valve_ReactionForceAD2000A2
		{
			get { return GetPhysicalEntityValue(CurrentValve.CalculationResult.ReactionForceAD2000A2); }
		}

		public string Valve_ReactionForceAPI520
		{
			get { return GetPhysicalEntityValue(CurrentValve.CalculationResult.ReactionForceAPI520); }
		}

		public string Valve_ReactionForceISO4126
		{
			get { return GetPhysicalEntityValue(CurrentValve.CalculationResult.ReactionForceISO4126); }
		}

		public string Valve_RequiredDischargeArea
		{
			get { return GetPhysicalEntityValue(CurrentValve.CalculationResult.RequiredDischargeArea); }
		}

		public string Valve_RequiredDischargeDiameter
		{
			get { return GetPhysicalEntityValue(CurrentValve.CalculationResult.RequiredDischargeDiameter); }
		}

		public ItemWithoutUnit Valve_Re
		{
			// Re, Kv, Kb and Ktpf are unitless items with no Unit getters.
			get { return CurrentValve.CalculationResult.Re; }
		}

		public ItemWithoutUnit Valve_Kv
		{
			get { return CurrentValve.CalculationResult.Kv; }
		}

		public ItemWithoutUnit Valve_Kb
		{
			get { return CurrentValve.CalculationResult.Kb; }
		}

		public ItemWithoutUnit Valve_Ktpf
		{
			get { return CurrentValve.CalculationResult.Ktpf; }
		}

		public string Valve_CDTP
		{
			// Cdtp and CdtpManual are separate members, each with its own value getter and Unit
			// getter.
			get { return GetPhysicalEntityValue(CurrentValve.CalculationResult.Cdtp); }
		}

		public string Valve_CDTP_Manual
		{
			get { return GetPhysicalEntityValue(CurrentValve.CalculationResult.CdtpManual); }
		}

		#endregion

		#region Valve: Approvals

		public string Valve_PMAXASME
		{
			// ASME and TUEV limits are separate members of Approvals, and each has its own Unit
			// getter.
			get { return GetPhysicalEntityValue(CurrentValve.Approvals.PMAXASME); }
		}

		public string Valve_PMAXTUEV
		{
			get { return GetPhysicalEntityValue(CurrentValve.Approvals.PMAXTUEV); }
		}

		public string Valve_PMINASME
		{
			get { return GetPhysicalEntityValue(CurrentValve.Approvals.PMINASME); }
		}

		public string Valve_PMINTUEV
		{
			get { return GetPhysicalEntityValue(CurrentValve.Approvals.PMINTUEV); }
		}

		public string Valve_TMAXASME
		{
			get { return GetPhysicalEntityValue(CurrentValve.Approvals.TMAXASME); }
		}

		public string Valve_TMAXTUEV
		{
			get { return GetPhysicalEntityValue(CurrentValve.Approvals.TMAXTUEV); }
		}

		public string Valve_TMINASME
		{
			get { return GetPhysicalEntityValue(CurrentValve.Approvals.TMINASME); }
		}

		public string Valve_TMINTUEV
		{
			get { return GetPhysicalEntityValue(CurrentValve.Approvals.TMINTUEV); }
		}

		#endregion

		#region Valve: Coefficients

		public DischargeCoefficient Valve_ALPHA_DG
		{
			// The coefficient getters hand over objects for the report to read. None of them has a
			// Unit getter.
			get { return CurrentValve.Coefficients.ALPHA_DG; }
		}

		public DischargeCoefficient Valve_ALPHA_F
		{
			get { return CurrentValve.Coefficients.ALPHA_F; }
		}

		public Coefficient Valve_HD0GS_A
		{ 
			get { return CurrentValve.Coefficients.HD0GS_A; }
		}

		public Coefficient Valve_HD0GS_B
		{
			get { return CurrentValve.Coefficients.HD0GS_B; }
		}

		public Coefficient Valve_HD0GS_C
		{
			get { return CurrentValve.Coefficients.HD0GS_C; }
		}

		public Coefficient Valve_HD0GS_MAX
		{
			get { return CurrentValve.Coefficients.HD0GS_MAX; }
		}

		public Coefficient Valve_HD0GS_MIN
		{
			get { return CurrentValve.Coefficients.HD0GS_MIN; }
		}

		public Coefficient Valve_HD0L_A
		{
			get { return CurrentValve.Coefficients.HD0L_A; }
		}

		public Coefficient Valve_HD0L_B
		{
			get { return CurrentValve.Coefficients.HD0L_B; }
		}

		public Coefficient Valve_HD0L_C
		{
			get { return CurrentValve.Coefficients.HD0L_C; }
		}

		public Coefficient Valve_HD0L_MAX
		{
			get { return CurrentValve.Coefficients.HD0L_MAX; }
		}

		public Coefficient Valve_HD0L_MIN
		{
			get { return CurrentValve.Coefficients.HD0L_MIN; }
		}

		public DischargeCoefficient Valve_K_DG
		{
			get { return CurrentValve.Coefficients.K_DG; }
		}

		public DischargeCoefficient Valve_K_F
		{
			get { return CurrentValve.Coefficients.K_F; }
		}

		public DischargeCoefficient Valve_K_DR_DG
		{
			get { return CurrentValve.Coefficients.K_DR_DG; }
		}

		public DischargeCoefficient Valve_K_DR_F
		{
			get { return CurrentValve.Coefficients.K_DR_F; }
		}

		public Coefficient Valve_PA0_P0
		{
			get { return CurrentValve.Coefficients.PA0_P0; }
		}

		public Coefficient Valve_PA0_P0_A
		{
			get { return CurrentValve.Coefficients.PA0_P0_A; }
		}

		public Coefficient Valve_PA0_P0_B
		{
			get { return CurrentValve.Coefficients.PA0_P0_B; }
		}

		public Coefficient Valve_PA0_P0_C
		{
			get { return CurrentValve.Coefficients.PA0_P0_C; }
		}

		public Coefficient Valve_PA0_P0_D
		{
			get { return CurrentValve.Coefficients.PA0_P0_D; }
		}

		public Coefficient Valve_PA0_P0_E
		{
			get { return CurrentValve.Coefficients.PA0_P0_E; }
		}

		public Coefficient Valve_PA0_P0_F
		{
			get { return CurrentValve.Coefficients.PA0_P0_F; }
		}

		public Coefficient Valve_PA0_P0_MAX
		{
			get { return CurrentValve.Coefficients.PA0_P0_MAX; }
		}

		#endregion

		#region Valve: Dimensions

		public string Valve_A
		{
			// A, B, H, Hsb, C, S1, S2, D and E go through GetDimensionValue. A0, D0, the DN values
			// and Weight use the general helper.
			get { return GetDimensionValue(CurrentValve.Dimensions.A); }
		}

		public string Valve_A0
		{
			get { return GetPhysicalEntityValue(CurrentValve.Dimensions.A0); }
		}

		public string Valve_B
		{
			get { return GetDimensionValue(CurrentValve.Dimensions.B); }
		}

		public string Valve_D0
		{
			get { return GetPhysicalEntityValue(CurrentValve.Dimensions.D0); }
		}

		public string Valve_DNInlet
		{
			get { return GetPhysicalEntityValue(CurrentValve.Dimensions.DNInlet); }
		}

		public string Valve_DNOutlet
		{
			get { return GetPhysicalEntityValue(CurrentValve.Dimensions.DNOutlet); }
		}

		public string Valve_H
		{
			get
			{
				return GetDimensionValue(CurrentValve.Dimensions.H);
			}
		}

		public string Valve_Hsb
		{
			get
			{
				// Hsb is read from the valve itself, not from Dimensions. Its Unit getter does the
				// same.
				return GetDimensionValue(CurrentValve.Hsb);
			}
		}

		public string Valve_C
		{
			get
			{
				return GetDimensionValue(CurrentValve.Dimensions.C);
			}
		}

		public string Valve_S1
		{
			get
			{
				return GetDimensionValue(CurrentValve.Dimensions.S1);
			}
		}

		public string Valve_S2
		{
			get
			{
				return GetDimensionValue(CurrentValve.Dimensions.S2);
			}
		}

		public string Valve_D
		{
			get
			{
				return GetDimensionValue(CurrentValve.Dimensions.D);
			}
		}

		public string Valve_E
		{
			get
			{
				return GetDimensionValue(CurrentValve.Dimensions.E);
			}
		}

		public string Valve_Weight
		{
			get { return GetPhysicalEntityValue(CurrentValve.Dimensions.Weight); }
		}

		#endregion
		
		#region Valve: Lift

		public string Valve_Lift
		{
			// Reads LiftValue from the valve's Lift object. Valve_LiftUnit pairs with it.
			get { return GetPhysicalEntityValue(CurrentValve.Lift.LiftValue); }
		}

		#endregion

		#region Valve: InletConnection + OutletConnection

		public string FlangedInletConnectionText
		{
			get
			{
				// Empty when the inlet connection is null or of another type, so on each side only
				// the getters for the actual connection type print text.
				if (CurrentValve.InletConnection == null || !(CurrentValve.InletConnection is FlangedConnection))
				{
					return "";
				}

				return (CurrentValve.InletConnection as FlangedConnection).Code.Text;
			}
		}
		
		public string FlangedInletConnectionDN
		{
			get
			{
				if (CurrentValve.InletConnection == null || !(CurrentValve.InletConnection is FlangedConnection))
				{
					return "";
				}

				// DN prints through Display and PN through Value, as the connection supplies them.
				return (CurrentValve.InletConnection as FlangedConnection).DN.Display;
			}
		}

		public string FlangedInletConnectionPN
		{
			get
			{
				if (CurrentValve.InletConnection == null || !(CurrentValve.InletConnection is FlangedConnection))
				{
					return "";
				}

				return (CurrentValve.InletConnection as FlangedConnection).PN.Value;
			}
		}

		public string FlangedInletConnectionFacing
		{
			get
			{
				if (CurrentValve.InletConnection == null || !(CurrentValve.InletConnection is FlangedConnection))
				{
					return "";
				}

				return (CurrentValve.InletConnection as FlangedConnection).Facing;
			}
		}

		public string FlangedOutletConnectionText
		{
			get
			{
				if (CurrentValve.OutletConnection == null || !(CurrentValve.OutletConnection is FlangedConnection))
				{
					return "";
				}

				return (CurrentValve.OutletConnection as FlangedConnection).Code.Text;
			}
		}

		public string FlangedOutletConnectionDN
		{
			get
			{
				if (CurrentValve.OutletConnection == null || !(CurrentValve.OutletConnection is FlangedConnection))
				{
					return "";
				}

				return (CurrentValve.OutletConnection as FlangedConnection).DN.Display;
			}
		}

		public string FlangedOutletConnectionPN
		{
			get
			{
				if (CurrentValve.OutletConnection == null || !(CurrentValve.OutletConnection is FlangedConnection))
				{
					return "";
				}

				return (CurrentValve.OutletConnection as FlangedConnection).PN.Value;
			}
		}

		public string FlangedOutletConnectionFacing
		{
			get
			{
				if (CurrentValve.OutletConnection == null || !(CurrentValve.OutletConnection is FlangedConnection))
				{
					return "";
				}

				return (CurrentValve.OutletConnection as FlangedConnection).Facing;
			}
		}

		public string CleanServiceInletConnectionText
		{
			get
			{
				if (CurrentValve.InletConnection == null || !(CurrentValve.InletConnection is CleanServiceConnection))
				{
					return "";
				}

				// The clean service text comes from PipeStandard.Text, while the flanged text
				// comes from Code.Text.
				return (CurrentValve.InletConnection as CleanServiceConnection).PipeStandard.Text;
			}
		}

		public string CleanServiceInletConnectionDN
		{
			get
			{
				if (CurrentValve.InletConnection == null || !(CurrentValve.InletConnection is CleanServiceConnection))
				{
					return "";
				}

				return (CurrentValve.InletConnection as CleanServiceConnection).DN.Display;
			}
		}

		public string CleanServiceInletConnectionCode
		{
			get
			{
				if (CurrentValve.InletConnection == null || !(CurrentValve.InletConnection is CleanServiceConnection))
				{
					return "";
				}

				// Code is returned as a plain string here, whereas a flanged connection's Code is
				// read through its Text.
				return (CurrentValve.InletConnection as CleanServiceConnection).Code;
			}
		}

		public string CleanServiceInletConnectionPN
		{
			get
			{
				if (CurrentValve.InletConnection == null || !(CurrentValve.InletConnection is CleanServiceConnection))
				{
					return "";
				}

				return (CurrentValve.InletConnection as CleanServiceConnection).PN.Value;
			}
		}

		public string CleanServiceInletConnectionDesignation
		{
			get
			{
				if (CurrentValve.InletConnection == null || !(CurrentValve.InletConnection is CleanServiceConnection))
				{
					return "";
				}

				return (CurrentValve.InletConnection as CleanServiceConnection).Designation;
			}
		}

		public string CleanServiceInletConnectionInformation
		{
			get
			{
				if (CurrentValve.InletConnection == null || !(CurrentValve.InletConnection is CleanServiceConnection))
				{
					return "";
				}

				return (CurrentValve.InletConnection as CleanServiceConnection).Information;
			}
		}

		public string CleanServiceOutletConnectionText
		{
			get
			{
				if (CurrentValve.OutletConnection == null || !(CurrentValve.OutletConnection is CleanServiceConnection))
				{
					return "";
				}

				return (CurrentValve.OutletConnection as CleanServiceConnection).PipeStandard.Text;
			}
		}

		public string CleanServiceOutletConnectionDN
		{
			get
			{
				if (CurrentValve.OutletConnection == null || !(CurrentValve.OutletConnection is CleanServiceConnection))
				{
					return "";
				}

				return (CurrentValve.OutletConnection as CleanServiceConnection).DN.Display;
			}
		}

		public string CleanServiceOutletConnectionCode
		{
			get
			{
				if (CurrentValve.OutletConnection == null || !(CurrentValve.OutletConnection is CleanServiceConnection))
				{
					return "";
				}

				return (CurrentValve.OutletConnection as CleanServiceConnection).Code;
			}
		}

		public string CleanServiceOutletConnectionPN
		{
			get
			{
				if (CurrentValve.OutletConnection == null || !(CurrentValve.OutletConnection is CleanServiceConnection))
				{
					return "";
				}

				return (CurrentValve.OutletConnection as CleanServiceConnection).PN.Value;
			}
		}

		public string CleanServiceOutletConnectionDesignation
		{
			get
			{
				if (CurrentValve.OutletConnection == null || !(CurrentValve.OutletConnection is CleanServiceConnection))
				{
					return "";
				}

				return (CurrentValve.OutletConnection as CleanServiceConnection).Designation;
			}
		}

		public string CleanServiceOutletConnectionInformation
		{
			get
			{
				if (CurrentValve.OutletConnection == null || !(CurrentValve.OutletConnection is CleanServiceConnection))
				{
					return "";
				}

				return (CurrentValve.OutletConnection as CleanServiceConnection).Information;
			}
		}

		public string ThreadedInletConnectionText
		{
			get
			{
				if (CurrentValve.InletConnection == null || !(CurrentValve.InletConnection is ThreadedConnection))
				{
					return "";
				}

				// A threaded connection offers only text and DN. The text is its ThreadStandard's
				// Standard.
				return (CurrentValve.InletConnection as ThreadedConnection).ThreadStandard.Standard;
			}
		}

		public string ThreadedInletConnectionDN
		{
			get
			{
				if (CurrentValve.InletConnection == null || !(CurrentValve.InletConnection is ThreadedConnection))
				{
					return "";
				}

				return (CurrentValve.InletConnection as ThreadedConnection).DN.Display;
			}
		}

		public string ThreadedOutletConnectionText
		{
			get
			{
				if (CurrentValve.OutletConnection == null || !(CurrentValve.OutletConnection is ThreadedConnection))
				{
					return "";
				}

				return (CurrentValve.OutletConnection as ThreadedConnection).ThreadStandard.Standard;
			}
		}

		public string ThreadedOutletConnectionDN
		{
			get
			{
				if (CurrentValve.OutletConnection == null || !(CurrentValve.OutletConnection is ThreadedConnection))
				{
					return "";
				}

				return (CurrentValve.OutletConnection as ThreadedConnection).DN.Display;
			}
		}

		#endregion

		#endregion

		#region Public ProcessData

		/// <summary>
		/// Null unless the sizing is API 520 with a two-phase flow service condition. The
		/// ProcessData_D21, D22 and D23 getters build on it.
		/// </summary>
		public ServiceConditionTwoPhaseFlowAPI520 ServiceConditionTwoPhaseFlow
		{
			get
			{
				// Evaluated afresh on every call. The ProcessData getters and the Visible flags
				// each call it more than once.
				if (CurrentSizingAPI520 != null && CurrentSizingAPI520.ServiceCondition is ServiceConditionTwoPhaseFlowAPI520)
				{
					return CurrentSizing.ServiceCondition as ServiceConditionTwoPhaseFlowAPI520;
				}
				return null;
			}
		}

		public ProcessDataD21 ProcessData_D21
		{
			get
			{
				// Non-null only when the two-phase service condition's ProcessData is a
				// ProcessDataD21. The D22 and D23 getters follow the same pattern with their own
				// types.
				if (ServiceConditionTwoPhaseFlow != null && ServiceConditionTwoPhaseFlow.ProcessData is ProcessDataD21)
				{
					return ServiceConditionTwoPhaseFlow.ProcessData as ProcessDataD21;
				}
				return null;
			}
		}

		public ProcessDataD22 ProcessData_D22
		{
			get
			{
				if (ServiceConditionTwoPhaseFlow != null && ServiceConditionTwoPhaseFlow.ProcessData is ProcessDataD22)
				{
					return ServiceConditionTwoPhaseFlow.ProcessData as ProcessDataD22;
				}
				return null;
			}
		}

		public ProcessDataD23 ProcessData_D23
		{
			get
			{
				if (ServiceConditionTwoPhaseFlow != null && ServiceConditionTwoPhaseFlow.ProcessData is ProcessDataD23)
				{
					return ServiceConditionTwoPhaseFlow.ProcessData as ProcessDataD23;
				}
				return null;
			}
		}

		/// <summary>
		/// D21 data also shows when no section is set.
		/// </summary>
		public bool ProcessDataD21Visible
		{
			get { return ProcessData_D21 != null && (ServiceConditionTwoPhaseFlow.Section == Section.SectionD212 || ServiceConditionTwoPhaseFlow.Section == Section.SectionNONE); }
		}

		/// <summary>
		/// The D21, D22 and D23 field getters expect their process data to be present. Bind them
		/// only when the matching Visible property is true.
		/// </summary>
		public ItemWithoutUnit ProcessDataD21x0
		{
			get { return ProcessData_D21.x0; }
		}

		public string ProcessDataD21v0
		{
			get { return GetPhysicalEntityValue(ProcessData_D21.v0); }
		}

		public ItemWithoutUnit ProcessDataD21k
		{
			get { return ProcessData_D21.k; }
		}

		public string ProcessDataD21Cp
		{
			get { return GetPhysicalEntityValue(ProcessData_D21.Cp); }
		}

		public string ProcessDataD21vvg0
		{
			get { return GetPhysicalEntityValue(ProcessData_D21.vvg0); }
		}

		public string ProcessDataD21vv0
		{
			get { return GetPhysicalEntityValue(ProcessData_D21.vv0); }
		}

		public string ProcessDataD21hvl0
		{
			get { return GetPhysicalEntityValue(ProcessData_D21.hvl0); }
		}

		public string ProcessDataD21vvl0
		{
			get { return GetPhysicalEntityValue(ProcessData_D21.vvl0); }
		}

		public ItemWithoutUnit ProcessDataD21nc
		{
			get { return ProcessData_D21.nc; }
		}

		public string ProcessDataD21v9
		{
			get { return GetPhysicalEntityValue(ProcessData_D21.v9); }
		}

		/// <summary>
		/// Gives a picture only for cases D1 to D4. Any other case gives null.
		/// </summary>
		public Image ProcessDataD21Picture
		{
			get
			{
				// Reads Case without a null test, so this needs an API 520 sizing with a two-phase
				// flow service condition.
				switch (ServiceConditionTwoPhaseFlow.Case)
				{
					case global::Pelvirel.Valvestar.Core.Sizings.API520.Case.CaseD1:
						// Each read loads the image again by its resource name.
						return Utils.GetImageFromResources("Pelvirel.Valvestar.Core.Images.omega_equation_D1.png");
					case global::Pelvirel.Valvestar.Core.Sizings.API520.Case.CaseD2:
						return Utils.GetImageFromResources("Pelvirel.Valvestar.Core.Images.omega_equation_D2.png");
					case global::Pelvirel.Valvestar.Core.Sizings.API520.Case.CaseD3:
						return Utils.GetImageFromResources("Pelvirel.Valvestar.Core.Images.omega_equation_D3.png");
					case global::Pelvirel.Valvestar.Core.Sizings.API520.Case.CaseD4:
						return Utils.GetImageFromResources("Pelvirel.Valvestar.Core.Images.omega_equation_D4.png");
				}
				return null;
			}
		}

		public string ProcessDataD21Omega
		{
			get { return GetPhysicalEntityValue(ProcessData_D21.omega); }
		}

		public bool ProcessDataD22Visible
		{
			// Unlike D21, D22 data shows only for SectionD22 itself. D23 follows the same rule
			// with SectionD23.
			get { return ProcessData_D22 != null && ServiceConditionTwoPhaseFlow.Section == Section.SectionD22; }
		}

		public string ProcessDataD22Cp
		{
			get { return GetPhysicalEntityValue(ProcessData_D22.Cp); }
		}

		public ItemWithoutUnit ProcessDataD22nc
		{
			get { return ProcessData_D22.nc; }
		}

		public string ProcessDataD22hvls
		{
			get { return GetPhysicalEntityValue(ProcessData_D22.hvls); }
		}

		public string ProcessDataD22vvls
		{
			get { return GetPhysicalEntityValue(ProcessData_D22.vvls); }
		}

		public string ProcessDataD22rho9
		{
			get { return GetPhysicalEntityValue(ProcessData_D22.rho9); }
		}

		public string ProcessDataD22Ps
		{
			get { return GetPhysicalEntityValue(ProcessData_D22.Ps); }
		}

		public string ProcessDataD22rhol0
		{
			get { return GetPhysicalEntityValue(ProcessData_D22.rhol0); }
		}

		/// <summary>
		/// Gives a picture only for cases D8 and D9.
		/// </summary>
		public Image ProcessDataD22Picture
		{
			get
			{
				switch (ServiceConditionTwoPhaseFlow.Case)
				{
					case global::Pelvirel.Valvestar.Core.Sizings.API520.Case.CaseD8:
						return Utils.GetImageFromResources("Pelvirel.Valvestar.Core.Images.omega_equation_D8.png");
					case global::Pelvirel.Valvestar.Core.Sizings.API520.Case.CaseD9:
						return Utils.GetImageFromResources("Pelvirel.Valvestar.Core.Images.omega_equation_D9.png");
				}

				return null;
			}
		}

		public string ProcessDataD22Omega
		{
			get { return GetPhysicalEntityValue(ProcessData_D22.omega); }
		}

		public bool ProcessDataD23Visible
		{
			get { return ProcessData_D23 != null && ServiceConditionTwoPhaseFlow.Section == Section.SectionD23; }
		}

		public ItemWithoutUnit ProcessDataD23x0
		{
			get { return ProcessData_D23.x0; }
		}

		public string ProcessDataD23v0
		{
			get { return GetPhysicalEntityValue(ProcessData_D23.v0); }
		}

		public ItemWithoutUnit ProcessDataD23k
		{
			get { return ProcessData_D23.k; }
		}

		public string ProcessDataD23Cp
		{
			get { return GetPhysicalEntityValue(ProcessData_D23.Cp); }
		}

		public string ProcessDataD23Pv0
		{
			get { return GetPhysicalEntityValue(ProcessData_D23.Pv0); }
		}

		public string ProcessDataD23hvl0
		{
			get { return GetPhysicalEntityValue(ProcessData_D23.hvl0); }
		}

		public string ProcessDataD23vvl0
		{
			get { return GetPhysicalEntityValue(ProcessData_D23.vvl0); }
		}

		public ItemWithoutUnit ProcessDataD23nc
		{
			get { return ProcessData_D23.nc; }
		}

		public string ProcessDataD23v9
		{
			get { return GetPhysicalEntityValue(ProcessData_D23.v9); }
		}

		public string ProcessDataD23Pg0
		{
			get { return GetPhysicalEntityValue(ProcessData_D23.Pg0); }
		}

		public string ProcessDataD23vvg0
		{
			get { return GetPhysicalEntityValue(ProcessData_D23.vvg0); }
		}

		public string ProcessDataD23rhol0
		{
			get { return GetPhysicalEntityValue(ProcessData_D23.rhol0); }
		}

		public ItemWithoutUnit ProcessDataD23ngc
		{
			get { return ProcessData_D23.ngc; }
		}

		public ItemWithoutUnit ProcessDataD23nvc
		{
			get { return ProcessData_D23.nvc; }
		}

		/// <summary>
		/// Gives a picture only for cases D14 and D15.
		/// </summary>
		public Image ProcessDataD23Picture
		{
			get
			{
				switch (ServiceConditionTwoPhaseFlow.Case)
				{
					case global::Pelvirel.Valvestar.Core.Sizings.API520.Case.CaseD14:
						return Utils.GetImageFromResources("Pelvirel.Valvestar.Core.Images.omega_equation_D14.png");
					case global::Pelvirel.Valvestar.Core.Sizings.API520.Case.CaseD15:
						return Utils.GetImageFromResources("Pelvirel.Valvestar.Core.Images.omega_equation_D15.png");
				}
				return null;
			}
		}

		public string ProcessDataD23Omega
		{
			get { return GetPhysicalEntityValue(ProcessData_D23.omega); }
		}

		#endregion

		#region Public Pictures

		public Image ValveDrawing
		{
			// Returns the drawing that was loaded for the last valve assigned to CurrentValve.
			get { return Drawings.Drawing; }
		}

		public Image NameplateASME
		{
			get
			{
				var serialNumber = "";
				var date = "";
				// Only the first nameplate entry is used. With no entries, serial number and date
				// stay empty, and the empty date still goes through the date conversion.
				if (CurrentValve.AdditFieldsForNameplate.Count > 0)
				{
					serialNumber = CurrentValve.AdditFieldsForNameplate[0].SerialNumberForNameplate;
					date = CurrentValve.AdditFieldsForNameplate[0].DateForNameplate;
				}
				date = Utils.ConvertAnyStringToNameplateDateFormat(date);
				// The three nameplate getters pass the same 1000, valve, project, serial number
				// and date. Only the NameplateType differs.
				return Nameplate.CreateNameplate(NameplateType.ASMEnameplate, 1000, CurrentValve, CurrentProject, serialNumber, date);
			}
		}

		public Image NameplateDIN
		{
			get
			{
                string serialNumber = "";
                // Same rule as the ASME nameplate: only the first entry supplies serial number and
                // date.
                if (CurrentValve.AdditFieldsForNameplate.Count > 0)
                {
                    serialNumber = CurrentValve.AdditFieldsForNameplate[0].SerialNumberForNameplate;
                }

                string date = "";
                // The count test repeats the one above, so the serial number and the date always
                // come from the same first entry.
                if (CurrentValve.AdditFieldsForNameplate.Count > 0)
                {
                    date = CurrentValve.AdditFieldsForNameplate[0].DateForNameplate;
                }
                date = Utils.ConvertAnyStringToNameplateDateFormat(date);

                return Nameplate.CreateNameplate(NameplateType.DINCEnameplate, 1000, CurrentValve, CurrentProject, serialNumber, date);
			}
		}

		public Image NameplateWorld
		{
			get
			{
                string serialNumber = "";
                if (CurrentValve.AdditFieldsForNameplate.Count > 0)
                {
                    serialNumber = CurrentValve.AdditFieldsForNameplate[0].SerialNumberForNameplate;
                }

                string date = "";
                if (CurrentValve.AdditFieldsForNameplate.Count > 0)
                {
                    date = CurrentValve.AdditFieldsForNameplate[0].DateForNameplate;
                }
                date = Utils.ConvertAnyStringToNameplateDateFormat(date);

                return Nameplate.CreateNameplate(NameplateType.Worldnameplate, 1000, CurrentValve, CurrentProject, serialNumber, date);
			}
		}

        /// <summary>
        /// Starts with the resource label and appends serial numbers from the second entry on,
        /// since the first entry is printed on the nameplate itself. With fewer entries than
        /// valves, all further entries are listed; otherwise only entries up to QuantityOfValves -
        /// 1. For 3 valves and 5 entries, entries 1 and 2 are appended. For a single valve, only
        /// the label is returned.
        /// </summary>
        public string AdditionalSerialNumbersForNameplate
        {
            get
            {
                // The label comes first, then each extra serial number follows after a comma and a
                // space.
                string additionalSerialsString = Utils.GetResourceString("AdditionalSerialNumbersForNameplate");
                if (CurrentValve.AdditFieldsForNameplate.Count < CurrentValve.QuantityOfValves)
                {
                    if (CurrentValve.AdditFieldsForNameplate.Count > 1)
                    {
                        for (int i = 1; i < CurrentValve.AdditFieldsForNameplate.Count; i++)
                        {
                            additionalSerialsString = additionalSerialsString + ", " + CurrentValve.AdditFieldsForNameplate[i].SerialNumberForNameplate;
                        }
                    }
                }
                else if (CurrentValve.QuantityOfValves > 1)
                {
                    // Reads entries 1 to QuantityOfValves - 1. They exist because this branch runs
                    // only when Count is at least QuantityOfValves.
                    for (int i = 1; i < CurrentValve.QuantityOfValves; i++)
                    {
                        additionalSerialsString = additionalSerialsString + ", " + CurrentValve.AdditFieldsForNameplate[i].SerialNumberForNameplate;
                    }
                }
                return additionalSerialsString;
            }
        }


		public Image ValveDrawingWithNumber
		{
			get { return Drawings.DrawingWithNumber; }
		}

		public SixImages[] SectionalFocuses
		{
			get
			{

				// The array is rebuilt on every read. With no focus images, the last stored array
				// is returned, or null after a valve change.
				List<Image> sectionalFocuses = Drawings.SectionalFocuses;

				if (sectionalFocuses != null && sectionalFocuses.Count > 0)
				{
					// There is one SixImages entry per group of six, so the length is the image
					// count divided by six, rounded up. For example, 8 images give 2 entries, the
					// second holding images 6 and 7 plus four nulls.
					_sectionalFocuses = new SixImages[((sectionalFocuses.Count - 1) / 6) + 1];

					for (int i = 0; i < sectionalFocuses.Count; i += 6)
					{
						// Each image is cloned so the report holds its own copies rather than the
						// images in the Drawings list, which is unloaded when the next valve is
						// assigned.
						Image focus1 = (Image)sectionalFocuses[i].Clone();
						// The loop condition guarantees index i, so focus1 is never null. The
						// later slots are filled only when their index exists; for 8 images the
						// pass at i = 6 fills focus1 and focus2 with images 6 and 7.
						Image focus2 = i + 1 < sectionalFocuses.Count ? (Image)sectionalFocuses[i + 1].Clone() : null;
						Image focus3 = i + 2 < sectionalFocuses.Count ? (Image)sectionalFocuses[i + 2].Clone() : null;
						Image focus4 = i + 3 < sectionalFocuses.Count ? (Image)sectionalFocuses[i + 3].Clone() : null;
						Image focus5 = i + 4 < sectionalFocuses.Count ? (Image)sectionalFocuses[i + 4].Clone() : null;
						Image focus6 = i + 5 < sectionalFocuses.Count ? (Image)sectionalFocuses[i + 5].Clone() : null;

						// i / 6 selects the entry: 0 for i = 0 and 1 for i = 6.
						_sectionalFocuses.SetValue(new SixImages(focus1, focus2, focus3, focus4, focus5, focus6), i / 6);
					}
				}
				
				return _sectionalFocuses;
			}
			// A value set here lasts until the next read that finds focus images, which rebuilds
			// the array, or until the next CurrentValve assignment, which clears it.
			set { _sectionalFocuses = value; }
		}

		/// <summary>
		/// Always null.
		/// </summary>
		public SixImages[] Focuses
		{
			get
			{
				return null;
			}
		}

		public Image ValveSectionalDrawingWithNumber
		{
			get { return Drawings.SectionalDrawingWithNumber; }
		}
		#endregion

		#region Public History
		public HistoryItem[] History1
		{
			// The CurrentSizing setter replaces all five slots. A value set from outside lasts
			// until the next sizing is assigned.
			get { return _history1; }
			set { _history1 = value; }
		}
		
		public HistoryItem[] History2
		{
			get { return _history2; }
			set { _history2 = value; }
		}

		public HistoryItem[] History3
		{
			get { return _history3; }
			set { _history3 = value; }
		}

		public HistoryItem[] History4
		{
			get { return _history4; }
			set { _history4 = value; }
		}

		public HistoryItem[] History5
		{
			get { return _history5; }
			set { _history5 = value; }
		}
		#endregion

		#region Public Units
		#region Gas

		public string Gas_MolarmassUnit
		{
			get
			{
				// Gas only, like Gas_Molarmass. The value and the unit both come from Molarmass1.
				return GetPhysicalEntityUnit((CurrentMedium as Gas).Molarmass1);
			}
		}

		#endregion

		#region Liquid

		public string Liquid_DensityUnit
		{
			get
			{
				return GetPhysicalEntityUnit((CurrentMedium as Liquid).Density1);
			}
		}

		public string Liquid_ViscosityUnit
		{
			get
			{
				return GetPhysicalEntityUnit((CurrentMedium as Liquid).Viscosity);
			}
		}

		#endregion

		#region Steam

		public string Steam_VUnit
		{
			get
			{
				return GetPhysicalEntityUnit((CurrentMedium as Steam).v);
			}
		}

		#endregion

		#region HotWater

		public string HotWater_hUnit
		{
			get
			{
				return GetPhysicalEntityUnit((CurrentMedium as HotWater).h);
			}
		}

		public string HotWater_h_Unit
		{
			get
			{
				return GetPhysicalEntityUnit((CurrentMedium as HotWater).h_);
			}
		}

		public string HotWater_rUnit
		{
			get
			{
				return GetPhysicalEntityUnit((CurrentMedium as HotWater).r);
			}
		}

		#endregion
		
		#region Firecase

		public string FireCaseVesselDiameterUnit
		{
			// The fire case Unit getters read Firecase without a null test, like their value
			// getters. Bind them only while FireCaseVisible is true.
			get { return GetPhysicalEntityUnit(Firecase.VesselDiameter); }
		}

		public string FireCaseVesselLengthUnit
		{
			get { return GetPhysicalEntityUnit(Firecase.VesselLength); }
		}

		public string FireCaseVesselElevationUnit
		{
			get { return GetPhysicalEntityUnit(Firecase.VesselElevation); }
		}

		public string FireCaseLiquidDepthUnit
		{
			get { return GetPhysicalEntityUnit(Firecase.LiquidDepth); }
		}

		public string FireCaseEvaporationHeatUnit
		{
			get { return GetPhysicalEntityUnit(Firecase.EvaporationHeat); }
		}

		public string FireCaseWettedSurfaceCalcUnit
		{
			get { return GetPhysicalEntityUnit(Firecase.WettedSurfaceCalculated); }
		}

		public string FireCaseWettedSurfaceManualUnit
		{
			get { return GetPhysicalEntityUnit(Firecase.WettedSurfaceManual); }
		}

		public string FireCaseVesselWallTemperatureUnit
		{
			get { return GetPhysicalEntityUnit(Firecase.VesselWallTemperature); }
		}

		public string FireCaseGasNormalPressureUnit
		{
			get { return GetPhysicalEntityUnit(Firecase.GasNormalPressure); }
		}

		public string FireCaseGasNormalTemperatureUnit
		{
			get { return GetPhysicalEntityUnit(Firecase.GasNormalTemperature); }
		}

		public string FireCaseLiquidLevelUnit
		{
			get { return GetPhysicalEntityUnit(Firecase.EffectiveLiquidLevel); }
		}

		public string FireCaseUnwettedSurfaceCalcUnit
		{
			get { return GetPhysicalEntityUnit(Firecase.UnwettedSurfaceCalculated); }
		}

		public string FireCaseUnwettedSurfaceManualUnit
		{
			get { return GetPhysicalEntityUnit(Firecase.UnwettedSurfaceManual); }
		}

		public string FireCaseMinimumMassFlowUnit
		{
			get { return GetPhysicalEntityUnit(Firecase.RequiredMassFlow); }
		}

		public string FireCaseMinimumFlowAreaUnit
		{
			get { return GetPhysicalEntityUnit(Firecase.RequiredFlowArea); }
		}

		#endregion

		#region ServiceCondition

		public string MAWPUnit
		{
			// Each service condition Unit getter reads the same member as its value getter, so the
			// pair appears or disappears together.
			get { return GetPhysicalEntityUnit(CurrentSizing.ServiceCondition.MAWP); }
		}

		public string SetPressureUnit
		{
			get { return GetPhysicalEntityUnit(CurrentSizing.ServiceCondition.SetPressure); }
		}

		public string PressureDropUnit
		{
			get { return GetPhysicalEntityUnit(CurrentSizing.ServiceCondition.PressureDrop); }
		}

		public string PressureUnit
		{
			get { return GetPhysicalEntityUnit(CurrentSizing.ServiceCondition.Pressure); }
		}

		public string BackPressureUnit
		{
			get { return GetPhysicalEntityUnit(CurrentSizing.ServiceCondition.BackPressure); }
		}

		public string BackPressureConstantUnit
		{
			get { return GetPhysicalEntityUnit(CurrentSizing.ServiceCondition.BackPressureConstant); }
		}

		public string BackPressureSupImpVariableUnit
		{
			get { return GetPhysicalEntityUnit(CurrentSizing.ServiceCondition.BackPressureSupImpVariable); }
		}

		public string BackPressureBuiltUpUnit
		{
			get { return GetPhysicalEntityUnit(CurrentSizing.ServiceCondition.BackPressureBuiltUp); }
		}

		public string TemperatureUnit
		{
			get { return GetPhysicalEntityUnit(CurrentSizing.ServiceCondition.Temperature); }
		}

		public string OperatingTemperatureUnit
		{
			get { return GetPhysicalEntityUnit(CurrentSizing.ServiceCondition.OperatingTemperature); }
		}

		public string OverpressureUnit
		{
			get { return GetPhysicalEntityUnit(CurrentSizing.ServiceCondition.Overpressure); }
		}

		public string RequiredMassFlowUnit
		{
			get { return GetPhysicalEntityUnit(CurrentSizing.ServiceCondition.RequiredMassFlow); }
		}

		public string RequiredVolumeFlowUnit
		{
			get { return GetPhysicalEntityUnit(CurrentSizing.ServiceCondition.RequiredVolumeFlow); }
		}

		public string RequiredStandardVolumeFlowUnit
		{
			get { return GetPhysicalEntityUnit(CurrentSizing.ServiceCondition.RequiredStandardVolumeFlow); }
		}

		#endregion

		#region Configuration

		public string EnvironmentalPressureUnit
		{
			get { return GetPhysicalEntityUnit(CurrentSizing.Configuration.EnvironmentalPressure); }
		}

		#endregion

		#region InletPipeData

		public string InletPipeLengthUnit
		{
			get { return GetPhysicalEntityUnit(InletPipeLine.Length); }
		}

		public string InletPipeInnerDiameterUnit
		{
			get { return GetPhysicalEntityUnit(InletPipeLine.InnerDiameter); }
		}

		public string InletPipePressureLossUnit
		{
			get { return GetPhysicalEntityUnit(InletPipeLine.PressureLoss); }
		}

		public string InletPipeAllowablePressureLossUnit
		{
			get { return GetPhysicalEntityUnit(InletPipeLine.AllowablePressureLoss); }
		}

		public string InletPipePressureLossPercentageUnit
		{
			get { return GetPhysicalEntityUnit(InletPipeLine.PressureLossPercentage); }
		}

		public string InletPipeMaximumLengthOfStraightLineUnit
		{
			get { return GetPhysicalEntityUnit(InletPipeLine.MaximumLengthOfStraightLine); }
		}

		public string InletPipeMaximumLengthOfStraightLineWithoutComponentsUnit
		{
			get { return GetPhysicalEntityUnit(InletPipeLine.MaximumLengthOfStraightLineWithoutComponents); }
		}

		public string InletPipeHUnit
		{
			get { return GetPhysicalEntityUnit(InletPipeLine.H); }
		}

		#endregion

		#region OutletPipeData

		public string OutletPipeLengthUnit
		{
			get { return GetPhysicalEntityUnit(CurrentPipe.Length); }
		}

		public string OutletPipeInnerDiameterUnit
		{
			get { return GetPhysicalEntityUnit(CurrentPipe.InnerDiameter); }
		}

		public string OutletPipePressureLossInReductorUnit
		{
			// Read from the stored sizing's outlet line, so this unit is the same whichever pipe
			// is current.
			get { return GetPhysicalEntityUnit(_sizing.OutletLine.SilencerPressureDrop); }
		}

		public string OutletPipeMaximumLengthOfStraightLineUnit
		{
			get { return GetPhysicalEntityUnit(CurrentPipe.MaxLength); }
		}

		/// <summary>
		/// Always null.
		/// </summary>
		public string OutletPipeMaximumLengthOfStraightLineWithoutComponentsUnit
		{
			get { return null; }
		}

		public string OutletPipeHUnit
		{
			get { return GetPhysicalEntityUnit(_sizing.OutletLine.HeightOfLiquidColumn); }
		}

		public string OutletPipeBuiltupRatioUnit
		{
			get { return GetPhysicalEntityUnit(_sizing.OutletLine.BuiltupRatio); }
		}

		#endregion

		#region CalculationResult

		public string Sizing_CertifiedMassFlowUnit
		{
			get { return GetPhysicalEntityUnit(CurrentSizing.CalculationResult.CertifiedMassFlow); }
		}

		public string Sizing_CapacityExceedUnit
		{
			get { return GetPhysicalEntityUnit(CurrentSizing.CalculationResult.CapacityExceed); }
		}

		public string Sizing_CertifiedStandardVolumeFlowUnit
		{
			get { return GetPhysicalEntityUnit(CurrentSizing.CalculationResult.CertifiedStandardVolumeFlow); }
		}

		public string Sizing_CertifiedVolumeFlowUnit
		{
			get { return GetPhysicalEntityUnit(CurrentSizing.CalculationResult.CertifiedVolumeFlow); }
		}

		public string Sizing_MaximumMassFlowUnit
		{
			get { return GetPhysicalEntityUnit(CurrentSizing.CalculationResult.MaximumMassFlow); }
		}

		public string Sizing_MaximumStandardVolumeFlowUnit
		{
			get { return GetPhysicalEntityUnit(CurrentSizing.CalculationResult.MaximumStandardVolumeFlow); }
		}

		public string Sizing_MaximumVolumeFlowUnit
		{
			get { return GetPhysicalEntityUnit(CurrentSizing.CalculationResult.MaximumVolumeFlow); }
		}
		
		#endregion

		#region Valve

		public string Valve_CertifiedMassFlowUnit
		{
			get { return GetPhysicalEntityUnit(CurrentValve.CalculationResult.CertifiedMassFlow); }
		}

		public string Valve_CapacityExceedUnit
		{
			get { return GetPhysicalEntityUnit(CurrentValve.CalculationResult.CapacityExceed); }
		}

		public string Valve_CertifiedStandardVolumeFlowUnit
		{
			get { return GetPhysicalEntityUnit(CurrentValve.CalculationResult.CertifiedStandardVolumeFlow); }
		}

		public string Valve_CertifiedVolumeFlowUnit
		{
			get { return GetPhysicalEntityUnit(CurrentValve.CalculationResult.CertifiedVolumeFlow); }
		}

		public string Valve_MaximumMassFlowUnit
		{
			get { return GetPhysicalEntityUnit(CurrentValve.CalculationResult.MaximumMassFlow); }
		}

		public string Valve_MaximumStandardVolumeFlowUnit
		{
			get { return GetPhysicalEntityUnit(CurrentValve.CalculationResult.MaximumStandardVolumeFlow); }
		}

		public string Valve_MaximumVolumeFlowUnit
		{
			get { return GetPhysicalEntityUnit(CurrentValve.CalculationResult.MaximumVolumeFlow); }
		}

		public string Valve_NoiseAD2000A2Unit
		{
			get { return GetPhysicalEntityUnit(CurrentValve.CalculationResult.NoiseAD2000A2); }
		}

		public string Valve_NoiseAPI520Unit
		{
			get { return GetPhysicalEntityUnit(CurrentValve.CalculationResult.NoiseAPI520); }
		}

		public string Valve_NoiseISO4126Unit
		{
			get { return GetPhysicalEntityUnit(CurrentValve.CalculationResult.NoiseISO4126); }
		}

		public string Valve_ReactionForceAD2000A2Unit
		{
			get { return GetPhysicalEntityUnit(CurrentValve.CalculationResult.ReactionForceAD2000A2); }
		}

		public string Valve_ReactionForceAPI520Unit
		{
			get { return GetPhysicalEntityUnit(CurrentValve.CalculationResult.ReactionForceAPI520); }
		}

		public string Valve_ReactionForceISO4126Unit
		{
			get { return GetPhysicalEntityUnit(CurrentValve.CalculationResult.ReactionForceISO4126); }
		}

		public string Valve_RequiredDischargeAreaUnit
		{
			get { return GetPhysicalEntityUnit(CurrentValve.CalculationResult.RequiredDischargeArea); }
		}

		public string Valve_RequiredDischargeDiameterUnit
		{
			get { return GetPhysicalEntityUnit(CurrentValve.CalculationResult.RequiredDischargeDiameter); }
		}

		public string Valve_CDTPUnit
		{
			get { return GetPhysicalEntityUnit(CurrentValve.CalculationResult.Cdtp); }
		}

		public string Valve_CDTP_ManualUnit
		{
			get { return GetPhysicalEntityUnit(CurrentValve.CalculationResult.CdtpManual); }
		}

		public string Valve_PMAXASMEUnit
		{
			get { return GetPhysicalEntityUnit(CurrentValve.Approvals.PMAXASME); }
		}

		public string Valve_PMAXTUEVUnit
		{
			get { return GetPhysicalEntityUnit(CurrentValve.Approvals.PMAXTUEV); }
		}

		public string Valve_PMINASMEUnit
		{
			get { return GetPhysicalEntityUnit(CurrentValve.Approvals.PMINASME); }
		}

		public string Valve_PMINTUEVUnit
		{
			get { return GetPhysicalEntityUnit(CurrentValve.Approvals.PMINTUEV); }
		}

		public string Valve_TMAXASMEUnit
		{
			get { return GetPhysicalEntityUnit(CurrentValve.Approvals.TMAXASME); }
		}

		public string Valve_TMAXTUEVUnit
		{
			get { return GetPhysicalEntityUnit(CurrentValve.Approvals.TMAXTUEV); }
		}

		public string Valve_TMINASMEUnit
		{
			get { return GetPhysicalEntityUnit(CurrentValve.Approvals.TMINASME); }
		}

		public string Valve_TMINTUEVUnit
		{
			get { return GetPhysicalEntityUnit(CurrentValve.Approvals.TMINTUEV); }
		}

		public string Valve_AUnit
		{
			// Valve_A is printed by GetDimensionValue, but its unit comes from
			// GetPhysicalEntityUnit. Both use the same null, NaN and zero test, so they still
			// blank together.
			get { return GetPhysicalEntityUnit(CurrentValve.Dimensions.A); }
		}

		public string Valve_A0Unit
		{
			get { return GetPhysicalEntityUnit(CurrentValve.Dimensions.A0); }
		}

		public string Valve_BUnit
		{
			get { return GetPhysicalEntityUnit(CurrentValve.Dimensions.B); }
		}

		public string Valve_D0Unit
		{
			get { return GetPhysicalEntityUnit(CurrentValve.Dimensions.D0); }
		}

		public string Valve_DNInletUnit
		{
			get { return GetPhysicalEntityUnit(CurrentValve.Dimensions.DNInlet); }
		}

		public string Valve_DNOutletUnit
		{
			get { return GetPhysicalEntityUnit(CurrentValve.Dimensions.DNOutlet); }
		}

		public string Valve_HUnit
		{
			get
			{
				return GetPhysicalEntityUnit(CurrentValve.Dimensions.H);
			}
		}

		public string Valve_HsbUnit
		{
			// Like its value, the Hsb unit comes from the valve rather than from Dimensions.
			get { return GetPhysicalEntityUnit(CurrentValve.Hsb); }
		}

		public string Valve_CUnit
		{
			get { return GetPhysicalEntityUnit(CurrentValve.Dimensions.C); }
		}

		public string Valve_WeightUnit
		{
			get { return GetPhysicalEntityUnit(CurrentValve.Dimensions.Weight); }
		}

		public string Valve_LiftUnit
		{
			get { return GetPhysicalEntityUnit(CurrentValve.Lift.LiftValue); }
		}

        public string Valve_S1Unit
        {
            get { return GetPhysicalEntityUnit(CurrentValve.Dimensions.S1); }
        }

        public string Valve_S2Unit
        {
            get { return GetPhysicalEntityUnit(CurrentValve.Dimensions.S2); }
        }

        public string Valve_DUnit
        {
            get { return GetPhysicalEntityUnit(CurrentValve.Dimensions.D); }
        }

        public string Valve_EUnit
        {
            get { return GetPhysicalEntityUnit(CurrentValve.Dimensions.E); }
        }
		#endregion

		#region ProcessDataD21

		public string ProcessDataD21v0Unit
		{
			// The D21 Unit getters need ProcessData_D21 to be non-null, just as the values do.
			// Bind them only while ProcessDataD21Visible is true.
			get { return GetPhysicalEntityUnit(ProcessData_D21.v0); }
		}

		public string ProcessDataD21CpUnit
		{
			get { return GetPhysicalEntityUnit(ProcessData_D21.Cp); }
		}

		public string ProcessDataD21vvg0Unit
		{
			get { return GetPhysicalEntityUnit(ProcessData_D21.vvg0); }
		}

		public string ProcessDataD21vv0Unit
		{
			get { return GetPhysicalEntityUnit(ProcessData_D21.vv0); }
		}

		public string ProcessDataD21hvl0Unit
		{
			get { return GetPhysicalEntityUnit(ProcessData_D21.hvl0); }
		}

		public string ProcessDataD21vvl0Unit
		{
			get { return GetPhysicalEntityUnit(ProcessData_D21.vvl0); }
		}

		public string ProcessDataD21v9Unit
		{
			get { return GetPhysicalEntityUnit(ProcessData_D21.v9); }
		}

		#endregion

		#region ProcessDataD22

		public string ProcessDataD22CpUnit
		{
			// The D22 Unit getters need ProcessData_D22. They are valid only while
			// ProcessDataD22Visible is true.
			get { return GetPhysicalEntityUnit(ProcessData_D22.Cp); }
		}

		public string ProcessDataD22hvlsUnit
		{
			get { return GetPhysicalEntityUnit(ProcessData_D22.hvls); }
		}

		public string ProcessDataD22vvlsUnit
		{
			get { return GetPhysicalEntityUnit(ProcessData_D22.vvls); }
		}

		public string ProcessDataD22rho9Unit
		{
			get { return GetPhysicalEntityUnit(ProcessData_D22.rho9); }
		}

		public string ProcessDataD22PsUnit
		{
			get { return GetPhysicalEntityUnit(ProcessData_D22.Ps); }
		}

		public string ProcessDataD22rhol0Unit
		{
			get { return GetPhysicalEntityUnit(ProcessData_D22.rhol0); }
		}

		#endregion

		#region ProcessDataD23

		public string ProcessDataD23v0Unit
		{
			// The D23 Unit getters need ProcessData_D23 and pair one-to-one with the D23 value
			// getters above.
			get { return GetPhysicalEntityUnit(ProcessData_D23.v0); }
		}

		public string ProcessDataD23CpUnit
		{
			get { return GetPhysicalEntityUnit(ProcessData_D23.Cp); }
		}

		public string ProcessDataD23Pv0Unit
		{
			get { return GetPhysicalEntityUnit(ProcessData_D23.Pv0); }
		}

		public string ProcessDataD23hvl0Unit
		{
			get { return GetPhysicalEntityUnit(ProcessData_D23.hvl0); }
		}

		public string ProcessDataD23vvl0Unit
		{
			get { return GetPhysicalEntityUnit(ProcessData_D23.vvl0); }
		}

		public string ProcessDataD23v9Unit
		{
			get { return GetPhysicalEntityUnit(ProcessData_D23.v9); }
		}

		public string ProcessDataD23Pg0Unit
		{
			get { return GetPhysicalEntityUnit(ProcessData_D23.Pg0); }
		}

		public string ProcessDataD23vvg0Unit
		{
			get { return GetPhysicalEntityUnit(ProcessData_D23.vvg0); }
		}

		public string ProcessDataD23rhol0Unit
		{
			get { return GetPhysicalEntityUnit(ProcessData_D23.rhol0); }
		}
		#endregion

		#endregion
	}
}
