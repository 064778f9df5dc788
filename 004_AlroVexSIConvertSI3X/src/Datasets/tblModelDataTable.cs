namespace AlroVex.SI.Convert.SI3X.Datasets {
    using System;
    using System.Data;
    using System.Xml.Schema;
    using System.Diagnostics;
    
    
    public partial class ModelData : DataSet {
        
        public partial class tblModelDataTable : TypedTableBase<tblModelRow> {
            /// <summary>
            /// The base handling runs first; the handler in am is called only when it is set, and
            /// it receives the row cast to tblModelRow.
            /// </summary>
            [DebuggerNonUserCode()]
            protected override void OnRowChanging(DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.am != null)) {
                    this.am(this, new tblModelRowChangeEvent(((tblModelRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Same pattern as OnRowChanging: the base runs first, then ap is called only when set.
            /// </summary>
            [DebuggerNonUserCode()]
            protected override void OnRowDeleted(DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.ap != null)) {
                    this.ap(this, new tblModelRowChangeEvent(((tblModelRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Same pattern as OnRowChanging: the base runs first, then ao is called only when set.
            /// </summary>
            [DebuggerNonUserCode()]
            protected override void OnRowDeleting(DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.ao != null)) {
                    this.ao(this, new tblModelRowChangeEvent(((tblModelRow)(e.Row)), e.Action));
                }
            }
            
            [DebuggerNonUserCode()]
            public void RemovetblModelRow(tblModelRow row) {
                this.Rows.Remove(row);
            }
            
            /// <summary>
            /// Builds the schema type for this table and adds the ModelData schema to xs only when
            /// xs has no byte-identical copy of it.
            /// </summary>
            [DebuggerNonUserCode()]
            public static XmlSchemaComplexType GetTypedTableSchema(XmlSchemaSet xs) {
                XmlSchemaComplexType type = new XmlSchemaComplexType();
                XmlSchemaSequence sequence = new XmlSchemaSequence();
                ModelData ds = new ModelData();
                XmlSchemaAny any1 = new XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                // Zero or more elements from the XML Schema namespace, followed by one required
                // diffgram element, since MaxOccurs keeps its default of 1.
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                XmlSchemaAny any2 = new XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                XmlSchemaAttribute attribute1 = new XmlSchemaAttribute();
                attribute1.Name = "namespace";
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                XmlSchemaAttribute attribute2 = new XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "tblModelDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                XmlSchema dsSchema = ds.GetSchemaSerializable();
                // A schema for the namespace is already present, so compare serialized forms to
                // tell an exact copy from a different schema.
                if (xs.Contains(dsSchema.TargetNamespace)) {
                    System.IO.MemoryStream s1 = new System.IO.MemoryStream();
                    System.IO.MemoryStream s2 = new System.IO.MemoryStream();
                    try {
                        XmlSchema schema = null;
                        dsSchema.Write(s1);
                        for (System.Collections.IEnumerator schemas = xs.Schemas(dsSchema.TargetNamespace).GetEnumerator(); schemas.MoveNext(); ) {
                            schema = ((XmlSchema)(schemas.Current));
                            // The stream is reused for each candidate, so it is emptied before
                            // each write.
                            s2.SetLength(0);
                            schema.Write(s2);
                            // Different lengths cannot be identical, so the byte loop is skipped.
                            if ((s1.Length == s2.Length)) {
                                s1.Position = 0;
                                s2.Position = 0;
                                for (; ((s1.Position != s1.Length) 
                                            && (s1.ReadByte() == s2.ReadByte())); ) {
                                    ;
                                }
                                // Reaching the end means every byte matched, so the existing copy
                                // is kept and no duplicate is added.
                                if ((s1.Position == s1.Length)) {
                                    return type;
                                }
                            }
                        }
                    }
                    finally {
                        if ((s1 != null)) {
                            s1.Close();
                        }
                        if ((s2 != null)) {
                            s2.Close();
                        }
                    }
                }
                // Also reached when xs holds other schemas for the same namespace that differ from
                // this one.
                xs.Add(dsSchema);
                return type;
            }
        }
    }
}
