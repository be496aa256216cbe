using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using Pelvirel.Valvestar.Core.Dictionary;
using Pelvirel.Valvestar.Web.Core.Profiles;
using ConfigurationUtil = Pelvirel.Valvestar.Core.DAL.ConfigurationUtil;

namespace Pelvirel.Valvestar.Core.DAL.Mediums
{
	#region UserLiquidEntity

	/// <summary>
	/// Представляет пользовательскую жидкость.
	/// </summary>
	public class UserLiquidEntity
	{
		#region Fields

		/// <summary>
		/// Guards the read-then-insert of the next TEXTID in Insert. It only serialises calls
		/// within this process and class, so UserGasEntity, which shares TEXTLIST, takes its own
		/// separate lock.
		/// </summary>
		private readonly static object simpleTextIdLock = new object();

		private string _formula = string.Empty;
		private bool _isRefrigerant;
		private double _density;
		private int _textId;
		private string _neutralName = string.Empty;
		private string _textName = string.Empty;

		#endregion

		#region Constructors

		/// <summary>
		/// A TextId of -1 marks an entity not yet stored. Save relies on this value to choose
		/// Insert over Update.
		/// </summary>
		public UserLiquidEntity()
		{
			this._textId = -1;
			this._neutralName = string.Empty;
			this._textName = string.Empty;
			this._formula = string.Empty;
			this._density = 0;
			this._isRefrigerant = false;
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
		/// Получает или задает плотность
		/// </summary>
		public double Density
		{
			get { return this._density; }
			// Only the magnitude is kept, so a negative density is stored as positive. For
			// example, -850 becomes 850.
			set { this._density = Math.Abs(value); }
		}

		/// <summary>
		/// Получает или задает значение, показывающие что жидкость является хладагентом.
		/// </summary>
		public bool IsRefrigerant
		{
			get { return this._isRefrigerant; }
			set { this._isRefrigerant = value; }
		}

		/// <summary>
		/// Загружает список пользовательских жидкостей из базы данных.
		/// </summary>
		public static List<UserLiquidEntity> GetAll()
		{
			List<UserLiquidEntity> result = new List<UserLiquidEntity>();
			// Both the user id and the thread culture's LCID filter the view. Only this user's
			// rows, in the current UI language, are returned.
			string userId = WebUserProfile.Current.Id;
			int lcid = System.Threading.Thread.CurrentThread.CurrentCulture.LCID;
			string commandText =
					@"SELECT	m.[TEXTID] AS [TextId], m.[TEXT] AS [TextName], m.[NeutralName] AS [NeutralName],
								m.[FORMULA] AS [Formula], m.[RHO] AS [Density],
								m.[IsRefrigerant] AS [IsRefrigerant]
						FROM [GetAllLiquids] AS m
						WHERE ((m.LANGID=@lcid) AND (m.UserId=@UserId))";

			DbParameter parameterLcid = ConfigurationUtil.WebUserStore.CreateParameter("@lcid", lcid);
			DbParameter parameterUserId = ConfigurationUtil.WebUserStore.CreateParameter("@UserId", userId);

			DbCommand command = ConfigurationUtil.WebUserStore.CreateCommand(commandText, parameterLcid, parameterUserId);
			ConfigurationUtil.WebUserStore.ExecuteReader(command, reader =>
			{
				// With no rows, GetOrdinal is never reached and the result stays an empty list.
				if (!reader.HasRows)
					return;

				int idxTextId = reader.GetOrdinal("TextId");
				int idxTextName = reader.GetOrdinal("TextName");
				int idxNeutralName = reader.GetOrdinal("NeutralName");
				int idxFormula = reader.GetOrdinal("Formula");
				int idxDensity = reader.GetOrdinal("Density");
				int idxIsRefrigerant = reader.GetOrdinal("IsRefrigerant");

				while (reader.Read())
				{
					UserLiquidEntity entity = new UserLiquidEntity();
					entity.TextId = reader.GetInt32(idxTextId);
					// GetString throws on DBNull, so every name, formula and density column must
					// be non-null in the view.
					entity.NeutralName = reader.GetString(idxNeutralName);
					entity.TextName = reader.GetString(idxTextName);
					entity.Formula = reader.GetString(idxFormula);
					entity.Density = reader.GetDouble(idxDensity);
					entity.IsRefrigerant = reader.GetBoolean(idxIsRefrigerant);

					result.Add(entity);
				}
			});

			return result;
		}

		/// <summary>
		/// Загружает и внедряет пользовательские вещества в существующий набор данных
		/// </summary>
		/// <param name="ds">Набор данных.</param>
		public static void UpdateMediumsDataset(LiquidsDataSet ds)
		{
			// сбрасываем изменения в базовом наборе и
			// очищаем список пользовательских дынных, сделанных ранее
			ds.Liquids.BeginLoadData();

			// Удаляем все записи до нового списка
			DataRow[] rowsSimpleDescriptor = ds.Liquids.Select(string.Format(@"TextId>{0}", 100000));

			// Rows with TextId above 100000 are user entries, because Insert numbers them from
			// 100001 upwards. Removing them first keeps a reload from adding duplicates.
			foreach (DataRow row in rowsSimpleDescriptor)
			{
				ds.Liquids.RemoveLiquidsRow((LiquidsDataSet.LiquidsRow)row);
			}

			// сбрасываем все изменения
			ds.Liquids.AcceptChanges();

			// получаем список пользовательских веществ
			var entities = UserLiquidEntity.GetAll();

			// новые записи
			entities.ForEach(delegate (UserLiquidEntity entity)
			{
				// формируем новую запись для набора данных
				var newItem = ds.Liquids.NewLiquidsRow();

				// The user rows reuse the database TEXTID, so a user id must not collide with a
				// built-in row already in the table.
				newItem.TEXTID = entity.TextId;
				newItem.TEXT = entity.TextName;
				newItem.NeutralName = entity.NeutralName;

				// формируем более красивое описание
				// в круглых скобках - формула
				var formula = entity.Formula.Trim();
				if (!string.IsNullOrEmpty(formula))
				{
					formula = "(" + formula + ")";
				}

				// в начале - название вещества, если есть
				if (string.IsNullOrEmpty(entity.TextName.Trim()))
				{
					// If there is no localized name, the neutral name is used. Example: "Water"
					// with formula "H2O" gives "Water (H2O)". An empty formula leaves a trailing
					// space.
					newItem.FULLNAME = entity.NeutralName.Trim() + " " + formula;
				}
				else
				{
					newItem.FULLNAME = entity.TextName.Trim() + " " + formula;
				}

				newItem.FORMULA = entity.Formula;
				newItem.RHO = entity.Density;
				newItem.IsRefrigerant = entity.IsRefrigerant;

				// добавляем запись в таблицу вещества
				ds.Liquids.AddLiquidsRow(newItem);
			});

			// еще раз - подтверждаем изменения
			ds.Liquids.AcceptChanges();
			// EndLoadData re-enables constraints, so a duplicate TEXTID would throw here rather
			// than at AddLiquidsRow.
			ds.Liquids.EndLoadData();
		}

		/// <summary>
		/// Сохраняет данные о жидкости в базе.
		/// </summary>
		/// <param name="entity">Данные с жидкостью</param>
		public static void Save(UserLiquidEntity entity)
		{
			// Any TextId other than -1 is treated as existing. Update then silently does nothing
			// if the current user does not own the record.
			if (-1 == entity.TextId)
				UserLiquidEntity.Insert(entity);
			else
				UserLiquidEntity.Update(entity);
		}

		/// <summary>
		/// Удаляет из базы данные о жидкости.
		/// </summary>
		/// <remarks>
		/// В случае, если идентификатор равен -1, то не делает ничего.
		/// </remarks>
		/// <param name="entity">Данные о жидкости.</param>
		public static void Delete(UserLiquidEntity entity)
		{
			// Ids of 100000 or below, including -1, are never deleted, so built-in media are left
			// untouched.
			if (entity == null || entity.TextId < 100000)
				return;

			if (!UserLiquidEntity.IsOwnedByCurrentUser(entity.TextId))
				return;

			// The child tables are deleted before TEXTLIST, which holds the ownership row. If a
			// step fails partway, ownership still exists, so the delete can be repeated.
			DbParameter textIdParameter = ConfigurationUtil.WebUserStore.CreateParameter("@TextId", entity.TextId);
			ConfigurationUtil.WebUserStore.ExecuteNonQuery(
				ConfigurationUtil.WebUserStore.CreateCommand("DELETE FROM [HASLIQUIDDATA] WHERE [TEXTID] = @TextId", textIdParameter));
			ConfigurationUtil.WebUserStore.ExecuteNonQuery(
				ConfigurationUtil.WebUserStore.CreateCommand("DELETE FROM [MEDIUM] WHERE [TEXTID] = @TextId", textIdParameter));
			ConfigurationUtil.WebUserStore.ExecuteNonQuery(
				ConfigurationUtil.WebUserStore.CreateCommand("DELETE FROM [TEXTCONTENT] WHERE [TEXTID] = @TextId", textIdParameter));
			ConfigurationUtil.WebUserStore.ExecuteNonQuery(
				ConfigurationUtil.WebUserStore.CreateCommand("DELETE FROM [TEXTLIST] WHERE [TEXTID] = @TextId", textIdParameter));
		}

		/// <summary>
		/// Обновляет информацию о жидкости в базе данных.
		/// </summary>
		/// <param name="entity">Данные.</param>
		public static void Update(UserLiquidEntity entity)
		{
			// An entity that belongs to someone else, or that has no row yet, is ignored without
			// an error.
			if (!UserLiquidEntity.IsOwnedByCurrentUser(entity.TextId))
				return;

			DbParameter textIdParameter = ConfigurationUtil.WebUserStore.CreateParameter("@TextId", entity.TextId);

			ConfigurationUtil.WebUserStore.ExecuteNonQuery(ConfigurationUtil.WebUserStore.CreateCommand(
				@"UPDATE [MEDIUM] SET [FORMULA]=@Formula, [IsRefrigerant]=@IsRefrigerant WHERE [TEXTID]=@TextId",
				ConfigurationUtil.WebUserStore.CreateParameter("@Formula", entity.Formula),
				ConfigurationUtil.WebUserStore.CreateParameter("@IsRefrigerant", entity.IsRefrigerant),
				textIdParameter));

			ConfigurationUtil.WebUserStore.ExecuteNonQuery(ConfigurationUtil.WebUserStore.CreateCommand(
				@"UPDATE [HASLIQUIDDATA] SET [RHO]=@RHO WHERE [TEXTID]=@TextId",
				ConfigurationUtil.WebUserStore.CreateParameter("@RHO", entity.Density),
				textIdParameter));

			// This first writes TextName into every language row. The next statement then
			// overwrites the default-language row with NeutralName, so these two updates must run
			// in this order.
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
			int rowCount = ConfigurationUtil.WebUserStore.ExecuteScalar<int>(
				ConfigurationUtil.WebUserStore.CreateCommand(@"SELECT COUNT(1) FROM [TEXTLIST] WHERE (([UserId] = @UserId) AND ([TEXTID] = @TextId))",
				ConfigurationUtil.WebUserStore.CreateParameter("@UserId", WebUserProfile.Current.Id),
				ConfigurationUtil.WebUserStore.CreateParameter("@TextId", textId)));

			return rowCount > 0;
		}

		/// <summary>
		/// Вставляет информацию о жидкости в базу данных.
		/// </summary>
		/// <param name="entity">Данные.</param>
		public static void Insert(UserLiquidEntity entity)
		{
			// The lock plus the retry loop reserve a unique TEXTID. The id is claimed only when
			// the TEXTLIST insert succeeds.
			DbParameter userIdParameter = ConfigurationUtil.WebUserStore.CreateParameter("@UserId", WebUserProfile.Current.Id);

			// Вставить значение идентификатора для текста в таблицу списка текстов
			DbParameter textIdParameter = null;
			lock (simpleTextIdLock)
			{
				for (int i = 1; i <= 3; i++)
				{
					try
					{
						// When TEXTLIST is empty the first id is 100001. Otherwise it is the
						// current maximum plus 1. Any id held by another user also counts toward
						// that maximum.
						entity.TextId = ConfigurationUtil.WebUserStore.ExecuteScalar<int>(
							ConfigurationUtil.WebUserStore.CreateCommand("SELECT Iif(IsNull(MAX(TEXTID)), 100000, MAX(TEXTID))+1 FROM [TEXTLIST]"));

						textIdParameter = ConfigurationUtil.WebUserStore.CreateParameter("@TextId", entity.TextId);
						ConfigurationUtil.WebUserStore.ExecuteNonQuery(
							ConfigurationUtil.WebUserStore.CreateCommand("INSERT INTO [TEXTLIST] ([TEXTID], [UserId]) VALUES (@TextId, @UserId)", textIdParameter, userIdParameter));

						break;
					}
					catch
					{
						// The attempt is retried up to 3 times, for example after a key clash from
						// a concurrent insert. The third failure is rethrown, and TextId keeps the
						// last value it read.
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
				@"INSERT INTO [HASLIQUIDDATA] ([TEXTID], [RHO]) VALUES (@TextId, @RHO)",
				textIdParameter,
				ConfigurationUtil.WebUserStore.CreateParameter("@RHO", entity.Density)));

			// Вставляем текст в базу данных
			DbParameter textValueParam = ConfigurationUtil.WebUserStore.CreateParameter("@TextValue");
			DbParameter langIdParam = ConfigurationUtil.WebUserStore.CreateParameter("@LangId");

			// One TEXTCONTENT row is written per Language value. The default language gets
			// NeutralName and all others get TextName. The same parameter objects are reused, with
			// only their values changing.
			foreach (Language lang in Enum.GetValues(typeof(Language)))
			{
				langIdParam.Value = lang;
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
