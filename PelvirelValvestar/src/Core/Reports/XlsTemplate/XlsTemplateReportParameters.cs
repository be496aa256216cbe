/*
 * Carries the inputs of an XLS template report as one object: each value is passed to the
 * constructor and exposed through a property of its own, read-only except for the result file
 * path.
 */
using System;
using Pelvirel.Valvestar.Core.Profiles;
using Pelvirel.Valvestar.Core.Projects;
using Pelvirel.Valvestar.Core.Valves;

namespace Pelvirel.Valvestar.Core.Reports.XlsTemplate
{
    /// <summary>
    /// Input of an XLS template report: the valves and their project, the language, the template
    /// and result files, and the units to report in.
    /// </summary>
    public class XlsTemplateReportParameters
    {
        private readonly Valve[] _valves;
        private readonly Project _project;
        private readonly int _lcid;
        private readonly string _xlsTemplateFilePath;
        /// <summary>
        /// The only field not marked readonly, so the result path given to the constructor can
        /// later be replaced through XlsResultFilePath.
        /// </summary>
        private string _xlsResultFilePath;
        private readonly UnitsInfo _selectedUnitsInfo;
        private readonly string _unitsInfoDesignation;
        private readonly bool _isResetUnits;

        /// <summary>
        /// Nothing is validated or copied; the valves array and the other objects are kept as the
        /// caller's references, so later changes to them show through the properties.
        /// </summary>
        public XlsTemplateReportParameters(Valve[] valves, Project project, int lcid, string xlsTemplateFilePath, string xlsResultFilePath, UnitsInfo selectedUnitsInfo, string unitsInfoDesignation, bool isResetUnits)
        {
            _valves = valves;
            _project = project;
            _lcid = lcid;
            _xlsTemplateFilePath = xlsTemplateFilePath;
            _xlsResultFilePath = xlsResultFilePath;
            _selectedUnitsInfo = selectedUnitsInfo;
            _unitsInfoDesignation = unitsInfoDesignation;
            _isResetUnits = isResetUnits;
        }

        public Valve[] Valves
        {
            get { return _valves; }
        }

        public Project Project
        {
            get { return _project; }
        }

        public int Lcid
        {
            get { return _lcid; }
        }

        public string XlsTemplateFilePath
        {
            get { return _xlsTemplateFilePath; }
        }

        public string XlsResultFilePath
        {
            get { return _xlsResultFilePath; }
            // Replaces the path given to the constructor; no check is made on the new value.
            set { _xlsResultFilePath = value; }
        }

        public UnitsInfo SelectedUnitsInfo
        {
            get { return _selectedUnitsInfo; }
        }

        public string UnitsInfoDesignation
        {
            get { return _unitsInfoDesignation; }
        }

        public bool IsResetUnits
        {
            get { return _isResetUnits; }
        }
    }
}
