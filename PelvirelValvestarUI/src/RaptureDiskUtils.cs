/*
 * Binds a set of grid cells to the rupture-disk part of a sizing's service condition.
 * PopulateRaptureData must run first: it stores the sizing, fills the label cells for designation
 * N21, sets the checkbox from the current flag and registers the Kc value cell with the unit
 * controller. After that, toggling the checkbox writes the flag back to the service condition and
 * locks or unlocks the value cell.
 */
namespace Pelvirel.Valvestar.UI
{
	using System;
	using Xceed.Grid;
	using Pelvirel.Valvestar.Core.Sizings;
	using Pelvirel.Valvestar.Core.Units;
	using Pelvirel.Valvestar.Rules;
	using Pelvirel.Valvestar.Core.DAL.Designations;
	using Pelvirel.Valvestar.UI.Components;

	public class RaptureDiskUtils
	{
		private Cell _cellRaptureNumber;
		private Cell _cellRaptureDesignation;
		private Cell _cellRaptureSymbol;
		private Cell _cellRaptureValue;
		private Cell _cellRaptureCheck;
		private Sizing _currentSizing;
		private XceedGridUnitController _unitController;
		private CommentsController commentsController1 = new CommentsController();	

		public RaptureDiskUtils(
			XceedGridUnitController unitController,
			Cell cellRaptureNumber,
			Cell cellRaptureDesignation,
			Cell cellRaptureSymbol,
			Cell cellRaptureValue,
			Cell cellRaptureCheck)
		{
			_cellRaptureNumber = cellRaptureNumber;
			_cellRaptureDesignation = cellRaptureDesignation;
			_cellRaptureSymbol = cellRaptureSymbol;
			_cellRaptureValue = cellRaptureValue;
			_cellRaptureCheck = cellRaptureCheck;
			_unitController = unitController;
		}

		/// <summary>
		/// Only ASME VIII and API 520 service conditions carry the flag; for any other type the
		/// getter returns false and the setter does nothing. Throws if PopulateRaptureData has not
		/// yet set _currentSizing.
		/// </summary>
		private bool RaptureInstalled
		{
			get
			{
				bool result = false;
				if (_currentSizing.ServiceCondition is Pelvirel.Valvestar.Core.Sizings.ASMEVIII.ServiceConditionASMEVIII)
				{
					result = ((Pelvirel.Valvestar.Core.Sizings.ASMEVIII.ServiceConditionASMEVIII)_currentSizing.ServiceCondition).RaptureDiskInstalled;
				}
				else if (_currentSizing.ServiceCondition is Pelvirel.Valvestar.Core.Sizings.API520.ServiceConditionAPI520)
				{
					result = ((Pelvirel.Valvestar.Core.Sizings.API520.ServiceConditionAPI520)_currentSizing.ServiceCondition).RaptureDiskInstalled;
				}
				return result;
			}
			set
			{
				if (_currentSizing.ServiceCondition is Pelvirel.Valvestar.Core.Sizings.ASMEVIII.ServiceConditionASMEVIII)
				{
					Pelvirel.Valvestar.Core.Sizings.ASMEVIII.ServiceConditionASMEVIII sc = (Pelvirel.Valvestar.Core.Sizings.ASMEVIII.ServiceConditionASMEVIII)_currentSizing.ServiceCondition;
					// The current state is checked before calling Install or Uninstall, so setting
					// the value it already has makes no call.
					if (value == true)
					{
						if (!sc.RaptureDiskInstalled)
							sc.InstallRaptureDisk();
					}
					else
					{
						if (sc.RaptureDiskInstalled)
							sc.UninstallRaptureDisk();
					}
				}
				else if (_currentSizing.ServiceCondition is Pelvirel.Valvestar.Core.Sizings.API520.ServiceConditionAPI520)
				{
					Pelvirel.Valvestar.Core.Sizings.API520.ServiceConditionAPI520 sc = (Pelvirel.Valvestar.Core.Sizings.API520.ServiceConditionAPI520)_currentSizing.ServiceCondition;
					if (value == true)
					{
						if (!sc.RaptureDiskInstalled)
							sc.InstallRaptureDisk();
					}
					else
					{
						if (sc.RaptureDiskInstalled)
							sc.UninstallRaptureDisk();
					}
				}
			}
		}

		public void PopulateRaptureData(Sizing currentSizing)
		{
			_currentSizing = currentSizing;
			// Stays null when the service condition is neither ASME VIII nor API 520, and is
			// registered with the unit controller as null.
			ItemWithoutUnit tempVolume = null;
			if (_currentSizing.ServiceCondition is Pelvirel.Valvestar.Core.Sizings.ASMEVIII.ServiceConditionASMEVIII)
			{
				tempVolume = ((Pelvirel.Valvestar.Core.Sizings.ASMEVIII.ServiceConditionASMEVIII)_currentSizing.ServiceCondition).Kc;
			}
			else if (_currentSizing.ServiceCondition is Pelvirel.Valvestar.Core.Sizings.API520.ServiceConditionAPI520)
			{
				tempVolume = ((Pelvirel.Valvestar.Core.Sizings.API520.ServiceConditionAPI520)_currentSizing.ServiceCondition).Kc;
			}

			Utils.GetSymbolDesignationText(DesignationNumbers.N21, _cellRaptureNumber, _cellRaptureDesignation, _cellRaptureSymbol);
			commentsController1.Register(DesignationNumbers.N21, _cellRaptureNumber);
			commentsController1.UpdateSizing(_currentSizing, ReportSectionsEnumeration.SizingServicecondition);
			// The checkbox starts from the flag read from the service condition.
			Utils.SetupCheckBoxCell(_cellRaptureCheck, RaptureInstalled, new EventHandler(raptureCheck_Changed));

			_unitController.Register(_cellRaptureValue, (Cell)null, tempVolume, new KcRule());
			// Called with null arguments so it only syncs the value cell's lock state and writes
			// nothing back to the sizing.
			raptureCheck_Changed(null, null);
		}

		private void raptureCheck_Changed(object sender, EventArgs e)
		{
			// A real checkbox event arrives with both arguments set; the null call from
			// PopulateRaptureData skips the write.
			if (sender != null && e != null)
			{
				RaptureInstalled = Utils.IsCellChecked(_cellRaptureCheck);
			}

			if (!this.RaptureInstalled)
			{
				// Without a disk, the Kc cell can neither be edited nor take focus.
				_cellRaptureValue.ReadOnly = true;
				_cellRaptureValue.CanBeCurrent = false;
			}
			else
			{
				_cellRaptureValue.ReadOnly = false;
				_cellRaptureValue.CanBeCurrent = true;
			}
		}
	}
}
