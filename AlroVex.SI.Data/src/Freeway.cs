/*
 * Freeway is a LINQ to SQL and data-contract entity for the freeway table: a freeway belongs to
 * one Site and owns an EntitySet of Freewaylane rows. Lanes are numbered from 1 across the whole
 * freeway, with up and down lanes in two contiguous blocks whose order depends on the site's
 * Driveonleft flag. Adding lanes goes through InsertLane, which shifts higher numbers up by one;
 * deleting goes through ResetLaneNumbers, which closes the gap. Both paths ask the Site to
 * invalidate its geometry, so Site must be set before lanes are added or deleted.
 */
namespace AlroVex.SI.Data
{
    using System.Runtime.Serialization;
  using System;
  using System.ComponentModel;
  using System.Data;
  using System.Data.Linq;
  using System.Data.Linq.Mapping;
  using System.Collections.Generic;
  using System.Linq;
  using System.Linq.Expressions;
  using System.Windows;
  using AlroVex.SI.Resources;
  

  [Table(Name="freeway")]
  [DataContract]
  public class Freeway : INotifyPropertyChanging, INotifyPropertyChanged
  {
    /// <summary>
    /// One shared instance is raised for every PropertyChanging notification; its property name is
    /// empty, so listeners cannot tell which property is about to change.
    /// </summary>
    private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

    private int _Freeway_id;

    private int _Site_id;

    private int _Orientation;

    private EntitySet<Freewaylane> _Freewaylanes;

    private EntityRef<Site> _Site;

    /// <summary>
    /// While true, the Freewaylanes getter returns null for an unloaded set so serialization does
    /// not trigger a lazy load.
    /// </summary>
    private bool serializing;

    [EditorBrowsable(EditorBrowsableState.Never)]
    [OnDeserializing]
    public void OnDeserializing(StreamingContext context)
    {
      // The serializer does not run a constructor, so without this the lane set and site reference
      // would not exist when members are filled in.
      this.Initialize();
    }

    [OnSerializing]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public void OnSerializing(StreamingContext context)
    {
      this.serializing = true;
    }

    [OnSerialized]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public void OnSerialized(StreamingContext context)
    {
      this.serializing = false;
    }    
    
    /// <summary>
    /// Example without Driveonleft, 2 up lanes and 3 down lanes: down lanes get numbers 1 to 3 and
    /// up lanes 4 and 5. With Driveonleft, up lanes get 1 and 2 and down lanes 3 to 5.
    /// </summary>
    public Freeway(Template_freeway templateFreeway, Model_freewaylane ModelFreewaylane)
    {
      this.Initialize();
      this.Orientation = templateFreeway.Orientation;

      for (int i = 0; i < templateFreeway.Num_up_lanes; i++)
      {
        this.Freewaylanes.Add(new Freewaylane(ModelFreewaylane, (ModelFreewaylane.Model.ModelSite.Driveonleft? i: i + templateFreeway.Num_down_lanes) + 1, true));
      }
      for (int i = 0; i < templateFreeway.Num_down_lanes; i++)
      {
        this.Freewaylanes.Add(new Freewaylane(ModelFreewaylane, (ModelFreewaylane.Model.ModelSite.Driveonleft ? i + templateFreeway.Num_up_lanes : i) + 1, false));
      }
    }

    /// <summary>
    /// Deferred query: the order is computed again on each enumeration, so it reflects later
    /// renumbering.
    /// </summary>
    public IEnumerable<Freewaylane> SortedFreewayLanes
    {
      get { return Freewaylanes.OrderBy(i => i.Laneno); }
    }

    public bool IsTwoWay
    {
      // True only when there is at least one up lane and at least one down lane.
      get { return (Freewaylanes.Count(i => i.Uplane) > 0 && Freewaylanes.Count(i => !i.Uplane)>0); }
    }

    public double Angle
    {
      // Each orientation step is -45; for example, orientation 3 gives -135.
      get { return (double)this.Orientation * -45.0; }
    }

    public int NumUpLanes
    {
      get { return Freewaylanes.Count(i => i.Uplane); }
    }

    public int NumDownLanes
    {
      get { return Freewaylanes.Count(i => !i.Uplane); }
    }

