using System;
using System.Data;

namespace AlroVex.SI.Convert.SI3X.Datasets {
    public partial class ModelData : DataSet {

        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public delegate void tblDefaultApproachSetupRowChangeEventHandler(object sender, tblDefaultApproachSetupRowChangeEvent e);

        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public delegate void tblDefaultsControllingApproachRowChangeEventHandler(object sender, tblDefaultsControllingApproachRowChangeEvent e);

        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public delegate void tblDefaultsFuelCostEmissionsRowChangeEventHandler(object sender, tblDefaultsFuelCostEmissionsRowChangeEvent e);

        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public delegate void tblDefaultsIntersectionTypeSpecificRowChangeEventHandler(object sender, tblDefaultsIntersectionTypeSpecificRowChangeEvent e);

        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public delegate void tblDefaultsMeteredApproachRowChangeEventHandler(object sender, tblDefaultsMeteredApproachRowChangeEvent e);

        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public delegate void tblDefaultsNonIntTypeSpecificRowChangeEventHandler(object sender, tblDefaultsNonIntTypeSpecificRowChangeEvent e);

        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public delegate void tblDefaultsOtherRowChangeEventHandler(object sender, tblDefaultsOtherRowChangeEvent e);

        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public delegate void tblDefaultsSatFlowRowChangeEventHandler(object sender, tblDefaultsSatFlowRowChangeEvent e);

        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public delegate void tblDefaultsSensitivityRowChangeEventHandler(object sender, tblDefaultsSensitivityRowChangeEvent e);

        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public delegate void tblInfoRowChangeEventHandler(object sender, tblInfoRowChangeEvent e);

        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public delegate void tblModelParamsAccDecRowChangeEventHandler(object sender, tblModelParamsAccDecRowChangeEvent e);

        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public delegate void tblModelRowChangeEventHandler(object sender, tblModelRowChangeEvent e);

