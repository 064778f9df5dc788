/*
 * Maps one row of output_movement_vehicle_ltr_gp to an object for LINQ to SQL and for data
 * contract serialization, with eight columns emitted in the order given by each DataMember. Each
 * column setter raises PropertyChanging before storing a different value and PropertyChanged after
 * it, so change listeners see the old state first. The Output_movement_vehicle_ltr property ties
 * the row to a parent, keeping the parent's Output_movement_vehicle_ltr_gps collection and this
 * row's Output_movement_vehicle_ltr_id key consistent. Initialize runs on construction and on
 * deserialization, so the parent reference starts empty in both cases.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Runtime.Serialization;
using System.Runtime.CompilerServices;
using System.Linq.Expressions;
namespace AlroVex.SI.Data
{
  [Table(Name="output_movement_vehicle_ltr_gp")]
  [DataContract]
  public class Output_movement_vehicle_ltr_gp : INotifyPropertyChanging, INotifyPropertyChanged
  {
    /// <summary>
    /// Shared across every instance: all PropertyChanging events carry this empty property name
    /// instead of the name of the column about to change.
    /// </summary>
    private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
    private int _Outputset_movement_vehicle_ltr_gp_id;
    private int _Greenperiod;
    private int _Start_phase;
    private int _End_phase;
    private bool _Opposed;
    private bool _Priority;
    private int _Output_movement_vehicle_ltr_id;
    private bool _Undetected;
    private EntityRef<Output_movement_vehicle_ltr> _Output_movement_vehicle_ltr;
    /// <summary>
    /// Primary key produced by the database identity column; after an insert, AutoSync.OnInsert
    /// copies the generated value back here, so unsaved objects report 0.
    /// </summary>
    [DataMember(Order=1)]
    [Column(Name="outputset_movement_vehicle_ltr_gp_id", Storage="_Outputset_movement_vehicle_ltr_gp_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
    public int Outputset_movement_vehicle_ltr_gp_id
    {
      get
      {
        return this._Outputset_movement_vehicle_ltr_gp_id;
      }
      set
      {
        // Raising no events when the value is unchanged keeps the row from being reported as
        // modified by a same-value assignment.
        if ((this._Outputset_movement_vehicle_ltr_gp_id != value))
        {
          this.SendPropertyChanging();
          this._Outputset_movement_vehicle_ltr_gp_id = value;
          this.SendPropertyChanged("Outputset_movement_vehicle_ltr_gp_id");
        }
      }
    }
    [DataMember(Order=2)]
    [Column(Name="greenperiod", Storage="_Greenperiod", DbType="Int NOT NULL")]
    public int Greenperiod
    {
      get
      {
        return this._Greenperiod;
      }
      set
      {
        if ((this._Greenperiod != value))
        {
          this.SendPropertyChanging();
          this._Greenperiod = value;
          this.SendPropertyChanged("Greenperiod");
        }
      }
    }
    [DataMember(Order=3)]
    [Column(Name="start_phase", Storage="_Start_phase", DbType="Int NOT NULL")]
    public int Start_phase
    {
      get
      {
        return this._Start_phase;
      }
      set
      {
        if ((this._Start_phase != value))
        {
          this.SendPropertyChanging();
          this._Start_phase = value;
          this.SendPropertyChanged("Start_phase");
        }
      }
    }
    [DataMember(Order=4)]
    [Column(Name="end_phase", Storage="_End_phase", DbType="Int NOT NULL")]
    public int End_phase
    {
      get
      {
        return this._End_phase;
      }
      set
      {
        if ((this._End_phase != value))
        {
          this.SendPropertyChanging();
          this._End_phase = value;
          this.SendPropertyChanged("End_phase");
        }
      }
    }
    [DataMember(Order=5)]
    [Column(Name="opposed", Storage="_Opposed", DbType="Bit NOT NULL")]
    public bool Opposed
    {
      get
      {
        return this._Opposed;
      }
      set
      {
        if ((this._Opposed != value))
        {
          this.SendPropertyChanging();
          this._Opposed = value;
          this.SendPropertyChanged("Opposed");
        }
      }
    }
    [DataMember(Order=6)]
    [Column(Name="priority", Storage="_Priority", DbType="Bit NOT NULL")]
    public bool Priority
    {
      get
      {
        return this._Priority;
      }
      set
      {
        if ((this._Priority != value))
        {
          this.SendPropertyChanging();
          this._Priority = value;
          this.SendPropertyChanged("Priority");
        }
      }
    }
    /// <summary>
    /// Foreign key column; it is serialized seventh, after the phase and flag columns. Writing it
    /// directly does not touch the loaded Output_movement_vehicle_ltr reference or any parent
    /// collection.
    /// </summary>
    [DataMember(Order=7)]
    [Column(Name="output_movement_vehicle_ltr_id", Storage="_Output_movement_vehicle_ltr_id", DbType="Int NOT NULL")]
    public int Output_movement_vehicle_ltr_id
    {
      get
      {
        return this._Output_movement_vehicle_ltr_id;
      }
      set
      {
        if ((this._Output_movement_vehicle_ltr_id != value))
        {
          this.SendPropertyChanging();
          this._Output_movement_vehicle_ltr_id = value;
          this.SendPropertyChanged("Output_movement_vehicle_ltr_id");
        }
      }
    }
    [DataMember(Order=8)]
    [Column(Name="undetected", Storage="_Undetected", DbType="Bit NOT NULL")]
    public bool Undetected
    {
      get
      {
        return this._Undetected;
      }
      set
      {
        if ((this._Undetected != value))
        {
          this.SendPropertyChanging();
          this._Undetected = value;
          this.SendPropertyChanged("Undetected");
        }
      }
    }
    /// <summary>
    /// The join pairs this row's Output_movement_vehicle_ltr_id with the parent's
    /// Outputset_movement_vehicle_ltr_id, and the setter copies that same parent property into the
    /// key. DeleteOnNull means clearing the parent marks this row for deletion when changes are
    /// submitted.
    /// </summary>
    [Association(Name="Output_movement_vehicle_ltr_Output_movement_vehicle_ltr_gp", Storage="_Output_movement_vehicle_ltr", ThisKey="Output_movement_vehicle_ltr_id", OtherKey="Outputset_movement_vehicle_ltr_id", IsForeignKey=true, DeleteOnNull=true)]
    public Output_movement_vehicle_ltr Output_movement_vehicle_ltr
    {
      get
      {
        return this._Output_movement_vehicle_ltr.Entity;
      }
      set
      {
        Output_movement_vehicle_ltr previousValue = this._Output_movement_vehicle_ltr.Entity;
        // Besides a real change of parent, the setter also runs when the reference has never been
        // loaded or assigned, so the first assignment is always recorded.
        if (((previousValue != value) 
              || (this._Output_movement_vehicle_ltr.HasLoadedOrAssignedValue == false)))
        {
          this.SendPropertyChanging();
          if ((previousValue != null))
          {
            // Clearing the reference before removing this row from the old parent's collection
            // means the row already shows no parent while that collection is changed.
            this._Output_movement_vehicle_ltr.Entity = null;
            previousValue.Output_movement_vehicle_ltr_gps.Remove(this);
          }
          this._Output_movement_vehicle_ltr.Entity = value;
          if ((value != null))
          {
            // Example: with a new parent whose Outputset_movement_vehicle_ltr_id is 12, this row
            // joins its Output_movement_vehicle_ltr_gps and its own key becomes 12.
            value.Output_movement_vehicle_ltr_gps.Add(this);
            this._Output_movement_vehicle_ltr_id = value.Outputset_movement_vehicle_ltr_id;
          }
          else
          {
            // With no parent the key falls back to 0.
            this._Output_movement_vehicle_ltr_id = default(int);
          }
          this.SendPropertyChanged("Output_movement_vehicle_ltr");
        }
      }
    }
    public event PropertyChangingEventHandler PropertyChanging;
    public event PropertyChangedEventHandler PropertyChanged;
    /// <summary>
    /// Virtual, so a subclass can change how or whether the change notifications are raised; every
    /// setter here goes through these two methods.
    /// </summary>
    protected virtual void SendPropertyChanging()
    {
      if ((this.PropertyChanging != null))
      {
        this.PropertyChanging(this, emptyChangingEventArgs);
      }
    }
    protected virtual void SendPropertyChanged(String propertyName)
    {
      if ((this.PropertyChanged != null))
      {
        this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
      }
    }
    public Output_movement_vehicle_ltr_gp()
    {
      this.Initialize();
    }
    /// <summary>
    /// The data contract serializer does not run constructors, so OnDeserializing calls this too;
    /// the association is not a DataMember and stays empty after deserialization.
    /// </summary>
    private void Initialize()
    {
      this._Output_movement_vehicle_ltr = default(EntityRef<Output_movement_vehicle_ltr>);
    }
    [global::System.Runtime.Serialization.OnDeserializingAttribute()]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
    public void OnDeserializing(StreamingContext context)
    {
      this.Initialize();
    }
  }
}
