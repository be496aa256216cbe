/*
 * Builds and caches, per locale ID, a typed data set of valve types with their bodies and caps
 * read from the application database, and fills in default body and cap selections. GetTypeInfo
 * runs five parameterised queries on the first request for a locale, stores the result in a static
 * table and returns that same instance on later calls. FixMissingSelectedBodyCap relies on
 * GetTypeInfo for the current thread's culture, copies its selections into the target set, then
 * adds a first cap and body for each type that still has none.
 */
using System;
using System.Threading;
using System.Collections;
using System.Reflection;
using Pelvirel.Valvestar.Core.DAL;
using System.Data.Common;

namespace Pelvirel.Valvestar.Core.DAL.Types
{
    /// <summary>
    /// Abstracts DAL methods to retrieve information about valve types.
    /// </summary>
    public static class TypeInfo
    {
        /// <summary>
        /// Maps each locale ID to its filled TypeInfoDataSet; it is created on first use and
        /// entries are only added.
        /// </summary>
        private static Hashtable _typesInfo;

        /// <summary>
        /// Retrieves information about all available types corresponding to the given <c>CultureInfo</c>.
        /// </summary>
        /// <param name="LCID">The Locale-ID, number corresponding to the <c>CultureInfo</c> identifier.</param>
        /// <returns><c>TypeInfoDataSet</c> instance which contains information about associated valve types, bodies and caps.</returns>
        /// <seealso cref="TypeInfoDataSet"/>
        /// <seealso cref="System.Globalization.CultureInfo"/>
        public static TypeInfoDataSet GetTypeInfo(int LCID)
        {
            if (_typesInfo == null)
                _typesInfo = new Hashtable();

            if (!_typesInfo.Contains(LCID))
            {
                // create the adaptor
                using (DbDataAdapter vvTypesAdp = Utils.CreateApplicationDataAdapter("SELECT TEXTID, TYPEID, DN, TYPE, HASFLANGE, HASTHREAD, HASCS, LANGID, [TEXT] FROM ValveTypes WHERE (LANGID = @LANGID) ORDER BY TYPE"))
                {
                    using (DbDataAdapter bodiesAdp = Utils.CreateApplicationDataAdapter("SELECT TYPEID, ASME, DIN, LANGID, MATERIAL_FULL_NAME, BODYMAT FROM Bodies WHERE (LANGID = @LANGID)"))
                    {
                        using (DbDataAdapter capsAdp = Utils.CreateApplicationDataAdapter("SELECT TYPEID, LIFTDEVID, TEXTID, DRAWINGID, LANGID, [TEXT] FROM Caps WHERE (LANGID = @LANGID)"))
                        {
                            // Uses -1 as TYPEID and DISTINCT, so each material appears once for
                            // the locale regardless of how many types use it.
                            using (DbDataAdapter allBodiesAdp = Utils.CreateApplicationDataAdapter("SELECT DISTINCT -1 AS TYPEID, '' AS ASME, '' AS DIN, LANGID, MATERIAL_FULL_NAME, BODYMAT FROM Bodies WHERE (LANGID = @LANGID)"))
                            {
                                using (DbDataAdapter allCapsAdp = Utils.CreateApplicationDataAdapter("SELECT DISTINCT -1 AS TYPEID, LIFTDEVID, -1 AS TEXTID, -1 AS DRAWINGID, LANGID, [TEXT] FROM Caps WHERE (LANGID = @LANGID)"))
                                {
                                    // add parameters.
                                    vvTypesAdp.SelectCommand.Parameters.Add(Utils.CreateApplicationParameter("@LANGID", LCID));
                                    bodiesAdp.SelectCommand.Parameters.Add(Utils.CreateApplicationParameter("@LANGID", LCID));
                                    capsAdp.SelectCommand.Parameters.Add(Utils.CreateApplicationParameter("@LANGID", LCID));
                                    allBodiesAdp.SelectCommand.Parameters.Add(Utils.CreateApplicationParameter("@LANGID", LCID));
                                    allCapsAdp.SelectCommand.Parameters.Add(Utils.CreateApplicationParameter("@LANGID", LCID));

                                    // create the typeInfo object.
                                    TypeInfoDataSet ti = new TypeInfoDataSet();
                                    if (ti.AllBodies == null)
                                        ti.AllBodies = new TypeInfoDataSet.BodiesDataTable();
                                    if (ti.AllCaps == null)
                                        ti.AllCaps = new TypeInfoDataSet.CapsDataTable();

                                    // Turns constraints off so the five tables can be filled in
                                    // any order without key or relation checks failing partway
                                    // through.
                                    ti.EnforceConstraints = false;

                                    // fill the adaptors
                                    Utils.AdapterFill(vvTypesAdp, ti.ValveTypes);
                                    Utils.AdapterFill(bodiesAdp, ti.Bodies);
                                    Utils.AdapterFill(capsAdp, ti.Caps);
                                    Utils.AdapterFill(allBodiesAdp, ti.AllBodies);
                                    Utils.AdapterFill(allCapsAdp, ti.AllCaps);
                                    // Builds the display text from type and text, e.g. TYPE "A1"
                                    // and TEXT "Gate" give "A1 Gate", while an empty or null TEXT
                                    // leaves just "A1" after Trim.
                                    foreach (TypeInfoDataSet.ValveTypesRow r in ti.ValveTypes)
                                        r.TypeAndText = (r[ti.ValveTypes.TYPEColumn] + " " + r[ti.ValveTypes.TEXTColumn]).Trim();
                                    ti.AcceptChanges();
                                    // Turning constraints back on re-checks all loaded rows and
                                    // throws if any of them break a constraint.
                                    ti.EnforceConstraints = true;                                    

                                    // add the tables to the hashtable.
                                    _typesInfo.Add(LCID, ti);
                                }
                            }
                        }
                    }
                }
            }
            // Returns the cached instance itself, so a caller that changes it changes what every
            // later caller for this locale receives.
            return (TypeInfoDataSet)_typesInfo[LCID];
        }

