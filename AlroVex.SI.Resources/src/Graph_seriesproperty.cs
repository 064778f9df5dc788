/*
 * A LINQ to SQL entity for the graph_seriesproperty table, which can also be serialized as a data
 * contract. Every property setter follows the same sequence: it compares the new value with the
 * stored one, calls the partial Changing hook, raises PropertyChanging, stores the value, raises
 * PropertyChanged with the property name, and then calls the partial Changed hook. Both the
 * constructor and the deserialization callback run Initialize, so the OnCreated hook fires either
 * way. Missing-XML-comment warning 1591 is turned off for the whole file and restored at its end.
 */
#pragma warning disable 1591

namespace AlroVex.SI.Resources {
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="graph_seriesproperty")]
	[global::System.Runtime.Serialization.DataContractAttribute()]
	public partial class Graph_seriesproperty : INotifyPropertyChanging, INotifyPropertyChanged {

		/// <summary>
		/// This single instance has an empty property name and is reused for every PropertyChanging
		/// event, so handlers are not told which property is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		private int _Graph_seriesproperty_id;

		private string _Datafieldname;

		private string _Nameresource;

		private bool _Visible;

		private int _Order;

		private string _Resource_yaxisheader;

		private string _Resource_brush;

		public Graph_seriesproperty() {
			this.Initialize();
		}

		[global::System.Runtime.Serialization.DataMemberAttribute(Order=1)]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="graph_seriesproperty_id", Storage="_Graph_seriesproperty_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int Graph_seriesproperty_id {
			get {
				return this._Graph_seriesproperty_id;
			}
			set {
				// When the value is equal, the setter does nothing: no hooks run and no events
				// fire. For the string properties, != compares contents, so assigning an equal
				// string is also skipped.
				if ((this._Graph_seriesproperty_id != value)) {
					this.OnGraph_seriesproperty_idChanging(value);
					// PropertyChanging is raised before the field is overwritten, so listeners
					// such as a DataContext change tracker still see the old value.
					this.SendPropertyChanging();
					this._Graph_seriesproperty_id = value;
					this.SendPropertyChanged("Graph_seriesproperty_id");
					this.OnGraph_seriesproperty_idChanged();
				}
			}
		}

		/// <summary>
		/// The column is nullable NVarChar(100). The setter does not check length, so a longer
		/// string is accepted here and only the database limit applies.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="datafieldname", Storage="_Datafieldname", DbType="NVarChar(100)")]
		[global::System.Runtime.Serialization.DataMemberAttribute(Order=2)]
		public string Datafieldname {
			get {
				return this._Datafieldname;
			}
			set {
				if ((this._Datafieldname != value)) {
					this.OnDatafieldnameChanging(value);
					this.SendPropertyChanging();
					this._Datafieldname = value;
					this.SendPropertyChanged("Datafieldname");
					this.OnDatafieldnameChanged();
				}
			}
		}

		[global::System.Runtime.Serialization.DataMemberAttribute(Order=3)]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="nameresource", Storage="_Nameresource", DbType="NVarChar(100)")]
		public string Nameresource {
			get {
				return this._Nameresource;
			}
			set {
				if ((this._Nameresource != value)) {
					this.OnNameresourceChanging(value);
					this.SendPropertyChanging();
					this._Nameresource = value;
					this.SendPropertyChanged("Nameresource");
					this.OnNameresourceChanged();
				}
			}
		}

		/// <summary>
		/// The column is Bit NOT NULL, so a new instance holds false until it is set.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute(Order=4)]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="visible", Storage="_Visible", DbType="Bit NOT NULL")]
		public bool Visible {
			get {
				return this._Visible;
			}
			set {
				if ((this._Visible != value)) {
					this.OnVisibleChanging(value);
					this.SendPropertyChanging();
					this._Visible = value;
					this.SendPropertyChanged("Visible");
					this.OnVisibleChanged();
				}
			}
		}

		/// <summary>
		/// The DataMember Order values 1 to 7 set the serialization sequence, whatever order the
		/// attributes are written in.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="order", Storage="_Order", DbType="Int NOT NULL")]
		[global::System.Runtime.Serialization.DataMemberAttribute(Order=5)]
		public int Order {
			get {
				return this._Order;
			}
			set {
				if ((this._Order != value)) {
					this.OnOrderChanging(value);
					this.SendPropertyChanging();
					this._Order = value;
					this.SendPropertyChanged("Order");
					this.OnOrderChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="resource_yaxisheader", Storage="_Resource_yaxisheader", DbType="NVarChar(100)")]
		[global::System.Runtime.Serialization.DataMemberAttribute(Order=6)]
		public string Resource_yaxisheader {
			get {
				return this._Resource_yaxisheader;
			}
			set {
				if ((this._Resource_yaxisheader != value)) {
					this.OnResource_yaxisheaderChanging(value);
					this.SendPropertyChanging();
					this._Resource_yaxisheader = value;
					this.SendPropertyChanged("Resource_yaxisheader");
					this.OnResource_yaxisheaderChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="resource_brush", Storage="_Resource_brush", DbType="NVarChar(100)")]
		[global::System.Runtime.Serialization.DataMemberAttribute(Order=7)]
		public string Resource_brush {
			get {
				return this._Resource_brush;
			}
			set {
				if ((this._Resource_brush != value)) {
					this.OnResource_brushChanging(value);
					this.SendPropertyChanging();
					this._Resource_brush = value;
					this.SendPropertyChanged("Resource_brush");
					this.OnResource_brushChanged();
				}
			}
		}

		public event PropertyChangingEventHandler PropertyChanging;

		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// This is virtual so a subclass can change how notifications are sent. It does nothing
		/// when there are no subscribers.
		/// </summary>
		protected virtual void SendPropertyChanging() {
			if ((this.PropertyChanging != null)) {
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		/// <summary>
		/// A new args object is created on each call because it carries the changed property's
		/// name.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName) {
			if ((this.PropertyChanged != null)) {
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		/// <summary>
		/// DataContractSerializer does not run the constructor, so this callback repeats Initialize
		/// for instances created by deserialization.
		/// </summary>
		[global::System.Runtime.Serialization.OnDeserializingAttribute()]
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
		public void OnDeserializing(global::System.Runtime.Serialization.StreamingContext context) {
			this.Initialize();
		}

		/// <summary>
		/// If a partial method like this one has no implementation, the compiler removes its calls,
		/// so the setters' hook calls cost nothing.
		/// </summary>
		partial void OnCreated();

		partial void OnGraph_seriesproperty_idChanging(int value);

		partial void OnGraph_seriesproperty_idChanged();

		partial void OnDatafieldnameChanging(string value);

		partial void OnDatafieldnameChanged();

		partial void OnNameresourceChanging(string value);

		partial void OnNameresourceChanged();

		partial void OnVisibleChanging(bool value);

		partial void OnVisibleChanged();

		partial void OnOrderChanging(int value);

		partial void OnOrderChanged();

		partial void OnResource_yaxisheaderChanging(string value);

		partial void OnResource_yaxisheaderChanged();

		partial void OnResource_brushChanging(string value);

		partial void OnResource_brushChanged();

		/// <summary>
		/// The constructor and OnDeserializing both call this, which keeps creation-time setup in
		/// one place.
		/// </summary>
		private void Initialize() {
			OnCreated();
		}
	}
}
#pragma warning restore 1591
