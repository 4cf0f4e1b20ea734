using System;
using Sollemex.UtilsBase;
using System.Collections.Generic;

namespace Sollemex.Utils
{
  /// <summary>Description of SchedulePlan.cs.</summary>
  ///
  /// <remarks></remarks>
  [Serializable]
public class SchedulePlan:IIdentify
  {
    List<SchedulePlanItem> items = new List<SchedulePlanItem>();
    int id2 = 0;
    string name = "SchedulePlan"; 
    // constructor
    public SchedulePlan()
    {
      // A new plan gets its id and name from SSUtils, with the name prefixed by "SchedulePlan-".
      this.id2 = SSUtils.GetStandardIdInt();
      this.name = "SchedulePlan-" + SSUtils.GetStandardStringIdShort();

    }
    /// <summary>
    /// The setter stores the caller's list itself, so later changes to it show up in this plan.
    /// </summary>
    public List<SchedulePlanItem> Items
    {
      set
      {
        items = value;
      }
      get
      {
        return items;
      }
    }

    /// <include file='IIdentify_doc.xml' path='Identify/Id2'/>
    public int Id2
    {
      get { return id2; }
      set { id2 = value; }
    }
    /// <include file='IIdentify_doc.xml' path='Identify/Text'/>
    public string Text
    {
      // Text and Name share one field, so setting either changes both.
      get { return name; }
      set { name = value; }
    }
    /// <include file='IIdentify_doc.xml' path='Identify/Name'/>
    public string Name
    {
      get { return name; }
      set { name = value; }
    }
    #region Public Methods
#region Public ICloneable Member

    /// <summary>Implements Cloneable.Clone</summary>
    /// <returns>Returns a new object copying all internal fields from the original.</returns>
    /// <remarks>See .NET doc for ICloneable.</remarks>
    public object Clone()
    {
      SchedulePlan newObj = (SchedulePlan)this.MemberwiseClone();
      // A clone gets a new id but keeps the original name.
      newObj.Id2 = SSUtils.GetStandardIdInt();
      List<SchedulePlanItem> newItems = new List<SchedulePlanItem>();

      SchedulePlanItem item;
      // The item list is rebuilt from item clones, so adding to or removing from the clone's list
      // leaves the original alone.
      foreach(SchedulePlanItem item2 in this.items)
      {
        item = (SchedulePlanItem)item2.Clone();
        newItems.Add(item);
      }

      newObj.items = newItems;
      return newObj;
    }
    #endregion


    /// <summary>Convert to string.</summary>
    ///
    /// <remarks></remarks>
    /// <returns>A String.</returns>
    public override string ToString()
    {
      return this.name;
    }


    #endregion
  }//end class SchedulePlan
}//end namespace
