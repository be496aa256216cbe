/*
 * Holds one user-defined gas and the static methods that store it in the web user store. GetAll
 * reads the current user's gases for the thread culture's LCID, and UpdateMediumsDataset puts them
 * into a GasesDataSet in place of the rows above TextId 100000. Save picks Insert or Update from
 * TextId. Update and Delete first check through TEXTLIST that the current user owns the row.
 * Insert allocates a new TextId under a static lock, then writes MEDIUM, HASGASDATA and one
 * TEXTCONTENT row per language.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using Pelvirel.Valvestar.Core.Dictionary;
using Pelvirel.Valvestar.Web.Core.Profiles;
using ConfigurationUtil = Pelvirel.Valvestar.Core.DAL.ConfigurationUtil;

namespace Pelvirel.Valvestar.Core.DAL.Mediums
{
	#region UserGasEntity

	/// <summary>
	/// Представляет пользовательский газ.
	/// </summary>
	public class UserGasEntity
	{
		#region Fields

		/// <summary>
		/// Shared by all Insert calls in this process, so only one of them reads MAX(TEXTID) and
		/// claims the next id at a time.
		/// </summary>
		private readonly static object simpleTextIdLock = new object();

		private string _formula = string.Empty;
		private bool _isRefrigerant;
		private double _k;
		private double _molarMass;
		private int _textId;
		private string _neutralName = string.Empty;
		private string _textName = string.Empty;
		private double _z;

		#endregion

		#region Constructors

		public UserGasEntity()
		{
			// -1 marks a gas that is not yet stored; Save relies on this value to call Insert
			// instead of Update.
			this._textId = -1;
			this._neutralName = string.Empty;
			this._textName = string.Empty;
			this._formula = string.Empty;
			this._molarMass = 0.0;
			this._k = 0.0;
			this._z = 0.0;
			this._isRefrigerant = false;
		}

		/// <summary>
		/// Assigns the fields directly rather than through the setters, so a null string or a
		/// negative number passed here is kept as given.
		/// </summary>
		public UserGasEntity(int textId, string neutralName, string textName, string formula, double molarMass, double k, double z, bool isRefrigerant)
		{
			this._textId = textId;
			this._neutralName = neutralName;
			this._textName = textName;
			this._formula = formula;
			this._molarMass = molarMass;
			this._k = k;
			this._z = z;
			this._isRefrigerant = isRefrigerant;
		}

		#endregion

		#region Public members

		/// <summary>
		/// Получает или задает глобальный идентификатор записи
		/// </summary>
		public int TextId
		{
			get { return this._textId; }
			set { this._textId = value; }
		}

		/// <summary>
		/// Получает или задает название на языке по умолчанию
		/// </summary>
		public string NeutralName
		{
			get { return this._neutralName; }
			// Null becomes empty so that UpdateMediumsDataset can call Trim on the name without a
			// null check.
			set { this._neutralName = value ?? string.Empty; }
		}

		/// <summary>
		/// Получает или задает название на текущем языке
		/// </summary>
		public string TextName
		{
			get { return this._textName; }
			set { this._textName = value ?? string.Empty; }
		}

		/// <summary>
		/// Получает или задает формулу
		/// </summary>
		public string Formula
		{
			get { return this._formula; }
			set { this._formula = value ?? string.Empty; }
		}

		/// <summary>
		/// Получает или задает молярную массу газа
		/// </summary>
		public double MolarMass
		{
			get { return this._molarMass; }
			// Only the magnitude is kept: setting -28.97 stores 28.97; K and Z below follow the
			// same rule.
			set { this._molarMass = Math.Abs(value); }
		}

		/// <summary>
		/// Получает или задает адиабатную константу
		/// </summary>
		public double K
		{
			get { return this._k; }
			set { this._k = Math.Abs(value); }
		}

		/// <summary>
		/// Получает или задает фактор сжимаемости
		/// </summary>
		public double Z
		{
			get { return this._z; }
			set { this._z = Math.Abs(value); }
		}

		/// <summary>
		/// Получает или задает значение, показывающие что газ является хладагентом.
		/// </summary>
		public bool IsRefrigerant
		{
			get { return this._isRefrigerant; }
			set { this._isRefrigerant = value; }
		}

		/// <summary>
		/// Загружает список пользовательских газов из базы данных.
		/// </summary>
		public static List<UserGasEntity> GetAll()
		{
			List<UserGasEntity> result = new List<UserGasEntity>();
			// Every query here is limited to this user id, so one user never loads another user's
			// gases.
			string userId = WebUserProfile.Current.Id;
			// Only rows whose LANGID equals this LCID match, so changing the thread culture
			// changes which rows come back.
			int lcid = System.Threading.Thread.CurrentThread.CurrentCulture.LCID;
			string commandText =
				@"SELECT	m.[TEXTID] AS [TextId], m.[TEXT] AS [TextName], m.[NeutralName] AS [NeutralName],
								m.[FORMULA] AS [Formula], m.[M] AS [MolarMass], m.[K] AS [K], m.[Z] AS [Z],
								m.[IsRefrigerant] AS [IsRefrigerant]
						FROM [GetAllGases] AS m
						WHERE ((m.LANGID=@lcid) AND (m.UserId=@UserId))";

			DbParameter parameterLcid = ConfigurationUtil.WebUserStore.CreateParameter("@lcid", lcid);
			DbParameter parameterUserId = ConfigurationUtil.WebUserStore.CreateParameter("@UserId", userId);

			DbCommand command = ConfigurationUtil.WebUserStore.CreateCommand(commandText, parameterLcid, parameterUserId);
			ConfigurationUtil.WebUserStore.ExecuteReader(command, reader =>
			{
				// With no rows the lambda exits early and the caller gets an empty list, never
				// null.
				if (!reader.HasRows)
					return;

				// Ordinals are looked up by the aliases in the SELECT above, so renaming an alias
				// there requires the same change here.
				int idxTextId = reader.GetOrdinal("TextId");
				int idxTextName = reader.GetOrdinal("TextName");
				int idxNeutralName = reader.GetOrdinal("NeutralName");
				int idxFormula = reader.GetOrdinal("Formula");
				int idxMolarMass = reader.GetOrdinal("MolarMass");
				int idxK = reader.GetOrdinal("K");
				int idxZ = reader.GetOrdinal("Z");
				int idxIsRefrigerant = reader.GetOrdinal("IsRefrigerant");

				while (reader.Read())
				{
					UserGasEntity entity = new UserGasEntity();
					// Each column is read without a DBNull check, so a null in any field of a
					// returned row makes the read throw.
					entity.TextId = reader.GetInt32(idxTextId);
					entity.NeutralName = reader.GetString(idxNeutralName);
					entity.TextName = reader.GetString(idxTextName);
					entity.Formula = reader.GetString(idxFormula);
					// Values pass through the property setters, so negative stored numbers arrive
					// here as positive ones.
					entity.MolarMass = reader.GetDouble(idxMolarMass);
					entity.K = reader.GetDouble(idxK);
					entity.Z = reader.GetDouble(idxZ);
					entity.IsRefrigerant = reader.GetBoolean(idxIsRefrigerant);

					result.Add(entity);
				}
			});

			return result;
		}

		/// <summary>
		/// Загружает список наименований вещества.
		/// </summary>
		/// <param name="textId">Идентификатор вещества</param>
		public static Dictionary<int, string> GetNames(int textId)
		{
			Dictionary<int, string> result = new Dictionary<int, string>();
			// Joining TEXTLIST on this user id means a textId owned by someone else yields an
			// empty dictionary.
			string userId = WebUserProfile.Current.Id;
			string commandText =
				@"SELECT	t.[LANGID] AS [LangId], t.[TEXT] AS [TextName]
						FROM [TEXTCONTENT] AS t
						INNER JOIN [TEXTLIST] AS lst ON (lst.[TEXTID] = t.[TEXTID])
						WHERE ((lst.UserId= @UserId) AND (lst.[TEXTID]=@TextId))";

			DbParameter parameterUserId = ConfigurationUtil.WebUserStore.CreateParameter("@UserId", userId);
			DbParameter parameterTextId = ConfigurationUtil.WebUserStore.CreateParameter("@TextId", textId);

			DbCommand command = ConfigurationUtil.WebUserStore.CreateCommand(commandText, parameterUserId, parameterTextId);
			ConfigurationUtil.WebUserStore.ExecuteReader(command, reader =>
			{
				if (!reader.HasRows)
					return;

				int idxLandId = reader.GetOrdinal("LangId");
				int idxTextName = reader.GetOrdinal("TextName");

				while (reader.Read())
				{
					// Keys are LANGID values; a second row with the same LANGID for this textId
					// would make Add throw.
					result.Add(reader.GetInt32(idxLandId), reader.GetString(idxTextName));
				}
			});

			return result;
		}

		/// <summary>
		/// Загружает и внедряет пользовательские вещества в существующий набор данных
		/// </summary>
		/// <param name="ds">Набор данных.</param>
		public static void UpdateMediumsDataset(GasesDataSet ds)
		{
			// сбрасываем изменения в базовом наборе и
			// очищаем список пользовательских дынных, сделанных ранее
			ds.Gases.BeginLoadData();

			// Удаляем все записи до нового списка
			DataRow[] rowsSimpleDescriptor = ds.Gases.Select(string.Format(@"TextId>{0}", 100000));

			// Select returns an array snapshot, so removing rows inside this loop does not disturb
			// the iteration; rows at or below 100000 stay in place.
			foreach (DataRow row in rowsSimpleDescriptor)
			{
				// The following AcceptChanges discards these removed rows for good, so the table
				// holds no user rows before the new ones are added.
				ds.Gases.RemoveGasesRow((GasesDataSet.GasesRow)row);
			}

			// сбрасываем все изменения
			ds.Gases.AcceptChanges();

			// получаем список пользовательских веществ
			var entities = UserGasEntity.GetAll();

			// новые записи
			entities.ForEach(delegate (UserGasEntity entity)
			{
				// формируем новую запись для набора данных
				var newItem = ds.Gases.NewGasesRow();

				// Each row gets the id from the database, which keeps it above 100000 so the next
				// refresh removes it again.
				newItem.TEXTID = entity.TextId;
				newItem.TEXT = entity.TextName;
				newItem.NeutralName = entity.NeutralName;

				// формируем более красивое описание
				// в круглых скобках - формула
				var formula = entity.Formula.Trim();
				// A formula " CO2 " becomes "(CO2)"; an empty or all-blank formula stays empty.
				if (!string.IsNullOrEmpty(formula))
				{
					formula = "(" + formula + ")";
				}

				// в начале - название вещества, если есть
				if (string.IsNullOrEmpty(entity.TextName.Trim()))
				{
					// A blank localized name falls back to NeutralName: TextName "", NeutralName
					// "Air", Formula "N2" gives "Air (N2)"; with no formula the result keeps a
					// trailing space, "Air ".
					newItem.FULLNAME = entity.NeutralName.Trim() + " " + formula;
				}
				else
				{
					newItem.FULLNAME = entity.TextName.Trim() + " " + formula;
				}

				// FORMULA keeps the untrimmed text, while FULLNAME above uses the trimmed one.
				newItem.FORMULA = entity.Formula;
				newItem.M = entity.MolarMass;
				newItem.K = entity.K;
				newItem.Z = entity.Z;
				newItem.IsRefrigerant = entity.IsRefrigerant;

				// добавляем запись в таблицу вещества
				ds.Gases.AddGasesRow(newItem);
			});

			// еще раз - подтверждаем изменения
			ds.Gases.AcceptChanges();
			ds.Gases.EndLoadData();
		}

		/// <summary>
		/// Сохраняет данные о газе в базе.
		/// </summary>
		/// <param name="entity">Данные с газом</param>
		public static void Save(UserGasEntity entity)
		{
			// Any id other than -1, including one owned by another user, goes to Update, which
			// performs the ownership check.
			if (-1 == entity.TextId)
				UserGasEntity.Insert(entity);
			else
				UserGasEntity.Update(entity);
		}

		/// <summary>
		/// Удаляет из базы данные о газе.
		/// </summary>
		/// <remarks>
		/// В случае, если идентификатор равен -1, то не делает ничего.
		/// </remarks>
		/// <param name="entity">Данные о газе.</param>
		public static void Delete(UserGasEntity entity)
		{
			// Ids below 100000 cover both -1 and the built-in gases, so neither is ever deleted
			// here.
			if (entity == null || entity.TextId < 100000)
				return;

			// A gas owned by another user is skipped silently, with no exception.
			if (!UserGasEntity.IsOwnedByCurrentUser(entity.TextId))
				return;

			// One parameter object serves all four commands. TEXTLIST is deleted last, so if an
			// earlier statement throws, the ownership row remains and a repeated Delete still
			// passes IsOwnedByCurrentUser.
			DbParameter textIdParameter = ConfigurationUtil.WebUserStore.CreateParameter("@TextId", entity.TextId);
			ConfigurationUtil.WebUserStore.ExecuteNonQuery(
				ConfigurationUtil.WebUserStore.CreateCommand("DELETE FROM [HASGASDATA] WHERE [TEXTID] = @TextId", textIdParameter));
			ConfigurationUtil.WebUserStore.ExecuteNonQuery(
				ConfigurationUtil.WebUserStore.CreateCommand("DELETE FROM [MEDIUM] WHERE [TEXTID] = @TextId", textIdParameter));
			ConfigurationUtil.WebUserStore.ExecuteNonQuery(
				ConfigurationUtil.WebUserStore.CreateCommand("DELETE FROM [TEXTCONTENT] WHERE [TEXTID] = @TextId", textIdParameter));
			ConfigurationUtil.WebUserStore.ExecuteNonQuery(
				ConfigurationUtil.WebUserStore.CreateCommand("DELETE FROM [TEXTLIST] WHERE [TEXTID] = @TextId", textIdParameter));
		}

		/// <summary>
		/// Обновляет информацию о газе в базе данных.
		/// </summary>
		/// <param name="entity">Данные.</param>
		public static void Update(UserGasEntity entity)
		{
			// Unlike Delete, no id range is checked here; ownership alone decides whether anything
			// is written.
			if (!UserGasEntity.IsOwnedByCurrentUser(entity.TextId))
				return;

			DbParameter textIdParameter = ConfigurationUtil.WebUserStore.CreateParameter("@TextId", entity.TextId);

			ConfigurationUtil.WebUserStore.ExecuteNonQuery(ConfigurationUtil.WebUserStore.CreateCommand(
				@"UPDATE [MEDIUM] SET [FORMULA]=@Formula, [IsRefrigerant]=@IsRefrigerant WHERE [TEXTID]=@TextId",
				ConfigurationUtil.WebUserStore.CreateParameter("@Formula", entity.Formula),
				ConfigurationUtil.WebUserStore.CreateParameter("@IsRefrigerant", entity.IsRefrigerant),
				textIdParameter));

			ConfigurationUtil.WebUserStore.ExecuteNonQuery(ConfigurationUtil.WebUserStore.CreateCommand(
				@"UPDATE [HASGASDATA] SET [M]=@M, [K]=@K, [Z]=@Z WHERE [TEXTID]=@TextId",
				ConfigurationUtil.WebUserStore.CreateParameter("@M", entity.MolarMass),
				ConfigurationUtil.WebUserStore.CreateParameter("@K", entity.K),
				ConfigurationUtil.WebUserStore.CreateParameter("@Z", entity.Z),
				textIdParameter));

			// Writes TextName into the rows of every language for this id; the next statement then
			// overwrites the default-language row, so swapping their order would leave TextName
			// there instead of NeutralName.
			ConfigurationUtil.WebUserStore.ExecuteNonQuery(ConfigurationUtil.WebUserStore.CreateCommand(
				@"UPDATE [TEXTCONTENT] SET [TEXT]=@TextValue WHERE [TEXTID]=@TextId",
				ConfigurationUtil.WebUserStore.CreateParameter("@TextValue", entity.TextName),
				textIdParameter));

			ConfigurationUtil.WebUserStore.ExecuteNonQuery(ConfigurationUtil.WebUserStore.CreateCommand(
				@"UPDATE [TEXTCONTENT] SET [TEXT]=@TextValue WHERE (([TEXTID]=@TextId) AND ([LANGID]=@LangId))",
				ConfigurationUtil.WebUserStore.CreateParameter("@TextValue", entity.NeutralName),
				textIdParameter,
				ConfigurationUtil.WebUserStore.CreateParameter("@LangId", LangDict.DefaultLang)));
		}

		/// <summary>
		/// Проверяет, что запись принадлежит текущему пользователю.
		/// </summary>
		private static bool IsOwnedByCurrentUser(int textId)
		{
			// Counts TEXTLIST rows that match both this user and this id; the result is greater
			// than zero only for the owner.
			int rowCount = ConfigurationUtil.WebUserStore.ExecuteScalar<int>(
				ConfigurationUtil.WebUserStore.CreateCommand(@"SELECT COUNT(1) FROM [TEXTLIST] WHERE (([UserId] = @UserId) AND ([TEXTID] = @TextId))",
				ConfigurationUtil.WebUserStore.CreateParameter("@UserId", WebUserProfile.Current.Id),
				ConfigurationUtil.WebUserStore.CreateParameter("@TextId", textId)));

			return rowCount > 0;
		}

		/// <summary>
		/// Вставляет информацию о газе в базу данных.
		/// </summary>
		/// <param name="entity">Данные.</param>
		public static void Insert(UserGasEntity entity)
		{
			// Created once and reused across all three attempts.
			DbParameter userIdParameter = ConfigurationUtil.WebUserStore.CreateParameter("@UserId", WebUserProfile.Current.Id);

			// Вставить значение идентификатора для текста в таблицу списка текстов
			DbParameter textIdParameter = null;
			// The lock covers only reading the next id and claiming it in TEXTLIST; the MEDIUM,
			// HASGASDATA and TEXTCONTENT inserts run after it is released.
			lock (simpleTextIdLock)
			{
				// Up to three attempts. If the TEXTLIST insert fails, for example because another
				// writer already took that id, MAX is read again and a new id is tried.
				for (int i = 1; i <= 3; i++)
				{
					try
					{
						// With an empty TEXTLIST the query gives 100000 + 1 = 100001; otherwise it
						// gives the largest id plus one.
						entity.TextId = ConfigurationUtil.WebUserStore.ExecuteScalar<int>(
							ConfigurationUtil.WebUserStore.CreateCommand("SELECT Iif(IsNull(MAX(TEXTID)), 100000, MAX(TEXTID))+1 FROM [TEXTLIST]"));

						textIdParameter = ConfigurationUtil.WebUserStore.CreateParameter("@TextId", entity.TextId);
						ConfigurationUtil.WebUserStore.ExecuteNonQuery(
							ConfigurationUtil.WebUserStore.CreateCommand("INSERT INTO [TEXTLIST] ([TEXTID], [UserId]) VALUES (@TextId, @UserId)", textIdParameter, userIdParameter));

						// After break, textIdParameter holds the id just claimed, and the inserts
						// below reuse it.
						break;
					}
					catch
					{
						// Failures on the first two attempts are swallowed; only the third is
						// rethrown, and TextId then holds the last id that was tried.
						if (3 == i)
						{
							throw;
						}
					}
				}
			}

			// Вставляем значение в таблицу веществ
			ConfigurationUtil.WebUserStore.ExecuteNonQuery(ConfigurationUtil.WebUserStore.CreateCommand(
				@"INSERT INTO [MEDIUM] ([TEXTID], [FORMULA], [MP], [BP], [IsRefrigerant]) VALUES (@TextId, @Formula, 0, 0, @IsRefrigerant)",
				textIdParameter,
				ConfigurationUtil.WebUserStore.CreateParameter("@Formula", entity.Formula),
				ConfigurationUtil.WebUserStore.CreateParameter("@IsRefrigerant", entity.IsRefrigerant)));

			// Вставляем значение в таблицу данных о веществах
			ConfigurationUtil.WebUserStore.ExecuteNonQuery(ConfigurationUtil.WebUserStore.CreateCommand(
				@"INSERT INTO [HASGASDATA] ([TEXTID], [M], [K], [Z]) VALUES (@TextId, @M, @K, @Z)",
				textIdParameter,
				ConfigurationUtil.WebUserStore.CreateParameter("@M", entity.MolarMass),
				ConfigurationUtil.WebUserStore.CreateParameter("@K", entity.K),
				ConfigurationUtil.WebUserStore.CreateParameter("@Z", entity.Z)));

			// Вставляем текст в базу данных
			DbParameter textValueParam = ConfigurationUtil.WebUserStore.CreateParameter("@TextValue");
			// Created without values because the loop below fills both for each language.
			DbParameter langIdParam = ConfigurationUtil.WebUserStore.CreateParameter("@LangId");

			// Writes one TEXTCONTENT row per value of the Language enum, so a three-value enum
			// gives three rows for this id.
			foreach (Language lang in Enum.GetValues(typeof(Language)))
			{
				langIdParam.Value = lang;
				// The default language, matched as an int, receives NeutralName; every other
				// language receives TextName.
				textValueParam.Value = (LangDict.DefaultLang == (int)lang) ? entity.NeutralName : entity.TextName;

				ConfigurationUtil.WebUserStore.ExecuteNonQuery(ConfigurationUtil.WebUserStore.CreateCommand(
					@"INSERT INTO [TEXTCONTENT] ([TEXTID], [LANGID], [TEXT], [CATEGORY]) VALUES (@TextId, @LangId, @TextValue, 8)",
					textIdParameter, langIdParam, textValueParam));
			}
		}

		#endregion
	}

	#endregion
}
