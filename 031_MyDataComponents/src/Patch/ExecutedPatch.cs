using System;
using System.Data.Common;
using DevExpress.Xpo;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;

namespace MyData.Components.Patch
{
    /// <summary>
    /// Object for marking a completed patch's id with timestamp and reason code
    /// </summary>
    public class ExecutedPatch : XPCustomObject
    {
        /// <summary>
        /// XPO persists this object through the unit of work passed in; it becomes part of that
        /// unit's pending changes until committed.
        /// </summary>
        public ExecutedPatch(UnitOfWork unitOfWork) : base(unitOfWork) { }

        private DateTime timeStamp;
        private ReasonCode reasonCode;
        private Guid id;

        /// <summary>
        /// The patch's own ID is the key, so each patch can be recorded only once in the table.
        /// </summary>
        [Key]
        public Guid ID
        {
            get { return id; }
            set { SetPropertyValue("ID", ref id, value); }
        }

        [NotNullValidator]
        public DateTime TimeStamp
        {
            get { return timeStamp; }
            set { SetPropertyValue("TimeStamp", ref timeStamp, value); }
        }

        [NotNullValidator]
        public ReasonCode ReasonCode
        {
            get { return reasonCode; }
            set { SetPropertyValue("ReasonCode", ref reasonCode, value); }
        }
    }
    
    /// <summary>
    /// Abstract class of a patch
    /// </summary>
    public abstract class Patch : IPatch
    {
        public abstract Guid ID { get; }
        public abstract string Description { get; }

        /// <summary>
        /// Virtual Execute method for running the patch's instructions
        /// </summary>
        /// <param name="connection">Database connection</param>
        /// <returns></returns>
        public virtual bool Execute(DbConnection connection)
        {
            // The base patch does nothing and reports success, so a subclass that does not
            // override Execute is only recorded as done.
            return true;
        }

        /// <summary>
        /// Mark a patch with the specified reason code
        /// </summary>
        /// <param name="reasonCode">Reason code for running the patch</param>
        /// <param name="connection">Database connection</param>
        /// <returns></returns>
        public virtual bool Mark(ReasonCode reasonCode,DbConnection connection)
        {
            using (UnitOfWork unitOfWork = new UnitOfWork())
            {
                unitOfWork.Connection = connection;
                // Looking up by key first means a second Mark for the same patch throws instead of
                // adding a duplicate row.
                var executedPatch = unitOfWork.GetObjectByKey<ExecutedPatch>(ID);
                if(executedPatch != null)
                    throw new Exception(string.Format("The Patch : {0} has already been marked at {1}.",
                        executedPatch.ID, executedPatch.TimeStamp));

                executedPatch = new ExecutedPatch(unitOfWork);
                executedPatch.ID = ID;
                executedPatch.ReasonCode = reasonCode;
                // Local time, not UTC, is stored, so timestamps depend on the machine that ran the
                // patch.
                executedPatch.TimeStamp = DateTime.Now;
                try
                {
                    // Nothing is written until this commit; if it throws, the exception passes to
                    // the caller and the patch stays unrecorded.
                    unitOfWork.CommitChanges();
                    return true;
                }
                catch (Exception e)
                {
                    throw e;
                }
            }
        }
    }
}
