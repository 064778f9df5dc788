namespace AlroVex.SI.Convert.SI3X.Datasets {
    
    
    public partial class ModelData : global::System.Data.DataSet {
        public partial class tblDefaultsOtherRow : global::System.Data.DataRow {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float Min_Crit_Gap_Multi {
                get {
                    try {
                        return ((float)(this[this.tabletblDefaultsOther.Min_Crit_Gap_MultiColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Min_Crit_Gap_Multi\' in table \'tblDefaultsOther\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsOther.Min_Crit_Gap_MultiColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float Min_Foll_Hdwy {
                get {
                    try {
                        return ((float)(this[this.tabletblDefaultsOther.Min_Foll_HdwyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Min_Foll_Hdwy\' in table \'tblDefaultsOther\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsOther.Min_Foll_HdwyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float Min_Alpha_Beta_Ratio {
                get {
                    try {
                        return ((float)(this[this.tabletblDefaultsOther.Min_Alpha_Beta_RatioColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Min_Alpha_Beta_Ratio\' in table \'tblDefaultsOther\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsOther.Min_Alpha_Beta_RatioColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float Max_Crit_Gap_Sig_Rou {
                get {
                    try {
                        return ((float)(this[this.tabletblDefaultsOther.Max_Crit_Gap_Sig_RouColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Max_Crit_Gap_Sig_Rou\' in table \'tblDefaultsOther\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsOther.Max_Crit_Gap_Sig_RouColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float Max_Crit_Gap_Sign {
                get {
                    try {
                        return ((float)(this[this.tabletblDefaultsOther.Max_Crit_Gap_SignColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Max_Crit_Gap_Sign\' in table \'tblDefaultsOther\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsOther.Max_Crit_Gap_SignColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float Max_Foll_Hdwy_Sig_Rou {
                get {
                    try {
                        return ((float)(this[this.tabletblDefaultsOther.Max_Foll_Hdwy_Sig_RouColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Max_Foll_Hdwy_Sig_Rou\' in table \'tblDefaultsOther\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsOther.Max_Foll_Hdwy_Sig_RouColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float Max_Foll_Hdwy_Sign {
                get {
                    try {
                        return ((float)(this[this.tabletblDefaultsOther.Max_Foll_Hdwy_SignColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Max_Foll_Hdwy_Sign\' in table \'tblDefaultsOther\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsOther.Max_Foll_Hdwy_SignColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float Max_Alpha_Beta_Ratio {
                get {
                    try {
                        return ((float)(this[this.tabletblDefaultsOther.Max_Alpha_Beta_RatioColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Max_Alpha_Beta_Ratio\' in table \'tblDefaultsOther\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsOther.Max_Alpha_Beta_RatioColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float Acc_Rate_Factor_LV {
                get {
                    try {
                        return ((float)(this[this.tabletblDefaultsOther.Acc_Rate_Factor_LVColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Acc_Rate_Factor_LV\' in table \'tblDefaultsOther\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsOther.Acc_Rate_Factor_LVColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float Acc_Rate_Factor_HV {
                get {
                    try {
                        return ((float)(this[this.tabletblDefaultsOther.Acc_Rate_Factor_HVColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Acc_Rate_Factor_HV\' in table \'tblDefaultsOther\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsOther.Acc_Rate_Factor_HVColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float Dec_Rate_Factor_LV {
                get {
                    try {
                        return ((float)(this[this.tabletblDefaultsOther.Dec_Rate_Factor_LVColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Dec_Rate_Factor_LV\' in table \'tblDefaultsOther\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsOther.Dec_Rate_Factor_LVColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float Dec_Rate_Factor_HV {
                get {
                    try {
                        return ((float)(this[this.tabletblDefaultsOther.Dec_Rate_Factor_HVColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Dec_Rate_Factor_HV\' in table \'tblDefaultsOther\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsOther.Dec_Rate_Factor_HVColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public tblModelRow tblModelRow {
                get {
                    return ((tblModelRow)(this.GetParentRow(this.Table.ParentRelations["tblModel_tblDefaultsOther"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["tblModel_tblDefaultsOther"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsparentmodelNull() {
                return this.IsNull(this.tabletblDefaultsOther.parentmodelColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetparentmodelNull() {
                this[this.tabletblDefaultsOther.parentmodelColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPed_Walk_TimeNull() {
                return this.IsNull(this.tabletblDefaultsOther.Ped_Walk_TimeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPed_Walk_TimeNull() {
                this[this.tabletblDefaultsOther.Ped_Walk_TimeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPed_Clear_OvrNull() {
                return this.IsNull(this.tabletblDefaultsOther.Ped_Clear_OvrColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPed_Clear_OvrNull() {
                this[this.tabletblDefaultsOther.Ped_Clear_OvrColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMin_Clear_TimeNull() {
                return this.IsNull(this.tabletblDefaultsOther.Min_Clear_TimeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMin_Clear_TimeNull() {
                this[this.tabletblDefaultsOther.Min_Clear_TimeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDown_SL_Min_LenNull() {
                return this.IsNull(this.tabletblDefaultsOther.Down_SL_Min_LenColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDown_SL_Min_LenNull() {
                this[this.tabletblDefaultsOther.Down_SL_Min_LenColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDown_SL_Full_UtilNull() {
                return this.IsNull(this.tabletblDefaultsOther.Down_SL_Full_UtilColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDown_SL_Full_UtilNull() {
                this[this.tabletblDefaultsOther.Down_SL_Full_UtilColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDown_SL_Mod_ParNull() {
                return this.IsNull(this.tabletblDefaultsOther.Down_SL_Mod_ParColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDown_SL_Mod_ParNull() {
                this[this.tabletblDefaultsOther.Down_SL_Mod_ParColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDown_SL_Rho_MinNull() {
                return this.IsNull(this.tabletblDefaultsOther.Down_SL_Rho_MinColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDown_SL_Rho_MinNull() {
                this[this.tabletblDefaultsOther.Down_SL_Rho_MinColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMin_Crit_Gap_SingleNull() {
                return this.IsNull(this.tabletblDefaultsOther.Min_Crit_Gap_SingleColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMin_Crit_Gap_SingleNull() {
                this[this.tabletblDefaultsOther.Min_Crit_Gap_SingleColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMin_Crit_Gap_MultiNull() {
                return this.IsNull(this.tabletblDefaultsOther.Min_Crit_Gap_MultiColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMin_Crit_Gap_MultiNull() {
                this[this.tabletblDefaultsOther.Min_Crit_Gap_MultiColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMin_Foll_HdwyNull() {
                return this.IsNull(this.tabletblDefaultsOther.Min_Foll_HdwyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMin_Foll_HdwyNull() {
                this[this.tabletblDefaultsOther.Min_Foll_HdwyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMin_Alpha_Beta_RatioNull() {
                return this.IsNull(this.tabletblDefaultsOther.Min_Alpha_Beta_RatioColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMin_Alpha_Beta_RatioNull() {
                this[this.tabletblDefaultsOther.Min_Alpha_Beta_RatioColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMax_Crit_Gap_Sig_RouNull() {
                return this.IsNull(this.tabletblDefaultsOther.Max_Crit_Gap_Sig_RouColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMax_Crit_Gap_Sig_RouNull() {
                this[this.tabletblDefaultsOther.Max_Crit_Gap_Sig_RouColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMax_Crit_Gap_SignNull() {
                return this.IsNull(this.tabletblDefaultsOther.Max_Crit_Gap_SignColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMax_Crit_Gap_SignNull() {
                this[this.tabletblDefaultsOther.Max_Crit_Gap_SignColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMax_Foll_Hdwy_Sig_RouNull() {
                return this.IsNull(this.tabletblDefaultsOther.Max_Foll_Hdwy_Sig_RouColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMax_Foll_Hdwy_Sig_RouNull() {
                this[this.tabletblDefaultsOther.Max_Foll_Hdwy_Sig_RouColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMax_Foll_Hdwy_SignNull() {
                return this.IsNull(this.tabletblDefaultsOther.Max_Foll_Hdwy_SignColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMax_Foll_Hdwy_SignNull() {
                this[this.tabletblDefaultsOther.Max_Foll_Hdwy_SignColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMax_Alpha_Beta_RatioNull() {
                return this.IsNull(this.tabletblDefaultsOther.Max_Alpha_Beta_RatioColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMax_Alpha_Beta_RatioNull() {
                this[this.tabletblDefaultsOther.Max_Alpha_Beta_RatioColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAcc_Rate_Factor_LVNull() {
                return this.IsNull(this.tabletblDefaultsOther.Acc_Rate_Factor_LVColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAcc_Rate_Factor_LVNull() {
                this[this.tabletblDefaultsOther.Acc_Rate_Factor_LVColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAcc_Rate_Factor_HVNull() {
                return this.IsNull(this.tabletblDefaultsOther.Acc_Rate_Factor_HVColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAcc_Rate_Factor_HVNull() {
                this[this.tabletblDefaultsOther.Acc_Rate_Factor_HVColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDec_Rate_Factor_LVNull() {
                return this.IsNull(this.tabletblDefaultsOther.Dec_Rate_Factor_LVColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDec_Rate_Factor_LVNull() {
                this[this.tabletblDefaultsOther.Dec_Rate_Factor_LVColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDec_Rate_Factor_HVNull() {
                return this.IsNull(this.tabletblDefaultsOther.Dec_Rate_Factor_HVColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDec_Rate_Factor_HVNull() {
                this[this.tabletblDefaultsOther.Dec_Rate_Factor_HVColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class tblDefaultsSatFlowRow : global::System.Data.DataRow {
            
            private tblDefaultsSatFlowDataTable tabletblDefaultsSatFlow;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal tblDefaultsSatFlowRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tabletblDefaultsSatFlow = ((tblDefaultsSatFlowDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ID {
                get {
                    return ((int)(this[this.tabletblDefaultsSatFlow.IDColumn]));
                }
                set {
                    this[this.tabletblDefaultsSatFlow.IDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int parentmodel {
                get {
                    try {
                        return ((int)(this[this.tabletblDefaultsSatFlow.parentmodelColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'parentmodel\' in table \'tblDefaultsSatFlow\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsSatFlow.parentmodelColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Basic_Satf_1 {
                get {
                    try {
                        return ((int)(this[this.tabletblDefaultsSatFlow.Basic_Satf_1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Basic_Satf_1\' in table \'tblDefaultsSatFlow\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsSatFlow.Basic_Satf_1Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Basic_Satf_2 {
                get {
                    try {
                        return ((int)(this[this.tabletblDefaultsSatFlow.Basic_Satf_2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Basic_Satf_2\' in table \'tblDefaultsSatFlow\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsSatFlow.Basic_Satf_2Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Basic_Satf_3 {
                get {
                    try {
                        return ((int)(this[this.tabletblDefaultsSatFlow.Basic_Satf_3Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Basic_Satf_3\' in table \'tblDefaultsSatFlow\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsSatFlow.Basic_Satf_3Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Basic_Satf_4 {
                get {
                    try {
                        return ((int)(this[this.tabletblDefaultsSatFlow.Basic_Satf_4Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Basic_Satf_4\' in table \'tblDefaultsSatFlow\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsSatFlow.Basic_Satf_4Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Basic_Satf_5 {
                get {
                    try {
                        return ((int)(this[this.tabletblDefaultsSatFlow.Basic_Satf_5Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Basic_Satf_5\' in table \'tblDefaultsSatFlow\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsSatFlow.Basic_Satf_5Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float TC_Equiv_L {
                get {
                    try {
                        return ((float)(this[this.tabletblDefaultsSatFlow.TC_Equiv_LColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TC_Equiv_L\' in table \'tblDefaultsSatFlow\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsSatFlow.TC_Equiv_LColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float TC_Equiv_R {
                get {
                    try {
                        return ((float)(this[this.tabletblDefaultsSatFlow.TC_Equiv_RColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TC_Equiv_R\' in table \'tblDefaultsSatFlow\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsSatFlow.TC_Equiv_RColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float Exc_Hdwy_Restr {
                get {
                    try {
                        return ((float)(this[this.tabletblDefaultsSatFlow.Exc_Hdwy_RestrColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Exc_Hdwy_Restr\' in table \'tblDefaultsSatFlow\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsSatFlow.Exc_Hdwy_RestrColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float Exc_Hdwy_Hvy_T {
                get {
                    try {
                        return ((float)(this[this.tabletblDefaultsSatFlow.Exc_Hdwy_Hvy_TColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Exc_Hdwy_Hvy_T\' in table \'tblDefaultsSatFlow\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsSatFlow.Exc_Hdwy_Hvy_TColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float Exc_Hdwy_Hvy_LNor {
                get {
                    try {
                        return ((float)(this[this.tabletblDefaultsSatFlow.Exc_Hdwy_Hvy_LNorColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Exc_Hdwy_Hvy_LNor\' in table \'tblDefaultsSatFlow\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsSatFlow.Exc_Hdwy_Hvy_LNorColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float Exc_Hdwy_Hvy_LRes {
                get {
                    try {
                        return ((float)(this[this.tabletblDefaultsSatFlow.Exc_Hdwy_Hvy_LResColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Exc_Hdwy_Hvy_LRes\' in table \'tblDefaultsSatFlow\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsSatFlow.Exc_Hdwy_Hvy_LResColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float Exc_Hdwy_Hvy_RNor {
                get {
                    try {
                        return ((float)(this[this.tabletblDefaultsSatFlow.Exc_Hdwy_Hvy_RNorColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Exc_Hdwy_Hvy_RNor\' in table \'tblDefaultsSatFlow\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsSatFlow.Exc_Hdwy_Hvy_RNorColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float Exc_Hdwy_Hvy_RRes {
                get {
                    try {
                        return ((float)(this[this.tabletblDefaultsSatFlow.Exc_Hdwy_Hvy_RResColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Exc_Hdwy_Hvy_RRes\' in table \'tblDefaultsSatFlow\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsSatFlow.Exc_Hdwy_Hvy_RResColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float Exc_Hdwy_Hvy_Max {
                get {
                    try {
                        return ((float)(this[this.tabletblDefaultsSatFlow.Exc_Hdwy_Hvy_MaxColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Exc_Hdwy_Hvy_Max\' in table \'tblDefaultsSatFlow\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsSatFlow.Exc_Hdwy_Hvy_MaxColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float Lan_Wid_Par_a_Thru {
                get {
                    try {
                        return ((float)(this[this.tabletblDefaultsSatFlow.Lan_Wid_Par_a_ThruColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Lan_Wid_Par_a_Thru\' in table \'tblDefaultsSatFlow\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsSatFlow.Lan_Wid_Par_a_ThruColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float Lan_Wid_Par_b_Thru {
                get {
                    try {
                        return ((float)(this[this.tabletblDefaultsSatFlow.Lan_Wid_Par_b_ThruColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Lan_Wid_Par_b_Thru\' in table \'tblDefaultsSatFlow\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsSatFlow.Lan_Wid_Par_b_ThruColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float Lan_Wid_Par_c_Thru {
                get {
                    try {
                        return ((float)(this[this.tabletblDefaultsSatFlow.Lan_Wid_Par_c_ThruColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Lan_Wid_Par_c_Thru\' in table \'tblDefaultsSatFlow\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsSatFlow.Lan_Wid_Par_c_ThruColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float Lan_Wid_Par_d_Thru {
                get {
                    try {
                        return ((float)(this[this.tabletblDefaultsSatFlow.Lan_Wid_Par_d_ThruColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Lan_Wid_Par_d_Thru\' in table \'tblDefaultsSatFlow\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsSatFlow.Lan_Wid_Par_d_ThruColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float Lan_Wid_Par_e_Thru {
                get {
                    try {
                        return ((float)(this[this.tabletblDefaultsSatFlow.Lan_Wid_Par_e_ThruColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Lan_Wid_Par_e_Thru\' in table \'tblDefaultsSatFlow\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsSatFlow.Lan_Wid_Par_e_ThruColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float Lan_Wid_Par_f_Thru {
                get {
                    try {
                        return ((float)(this[this.tabletblDefaultsSatFlow.Lan_Wid_Par_f_ThruColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Lan_Wid_Par_f_Thru\' in table \'tblDefaultsSatFlow\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsSatFlow.Lan_Wid_Par_f_ThruColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float Grad_Par_a_Thru {
                get {
                    try {
                        return ((float)(this[this.tabletblDefaultsSatFlow.Grad_Par_a_ThruColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Grad_Par_a_Thru\' in table \'tblDefaultsSatFlow\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsSatFlow.Grad_Par_a_ThruColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float Grad_Par_b_Thru {
                get {
                    try {
                        return ((float)(this[this.tabletblDefaultsSatFlow.Grad_Par_b_ThruColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Grad_Par_b_Thru\' in table \'tblDefaultsSatFlow\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsSatFlow.Grad_Par_b_ThruColumn] = value;
                }
            }
        }
    }
}
#pragma warning restore 1591
