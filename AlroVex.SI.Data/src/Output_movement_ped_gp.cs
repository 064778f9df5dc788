/*
 * Maps one row of the output_movement_ped_gp table to an object for LINQ to SQL, with its six
 * columns serialized in a fixed order by the data contract serializer. Each column setter compares
 * the new value, raises PropertyChanging, stores it, then raises PropertyChanged, so change
 * listeners can capture the old state before it is overwritten. The Output_movement_ped property
 * links the row to its parent and keeps the parent's Output_movement_ped_gps collection and the
 * Output_movement_ped_id key in step.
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
  [Table(Name="output_movement_ped_gp")]
  [DataContract]
  public class Output_movement_ped_gp : INotifyPropertyChanging, INotifyPropertyChanged
  {
    /// <summary>
    /// One shared args instance with an empty property name serves every PropertyChanging event.
    /// Listeners learn that some column of this row is about to change, not which one, and no
    /// allocation happens per call.
    /// </summary>
    private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
    private int _Output_movement_ped_gp_id;
    private int _Output_movement_ped_id;
    private int _Start_phase;
    private int _End_phase;
    private bool _Priority;
    private int _Greenperiod;
    private EntityRef<Output_movement_ped> _Output_movement_ped;
    /// <summary>
    /// The database generates the key on insert, and AutoSync.OnInsert reads it back into this
    /// property, so a new object holds 0 until it is submitted.
    /// </summary>
    [DataMember(Order=1)]
    [Column(Name="output_movement_ped_gp_id", Storage="_Output_movement_ped_gp_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
    public int Output_movement_ped_gp_id
    {
      get
      {
        return this._Output_movement_ped_gp_id;
      }
      set
      {
        // Because of the equality guard, reassigning the current value raises no events, so the
        // row is not reported as changed.
        if ((this._Output_movement_ped_gp_id != value))
        {
          this.SendPropertyChanging();
          this._Output_movement_ped_gp_id = value;
          this.SendPropertyChanged("Output_movement_ped_gp_id");
        }
      }
    }
    /// <summary>
    /// Setting this key directly changes only the column value; a loaded Output_movement_ped
    /// reference and that parent's collection are left as they were.
    /// </summary>
    [DataMember(Order=2)]
    [Column(Name="output_movement_ped_id", Storage="_Output_movement_ped_id", DbType="Int NOT NULL")]
    public int Output_movement_ped_id
    {
      get
      {
        return this._Output_movement_ped_id;
      }
      set
      {
        if ((this._Output_movement_ped_id != value))
        {
          this.SendPropertyChanging();
          this._Output_movement_ped_id = value;
          this.SendPropertyChanged("Output_movement_ped_id");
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
    [DataMember(Order=6)]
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
    /// <summary>
    /// Moving a row from parent id 5 to parent id 9 removes it from parent 5's
    /// Output_movement_ped_gps, adds it to parent 9's, and sets Output_movement_ped_id to 9.
    /// Assigning null sets the key to 0, and DeleteOnNull makes LINQ to SQL delete the orphaned row
    /// on submit.
    /// </summary>
    [Association(Name="Output_movement_ped_Output_movement_ped_gp", Storage="_Output_movement_ped", ThisKey="Output_movement_ped_id", OtherKey="Output_movement_ped_id", IsForeignKey=true, DeleteOnNull=true)]
    public Output_movement_ped Output_movement_ped
    {
      get
      {
        return this._Output_movement_ped.Entity;
      }
      set
      {
        Output_movement_ped previousValue = this._Output_movement_ped.Entity;
        // The HasLoadedOrAssignedValue test lets a first assignment run even when it equals the
        // current, not yet loaded, value.
        if (((previousValue != value) 
              || (this._Output_movement_ped.HasLoadedOrAssignedValue == false)))
        {
          this.SendPropertyChanging();
          if ((previousValue != null))
          {
            // The reference is cleared before the old parent's collection is updated, so it is
            // already empty while that collection changes.
            this._Output_movement_ped.Entity = null;
            previousValue.Output_movement_ped_gps.Remove(this);
          }
          this._Output_movement_ped.Entity = value;
          if ((value != null))
          {
            value.Output_movement_ped_gps.Add(this);
            this._Output_movement_ped_id = value.Output_movement_ped_id;
          }
          else
          {
            this._Output_movement_ped_id = default(int);
          }
          this.SendPropertyChanged("Output_movement_ped");
        }
      }
    }
    public event PropertyChangingEventHandler PropertyChanging;
    public event PropertyChangedEventHandler PropertyChanged;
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
    public Output_movement_ped_gp()
    {
      this.Initialize();
    }
    /// <summary>
    /// Runs from the constructor and from OnDeserializing because the data contract serializer
    /// builds objects without a constructor. The association has no DataMember, so after
    /// deserialization the parent reference is empty.
    /// </summary>
    private void Initialize()
    {
      this._Output_movement_ped = default(EntityRef<Output_movement_ped>);
    }
    [global::System.Runtime.Serialization.OnDeserializingAttribute()]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
    public void OnDeserializing(StreamingContext context)
    {
      this.Initialize();
    }
  }
}
