/*
 * Builds a list of selectable report sections from the tagged bands of a report template.
 * AddReportSizingSection asks ReportController for a report that matches the sizing's medium type
 * and the report type fixed at construction. It then walks the visible tagged bands, and the bands
 * nested one level inside detail report bands, recording each as a SizingSection with its profile
 * selection state. The first call that finds any band also appends five fixed drawing and
 * nameplate sections. Later calls add only band names not yet listed, so one instance gathers
 * sections across several sizings.
 */
namespace Pelvirel.Valvestar.Core
{
	using System;
	using System.Collections.Specialized;

	public class SizingSection
	{
		/// <summary>
		/// Is this section selected in profile?
		/// </summary>
		public bool Selected = false;

		/// <summary>
		/// Section name.
		/// </summary>
		public string SectionName;

		/// <summary>
		/// Band name.
		/// </summary>
		public string BandName;

		/// <summary>
		/// True when the band name begins with an underscore; the five fixed sections added later
		/// leave it false.
		/// </summary>
		public bool IsMainSection = false;

		public SizingSection()
		{
		}
	}

	/// <summary>
	/// Describes report sections for sizing.
	/// </summary>
	public class ReportSizingSection
	{
		/// <summary>
		/// Report.
		/// </summary>
		public DevExpress.XtraReports.UI.XtraReport Report;

		/// <summary>
		/// List of bands.
		/// </summary>
		public SizingSection[] SizingSections;

		/// <summary>
		/// Sections, that must be invisible if value equals 0.
		/// </summary>
		public StringCollection InvisibleSections;

		// Type of the report.
		private ReportTypes _reportType;

		/// <summary>
		/// Will be created report of the type Sizing. It has a list of bands to indicate the title of every section.
		/// </summary>
		public ReportSizingSection(ReportTypes reportType)
		{
			// Kept so every later AddReportSizingSection call builds the same kind of report,
			// whatever medium each sizing has.
			_reportType = reportType;

			InvisibleSections = new StringCollection();

		}


