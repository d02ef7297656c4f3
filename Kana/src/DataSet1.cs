/*
 * Defines two typed DataTable classes and seven typed DataRow classes nested in DataSet1. Each
 * table's constructor adds its columns in a fixed order and keeps every DataColumn in an internal
 * field. The NewRowFromBuilder and GetRowType overrides make the table create its own row type.
 * The row classes add nothing but a constructor that takes the DataRowBuilder the table hands in.
 */
namespace Kana {
    /// <summary>
    ///DataSet1 のテーブルと、行クラスのうち DataSet1.Designer.cs にないもの。
    ///</summary>
    public partial class DataSet1 {

        /// <summary>
        ///dicTarget テーブル: 英語辞書の語。
        ///</summary>
        public partial class dicTargetDataTable : global::System.Data.DataTable {
            /// <summary>
            /// Each field is set once, in the constructor, and is internal so code in the assembly
            /// can index a row by DataColumn instead of by name.
            /// </summary>
            internal global::System.Data.DataColumn wordnoColumn, eng_entryColumn, native_entryColumn, partColumn, sclassColumn,
                class_noColumn, classColumn, sortColumn, timeColumn, placeColumn, optionColumn, commentColumn, registColumn, deleteColumn;

            /// <summary>
            /// The base call names the table dicTarget, the name a DataSet uses to find it in
            /// Tables. Columns.Add(name, type) returns the new column, so each field is filled in
            /// the same step. The order of the calls fixes the ordinals from 0 to 13, so row[5] is
            /// class_no.
            /// </summary>
            public dicTargetDataTable() : base("dicTarget") {
                this.wordnoColumn = this.Columns.Add("wordno", typeof(long));
                this.eng_entryColumn = this.Columns.Add("eng_entry", typeof(string));
                this.native_entryColumn = this.Columns.Add("native_entry", typeof(string));
                this.partColumn = this.Columns.Add("part", typeof(string));
                this.sclassColumn = this.Columns.Add("sclass", typeof(string));
                // class_no is the only Int16 column: values set into it are converted to short,
                // so, for example, 40000 cannot be stored there.
                this.class_noColumn = this.Columns.Add("class_no", typeof(short));
                this.classColumn = this.Columns.Add("class", typeof(string));
                this.sortColumn = this.Columns.Add("sort", typeof(string));
                this.timeColumn = this.Columns.Add("time", typeof(string));
                this.placeColumn = this.Columns.Add("place", typeof(string));
                this.optionColumn = this.Columns.Add("option", typeof(string));
                this.commentColumn = this.Columns.Add("comment", typeof(string));
                this.registColumn = this.Columns.Add("regist", typeof(string));
                this.deleteColumn = this.Columns.Add("delete", typeof(string));
            }

            /// <summary>
            /// DataTable.NewRow goes through this override, so every row this table makes is a
            /// dicTargetRow; GetRowType below must name the same type for the table's typed row
            /// arrays to agree.
            /// </summary>
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new dicTargetRow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(dicTargetRow);
            }
        }

        /// <summary>
        ///senGroup テーブル。
        ///</summary>
        public partial class senGroupDataTable : global::System.Data.DataTable {
            internal global::System.Data.DataColumn groupNativeColumn;

            /// <summary>
            /// A single string column; the table name senGroup is how a DataSet finds it.
            /// </summary>
            public senGroupDataTable() : base("senGroup") {
                this.groupNativeColumn = this.Columns.Add("groupNative", typeof(string));
            }

            /// <summary>
            /// NewRow on this table returns a senGroupRow, matching GetRowType.
            /// </summary>
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new senGroupRow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(senGroupRow);
            }
        }

        /// <summary>
        /// The constructor is internal and needs a DataRowBuilder, so rows of this kind come from a
        /// table's NewRowFromBuilder rather than from new.
        /// </summary>
        public class variNativeRow : global::System.Data.DataRow {
            internal variNativeRow(global::System.Data.DataRowBuilder rb) : base(rb) { }
        }

        public class variTargetRow : global::System.Data.DataRow {
            internal variTargetRow(global::System.Data.DataRowBuilder rb) : base(rb) { }
        }

        public class propNativeRow : global::System.Data.DataRow {
            internal propNativeRow(global::System.Data.DataRowBuilder rb) : base(rb) { }
        }

        public class propTargetRow : global::System.Data.DataRow {
            internal propTargetRow(global::System.Data.DataRowBuilder rb) : base(rb) { }
        }

        public class senNativeRow : global::System.Data.DataRow {
            internal senNativeRow(global::System.Data.DataRowBuilder rb) : base(rb) { }
        }

        public class senTargetRow : global::System.Data.DataRow {
            internal senTargetRow(global::System.Data.DataRowBuilder rb) : base(rb) { }
        }

        public class dicNativeRow : global::System.Data.DataRow {
            internal dicNativeRow(global::System.Data.DataRowBuilder rb) : base(rb) { }
        }
    }
}
