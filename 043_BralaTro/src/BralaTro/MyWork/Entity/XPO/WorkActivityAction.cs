/*
 * Persists an action that work activities can use, described by a type, code, name, description
 * and asset category. Its WorkActivities collection returns the WorkActivitiesActions link rows
 * that point at it, not the activities themselves. Reaching an activity therefore means reading
 * each row's WorkActivity.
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
public class WorkActivityAction : MyWorkBaseObject {
        
    string type;
    string code;
    string name;
    string description;
    string assetCategory;

    public WorkActivityAction(UnitOfWork unitOfWork) : base(unitOfWork) {
    }
    public override void AfterConstruction() {
        base.AfterConstruction();
        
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


    public string Type {
        get {
            return type;
        }
        set {
            SetPropertyValue<string>("Type", ref type, value);
        }
    }

    public string Code {
        get {
            return code;
        }
        set {
            SetPropertyValue<string>("Code", ref code, value);
        }
    }

    /// <summary>
    /// The minimum length is 1 inclusive and the upper bound is ignored, so an empty name fails
    /// when the "Name" ruleset is validated and any longer name passes.
    /// </summary>
    [StringLengthValidator(1, RangeBoundaryType.Inclusive, 0, RangeBoundaryType.Ignore, MessageTemplate = "Can not be empty", Ruleset = "Name")]
    public string Name {
        get {
            return name;
        }
        set {
            SetPropertyValue<string>("Name", ref name, value);
        }
    }

    public string Description {
        get {
            return description;
        }
        set {
            SetPropertyValue<string>("Description", ref description, value);
        }
    }

    /// <summary>
    /// This association name must match the one on WorkActivitiesActions.Action, or XPO cannot pair
    /// the two ends.
    /// </summary>
    [Association(@"ActionsWorkActivities", typeof(WorkActivitiesActions), UseAssociationNameAsIntermediateTableName = true)]
    public XPCollection<WorkActivitiesActions> WorkActivities
    {
        get
        {
            return GetCollection<WorkActivitiesActions>("WorkActivities");
        }
    }
}}