		/// <summary>
		/// It can create and append a list of bands with reference to the sizing object.
		/// </summary>
		public void AddReportSizingSection(Pelvirel.Valvestar.Core.Sizings.Sizing sizing)
		{

			Report = ReportController.CreateReport(sizing.MediumType, _reportType);

			if (Report != null)
			{

				// The first pass only counts entries so the array can be sized exactly. A band
				// counts if its Tag is non-null with non-empty text and the band is visible, and
				// sub-bands are checked only inside a parent that passes the same test. Example:
				// one qualifying detail report band with two qualifying sub-bands gives maxC = 3.
				int maxC = 0;
				foreach (DevExpress.XtraReports.UI.Band b in Report.Bands)
				{
					if ((b.Tag != null) && (b.Tag.ToString() != string.Empty) && (b.Visible))
					{
						if (b is DevExpress.XtraReports.UI.DetailReportBand) //рекурсия в DetailReportBand
						{
							foreach (DevExpress.XtraReports.UI.Band subband in (b as DevExpress.XtraReports.UI.DetailReportBand).Bands)
							{
								
								if ((subband.Tag != null) && (subband.Tag.ToString() != string.Empty) && (subband.Visible))
								{
									maxC++;
								}
							}
						}

						maxC++;
					}
				}

				// When no band qualifies, SizingSections is left as it was, and stays null if this
				// is the first call.
				if (maxC > 0)
				{
					SizingSection[] newSections = new SizingSection[maxC];

					// The second pass fills entries in the order the first pass counted them, each
					// parent band followed by its qualifying sub-bands, so iC ends equal to maxC.
					int iC = 0;

						foreach (DevExpress.XtraReports.UI.Band b in Report.Bands)
						{
							if ((b.Tag != null) && (b.Tag.ToString() != string.Empty) && (b.Visible))
							{
								SizingSection s = new SizingSection();
								s.SectionName = b.Tag.ToString();
								s.BandName = b.Name;
								s.Selected = Utils.IsReportSectionSelectedInProfile(s.BandName);

								s.IsMainSection = s.BandName.StartsWith("_");

								newSections.SetValue(s, iC);
								iC++;


								if (b is DevExpress.XtraReports.UI.DetailReportBand) //рекурсия в DetailReportBand
								{
									foreach (DevExpress.XtraReports.UI.Band subband in (b as DevExpress.XtraReports.UI.DetailReportBand).Bands)
									{
										if ((subband.Tag != null) && (subband.Tag.ToString() != string.Empty) && (subband.Visible))
										{
											SizingSection subsection = new SizingSection();
											subsection.SectionName = subband.Tag.ToString();
											subsection.BandName = subband.Name;
											subsection.Selected = Utils.IsReportSectionSelectedInProfile(subsection.BandName);

											subsection.IsMainSection = subsection.BandName.StartsWith("_");

											newSections.SetValue(subsection, iC);
											iC++;
										}
									}
								}

							}
						}

						if (SizingSections == null)
						{
							// Five extra slots hold the fixed entries at indexes maxC through maxC
							// + 4; for example, maxC = 3 gives a length of 8 with the fixed
							// entries at 3 to 7.
							SizingSections = new SizingSection[maxC+5];
							newSections.CopyTo(SizingSections, 0);

							SizingSection additionalSection = new SizingSection();
							additionalSection.SectionName = Utils.GetResourceString("Reports.ColoredDrawing");
							additionalSection.BandName = "ColoredDrawing";
							additionalSection.Selected = Utils.IsReportSectionSelectedInProfile(additionalSection.BandName);
							SizingSections.SetValue(additionalSection, maxC);

							additionalSection = new SizingSection();
							additionalSection.SectionName = Utils.GetResourceString("Reports.StandardDrawing");
							additionalSection.BandName = "StandardDrawing";
							additionalSection.Selected = Utils.IsReportSectionSelectedInProfile(additionalSection.BandName);
							SizingSections.SetValue(additionalSection, maxC + 1);

							additionalSection = new SizingSection();
							additionalSection.SectionName = Utils.GetResourceString("Reports.NameplateASME");
							additionalSection.BandName = "NameplateASME";
							additionalSection.Selected = Utils.IsReportSectionSelectedInProfile(additionalSection.BandName);
							SizingSections.SetValue(additionalSection, maxC + 2);

							additionalSection = new SizingSection();
							additionalSection.SectionName = Utils.GetResourceString("Reports.NameplateDIN");
							additionalSection.BandName = "NameplateDIN";
							additionalSection.Selected = Utils.IsReportSectionSelectedInProfile(additionalSection.BandName);
							SizingSections.SetValue(additionalSection, maxC + 3);

							additionalSection = new SizingSection();
							additionalSection.SectionName = Utils.GetResourceString("Reports.NameplateWorld");
							additionalSection.BandName = "NameplateWorld";
							additionalSection.Selected = Utils.IsReportSectionSelectedInProfile(additionalSection.BandName);
							SizingSections.SetValue(additionalSection, maxC + 4);

						}
						else
						{
							//Проверяем, входит ли данная группа в наш массив SizingSections.
							foreach (SizingSection s in newSections)
							{
								// Matching is by BandName only, so a section already listed keeps
								// its earlier SectionName and Selected values.
								bool found = false;
								foreach (SizingSection ss in SizingSections)
								{
									if (s.BandName == ss.BandName)
									{
										found = true;
										break;
									}
								}

								//Если группа (для нового бэнда) не найдена, добавляем её.
								if (!found)
								{
									// The array grows by one for each new name. Because the check
									// runs against the grown array, a name repeated within
									// newSections is added only once.
									SizingSection[] tempSections = new SizingSection[SizingSections.Length + 1];
									SizingSections.CopyTo(tempSections, 0);
									tempSections.SetValue(s, tempSections.Length - 1);
									SizingSections = tempSections;
									tempSections = null;
								}
							}
						}

				}

				// Only the band metadata is needed, so the report is disposed after both passes
				// finish.
				Report.Dispose();
			}

		}

		/// <summary>
		/// Runs when the garbage collector finalizes the instance, clearing the collection and
		/// dropping both references.
		/// </summary>
		~ReportSizingSection()
		{
			if (InvisibleSections != null)
			{
				InvisibleSections.Clear();
				InvisibleSections = null;
			}

			SizingSections = null;

		}

	}
}
