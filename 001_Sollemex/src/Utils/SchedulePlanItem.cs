using System;
using Sollemex.UtilsBase;

namespace Sollemex.Utils
{
  /// <summary>Description of SchedulePlanItem.cs.</summary>
  ///
  /// <remarks></remarks>
  [Serializable]
  public class SchedulePlanItem:IIdentify
  {
    int id2 = 0;
    int planObjectId = 0;
    string name = "SchedulePlanItem";
    /// <summary>
    /// Each item starts with its own Schedule.
    /// </summary>
    Schedule scheduleObj = new Schedule();
    // constructor
    public SchedulePlanItem()
    {
      // A new item gets its id and name from SSUtils, with the name prefixed by "PlanItem-".
      this.id2 = SSUtils.GetStandardIdInt();
      this.name = "PlanItem-" + SSUtils.GetStandardStringIdShort();
    }
    /// <include file='IIdentify_doc.xml' path='Identify/Id2'/>
    public int Id2
    {
      get { return id2; }
      set { id2= value; }
    }
    /// <include file='IIdentify_doc.xml' path='Identify/Text'/>
    public string Text
    {
      // Text and Name share one field, so setting either changes both.
      get { return this.name; }
      set { this.name = value; }
    }
    /// <include file='IIdentify_doc.xml' path='Identify/Name'/>
    public string Name
    {
      get { return this.name; }
      set { this.name = value; }
    }
    public int PlanObjectId
    {
      set
      {
        planObjectId = value;
      }
      get
      {
        return this.planObjectId;
      }
    }
    public Schedule ScheduleObj
    {
      set
      {
        scheduleObj = value;
      }
      get
      {
        return scheduleObj;
      }
    }
    #region Public Methods
#region Public ICloneable Member

    /// <summary>Implements Cloneable.Clone</summary>
    /// <returns>Returns a new object copying all internal fields from the original.</returns>
    /// <remarks>See .NET doc for ICloneable.</remarks>
    public object Clone()
    {
      // This is a member copy: the clone keeps the original's id and shares the same Schedule
      // object, so changes through ScheduleObj show in both items.
      return this.MemberwiseClone();
    }
    #endregion


    /// <summary>Convert to string.</summary>
    ///
    /// <remarks></remarks>
    /// <returns>A String.</returns>
    public override string ToString()
    {
      // A null ScheduleObj, set through the public setter, makes this throw.
      string str = this.scheduleObj.ToString();
      return str + ", " + this.name;
    }
    #endregion
  }//end class SchedulePlanItem
}//end namespace
