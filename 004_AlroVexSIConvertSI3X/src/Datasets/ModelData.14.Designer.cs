   namespace AlroVex.SI.Convert.SI3X.Datasets {
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class ModelData : global::System.Data.DataSet {
        public partial class tblModelRow : global::System.Data.DataRow {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string createdbyname {
                get {
                    try {
                        return ((string)(this[this.tabletblModel.createdbynameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'createdbyname\' in table \'tblModel\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblModel.createdbynameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string createdbycompany {
                get {
                    try {
                        return ((string)(this[this.tabletblModel.createdbycompanyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'createdbycompany\' in table \'tblModel\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblModel.createdbycompanyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime createdbydate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tabletblModel.createdbydateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'createdbydate\' in table \'tblModel\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblModel.createdbydateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string lastmodifiedbyname {
                get {
                    try {
                        return ((string)(this[this.tabletblModel.lastmodifiedbynameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'lastmodifiedbyname\' in table \'tblModel\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblModel.lastmodifiedbynameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string lastmodifiedbycompany {
                get {
                    try {
                        return ((string)(this[this.tabletblModel.lastmodifiedbycompanyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'lastmodifiedbycompany\' in table \'tblModel\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblModel.lastmodifiedbycompanyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime lastmodifieddate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tabletblModel.lastmodifieddateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'lastmodifieddate\' in table \'tblModel\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblModel.lastmodifieddateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool driveonleft {
                get {
                    try {
                        return ((bool)(this[this.tabletblModel.driveonleftColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'driveonleft\' in table \'tblModel\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblModel.driveonleftColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool hcmversion {
                get {
                    try {
                        return ((bool)(this[this.tabletblModel.hcmversionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'hcmversion\' in table \'tblModel\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblModel.hcmversionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool nzrule {
                get {
                    try {
                        return ((bool)(this[this.tabletblModel.nzruleColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'nzrule\' in table \'tblModel\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblModel.nzruleColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short units {
                get {
                    try {
                        return ((short)(this[this.tabletblModel.unitsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'units\' in table \'tblModel\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblModel.unitsColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool usermodel {
                get {
                    try {
                        return ((bool)(this[this.tabletblModel.usermodelColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'usermodel\' in table \'tblModel\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblModel.usermodelColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsbasemodelNull() {
                return this.IsNull(this.tabletblModel.basemodelColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetbasemodelNull() {
                this[this.tabletblModel.basemodelColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsmodelnameNull() {
                return this.IsNull(this.tabletblModel.modelnameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetmodelnameNull() {
                this[this.tabletblModel.modelnameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsdescriptionNull() {
                return this.IsNull(this.tabletblModel.descriptionColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetdescriptionNull() {
                this[this.tabletblModel.descriptionColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscreatedbynameNull() {
                return this.IsNull(this.tabletblModel.createdbynameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcreatedbynameNull() {
                this[this.tabletblModel.createdbynameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscreatedbycompanyNull() {
                return this.IsNull(this.tabletblModel.createdbycompanyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcreatedbycompanyNull() {
                this[this.tabletblModel.createdbycompanyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscreatedbydateNull() {
                return this.IsNull(this.tabletblModel.createdbydateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcreatedbydateNull() {
                this[this.tabletblModel.createdbydateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IslastmodifiedbynameNull() {
                return this.IsNull(this.tabletblModel.lastmodifiedbynameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetlastmodifiedbynameNull() {
                this[this.tabletblModel.lastmodifiedbynameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IslastmodifiedbycompanyNull() {
                return this.IsNull(this.tabletblModel.lastmodifiedbycompanyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetlastmodifiedbycompanyNull() {
                this[this.tabletblModel.lastmodifiedbycompanyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IslastmodifieddateNull() {
                return this.IsNull(this.tabletblModel.lastmodifieddateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetlastmodifieddateNull() {
                this[this.tabletblModel.lastmodifieddateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsdriveonleftNull() {
                return this.IsNull(this.tabletblModel.driveonleftColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetdriveonleftNull() {
                this[this.tabletblModel.driveonleftColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IshcmversionNull() {
                return this.IsNull(this.tabletblModel.hcmversionColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SethcmversionNull() {
                this[this.tabletblModel.hcmversionColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsnzruleNull() {
                return this.IsNull(this.tabletblModel.nzruleColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetnzruleNull() {
                this[this.tabletblModel.nzruleColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsunitsNull() {
                return this.IsNull(this.tabletblModel.unitsColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetunitsNull() {
                this[this.tabletblModel.unitsColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsusermodelNull() {
                return this.IsNull(this.tabletblModel.usermodelColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetusermodelNull() {
                this[this.tabletblModel.usermodelColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public tblDefaultsFuelCostEmissionsRow[] GettblDefaultsFuelCostEmissionsRows() {
                if ((this.Table.ChildRelations["tblModel_tblDefaultsFuelCostEmissions"] == null)) {
                    return new tblDefaultsFuelCostEmissionsRow[0];
                }
                else {
                    return ((tblDefaultsFuelCostEmissionsRow[])(base.GetChildRows(this.Table.ChildRelations["tblModel_tblDefaultsFuelCostEmissions"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public tblModelParamsAccDecRow[] GettblModelParamsAccDecRows() {
                if ((this.Table.ChildRelations["tblModel_tblModelParamsAccDec"] == null)) {
                    return new tblModelParamsAccDecRow[0];
                }
                else {
                    return ((tblModelParamsAccDecRow[])(base.GetChildRows(this.Table.ChildRelations["tblModel_tblModelParamsAccDec"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public tblDefaultsSensitivityRow[] GettblDefaultsSensitivityRows() {
                if ((this.Table.ChildRelations["tblModel_tblDefaultsSensitivity"] == null)) {
                    return new tblDefaultsSensitivityRow[0];
                }
                else {
                    return ((tblDefaultsSensitivityRow[])(base.GetChildRows(this.Table.ChildRelations["tblModel_tblDefaultsSensitivity"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public tblDefaultsSatFlowRow[] GettblDefaultsSatFlowRows() {
                if ((this.Table.ChildRelations["tblModel_tblDefaultsSatFlow"] == null)) {
                    return new tblDefaultsSatFlowRow[0];
                }
                else {
                    return ((tblDefaultsSatFlowRow[])(base.GetChildRows(this.Table.ChildRelations["tblModel_tblDefaultsSatFlow"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public tblDefaultsOtherRow[] GettblDefaultsOtherRows() {
                if ((this.Table.ChildRelations["tblModel_tblDefaultsOther"] == null)) {
                    return new tblDefaultsOtherRow[0];
                }
                else {
                    return ((tblDefaultsOtherRow[])(base.GetChildRows(this.Table.ChildRelations["tblModel_tblDefaultsOther"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public tblDefaultsNonIntTypeSpecificRow[] GettblDefaultsNonIntTypeSpecificRows() {
                if ((this.Table.ChildRelations["tblModel_tblDefaultsNonIntTypeSpecific"] == null)) {
                    return new tblDefaultsNonIntTypeSpecificRow[0];
                }
                else {
                    return ((tblDefaultsNonIntTypeSpecificRow[])(base.GetChildRows(this.Table.ChildRelations["tblModel_tblDefaultsNonIntTypeSpecific"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public tblDefaultsIntersectionTypeSpecificRow[] GettblDefaultsIntersectionTypeSpecificRows() {
                if ((this.Table.ChildRelations["tblModel_tblDefaultsIntersectionTypeSpecific"] == null)) {
                    return new tblDefaultsIntersectionTypeSpecificRow[0];
                }
                else {
                    return ((tblDefaultsIntersectionTypeSpecificRow[])(base.GetChildRows(this.Table.ChildRelations["tblModel_tblDefaultsIntersectionTypeSpecific"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public tblDefaultApproachSetupRow[] GettblDefaultApproachSetupRows() {
                if ((this.Table.ChildRelations["tblModel_tblDefaultApproachSetup"] == null)) {
                    return new tblDefaultApproachSetupRow[0];
                }
                else {
                    return ((tblDefaultApproachSetupRow[])(base.GetChildRows(this.Table.ChildRelations["tblModel_tblDefaultApproachSetup"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public tblDefaultsMeteredApproachRow[] GettblDefaultsMeteredApproachRows() {
                if ((this.Table.ChildRelations["tblModel_tblDefaultsMeteredApproach"] == null)) {
                    return new tblDefaultsMeteredApproachRow[0];
                }
                else {
                    return ((tblDefaultsMeteredApproachRow[])(base.GetChildRows(this.Table.ChildRelations["tblModel_tblDefaultsMeteredApproach"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public tblDefaultsControllingApproachRow[] GettblDefaultsControllingApproachRows() {
                if ((this.Table.ChildRelations["tblModel_tblDefaultsControllingApproach"] == null)) {
                    return new tblDefaultsControllingApproachRow[0];
                }
                else {
                    return ((tblDefaultsControllingApproachRow[])(base.GetChildRows(this.Table.ChildRelations["tblModel_tblDefaultsControllingApproach"])));
                }
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class tblModelParamsAccDecRow : global::System.Data.DataRow {
            
            private tblModelParamsAccDecDataTable tabletblModelParamsAccDec;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal tblModelParamsAccDecRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tabletblModelParamsAccDec = ((tblModelParamsAccDecDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ID {
                get {
                    return ((int)(this[this.tabletblModelParamsAccDec.IDColumn]));
                }
                set {
                    this[this.tabletblModelParamsAccDec.IDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int parentmodel {
                get {
                    try {
                        return ((int)(this[this.tabletblModelParamsAccDec.parentmodelColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'parentmodel\' in table \'tblModelParamsAccDec\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblModelParamsAccDec.parentmodelColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int distancerate {
                get {
                    try {
                        return ((int)(this[this.tabletblModelParamsAccDec.distancerateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'distancerate\' in table \'tblModelParamsAccDec\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblModelParamsAccDec.distancerateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int acceldecel {
                get {
                    try {
                        return ((int)(this[this.tabletblModelParamsAccDec.acceldecelColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'acceldecel\' in table \'tblModelParamsAccDec\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblModelParamsAccDec.acceldecelColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int vehclass {
                get {
                    try {
                        return ((int)(this[this.tabletblModelParamsAccDec.vehclassColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'vehclass\' in table \'tblModelParamsAccDec\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblModelParamsAccDec.vehclassColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int parameter {
                get {
                    try {
                        return ((int)(this[this.tabletblModelParamsAccDec.parameterColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'parameter\' in table \'tblModelParamsAccDec\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblModelParamsAccDec.parameterColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float paramvalue {
                get {
                    try {
                        return ((float)(this[this.tabletblModelParamsAccDec.paramvalueColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'paramvalue\' in table \'tblModelParamsAccDec\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblModelParamsAccDec.paramvalueColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public tblModelRow tblModelRow {
                get {
                    return ((tblModelRow)(this.GetParentRow(this.Table.ParentRelations["tblModel_tblModelParamsAccDec"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["tblModel_tblModelParamsAccDec"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsparentmodelNull() {
                return this.IsNull(this.tabletblModelParamsAccDec.parentmodelColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetparentmodelNull() {
                this[this.tabletblModelParamsAccDec.parentmodelColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsdistancerateNull() {
                return this.IsNull(this.tabletblModelParamsAccDec.distancerateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetdistancerateNull() {
                this[this.tabletblModelParamsAccDec.distancerateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsacceldecelNull() {
                return this.IsNull(this.tabletblModelParamsAccDec.acceldecelColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetacceldecelNull() {
                this[this.tabletblModelParamsAccDec.acceldecelColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsvehclassNull() {
                return this.IsNull(this.tabletblModelParamsAccDec.vehclassColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetvehclassNull() {
                this[this.tabletblModelParamsAccDec.vehclassColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsparameterNull() {
                return this.IsNull(this.tabletblModelParamsAccDec.parameterColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetparameterNull() {
                this[this.tabletblModelParamsAccDec.parameterColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsparamvalueNull() {
                return this.IsNull(this.tabletblModelParamsAccDec.paramvalueColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetparamvalueNull() {
                this[this.tabletblModelParamsAccDec.paramvalueColumn] = global::System.Convert.DBNull;
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class tblInfoRow : global::System.Data.DataRow {
            
            private tblInfoDataTable tabletblInfo;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal tblInfoRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tabletblInfo = ((tblInfoDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string modelversion {
                get {
                    try {
                        return ((string)(this[this.tabletblInfo.modelversionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'modelversion\' in table \'tblInfo\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblInfo.modelversionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsmodelversionNull() {
                return this.IsNull(this.tabletblInfo.modelversionColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetmodelversionNull() {
                this[this.tabletblInfo.modelversionColumn] = global::System.Convert.DBNull;
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class tblDefaultsMeteredApproachRow : global::System.Data.DataRow {
            
            private tblDefaultsMeteredApproachDataTable tabletblDefaultsMeteredApproach;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal tblDefaultsMeteredApproachRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tabletblDefaultsMeteredApproach = ((tblDefaultsMeteredApproachDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int parentmodel {
                get {
                    return ((int)(this[this.tabletblDefaultsMeteredApproach.parentmodelColumn]));
                }
                set {
                    this[this.tabletblDefaultsMeteredApproach.parentmodelColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double signalstoplinesetbackdistance {
                get {
                    return ((double)(this[this.tabletblDefaultsMeteredApproach.signalstoplinesetbackdistanceColumn]));
                }
                set {
                    this[this.tabletblDefaultsMeteredApproach.signalstoplinesetbackdistanceColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double detectorsetbackdistance {
                get {
                    return ((double)(this[this.tabletblDefaultsMeteredApproach.detectorsetbackdistanceColumn]));
                }
                set {
                    this[this.tabletblDefaultsMeteredApproach.detectorsetbackdistanceColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double effectivedetectionzonelength {
                get {
                    return ((double)(this[this.tabletblDefaultsMeteredApproach.effectivedetectionzonelengthColumn]));
                }
                set {
                    this[this.tabletblDefaultsMeteredApproach.effectivedetectionzonelengthColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double minimumblanktime {
                get {
                    return ((double)(this[this.tabletblDefaultsMeteredApproach.minimumblanktimeColumn]));
                }
                set {
                    this[this.tabletblDefaultsMeteredApproach.minimumblanktimeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double maximumblankextensiontime {
                get {
                    return ((double)(this[this.tabletblDefaultsMeteredApproach.maximumblankextensiontimeColumn]));
                }
                set {
                    this[this.tabletblDefaultsMeteredApproach.maximumblankextensiontimeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double blanksignalgap {
                get {
                    return ((double)(this[this.tabletblDefaultsMeteredApproach.blanksignalgapColumn]));
                }
                set {
                    this[this.tabletblDefaultsMeteredApproach.blanksignalgapColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double yellowtime {
                get {
                    return ((double)(this[this.tabletblDefaultsMeteredApproach.yellowtimeColumn]));
                }
                set {
                    this[this.tabletblDefaultsMeteredApproach.yellowtimeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double allredtime {
                get {
                    return ((double)(this[this.tabletblDefaultsMeteredApproach.allredtimeColumn]));
                }
                set {
                    this[this.tabletblDefaultsMeteredApproach.allredtimeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool detectorused {
                get {
                    return ((bool)(this[this.tabletblDefaultsMeteredApproach.detectorusedColumn]));
                }
                set {
                    this[this.tabletblDefaultsMeteredApproach.detectorusedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public tblModelRow tblModelRow {
                get {
                    return ((tblModelRow)(this.GetParentRow(this.Table.ParentRelations["tblModel_tblDefaultsMeteredApproach"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["tblModel_tblDefaultsMeteredApproach"]);
                }
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class tblDefaultsControllingApproachRow : global::System.Data.DataRow {
            
            private tblDefaultsControllingApproachDataTable tabletblDefaultsControllingApproach;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal tblDefaultsControllingApproachRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tabletblDefaultsControllingApproach = ((tblDefaultsControllingApproachDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int parentmodel {
                get {
                    return ((int)(this[this.tabletblDefaultsControllingApproach.parentmodelColumn]));
                }
                set {
                    this[this.tabletblDefaultsControllingApproach.parentmodelColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double queuedetectorsetbackdistance {
                get {
                    return ((double)(this[this.tabletblDefaultsControllingApproach.queuedetectorsetbackdistanceColumn]));
                }
                set {
                    this[this.tabletblDefaultsControllingApproach.queuedetectorsetbackdistanceColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double queuedetectoreffectivedetectionzonelength {
                get {
                    return ((double)(this[this.tabletblDefaultsControllingApproach.queuedetectoreffectivedetectionzonelengthColumn]));
                }
                set {
                    this[this.tabletblDefaultsControllingApproach.queuedetectoreffectivedetectionzonelengthColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double minimumredtime {
                get {
                    return ((double)(this[this.tabletblDefaultsControllingApproach.minimumredtimeColumn]));
                }
                set {
                    this[this.tabletblDefaultsControllingApproach.minimumredtimeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double maximumredextensiontime {
                get {
                    return ((double)(this[this.tabletblDefaultsControllingApproach.maximumredextensiontimeColumn]));
                }
                set {
                    this[this.tabletblDefaultsControllingApproach.maximumredextensiontimeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double queuedetectorgap {
                get {
                    return ((double)(this[this.tabletblDefaultsControllingApproach.queuedetectorgapColumn]));
                }
                set {
                    this[this.tabletblDefaultsControllingApproach.queuedetectorgapColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double queuedetectoroccupancy {
                get {
                    return ((double)(this[this.tabletblDefaultsControllingApproach.queuedetectoroccupancyColumn]));
                }
                set {
                    this[this.tabletblDefaultsControllingApproach.queuedetectoroccupancyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double yellowtime {
                get {
                    return ((double)(this[this.tabletblDefaultsControllingApproach.yellowtimeColumn]));
                }
                set {
                    this[this.tabletblDefaultsControllingApproach.yellowtimeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double allredtime {
                get {
                    return ((double)(this[this.tabletblDefaultsControllingApproach.allredtimeColumn]));
                }
                set {
                    this[this.tabletblDefaultsControllingApproach.allredtimeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public tblModelRow tblModelRow {
                get {
                    return ((tblModelRow)(this.GetParentRow(this.Table.ParentRelations["tblModel_tblDefaultsControllingApproach"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["tblModel_tblDefaultsControllingApproach"]);
                }
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class tblDefaultsFuelCostEmissionsRow : global::System.Data.DataRow {
            
            private tblDefaultsFuelCostEmissionsDataTable tabletblDefaultsFuelCostEmissions;
        }
    }
}

#pragma warning restore 1591
