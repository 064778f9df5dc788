/*
 * Maps one row of the output_site_meteredroundabout table to an object for LINQ to SQL, with eight
 * columns in a fixed data contract order: four integer counts and two real values. Each setter
 * compares the incoming value, raises PropertyChanging, stores it, and then raises PropertyChanged
 * with the property name, so change tracking sees the old state first. The Outputset property
 * links the row to an Outputset and keeps that parent's Output_site_meteredroundabouts collection
 * and the Outputset_id key matched. Initialize clears the parent reference both in the constructor
 * and before deserialization.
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
  [Table(Name="output_site_meteredroundabout")]
  [DataContract]
  public class Output_site_meteredroundabout : INotifyPropertyChanging, INotifyPropertyChanged
  {
    /// <summary>
    /// One static instance with an empty property name is passed to every PropertyChanging event,
    /// so the event signals only that this row is about to change.
    /// </summary>
    private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
    private int _Output_site_meteredroundabout_id;
    private int _Outputset_id;
    private int _Metered_displayed_red;
    private int _Metered_displayed_blank;
    private int _Metered_effective_red;
    private int _Metered_effective_blank;
    private float _Blank_time_ratio;
    private float _Controlling_queue_detection_probability;
    private EntityRef<Outputset> _Outputset;
    /// <summary>
    /// Identity primary key filled by the database; AutoSync.OnInsert reads it back after an
    /// insert, and until then a new object holds 0.
    /// </summary>
    [DataMember(Order=1)]
    [Column(Name="output_site_meteredroundabout_id", Storage="_Output_site_meteredroundabout_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
    public int Output_site_meteredroundabout_id
    {
      get
      {
        return this._Output_site_meteredroundabout_id;
      }
      set
      {
        // Assigning the current value raises no events, so it does not mark the row as changed.
        if ((this._Output_site_meteredroundabout_id != value))
        {
          this.SendPropertyChanging();
          this._Output_site_meteredroundabout_id = value;
          this.SendPropertyChanged("Output_site_meteredroundabout_id");
        }
      }
    }
    /// <summary>
    /// Foreign key to Outputset. Setting it directly changes only the column, while the Outputset
    /// reference and its collection keep their previous state.
    /// </summary>
    [DataMember(Order=2)]
    [Column(Name="outputset_id", Storage="_Outputset_id", DbType="Int NOT NULL")]
    public int Outputset_id
    {
      get
      {
        return this._Outputset_id;
      }
      set
      {
        if ((this._Outputset_id != value))
        {
          this.SendPropertyChanging();
          this._Outputset_id = value;
          this.SendPropertyChanged("Outputset_id");
        }
      }
    }
    [DataMember(Order=3)]
    [Column(Name="metered_displayed_red", Storage="_Metered_displayed_red", DbType="Int NOT NULL")]
    public int Metered_displayed_red
    {
      get
      {
        return this._Metered_displayed_red;
      }
      set
      {
        if ((this._Metered_displayed_red != value))
        {
          this.SendPropertyChanging();
          this._Metered_displayed_red = value;
          this.SendPropertyChanged("Metered_displayed_red");
        }
      }
    }
    [DataMember(Order=4)]
    [Column(Name="metered_displayed_blank", Storage="_Metered_displayed_blank", DbType="Int NOT NULL")]
    public int Metered_displayed_blank
    {
      get
      {
        return this._Metered_displayed_blank;
      }
      set
      {
        if ((this._Metered_displayed_blank != value))
        {
          this.SendPropertyChanging();
          this._Metered_displayed_blank = value;
          this.SendPropertyChanged("Metered_displayed_blank");
        }
      }
    }
    [DataMember(Order=5)]
    [Column(Name="metered_effective_red", Storage="_Metered_effective_red", DbType="Int NOT NULL")]
    public int Metered_effective_red
    {
      get
      {
        return this._Metered_effective_red;
      }
      set
      {
        if ((this._Metered_effective_red != value))
        {
          this.SendPropertyChanging();
          this._Metered_effective_red = value;
          this.SendPropertyChanged("Metered_effective_red");
        }
      }
    }
    [DataMember(Order=6)]
    [Column(Name="metered_effective_blank", Storage="_Metered_effective_blank", DbType="Int NOT NULL")]
    public int Metered_effective_blank
    {
      get
      {
        return this._Metered_effective_blank;
      }
      set
      {
        if ((this._Metered_effective_blank != value))
        {
          this.SendPropertyChanging();
          this._Metered_effective_blank = value;
          this.SendPropertyChanged("Metered_effective_blank");
        }
      }
    }
    /// <summary>
    /// A SQL real is a 4-byte floating point value, matching float. Because NaN never equals
    /// itself, assigning NaN raises both events every time, even when the field already holds NaN.
    /// </summary>
    [DataMember(Order=7)]
    [Column(Name="blank_time_ratio", Storage="_Blank_time_ratio", DbType="Real NOT NULL")]
    public float Blank_time_ratio
    {
      get
      {
        return this._Blank_time_ratio;
      }
      set
      {
        if ((this._Blank_time_ratio != value))
        {
          this.SendPropertyChanging();
          this._Blank_time_ratio = value;
          this.SendPropertyChanged("Blank_time_ratio");
        }
      }
    }
    /// <summary>
    /// Also stored as real, with the same comparison: a NaN assignment always counts as a change,
    /// and any other value counts only when it differs exactly.
    /// </summary>
    [DataMember(Order=8)]
    [Column(Name="controlling_queue_detection_probability", Storage="_Controlling_queue_detection_probability", DbType="Real NOT NULL")]
    public float Controlling_queue_detection_probability
    {
      get
      {
        return this._Controlling_queue_detection_probability;
      }
      set
      {
        if ((this._Controlling_queue_detection_probability != value))
        {
          this.SendPropertyChanging();
          this._Controlling_queue_detection_probability = value;
          this.SendPropertyChanged("Controlling_queue_detection_probability");
        }
      }
    }
    /// <summary>
    /// The association joins Outputset_id on both sides, and DeleteOnNull means that setting the
    /// parent to null has this row deleted when changes are submitted.
    /// </summary>
    [Association(Name="Outputset_Output_site_meteredroundabout", Storage="_Outputset", ThisKey="Outputset_id", OtherKey="Outputset_id", IsForeignKey=true, DeleteOnNull=true)]
    public Outputset Outputset
    {
      get
      {
        return this._Outputset.Entity;
      }
      set
      {
        Outputset previousValue = this._Outputset.Entity;
        // The setter also runs the first time when the reference has not been loaded or assigned,
        // even if the new value matches the empty one.
        if (((previousValue != value) 
              || (this._Outputset.HasLoadedOrAssignedValue == false)))
        {
          this.SendPropertyChanging();
          if ((previousValue != null))
          {
            // The old reference is cleared before the old parent's collection drops this row, so
            // the row already has no parent during that removal.
            this._Outputset.Entity = null;
            previousValue.Output_site_meteredroundabouts.Remove(this);
          }
          this._Outputset.Entity = value;
          if ((value != null))
          {
            // Example: moving from Outputset 3 to Outputset 7 leaves this row in 7's
            // Output_site_meteredroundabouts instead of 3's and sets Outputset_id to 7.
            value.Output_site_meteredroundabouts.Add(this);
            this._Outputset_id = value.Outputset_id;
          }
          else
          {
            // Clearing the parent resets the key to 0.
            this._Outputset_id = default(int);
          }
          this.SendPropertyChanged("Outputset");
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
    /// <summary>
    /// A new args object carrying the property name is created for each PropertyChanged event;
    /// without subscribers nothing is raised.
    /// </summary>
    protected virtual void SendPropertyChanged(String propertyName)
    {
      if ((this.PropertyChanged != null))
      {
        this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
      }
    }
    public Output_site_meteredroundabout()
    {
      this.Initialize();
    }
    /// <summary>
    /// Shared by the constructor and OnDeserializing because the data contract serializer creates
    /// objects without running a constructor; the parent reference is not serialized and starts
    /// empty.
    /// </summary>
    private void Initialize()
    {
      this._Outputset = default(EntityRef<Outputset>);
    }
    [global::System.Runtime.Serialization.OnDeserializingAttribute()]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
    public void OnDeserializing(StreamingContext context)
    {
      this.Initialize();
    }
  }
}
