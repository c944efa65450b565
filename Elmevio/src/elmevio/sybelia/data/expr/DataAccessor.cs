namespace elmevio.sybelia.data.expr
{
	using elmevio.odl.intf.types.datatypes;
	using elmevio.reportschema;
	using elmevio.sybelia.data.types;
	using elmevio.sybelia.intf.types;

	/// <summary>
	/// The report's data as the expressions read it: the values of one record of the data tree
	/// by expression id, and the records of an iteration by its identifier. A value that the
	/// record does not hold is looked up in the records that contain it. Without data (formulas
	/// shown, an error in the data, no data, more data than loaded) every value is the message of
	/// that case and an iteration has one record, so a grid still shows one row. Immutable.
	/// </summary>
	public class DataAccessor
	{
		private readonly DataMode dm;

		private readonly TreeData treeOrNull;

		private readonly DataAccessor parentOrNull;

		private DataAccessor(DataMode dm, TreeData treeOrNull, DataAccessor parentOrNull)
		{
			this.dm = dm;
			this.treeOrNull = treeOrNull;
			this.parentOrNull = parentOrNull;
		}

		public static DataAccessor create(DataMode dm)
		{
			DataModeBody mode = dm.getMode();
			TreeData tree = mode.isData() ? mode.asData().getData() : null;
			return new DataAccessor(dm, tree, null);
		}

		public virtual SimpleDataDict getSdd()
		{
			return dm.getSdd();
		}

		public virtual bool isForPrinting()
		{
			return dm.getKind().isForPrinting();
		}

		public virtual DataString getString(string id)
		{
			DataModeBody mode = dm.getMode();
			if (mode.isErrorInData())
				return DataString.create(getSdd().getError(), DataStringKind.createErr());
			if (mode.isEmptyData())
				return DataString.create(getSdd().getNoData(), DataStringKind.createInfo(Info.createOther()));
			if (mode.isMoreData())
				return DataString.create("", DataStringKind.createInfo(Info.createMoredata()));
			if (mode.isShowFormulas())
				return DataString.create("", DataStringKind.createInfo(Info.createOther()));
			FieldData field = tryFind(id);
			if (field == null || field.isNull())
				return DataString.create("", DataStringKind.createNormal());
			if (field.isScalar())
				return DataString.create(field.asScalar(), DataStringKind.createNormal());
			if (field.isError())
				return DataString.create(getSdd().getError(), DataStringKind.createErr());
			// An iteration or a record under an expression id has no text of its own.
			return DataString.create("", DataStringKind.createInfo(Info.createOther()));
		}

		/// <summary>
		/// As getString, but without data a chart gets the dummy value, so it can still be drawn.
		/// </summary>
		public virtual DataString getChartString(string id, string dummyValue)
		{
			if (!dm.getMode().isData())
				return DataString.create(dummyValue, DataStringKind.createInfo(Info.createOther()));
			return getString(id);
		}

		public virtual Array getArray(string ident)
		{
			DataAccessor blank = new DataAccessor(dm, null, this);
			if (!dm.getMode().isData())
				return new Array(new DataAccessor[] { blank }, blank);
			FieldData field = tryFind(ident);
			// An identifier field holds the key values of one record, not records to iterate.
			if (field == null || !field.isArr())
				return new Array(new DataAccessor[0], blank);
			ArrData arr = field.asArr();
			DataAccessor[] records = new DataAccessor[arr.size()];
			for (int i = 0; i < records.Length; i++)
			{
				records[i] = new DataAccessor(dm, arr.get(i), this);
			}
			return new Array(records, blank);
		}

		private FieldData tryFind(string id)
		{
			for (DataAccessor a = this; a != null; a = a.parentOrNull)
			{
				FieldData field = a.treeOrNull == null ? null : a.treeOrNull.tryGet(id);
				if (field != null)
					return field;
			}
			return null;
		}

		public virtual bool eq(DataAccessor obj)
		{
			return obj != null && dm.eq(obj.dm) && object.ReferenceEquals(treeOrNull, obj.treeOrNull)
				&& (parentOrNull == null ? obj.parentOrNull == null : parentOrNull.eq(obj.parentOrNull));
		}

		public override bool Equals(object obj)
		{
			return eq(obj as DataAccessor);
		}

		public virtual int getHash()
		{
			int h = dm.GetHashCode();
			if (treeOrNull != null)
				h ^= System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(treeOrNull);
			return h;
		}

		public override int GetHashCode()
		{
			return getHash();
		}

		/// <summary>
		/// The records of one iteration, in their order in the data. A row past them is a record
		/// without values: the report logic checks the carets against a report built without data
		/// (ReportApplierMM), where a grid's detail row the caret is in has no record.
		/// </summary>
		public class Array
		{
			private readonly DataAccessor[] records;

			private readonly DataAccessor blank;

			public Array(DataAccessor[] records, DataAccessor blank)
			{
				this.records = records;
				this.blank = blank;
			}

			public virtual int size()
			{
				return records.Length;
			}

			public virtual DataAccessor get(int ix)
			{
				return ix < records.Length ? records[ix] : blank;
			}
		}
	}
}