    public int NumTotalLanes
    {
      get { return NumUpLanes + NumDownLanes; }
    }

    public IEnumerable<Freewaylane> SortedUpFreewayLanes
    {
      get { return Freewaylanes.Where(lane => lane.Uplane).OrderBy(lane => lane.Laneno); }
    }

    public IEnumerable<Freewaylane> SortedDownFreewayLanes
    {
      get { return Freewaylanes.Where(lane => !lane.Uplane).OrderBy(lane=> lane.Laneno); }
    }

    public IEnumerable<Freewaylane> SortedDescendDownFreewayLanes
    {
        get { return Freewaylanes.Where(lane => !lane.Uplane).OrderByDescending(lane => lane.Laneno); }
    }

    public void DeleteLane(Freewaylane lane)
    {
      Freewaylanes.Remove(lane);  
      // Renumbers the remaining lanes 1..N in their existing order, so removing lane 2 of 4 turns
      // lanes 3 and 4 into 2 and 3.
      ResetLaneNumbers();
    }

    public void AddUpLane()  
    {
      // Picks the up lane at the inner edge of the up block, next to the down lanes: the
      // highest-numbered one when driving on the left, the lowest-numbered one otherwise.
      var lastUpLane = (Site.Driveonleft? SortedUpFreewayLanes.LastOrDefault(): SortedUpFreewayLanes.FirstOrDefault());
      if (lastUpLane == null)
      {
        // With no up lanes the new lane starts a new block: at position 1 when driving on the
        // left, otherwise after all existing lanes.
        int laneno = (Site.Driveonleft ? 1 : Freewaylanes.Count+1);
        var fLane = new Freewaylane(Site.Model.ModelFreewaylane, laneno, true);
        InsertLane(laneno,  fLane);
        // Only this branch changes IsTwoWay, since cloning an existing up lane leaves both
        // directions as they were.
        SendPropertyChanged("IsTwoWay");
      }
      else
      {
        InsertCloneLane(lastUpLane);
      }   
    }

    public void AddDownLane()
    {
      // Mirrors AddUpLane: the down lane next to the up block is the lowest-numbered one when
      // driving on the left, otherwise the highest-numbered one.
      var lastDownLane = (Site.Driveonleft ? SortedDownFreewayLanes.FirstOrDefault(): SortedDownFreewayLanes.LastOrDefault()); 
      if (lastDownLane == null)
      {
        int laneno =  (Site.Driveonleft ? Freewaylanes.Count+1 : 1);
        var fLane = new Freewaylane(Site.Model.ModelFreewaylane, laneno, false);
        InsertLane(laneno, fLane);
        SendPropertyChanged("IsTwoWay");
      }
      else
      {
        InsertCloneLane(lastDownLane);
      }
    }

    public void InsertCloneLane(Freewaylane laneTemplate)
    {   
      int laneno = laneTemplate.Laneno;    
      // The clone takes the template's number and the template, with every lane above it, moves up
      // by one. Example: cloning lane 4 of 5 leaves the clone at 4, the template at 5 and the old
      // lane 5 at 6.
      var newLane = new Freewaylane(laneTemplate, laneno);
      InsertLane(laneno,  newLane);      
    }
    public void ResetLaneNumbers()
    {
       int laneno = 1;
       // SortedFreewayLanes is sorted once before the loop starts, so changing Laneno inside the
       // loop does not change the order of the walk.
       foreach (var lane in SortedFreewayLanes)
       {
        lane.Laneno = laneno++;
       }       
       SendPropertyChanged("IsTwoWay");
       Site.InvalidateSiteGeometry();
    }
     
    //lanes outside of lanes inserted will get a new laneno
    private void InsertLane(int laneno, Freewaylane newLane)
    {
      // Every lane at or above the target number is shifted up by one, highest first, which leaves
      // the target number free for the new lane.
      var lanes =
          Freewaylanes.Where(lane => lane.Laneno >= laneno).OrderByDescending(lane => lane.Laneno);
      foreach (var lane in lanes)
      {        
        lane.Laneno += 1;
      }
      // Adding to the EntitySet runs attach_Freewaylanes, which sets the lane's Freeway
      // back-reference.
      Freewaylanes.Add(newLane);
      Site.InvalidateSiteGeometry();
    }
    public Freeway()
    {
      this.Initialize();
    }