        /// <summary>
        /// Adds a default body and cap selection for every valve type that has none yet.
        /// </summary>
        /// <param name="targetDs">TypeInfoDataSet object.</param>
        public static void FixMissingSelectedBodyCap(TypeInfoDataSet targetDs)
        {
            if (targetDs == null)
                return;

            // Commits pending edits first so the merges below and the final AcceptChanges start
            // from a settled state.
            targetDs.AcceptChanges();

            // Uses the current thread's culture, so the defaults come from that locale's cached
            // set.
            TypeInfoDataSet currentDs = TypeInfo.GetTypeInfo(Thread.CurrentThread.CurrentCulture.LCID);
            targetDs.TypeCap.Merge(currentDs.TypeCap);
            targetDs.TypeBody.Merge(currentDs.TypeBody);
            targetDs.AcceptChanges();

            foreach (TypeInfoDataSet.ValveTypesRow r in currentDs.ValveTypes.Rows)
            {
                // Looks up by TYPEID, the key of TypeCap, so each type gets at most one cap
                // selection.
                TypeInfoDataSet.TypeCapRow trc = targetDs.TypeCap.FindByTYPEID(r.TYPEID);
                if (trc == null)
                {
                    // Takes the first cap related to the type as the default; a type with no
                    // related caps gets no cap selection.
                    TypeInfoDataSet.CapsRow[] rows = r.GetCapsRows();
                    if(rows.Length > 0)
                        targetDs.TypeCap.Rows.Add(new object[] { r.TYPEID, rows[0].LIFTDEVID });
                }
                TypeInfoDataSet.TypeBodyRow trb = targetDs.TypeBody.FindByTYPEID(r.TYPEID);
                if (trb == null)
                {
                    // Takes the first related body's material as the default; a type with no
                    // related bodies gets no body selection.
                    TypeInfoDataSet.BodiesRow[] rows = r.GetBodiesRows();
                    if (rows.Length > 0)
                        targetDs.TypeBody.Rows.Add(new object[] { r.TYPEID, rows[0].BODYMAT });
                }
            }
            // Marks the added default rows as unchanged, so HasChanges does not report them
            // afterwards.
            targetDs.AcceptChanges();
        }
    }
}
