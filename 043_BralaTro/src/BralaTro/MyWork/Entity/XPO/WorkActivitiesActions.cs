/*
 * Persists one link between a WorkActivity and a WorkActivityAction, so activities and actions
 * relate many-to-many through these rows, with Index holding a number for each link. The Action
 * reference is the other end of WorkActivityAction.WorkActivities, and both sides must use the
 * same association name.
 */
using System;
using System.ComponentModel;
using DevExpress.Xpo;
using PostSharp.Aspects.Serialization;
using MyData.MyWork.Toolkit;
using MyData.MyWork.Entity.XPO;




namespace MyData.MyWork.Entity.XPO
{   
using MyData.MyWork.Entity.XPO;

// DataObject
public class WorkActivitiesActions : MyWorkBaseObject {
        
    WorkActivity workActivity;
    WorkActivityAction action;
    int index;

    public WorkActivitiesActions(UnitOfWork unitOfWork) : base(unitOfWork) {
    }
    public override void AfterConstruction() {
        base.AfterConstruction();
        
    }

    [Association(@"WorkActivitiesActions", UseAssociationNameAsIntermediateTableName = true)]
    public WorkActivity WorkActivity {
        get {
            return workActivity;
        }
        set {
            SetPropertyValue<WorkActivity>("WorkActivity", ref workActivity, value);
        }
    }

    [Association(@"ActionsWorkActivities", UseAssociationNameAsIntermediateTableName = true)]
    public WorkActivityAction Action {
        get {
            return action;
        }
        set {
            SetPropertyValue<WorkActivityAction>("Action", ref action, value);
        }
    }

    /// <summary>
    /// Nothing here assigns or checks Index; callers set it, and duplicate values are not rejected.
    /// </summary>
    public int Index
    {
        get
        {
            return index;
        }
        set
        {
            SetPropertyValue<int>("Index", ref index, value);
        }
    }

}}
