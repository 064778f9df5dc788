#pragma warning disable 1591

namespace AlroVex.SI.Convert.SI3X.Datasets {
    public partial class ModelData : global::System.Data.DataSet {
        public partial class tblDefaultsSatFlowRow : global::System.Data.DataRow {

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float Grad_Par_a_Turn {
                get {
                    try {
                        return ((float)(this[this.tabletblDefaultsSatFlow.Grad_Par_a_TurnColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Grad_Par_a_Turn\' in table \'tblDefaultsSatFlow\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsSatFlow.Grad_Par_a_TurnColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float Grad_Par_b_Turn {
                get {
                    try {
                        return ((float)(this[this.tabletblDefaultsSatFlow.Grad_Par_b_TurnColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Grad_Par_b_Turn\' in table \'tblDefaultsSatFlow\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsSatFlow.Grad_Par_b_TurnColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float Turn_Radius_Par_a {
                get {
                    try {
                        return ((float)(this[this.tabletblDefaultsSatFlow.Turn_Radius_Par_aColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Turn_Radius_Par_a\' in table \'tblDefaultsSatFlow\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsSatFlow.Turn_Radius_Par_aColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float Turn_Radius_Par_b {
                get {
                    try {
                        return ((float)(this[this.tabletblDefaultsSatFlow.Turn_Radius_Par_bColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Turn_Radius_Par_b\' in table \'tblDefaultsSatFlow\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsSatFlow.Turn_Radius_Par_bColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float Turn_Radius_Par_c {
                get {
                    try {
                        return ((float)(this[this.tabletblDefaultsSatFlow.Turn_Radius_Par_cColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Turn_Radius_Par_c\' in table \'tblDefaultsSatFlow\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsSatFlow.Turn_Radius_Par_cColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float Parking_Fac_Par_a {
                get {
                    try {
                        return ((float)(this[this.tabletblDefaultsSatFlow.Parking_Fac_Par_aColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Parking_Fac_Par_a\' in table \'tblDefaultsSatFlow\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsSatFlow.Parking_Fac_Par_aColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float Parking_Fac_Par_b {
                get {
                    try {
                        return ((float)(this[this.tabletblDefaultsSatFlow.Parking_Fac_Par_bColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Parking_Fac_Par_b\' in table \'tblDefaultsSatFlow\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsSatFlow.Parking_Fac_Par_bColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float Bus_Fac_Par_a {
                get {
                    try {
                        return ((float)(this[this.tabletblDefaultsSatFlow.Bus_Fac_Par_aColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Bus_Fac_Par_a\' in table \'tblDefaultsSatFlow\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsSatFlow.Bus_Fac_Par_aColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float Bus_Fac_Par_b {
                get {
                    try {
                        return ((float)(this[this.tabletblDefaultsSatFlow.Bus_Fac_Par_bColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Bus_Fac_Par_b\' in table \'tblDefaultsSatFlow\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsSatFlow.Bus_Fac_Par_bColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float Ped_Fac_Par_a {
                get {
                    try {
                        return ((float)(this[this.tabletblDefaultsSatFlow.Ped_Fac_Par_aColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Ped_Fac_Par_a\' in table \'tblDefaultsSatFlow\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsSatFlow.Ped_Fac_Par_aColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float Ped_Fac_Par_b {
                get {
                    try {
                        return ((float)(this[this.tabletblDefaultsSatFlow.Ped_Fac_Par_bColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Ped_Fac_Par_b\' in table \'tblDefaultsSatFlow\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsSatFlow.Ped_Fac_Par_bColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public tblModelRow tblModelRow {
                get {
                    return ((tblModelRow)(this.GetParentRow(this.Table.ParentRelations["tblModel_tblDefaultsSatFlow"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["tblModel_tblDefaultsSatFlow"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsparentmodelNull() {
                return this.IsNull(this.tabletblDefaultsSatFlow.parentmodelColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetparentmodelNull() {
                this[this.tabletblDefaultsSatFlow.parentmodelColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBasic_Satf_1Null() {
                return this.IsNull(this.tabletblDefaultsSatFlow.Basic_Satf_1Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBasic_Satf_1Null() {
                this[this.tabletblDefaultsSatFlow.Basic_Satf_1Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBasic_Satf_2Null() {
                return this.IsNull(this.tabletblDefaultsSatFlow.Basic_Satf_2Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBasic_Satf_2Null() {
                this[this.tabletblDefaultsSatFlow.Basic_Satf_2Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBasic_Satf_3Null() {
                return this.IsNull(this.tabletblDefaultsSatFlow.Basic_Satf_3Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBasic_Satf_3Null() {
                this[this.tabletblDefaultsSatFlow.Basic_Satf_3Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBasic_Satf_4Null() {
                return this.IsNull(this.tabletblDefaultsSatFlow.Basic_Satf_4Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBasic_Satf_4Null() {
                this[this.tabletblDefaultsSatFlow.Basic_Satf_4Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBasic_Satf_5Null() {
                return this.IsNull(this.tabletblDefaultsSatFlow.Basic_Satf_5Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBasic_Satf_5Null() {
                this[this.tabletblDefaultsSatFlow.Basic_Satf_5Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTC_Equiv_LNull() {
                return this.IsNull(this.tabletblDefaultsSatFlow.TC_Equiv_LColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTC_Equiv_LNull() {
                this[this.tabletblDefaultsSatFlow.TC_Equiv_LColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTC_Equiv_RNull() {
                return this.IsNull(this.tabletblDefaultsSatFlow.TC_Equiv_RColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTC_Equiv_RNull() {
                this[this.tabletblDefaultsSatFlow.TC_Equiv_RColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsExc_Hdwy_RestrNull() {
                return this.IsNull(this.tabletblDefaultsSatFlow.Exc_Hdwy_RestrColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetExc_Hdwy_RestrNull() {
                this[this.tabletblDefaultsSatFlow.Exc_Hdwy_RestrColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsExc_Hdwy_Hvy_TNull() {
                return this.IsNull(this.tabletblDefaultsSatFlow.Exc_Hdwy_Hvy_TColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetExc_Hdwy_Hvy_TNull() {
                this[this.tabletblDefaultsSatFlow.Exc_Hdwy_Hvy_TColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsExc_Hdwy_Hvy_LNorNull() {
                return this.IsNull(this.tabletblDefaultsSatFlow.Exc_Hdwy_Hvy_LNorColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetExc_Hdwy_Hvy_LNorNull() {
                this[this.tabletblDefaultsSatFlow.Exc_Hdwy_Hvy_LNorColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsExc_Hdwy_Hvy_LResNull() {
                return this.IsNull(this.tabletblDefaultsSatFlow.Exc_Hdwy_Hvy_LResColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetExc_Hdwy_Hvy_LResNull() {
                this[this.tabletblDefaultsSatFlow.Exc_Hdwy_Hvy_LResColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsExc_Hdwy_Hvy_RNorNull() {
                return this.IsNull(this.tabletblDefaultsSatFlow.Exc_Hdwy_Hvy_RNorColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetExc_Hdwy_Hvy_RNorNull() {
                this[this.tabletblDefaultsSatFlow.Exc_Hdwy_Hvy_RNorColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsExc_Hdwy_Hvy_RResNull() {
                return this.IsNull(this.tabletblDefaultsSatFlow.Exc_Hdwy_Hvy_RResColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetExc_Hdwy_Hvy_RResNull() {
                this[this.tabletblDefaultsSatFlow.Exc_Hdwy_Hvy_RResColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsExc_Hdwy_Hvy_MaxNull() {
                return this.IsNull(this.tabletblDefaultsSatFlow.Exc_Hdwy_Hvy_MaxColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetExc_Hdwy_Hvy_MaxNull() {
                this[this.tabletblDefaultsSatFlow.Exc_Hdwy_Hvy_MaxColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLan_Wid_Par_a_ThruNull() {
                return this.IsNull(this.tabletblDefaultsSatFlow.Lan_Wid_Par_a_ThruColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLan_Wid_Par_a_ThruNull() {
                this[this.tabletblDefaultsSatFlow.Lan_Wid_Par_a_ThruColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLan_Wid_Par_b_ThruNull() {
                return this.IsNull(this.tabletblDefaultsSatFlow.Lan_Wid_Par_b_ThruColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLan_Wid_Par_b_ThruNull() {
                this[this.tabletblDefaultsSatFlow.Lan_Wid_Par_b_ThruColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLan_Wid_Par_c_ThruNull() {
                return this.IsNull(this.tabletblDefaultsSatFlow.Lan_Wid_Par_c_ThruColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLan_Wid_Par_c_ThruNull() {
                this[this.tabletblDefaultsSatFlow.Lan_Wid_Par_c_ThruColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLan_Wid_Par_d_ThruNull() {
                return this.IsNull(this.tabletblDefaultsSatFlow.Lan_Wid_Par_d_ThruColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLan_Wid_Par_d_ThruNull() {
                this[this.tabletblDefaultsSatFlow.Lan_Wid_Par_d_ThruColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLan_Wid_Par_e_ThruNull() {
                return this.IsNull(this.tabletblDefaultsSatFlow.Lan_Wid_Par_e_ThruColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLan_Wid_Par_e_ThruNull() {
                this[this.tabletblDefaultsSatFlow.Lan_Wid_Par_e_ThruColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLan_Wid_Par_f_ThruNull() {
                return this.IsNull(this.tabletblDefaultsSatFlow.Lan_Wid_Par_f_ThruColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLan_Wid_Par_f_ThruNull() {
                this[this.tabletblDefaultsSatFlow.Lan_Wid_Par_f_ThruColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsGrad_Par_a_ThruNull() {
                return this.IsNull(this.tabletblDefaultsSatFlow.Grad_Par_a_ThruColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetGrad_Par_a_ThruNull() {
                this[this.tabletblDefaultsSatFlow.Grad_Par_a_ThruColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsGrad_Par_b_ThruNull() {
                return this.IsNull(this.tabletblDefaultsSatFlow.Grad_Par_b_ThruColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetGrad_Par_b_ThruNull() {
                this[this.tabletblDefaultsSatFlow.Grad_Par_b_ThruColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsGrad_Par_a_TurnNull() {
                return this.IsNull(this.tabletblDefaultsSatFlow.Grad_Par_a_TurnColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetGrad_Par_a_TurnNull() {
                this[this.tabletblDefaultsSatFlow.Grad_Par_a_TurnColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsGrad_Par_b_TurnNull() {
                return this.IsNull(this.tabletblDefaultsSatFlow.Grad_Par_b_TurnColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetGrad_Par_b_TurnNull() {
                this[this.tabletblDefaultsSatFlow.Grad_Par_b_TurnColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTurn_Radius_Par_aNull() {
                return this.IsNull(this.tabletblDefaultsSatFlow.Turn_Radius_Par_aColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTurn_Radius_Par_aNull() {
                this[this.tabletblDefaultsSatFlow.Turn_Radius_Par_aColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTurn_Radius_Par_bNull() {
                return this.IsNull(this.tabletblDefaultsSatFlow.Turn_Radius_Par_bColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTurn_Radius_Par_bNull() {
                this[this.tabletblDefaultsSatFlow.Turn_Radius_Par_bColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTurn_Radius_Par_cNull() {
                return this.IsNull(this.tabletblDefaultsSatFlow.Turn_Radius_Par_cColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTurn_Radius_Par_cNull() {
                this[this.tabletblDefaultsSatFlow.Turn_Radius_Par_cColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsParking_Fac_Par_aNull() {
                return this.IsNull(this.tabletblDefaultsSatFlow.Parking_Fac_Par_aColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetParking_Fac_Par_aNull() {
                this[this.tabletblDefaultsSatFlow.Parking_Fac_Par_aColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsParking_Fac_Par_bNull() {
                return this.IsNull(this.tabletblDefaultsSatFlow.Parking_Fac_Par_bColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetParking_Fac_Par_bNull() {
                this[this.tabletblDefaultsSatFlow.Parking_Fac_Par_bColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBus_Fac_Par_aNull() {
                return this.IsNull(this.tabletblDefaultsSatFlow.Bus_Fac_Par_aColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBus_Fac_Par_aNull() {
                this[this.tabletblDefaultsSatFlow.Bus_Fac_Par_aColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBus_Fac_Par_bNull() {
                return this.IsNull(this.tabletblDefaultsSatFlow.Bus_Fac_Par_bColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBus_Fac_Par_bNull() {
                this[this.tabletblDefaultsSatFlow.Bus_Fac_Par_bColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPed_Fac_Par_aNull() {
                return this.IsNull(this.tabletblDefaultsSatFlow.Ped_Fac_Par_aColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPed_Fac_Par_aNull() {
                this[this.tabletblDefaultsSatFlow.Ped_Fac_Par_aColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPed_Fac_Par_bNull() {
                return this.IsNull(this.tabletblDefaultsSatFlow.Ped_Fac_Par_bColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPed_Fac_Par_bNull() {
                this[this.tabletblDefaultsSatFlow.Ped_Fac_Par_bColumn] = global::System.Convert.DBNull;
            }
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class tblDefaultsSensitivityRow : global::System.Data.DataRow {
            
            private tblDefaultsSensitivityDataTable tabletblDefaultsSensitivity;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal tblDefaultsSensitivityRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tabletblDefaultsSensitivity = ((tblDefaultsSensitivityDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ID {
                get {
                    return ((int)(this[this.tabletblDefaultsSensitivity.IDColumn]));
                }
                set {
                    this[this.tabletblDefaultsSensitivity.IDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int parentmodel {
                get {
                    try {
                        return ((int)(this[this.tabletblDefaultsSensitivity.parentmodelColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'parentmodel\' in table \'tblDefaultsSensitivity\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsSensitivity.parentmodelColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short Analysis_Parameter {
                get {
                    try {
                        return ((short)(this[this.tabletblDefaultsSensitivity.Analysis_ParameterColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Analysis_Parameter\' in table \'tblDefaultsSensitivity\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsSensitivity.Analysis_ParameterColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Parameter_Name {
                get {
                    try {
                        return ((string)(this[this.tabletblDefaultsSensitivity.Parameter_NameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Parameter_Name\' in table \'tblDefaultsSensitivity\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsSensitivity.Parameter_NameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float Lower_Limit {
                get {
                    try {
                        return ((float)(this[this.tabletblDefaultsSensitivity.Lower_LimitColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Lower_Limit\' in table \'tblDefaultsSensitivity\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsSensitivity.Lower_LimitColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float Upper_Limit {
                get {
                    try {
                        return ((float)(this[this.tabletblDefaultsSensitivity.Upper_LimitColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Upper_Limit\' in table \'tblDefaultsSensitivity\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsSensitivity.Upper_LimitColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float Increment {
                get {
                    try {
                        return ((float)(this[this.tabletblDefaultsSensitivity.IncrementColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Increment\' in table \'tblDefaultsSensitivity\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsSensitivity.IncrementColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public tblModelRow tblModelRow {
                get {
                    return ((tblModelRow)(this.GetParentRow(this.Table.ParentRelations["tblModel_tblDefaultsSensitivity"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["tblModel_tblDefaultsSensitivity"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsparentmodelNull() {
                return this.IsNull(this.tabletblDefaultsSensitivity.parentmodelColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetparentmodelNull() {
                this[this.tabletblDefaultsSensitivity.parentmodelColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAnalysis_ParameterNull() {
                return this.IsNull(this.tabletblDefaultsSensitivity.Analysis_ParameterColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAnalysis_ParameterNull() {
                this[this.tabletblDefaultsSensitivity.Analysis_ParameterColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsParameter_NameNull() {
                return this.IsNull(this.tabletblDefaultsSensitivity.Parameter_NameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetParameter_NameNull() {
                this[this.tabletblDefaultsSensitivity.Parameter_NameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLower_LimitNull() {
                return this.IsNull(this.tabletblDefaultsSensitivity.Lower_LimitColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLower_LimitNull() {
                this[this.tabletblDefaultsSensitivity.Lower_LimitColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUpper_LimitNull() {
                return this.IsNull(this.tabletblDefaultsSensitivity.Upper_LimitColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUpper_LimitNull() {
                this[this.tabletblDefaultsSensitivity.Upper_LimitColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIncrementNull() {
                return this.IsNull(this.tabletblDefaultsSensitivity.IncrementColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIncrementNull() {
                this[this.tabletblDefaultsSensitivity.IncrementColumn] = global::System.Convert.DBNull;
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class tblModelRow : global::System.Data.DataRow {
            
            private tblModelDataTable tabletblModel;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal tblModelRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tabletblModel = ((tblModelDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int modelid {
                get {
                    return ((int)(this[this.tabletblModel.modelidColumn]));
                }
                set {
                    this[this.tabletblModel.modelidColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int basemodel {
                get {
                    try {
                        return ((int)(this[this.tabletblModel.basemodelColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'basemodel\' in table \'tblModel\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblModel.basemodelColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string modelname {
                get {
                    try {
                        return ((string)(this[this.tabletblModel.modelnameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'modelname\' in table \'tblModel\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblModel.modelnameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string description {
                get {
                    try {
                        return ((string)(this[this.tabletblModel.descriptionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'description\' in table \'tblModel\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblModel.descriptionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string modelsignature {
                get {
                    return ((string)(this[this.tabletblModel.modelsignatureColumn]));
                }
                set {
                    this[this.tabletblModel.modelsignatureColumn] = value;
                }
            }
        }
    }
}

#pragma warning restore 1591
