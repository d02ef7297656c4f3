namespace Kana {
    /// <summary>
    ///DataSet1 の概要を表します。
    ///</summary>
    public partial class DataSet1 : global::System.Data.DataSet {

        /// <summary>
        ///dicTarget テーブルの行を表します。
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class dicTargetRow : global::System.Data.DataRow {

            private dicTargetDataTable tabledicTarget;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal dicTargetRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tabledicTarget = ((dicTargetDataTable)(this.Table));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long wordno {
                get {
                    try {
                        return ((long)(this[this.tabledicTarget.wordnoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'dicTarget\' にある列 \'wordno\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tabledicTarget.wordnoColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string eng_entry {
                get {
                    try {
                        return ((string)(this[this.tabledicTarget.eng_entryColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'dicTarget\' にある列 \'eng_entry\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tabledicTarget.eng_entryColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string native_entry {
                get {
                    try {
                        return ((string)(this[this.tabledicTarget.native_entryColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'dicTarget\' にある列 \'native_entry\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tabledicTarget.native_entryColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string part {
                get {
                    try {
                        return ((string)(this[this.tabledicTarget.partColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'dicTarget\' にある列 \'part\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tabledicTarget.partColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string sclass {
                get {
                    try {
                        return ((string)(this[this.tabledicTarget.sclassColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'dicTarget\' にある列 \'sclass\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tabledicTarget.sclassColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short class_no {
                get {
                    try {
                        return ((short)(this[this.tabledicTarget.class_noColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'dicTarget\' にある列 \'class_no\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tabledicTarget.class_noColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string _class {
                get {
                    try {
                        return ((string)(this[this.tabledicTarget.classColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'dicTarget\' にある列 \'class\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tabledicTarget.classColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string sort {
                get {
                    try {
                        return ((string)(this[this.tabledicTarget.sortColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'dicTarget\' にある列 \'sort\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tabledicTarget.sortColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string time {
                get {
                    try {
                        return ((string)(this[this.tabledicTarget.timeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'dicTarget\' にある列 \'time\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tabledicTarget.timeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string place {
                get {
                    try {
                        return ((string)(this[this.tabledicTarget.placeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'dicTarget\' にある列 \'place\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tabledicTarget.placeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string option {
                get {
                    try {
                        return ((string)(this[this.tabledicTarget.optionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'dicTarget\' にある列 \'option\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tabledicTarget.optionColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string comment {
                get {
                    try {
                        return ((string)(this[this.tabledicTarget.commentColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'dicTarget\' にある列 \'comment\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tabledicTarget.commentColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string regist {
                get {
                    try {
                        return ((string)(this[this.tabledicTarget.registColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'dicTarget\' にある列 \'regist\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tabledicTarget.registColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string delete {
                get {
                    try {
                        return ((string)(this[this.tabledicTarget.deleteColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'dicTarget\' にある列 \'delete\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tabledicTarget.deleteColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IswordnoNull() {
                return this.IsNull(this.tabledicTarget.wordnoColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetwordnoNull() {
                this[this.tabledicTarget.wordnoColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Iseng_entryNull() {
                return this.IsNull(this.tabledicTarget.eng_entryColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Seteng_entryNull() {
                this[this.tabledicTarget.eng_entryColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Isnative_entryNull() {
                return this.IsNull(this.tabledicTarget.native_entryColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setnative_entryNull() {
                this[this.tabledicTarget.native_entryColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IspartNull() {
                return this.IsNull(this.tabledicTarget.partColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetpartNull() {
                this[this.tabledicTarget.partColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IssclassNull() {
                return this.IsNull(this.tabledicTarget.sclassColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetsclassNull() {
                this[this.tabledicTarget.sclassColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Isclass_noNull() {
                return this.IsNull(this.tabledicTarget.class_noColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setclass_noNull() {
                this[this.tabledicTarget.class_noColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Is_classNull() {
                return this.IsNull(this.tabledicTarget.classColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Set_classNull() {
                this[this.tabledicTarget.classColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IssortNull() {
                return this.IsNull(this.tabledicTarget.sortColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetsortNull() {
                this[this.tabledicTarget.sortColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IstimeNull() {
                return this.IsNull(this.tabledicTarget.timeColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SettimeNull() {
                this[this.tabledicTarget.timeColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsplaceNull() {
                return this.IsNull(this.tabledicTarget.placeColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetplaceNull() {
                this[this.tabledicTarget.placeColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsoptionNull() {
                return this.IsNull(this.tabledicTarget.optionColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetoptionNull() {
                this[this.tabledicTarget.optionColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscommentNull() {
                return this.IsNull(this.tabledicTarget.commentColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcommentNull() {
                this[this.tabledicTarget.commentColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsregistNull() {
                return this.IsNull(this.tabledicTarget.registColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetregistNull() {
                this[this.tabledicTarget.registColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsdeleteNull() {
                return this.IsNull(this.tabledicTarget.deleteColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetdeleteNull() {
                this[this.tabledicTarget.deleteColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///variNative テーブルの行イベント引数を表します。
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class variNativeRowChangeEvent : global::System.EventArgs {

            private variNativeRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public variNativeRowChangeEvent(variNativeRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public variNativeRow Row {
                get {
                    return this.eventRow;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        ///variTarget テーブルの行イベント引数を表します。
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class variTargetRowChangeEvent : global::System.EventArgs {

            private variTargetRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public variTargetRowChangeEvent(variTargetRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public variTargetRow Row {
                get {
                    return this.eventRow;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        ///propNative テーブルの行イベント引数を表します。
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class propNativeRowChangeEvent : global::System.EventArgs {

            private propNativeRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public propNativeRowChangeEvent(propNativeRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public propNativeRow Row {
                get {
                    return this.eventRow;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        ///propTarget テーブルの行イベント引数を表します。
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class propTargetRowChangeEvent : global::System.EventArgs {

            private propTargetRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public propTargetRowChangeEvent(propTargetRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public propTargetRow Row {
                get {
                    return this.eventRow;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        ///senNative テーブルの行イベント引数を表します。
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class senNativeRowChangeEvent : global::System.EventArgs {

            private senNativeRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public senNativeRowChangeEvent(senNativeRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public senNativeRow Row {
                get {
                    return this.eventRow;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        ///senTarget テーブルの行イベント引数を表します。
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class senTargetRowChangeEvent : global::System.EventArgs {

            private senTargetRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public senTargetRowChangeEvent(senTargetRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public senTargetRow Row {
                get {
                    return this.eventRow;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        ///senGroup テーブルの行を表します。
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class senGroupRow : global::System.Data.DataRow {

            private senGroupDataTable tablesenGroup;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal senGroupRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tablesenGroup = ((senGroupDataTable)(this.Table));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string groupNative {
                get {
                    try {
                        return ((string)(this[this.tablesenGroup.groupNativeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'senGroup\' にある列 \'groupNative\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tablesenGroup.groupNativeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsgroupNativeNull() {
                return this.IsNull(this.tablesenGroup.groupNativeColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetgroupNativeNull() {
                this[this.tablesenGroup.groupNativeColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///senGroup テーブルの行イベント引数を表します。
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class senGroupRowChangeEvent : global::System.EventArgs {

            private senGroupRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public senGroupRowChangeEvent(senGroupRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public senGroupRow Row {
                get {
                    return this.eventRow;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        ///dicNative テーブルの行イベント引数を表します。
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class dicNativeRowChangeEvent : global::System.EventArgs {

            private dicNativeRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dicNativeRowChangeEvent(dicNativeRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dicNativeRow Row {
                get {
                    return this.eventRow;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        ///dicTarget テーブルの行イベント引数を表します。
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class dicTargetRowChangeEvent : global::System.EventArgs {

            private dicTargetRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dicTargetRowChangeEvent(dicTargetRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dicTargetRow Row {
                get {
                    return this.eventRow;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        public delegate void dicNativeRowChangeEventHandler(object sender, dicNativeRowChangeEvent e);

        public delegate void dicTargetRowChangeEventHandler(object sender, dicTargetRowChangeEvent e);

        public delegate void propNativeRowChangeEventHandler(object sender, propNativeRowChangeEvent e);

        public delegate void propTargetRowChangeEventHandler(object sender, propTargetRowChangeEvent e);

        public delegate void senGroupRowChangeEventHandler(object sender, senGroupRowChangeEvent e);

        public delegate void senNativeRowChangeEventHandler(object sender, senNativeRowChangeEvent e);

        public delegate void senTargetRowChangeEventHandler(object sender, senTargetRowChangeEvent e);

        public delegate void variNativeRowChangeEventHandler(object sender, variNativeRowChangeEvent e);

        public delegate void variTargetRowChangeEventHandler(object sender, variTargetRowChangeEvent e);
    }
}

#pragma warning restore 1591