    [Column(Name="freeway_id", Storage="_Freeway_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
    [DataMember(Order=1)]
    public int Freeway_id
    {
        get
        {
            return this._Freeway_id;
        }
        set
        {
            if ((this._Freeway_id != value))
            {
                this.SendPropertyChanging();
                this._Freeway_id = value;
                this.SendPropertyChanged("Freeway_id");
            }
        }
    }
    
    [Column(Name="site_id", Storage="_Site_id", DbType="Int NOT NULL")]
    [DataMember(Order=2)]
    public int Site_id
    {
        get
        {
            return this._Site_id;
        }
        set
        {
            if ((this._Site_id != value))
            {
                this.SendPropertyChanging();
                this._Site_id = value;
                this.SendPropertyChanged("Site_id");
            }
        }
    }
    
    [Column(Name="orientation", Storage="_Orientation", DbType="Int NOT NULL")]
    [DataMember(Order=3)] 
    public int Orientation
    {
        get
        {
            return this._Orientation;
        }
        set
        {
            if ((this._Orientation != value))
            {
                this.SendPropertyChanging();
                this._Orientation = value;
                this.SendPropertyChanged("Orientation");
            }
        }
    }
    
    [Association(Name="Freeway_Freewaylane", Storage="_Freewaylanes", ThisKey="Freeway_id", OtherKey="Freeway_id")]
    [DataMember(Order=4, EmitDefaultValue=false)]
    public EntitySet<Freewaylane> Freewaylanes
    {
      get
      {
        // With EmitDefaultValue false, returning null here leaves the member out of the serialized
        // output instead of loading lanes from the database.
        if ( ( this.serializing && ( this._Freewaylanes.HasLoadedOrAssignedValues == false ) ) )
        {
          return null;
        }
        return this._Freewaylanes;
      }
      set
      {
        // Assign replaces the set's contents; the set object created in Initialize is kept.
        this._Freewaylanes.Assign(value);
      }
    }
    
    [Association(Name="Site_Freeway", Storage="_Site", ThisKey="Site_id", OtherKey="Site_id", IsForeignKey=true, DeleteOnNull=true)]
    public Site Site
    {
      get
      {
        return this._Site.Entity;
      }
      set
      {
        Site previousValue = this._Site.Entity;
        // The HasLoadedOrAssignedValue check makes the first assignment run even when the value
        // equals the current default.
        if (((previousValue != value) 
              || (this._Site.HasLoadedOrAssignedValue == false)))
        {
          this.SendPropertyChanging();
          if ((previousValue != null))
          {
            this._Site.Entity = null;
            // Detaching from the old site first keeps both sides of the association consistent;
            // the new site then adds this freeway and Site_id is copied from it, or reset to 0
            // when the value is null.
            previousValue.Freeways.Remove(this);
          }
          this._Site.Entity = value;
          if ((value != null))
          {
            value.Freeways.Add(this);
            this._Site_id = value.Site_id;
          }
          else
          {
            this._Site_id = default(int);
          }
          this.SendPropertyChanged("Site");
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
    
    /// <summary>
    /// Called by the EntitySet when a lane is added, so the lane's Freeway reference points back to
    /// this freeway.
    /// </summary>
    private void attach_Freewaylanes(Freewaylane entity)
    {
      this.SendPropertyChanging();
      entity.Freeway = this;
    }
    
    /// <summary>
    /// Called by the EntitySet when a lane is removed, clearing the lane's back-reference.
    /// </summary>
    private void detach_Freewaylanes(Freewaylane entity)
    {
      this.SendPropertyChanging();
      entity.Freeway = null;
    }

    private void Initialize()
    {
      // The attach and detach callbacks are wired here, so every path that builds a Freeway,
      // deserialization included, must call Initialize before it uses lanes.
      this._Freewaylanes = new EntitySet<Freewaylane>(new Action<Freewaylane>(this.attach_Freewaylanes), new Action<Freewaylane>(this.detach_Freewaylanes));
      this._Site = default(EntityRef<Site>);
    }  
  }
}
