/*
 * Persists one service-level response time rule. A hierarchy, defect item, local priority factor
 * and asset category identify the rule, and Days plus Hours give the allowed duration. Each setter
 * goes through SetPropertyValue so that XPO tracks the change for the owning UnitOfWork. The
 * duration is exposed in two ways that are never stored: ResponseTime as text from MyWorkUtility,
 * which ToString also returns, and TimeSpan as an exact interval.
 */
using System;
using System.ComponentModel;
using DevExpress.Xpo;
using PostSharp.Aspects.Serialization;
using MyData.MyWork.Toolkit;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
using MyData.MyWork.Entity.XPO;




namespace MyData.MyWork.Entity.XPO
{   
using MyData.MyWork.Entity.XPO;

// DataObject
public class ServiceLevelResponseTime : MyWorkBaseObject {
        
    string hierarchy;
    ChecklistDefectItem defectItem;
    string localPriorityFactor;
    int days;
    double hours;
    string assetCategory;
    public ServiceLevelResponseTime(UnitOfWork unitOfWork) : base(unitOfWork) {
    }
    public override void AfterConstruction() {
        base.AfterConstruction();
        
    }

    public string Hierarchy {
        get {
            return hierarchy;
        }
        set {
            SetPropertyValue<string>("Hierarchy", ref hierarchy, value);
        }
    }

    public ChecklistDefectItem DefectItem {
        get {
            return defectItem;
        }
        set {
            SetPropertyValue<ChecklistDefectItem>("DefectItem", ref defectItem, value);
        }
    }
    
    public string LocalPriorityFactor
    {
        get
        {
            return localPriorityFactor;
        }
        set
        {
            SetPropertyValue<string>("LocalPriorityFactor", ref localPriorityFactor, value);
        }
    }


    /// <summary>
    /// Zero is the inclusive lower bound and the upper bound is ignored, so only negative values
    /// fail. The check runs only when the "Days" ruleset is validated.
    /// </summary>
    [RangeValidator(0, RangeBoundaryType.Inclusive, Int32.MaxValue, RangeBoundaryType.Ignore, MessageTemplate = "Days can not be negative value", Ruleset = "Days")]
    public int Days
    {
        get
        {
            return days;
        }
        set
        {
            SetPropertyValue<int>("Days", ref days, value);
        }
    }

    [RangeValidator(0, RangeBoundaryType.Inclusive, double.MaxValue, RangeBoundaryType.Ignore, MessageTemplate = "Hours can not be negative value", Ruleset = "Hours")]
    public double Hours
    {
        get
        {
            return hours;
        }
        set
        {
            SetPropertyValue<double>("Hours", ref hours, value);
        }
    }

    public string AssetCategory
    {
        get
        {
            return assetCategory;
        }
        set
        {
            SetPropertyValue<string>("AssetCategory", ref assetCategory, value);
        }
    }


    /// <summary>
    /// Computed from Days and Hours on each read, so it is never saved and always reflects the
    /// current field values.
    /// </summary>
    [NonPersistent]
    [Delayed]
    public string ResponseTime
    {
        get
        {
            return MyWorkUtility.GetTimeSpanDescription(Days, Hours);
        }
    }
    [NonPersistent]
    public TimeSpan TimeSpan
    {
        get { 
            // Now is only a base. Adding to it and then subtracting it gives the length of Days
            // plus Hours: for example, Days 1 and Hours 2.5 give 1 day, 2 hours and 30 minutes.
            DateTime now = DateTime.Now;
            DateTime target = now.AddDays(Days).AddHours(Hours);
            return target - now;
        }
    }




    public override string ToString()
    {
        return ResponseTime;
    }
}}
