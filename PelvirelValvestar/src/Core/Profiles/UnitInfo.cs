/*
 * Holds a display format string and a unit label as a pair, set through the constructor or the
 * properties.
 */
using System;

namespace Pelvirel.Valvestar.Core.Profiles
{
   #region Class UnitInfo

   /// <summary>
   /// Represents information about units
   /// </summary>
   [Serializable]
   public sealed class UnitInfo
   {
      #region Private Fields

      private string _format;
      private string _unit;

      #endregion

      /// <summary>
      /// Leaves both format and unit null until they are set.
      /// </summary>
      public UnitInfo() { }

      public UnitInfo(string format, string unit)
      {
         _format = format;
         _unit = unit;
      }

      #region Public Properties

      public string Format { get { return _format; } set { _format = value; } }

      public string Unit { get { return _unit; } set { _unit = value; } }

      #endregion
   }

   #endregion
}
