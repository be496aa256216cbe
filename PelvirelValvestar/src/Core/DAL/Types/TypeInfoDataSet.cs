namespace Pelvirel.Valvestar.Core.DAL.Types
{
	public partial class TypeInfoDataSet
	{
		/// <summary>
		/// One row per body material of any type (TYPEID -1), filled by TypeInfo.GetTypeInfo.
		/// </summary>
		public BodiesDataTable AllBodies { get; set; }

		/// <summary>
		/// One row per lifting device of any type (TYPEID -1), filled by TypeInfo.GetTypeInfo.
		/// </summary>
		public CapsDataTable AllCaps { get; set; }

		/// <summary>
		/// The types a valve finder offers (a table of its own, set by the finder).
		/// </summary>
		public ValveTypesDataTable TheTypes { get; set; }

		/// <summary>
		/// The bodies a valve finder offers (a table of its own, set by the finder).
		/// </summary>
		public BodiesDataTable TheBodies { get; set; }

		/// <summary>
		/// UserControlValveTypes sets ExcludeSchema, which a typed DataSet accepts (the base DataSet
		/// refuses any mode but IncludeSchema unless a derived set overrides this).
		/// </summary>
		public override System.Data.SchemaSerializationMode SchemaSerializationMode { get; set; }
	}
}
