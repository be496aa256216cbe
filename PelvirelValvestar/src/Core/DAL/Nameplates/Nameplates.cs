using System;
using System.Data.Common;
using ConfigurationUtil = Pelvirel.Valvestar.Core.DAL.ConfigurationUtil;

namespace Pelvirel.Valvestar.Core.DAL.Nameplates {
	#region Nameplates

	public static class Nameplates {
        /// <summary>
        /// Возвращает параметры заполнения шильдика для заданного типа клапана
        /// </summary>
        /// <param name="nameplateType"> Тип шильдика</param>
        /// <param name="valveArticleNumber">  Обозначение клапана в нашем кретере по подбору конструктивного исполнения клапана </param>
        /// <returns> true, если шильдик заданного типа возможен для клапана. </returns>
        public static bool IsNameplatePossible(NameplateType nameplateType, String valveArticleNumber) {
            // All three flags default to true, so an article with no matching VALVELIST row
            // permits every nameplate type.
            bool ASMEnameplate = true;
            bool DINnameplate = true;
            bool world = true;
            // по-хорошему, надо бы загружать только наименования нужного шильдика
            // но поскольку шильдики запрашиваются весьма неюадно, то временно сочтем эффективным
            // получить весь их список - а уж в самом методе разберемся с тем, какие нужны поля
            using (DbConnection userConn = Utils.GetApplicationDbProviderFactory().CreateConnection()) {
                userConn.ConnectionString = Utils.ApplicationDatabaseConnectionString;
				userConn.Open();

                string strCmd = "SELECT pn.NAMEPLATE_DIN, pn.NAMEPLATE_ASME, pn.NAMEPLATE_WORLD FROM TYPES AS pn INNER JOIN VALVELIST AS vl ON (pn.TYPEID = vl.TYPEID) WHERE vl.MATERIAL=@ValveArticleNumber";
                using (DbCommand cmdApp = userConn.CreateCommand()) {
                    cmdApp.CommandText = strCmd;
                    DbParameter articleParameter = cmdApp.CreateParameter();
                    articleParameter.ParameterName = "@ValveArticleNumber";
                    // A null article number becomes DBNull. Equality with NULL matches no rows, so
                    // all types stay allowed.
                    articleParameter.Value = (object)valveArticleNumber ?? DBNull.Value;
                    cmdApp.Parameters.Add(articleParameter);
                    using (DbDataReader rdApp = cmdApp.ExecuteReader()) {
                        // If several rows match, only the last row read decides the flags.
                        while (rdApp.Read()) {
                            DINnameplate = (bool)rdApp["NAMEPLATE_DIN"];
                            ASMEnameplate = (bool)rdApp["NAMEPLATE_ASME"];
                            world = (bool)rdApp["NAMEPLATE_WORLD"];
                        }
                    }
                }
				userConn.Close();
            }
            // The requested type is checked against its own flag. Any other NameplateType value
            // falls through and returns false.
            if (nameplateType == NameplateType.ASMEnameplate)
                if (ASMEnameplate) return true;

            if (nameplateType == NameplateType.DINCEnameplate)
                if (DINnameplate) return true;

            if (nameplateType == NameplateType.Worldnameplate)
                if (world) return true;

            return false;
        }
	}

	#endregion
}
