/*
 * Either marks one patch as installed or runs it, as a progress item. The boolean flag chosen at
 * construction decides which. The constructor stores the full patch list, the patch to act on, its
 * ordinal, the connection and a default patch ID, and binds Action to MarkPatch. Running Action
 * opens the connection if needed, builds a PatchRunner over all the patches, and calls MarkPatch
 * or RunPatch for the chosen patch. Unlike its sibling items, it returns false when an exception
 * occurs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using Cysalix.Controls.ProgressControl.Multiple;
using Cysalix.Controls.ProgressControl.Multiple.DomainModels;
using Cysalix.Controls.ProgressControl.Multiple.Interfaces;
using MyData.Components.Patch;

namespace MyData.Admin.InstallProgress
{
    public class MarkInstalledDbScriptPatch_RunPatch : IProgressActionItem
    {
        private readonly string _patchName;
        private readonly IPatch _patchToMarkorRun;
        private readonly DbConnection _connection;
        private readonly bool _toMarkOrRun;
        /// <summary>
        /// The ordinal is used both for the title, where 2 gives "Patch :2", and as the second
        /// argument to RunPatch.
        /// </summary>
        private readonly int _noOfPatch;

        private IEnumerable<IPatch> _requiredPatches;
        private string _defaultPatchID;

        public MarkInstalledDbScriptPatch_RunPatch(IEnumerable<IPatch> patches,int noOfPatch, IPatch patchToMarkOrRun, DbConnection connection, bool toMarkOrRun, string defaultPatchID)
        {
            // patchToMarkOrRun must not be null, because its Description is read here.
            _patchName = patchToMarkOrRun.Description;
            _patchToMarkorRun = patchToMarkOrRun;
            _connection = connection;
            _toMarkOrRun = toMarkOrRun;
            _noOfPatch = noOfPatch;
            _requiredPatches = patches;
            _defaultPatchID = defaultPatchID;
            DomainModel = new MultipleProgressDomainModel(String.Format("Patch :{0}",noOfPatch));
            Action = MarkPatch;
        }

        /// <summary>
        /// Mark or Run patch.
        /// </summary>
        /// <returns></returns>
        private bool MarkPatch()
        {
            try
            {
                // Opens only when not already open, and the connection is left open afterwards.
                if (_connection.State != ConnectionState.Open)
                {
                    _connection.Open();
                }
                // If the connection isn't Open after the attempt, neither branch runs and the
                // status is left unchanged, yet the method still returns true.
                if(_connection.State == ConnectionState.Open)
                {
                    // A new runner is built on every run, from the whole patch list and the
                    // default patch ID, not just the one patch.
                    var patchRunner = new PatchRunner(_connection, _requiredPatches, _defaultPatchID);
                    // true means the patch is only recorded as installed. false means it is
                    // actually run.
                    if(_toMarkOrRun)
                    {
                        DomainModel.Status = ItemStatus.InProgress;
                        DomainModel.Style = ProgressStyle.Marquee;
                        DomainModel.Message = string.Format("Marking Patch...{0}", _patchName);
                        patchRunner.MarkPatch(_patchToMarkorRun);
                        DomainModel.Message = string.Format("Patch Marked : {0}",_patchName);
                        DomainModel.Status = ItemStatus.Success;
                        DomainModel.Style = ProgressStyle.ProgressBar;
                    }
                    else
                    {
                        DomainModel.Status = ItemStatus.InProgress;
                        DomainModel.Style = ProgressStyle.Marquee;
                        DomainModel.Message = string.Format("Running Patch...{0}", _patchName);
                        patchRunner.RunPatch(_patchToMarkorRun, _noOfPatch);
                        DomainModel.Message = string.Format("Verified Patch to {0}.", _patchName);
                        DomainModel.Status = ItemStatus.Success;
                    }
                }
            }
            catch (Exception ex)
            {
                DomainModel.Message = String.Format("Error occurred: {0}", ex.Message);
                DomainModel.Status = ItemStatus.Failed;
                DomainModel.Style = ProgressStyle.ProgressBar;
                // This path alone returns false. Every other path, including the unopened
                // connection, returns true.
                return false;
            }
            DomainModel.Style = ProgressStyle.ProgressBar;
            return true;
        }

        public Func<bool> Action { get; set; }

        public MultipleProgressDomainModel DomainModel { get; set; }
    }
}