        public partial class tblDefaultsFuelCostEmissionsRow : DataRow {

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal tblDefaultsFuelCostEmissionsRow(DataRowBuilder rb) : 
                    base(rb) {
                this.tabletblDefaultsFuelCostEmissions = ((tblDefaultsFuelCostEmissionsDataTable)(this.Table));
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ID {
                get {
                    return ((int)(this[this.tabletblDefaultsFuelCostEmissions.IDColumn]));
                }
                set {
                    this[this.tabletblDefaultsFuelCostEmissions.IDColumn] = value;
                }
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int parentmodel {
                get {
                    try {
                        return ((int)(this[this.tabletblDefaultsFuelCostEmissions.parentmodelColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'parentmodel\' in table \'tblDefaultsFuelCostEmissions\' is DBNull" +
                                ".", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsFuelCostEmissions.parentmodelColumn] = value;
                }
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Parameter {
                get {
                    try {
                        return ((int)(this[this.tabletblDefaultsFuelCostEmissions.ParameterColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'Parameter\' in table \'tblDefaultsFuelCostEmissions\' is DBNull" +
                                ".", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsFuelCostEmissions.ParameterColumn] = value;
                }
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Veh_Type {
                get {
                    try {
                        return ((int)(this[this.tabletblDefaultsFuelCostEmissions.Veh_TypeColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'Veh_Type\' in table \'tblDefaultsFuelCostEmissions\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsFuelCostEmissions.Veh_TypeColumn] = value;
                }
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Emission {
                get {
                    try {
                        return ((int)(this[this.tabletblDefaultsFuelCostEmissions.EmissionColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'Emission\' in table \'tblDefaultsFuelCostEmissions\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsFuelCostEmissions.EmissionColumn] = value;
                }
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Param_Value {
                get {
                    try {
                        return ((int)(this[this.tabletblDefaultsFuelCostEmissions.Param_ValueColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'Param_Value\' in table \'tblDefaultsFuelCostEmissions\' is DBNull" +
                                ".", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsFuelCostEmissions.Param_ValueColumn] = value;
                }
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public tblModelRow tblModelRow {
                get {
                    return ((tblModelRow)(this.GetParentRow(this.Table.ParentRelations["tblModel_tblDefaultsFuelCostEmissions"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["tblModel_tblDefaultsFuelCostEmissions"]);
                }
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsparentmodelNull() {
                return this.IsNull(this.tabletblDefaultsFuelCostEmissions.parentmodelColumn);
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetparentmodelNull() {
                this[this.tabletblDefaultsFuelCostEmissions.parentmodelColumn] = System.Convert.DBNull;
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsParameterNull() {
                return this.IsNull(this.tabletblDefaultsFuelCostEmissions.ParameterColumn);
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetParameterNull() {
                this[this.tabletblDefaultsFuelCostEmissions.ParameterColumn] = System.Convert.DBNull;
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVeh_TypeNull() {
                return this.IsNull(this.tabletblDefaultsFuelCostEmissions.Veh_TypeColumn);
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVeh_TypeNull() {
                this[this.tabletblDefaultsFuelCostEmissions.Veh_TypeColumn] = System.Convert.DBNull;
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEmissionNull() {
                return this.IsNull(this.tabletblDefaultsFuelCostEmissions.EmissionColumn);
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEmissionNull() {
                this[this.tabletblDefaultsFuelCostEmissions.EmissionColumn] = System.Convert.DBNull;
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsParam_ValueNull() {
                return this.IsNull(this.tabletblDefaultsFuelCostEmissions.Param_ValueColumn);
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetParam_ValueNull() {
                this[this.tabletblDefaultsFuelCostEmissions.Param_ValueColumn] = System.Convert.DBNull;
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class tblDefaultApproachSetupRowChangeEvent : EventArgs {

            private tblDefaultApproachSetupRow eventRow;

            private DataRowAction eventAction;

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public tblDefaultApproachSetupRowChangeEvent(tblDefaultApproachSetupRow row, DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public tblDefaultApproachSetupRow Row {
                get {
                    return this.eventRow;
                }
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class tblDefaultsIntersectionTypeSpecificRowChangeEvent : EventArgs {

            private tblDefaultsIntersectionTypeSpecificRow eventRow;

            private DataRowAction eventAction;

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public tblDefaultsIntersectionTypeSpecificRowChangeEvent(tblDefaultsIntersectionTypeSpecificRow row, DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public tblDefaultsIntersectionTypeSpecificRow Row {
                get {
                    return this.eventRow;
                }
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class tblDefaultsNonIntTypeSpecificRowChangeEvent : EventArgs {

            private tblDefaultsNonIntTypeSpecificRow eventRow;

            private DataRowAction eventAction;

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public tblDefaultsNonIntTypeSpecificRowChangeEvent(tblDefaultsNonIntTypeSpecificRow row, DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public tblDefaultsNonIntTypeSpecificRow Row {
                get {
                    return this.eventRow;
                }
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class tblDefaultsOtherRowChangeEvent : EventArgs {

            private tblDefaultsOtherRow eventRow;

            private DataRowAction eventAction;

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public tblDefaultsOtherRowChangeEvent(tblDefaultsOtherRow row, DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public tblDefaultsOtherRow Row {
                get {
                    return this.eventRow;
                }
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class tblDefaultsSatFlowRowChangeEvent : EventArgs {

            private tblDefaultsSatFlowRow eventRow;

            private DataRowAction eventAction;

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public tblDefaultsSatFlowRowChangeEvent(tblDefaultsSatFlowRow row, DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public tblDefaultsSatFlowRow Row {
                get {
                    return this.eventRow;
                }
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class tblDefaultsSensitivityRowChangeEvent : EventArgs {

            private tblDefaultsSensitivityRow eventRow;

            private DataRowAction eventAction;

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public tblDefaultsSensitivityRowChangeEvent(tblDefaultsSensitivityRow row, DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public tblDefaultsSensitivityRow Row {
                get {
                    return this.eventRow;
                }
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class tblInfoRowChangeEvent : EventArgs {

            private tblInfoRow eventRow;

            private DataRowAction eventAction;

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public tblInfoRowChangeEvent(tblInfoRow row, DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public tblInfoRow Row {
                get {
                    return this.eventRow;
                }
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class tblModelParamsAccDecRowChangeEvent : EventArgs {

            private tblModelParamsAccDecRow eventRow;

            private DataRowAction eventAction;

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public tblModelParamsAccDecRowChangeEvent(tblModelParamsAccDecRow row, DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public tblModelParamsAccDecRow Row {
                get {
                    return this.eventRow;
                }
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class tblModelRowChangeEvent : EventArgs {

            private tblModelRow eventRow;

            private DataRowAction eventAction;

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public tblModelRowChangeEvent(tblModelRow row, DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public tblModelRow Row {
                get {
                    return this.eventRow;
                }
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class tblDefaultsMeteredApproachRowChangeEvent : EventArgs {

            private tblDefaultsMeteredApproachRow eventRow;

            private DataRowAction eventAction;

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public tblDefaultsMeteredApproachRowChangeEvent(tblDefaultsMeteredApproachRow row, DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public tblDefaultsMeteredApproachRow Row {
                get {
                    return this.eventRow;
                }
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class tblDefaultsControllingApproachRowChangeEvent : EventArgs {

            private tblDefaultsControllingApproachRow eventRow;

            private DataRowAction eventAction;

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public tblDefaultsControllingApproachRowChangeEvent(tblDefaultsControllingApproachRow row, DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public tblDefaultsControllingApproachRow Row {
                get {
                    return this.eventRow;
                }
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class tblDefaultsFuelCostEmissionsRowChangeEvent : EventArgs {

            private tblDefaultsFuelCostEmissionsRow eventRow;

            private DataRowAction eventAction;

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public tblDefaultsFuelCostEmissionsRowChangeEvent(tblDefaultsFuelCostEmissionsRow row, DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public tblDefaultsFuelCostEmissionsRow Row {
                get {
                    return this.eventRow;
                }
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
    }
}

#pragma warning restore 1591
