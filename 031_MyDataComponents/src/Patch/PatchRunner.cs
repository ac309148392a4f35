using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using DevExpress.Xpo;
using log4net;

namespace MyData.Components.Patch
{
	/// <summary>
	/// The class is to check whether all the required patches are run on db and run 
	/// </summary>
	public class PatchRunner
	{
		private string defaultPatchId;
		/// <summary>
		/// The List of patches for the patch runner to run or mark
		/// </summary>
		private readonly IEnumerable<IPatch> patchList;

		private readonly DbConnection connection;

		/// <summary>
		/// Constructor of the Patch runner
		/// </summary>
		/// <param name="dbconnection">The database connection for the xpo objects to use for marking and running patches</param>
		/// <param name="patches">The IEnumerable of patches for the runner to run or mark on the database</param>
        public PatchRunner(DbConnection dbconnection, IEnumerable<IPatch> patches,string defaultPatchID)
		{
			patchList = patches;
			connection = dbconnection;
            this.defaultPatchId = defaultPatchID;
		}

		/// <summary>
		/// Mark all patches in the patchlist
		/// </summary>
		public void MarkAll()
		{
			foreach (var patch in patchList)
			{
				patch.Mark(ReasonCode.Mark,connection);
			}
		}
		
		/// <summary>
		/// Mark a specific patch
		/// </summary>
		/// <param name="patchToMark"></param>
		public void MarkPatch(IPatch patchToMark)
		{
			// A patch not in this runner's list is silently ignored rather than marked.
			if(patchList.Any(patchItem => patchItem.ID ==patchToMark.ID))
				patchToMark.Mark(ReasonCode.Mark,connection);
		}

		/// <summary>
		/// Gets the patch object by the patch description
		/// </summary>
		/// <param name="description"></param>
		/// <returns>Returns a patch object</returns>
		public IPatch GetPatchByDescription(string description)
		{
			return patchList.FirstOrDefault(patch => patch.Description == description);
		}

		/// <summary>
		/// Returns a dictionary of patch id's and their descriptions
		/// </summary>
		public Dictionary<Guid,string> ListofPatchesDictionary
		{
			get
			{
				// ToDictionary throws if two patches share an ID.
				return patchList.ToDictionary(patch => patch.ID, patch => patch.Description);
			}
		}

		/// <summary>
		/// Returns a string array of all patch descriptions
		/// </summary>
		public string[] ListOfPatches
		{
			get
			{
				return patchList.Select(patch => patch.Description).ToArray();
			}
		}
		
		/// <summary>
		/// Run all patches defined by the patch runner
		/// </summary>
		public void Run()
		{
			using (var unitOfWork = new UnitOfWork())
			{
				unitOfWork.Connection = connection;
				// The collection holds the executed patch records read from this connection;
				// Lookup finds one by its key.
				var executedPatches = new XPCollection<ExecutedPatch>(unitOfWork);
				// Prerequisites are checked before any patch runs, so a database missing a
				// required earlier upgrade is left untouched.
				CheckPrerequisitePatches(executedPatches);
				foreach (var patch in patchList)
				{
					// Only patches with no record are executed, so running again skips what is
					// already done.
					if (executedPatches.Lookup(patch.ID) == null)
					{
						// Patches run in list order; the first failure throws, leaving earlier
						// patches applied and recorded and later ones not run.
						var success =patch.Execute(connection);
						if (success)
						{
							// Each patch is recorded in its own unit of work right after it
							// succeeds, so a later failure does not undo the record.
							patch.Mark(ReasonCode.System,connection);
						}
						else
						{
                            throw new Exception("Unable to complete upgrade, please contact your System admin");
						}
					}
				}
			}
		}
        /// <summary>
        /// If the default patch is recorded, no other check is made. Otherwise the database must
        /// hold both further patch records, unless the default is the first-patch ID, which fails
        /// at once.
        /// </summary>
        public void CheckPrerequisitePatches(XPCollection<ExecutedPatch> executedPatches)
        {
            
            //I have to fail the install if it's not on 1.5.10 or 11
            if (executedPatches.Lookup(new Guid(defaultPatchId)) == null) 
            {
                //The First Patch - 1.5.10/11
                if (defaultPatchId == "080B50BB-9BAB-40F0-8D72-F09268272108")
                {
                    throw new Exception("myData must be upgraded to 1.5.10/1.5.11 before continuing, please contact your System administrator");
                }
                else
                {
                    //3rd Prerequisite is 1.7.3
                    if (executedPatches.Lookup(new Guid("f268cc7b-ccf3-4d85-a62a-feafb161aec1")) == null)//first Patch for 1.7.3
                    {
                        throw new Exception("myData must be upgraded to 1.7.3 before continuing, please contact your System administrator");
                    }
                    else
                    {
                        if (executedPatches.Lookup(new Guid("BABF4D98-6093-4F9E-B740-5E81CA848D76")) == null)
                        {
                            throw new Exception("myData must be upgraded to 1.9.3 before continuing, please contact your System administrator");
                        }
                    }
                }
            }
        }
		/// <summary>
		/// Run a specific patch on the current patchlist
		/// </summary>
		/// <param name="patchToRun">The patch to run</param>
		/// <param name="noOfPatch">The number of the patch in the patch list</param>
		public void RunPatch(IPatch patchToRun,int noOfPatch)
		{
			using (var unitOfWork = new UnitOfWork())
			{
				unitOfWork.Connection = connection;
				var executedPatches = new XPCollection<ExecutedPatch>(unitOfWork);
				CheckPrerequisitePatches(executedPatches);

                
				// Patches outside this runner's list are logged as already run, the same message
				// as for recorded patches.
				if (patchList.Any(patchItem => patchItem.ID == patchToRun.ID) && executedPatches.Lookup(patchToRun.ID) == null)
				{
					var success=patchToRun.Execute(connection);
					if (success)
					{
						patchToRun.Mark(ReasonCode.System, connection);
						// Format places noOfPatch at {1} and the description at {0}.
						logger.Info(string.Format("Patch {1} has been run: '{0}'",
						                          patchToRun.Description,noOfPatch));
					}
					else
					{
						logger.Error(string.Format("Patch {1} has failed to run: '{0}' .",
						                           patchToRun.Description,noOfPatch));
						throw new Exception(string.Format("Unable to verify patch:'{0}', please contact your System admin",patchToRun.Description));
					}
				}
				else
				{
					logger.Info(string.Format("Patch {1} has already been run: '{0}' .",
					                          patchToRun.Description,noOfPatch));
				}
			}
		}

		/// <summary>
		/// Check the current database to see if all patches have been run
		/// </summary>
		public void Check()
		{
			using (var unitOfWork = new UnitOfWork())
			{
				unitOfWork.Connection = connection;
				var executedPatches = new XPCollection<ExecutedPatch>(unitOfWork);
				// Check only reads the records and throws on the first unrecorded patch; it never
				// runs or marks anything.
				CheckPrerequisitePatches(executedPatches);
				foreach (var patch in patchList)
				{
					if (executedPatches.Lookup(patch.ID) == null)
					{
						
						throw new Exception(string.Format("Patch:[{0}] - [{1}] has not been executed, please contact your System administrator.", patch.ID,patch.Description));
					}
				}
			}
		}

		/// <summary>
		/// Static, so all runners share one logger.
		/// </summary>
		private static readonly ILog logger = LogManager.GetLogger(typeof(PatchRunner));
	}
}
