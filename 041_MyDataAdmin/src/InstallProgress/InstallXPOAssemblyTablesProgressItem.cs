/*
 * Creates XPO tables as a progress item, either from a named assembly or from a single type. Each
 * constructor stores only its own source and binds Action to the matching method. The two install
 * methods follow the same pattern: set the model to in-progress with a marquee, call
 * TableInstaller, mark success, or on an exception mark failure with the exception's message. Both
 * reset the style at the end.
 */
using System;
using System.Data.Common;
using Cysalix.Controls.ProgressControl.Multiple;
using Cysalix.Controls.ProgressControl.Multiple.DomainModels;
using Cysalix.Controls.ProgressControl.Multiple.Interfaces;

namespace MyData.Admin.InstallProgress
{
    public class InstallXPOAssemblyTablesProgressItem : IProgressActionItem
    {
        private readonly DbConnection _connection;
        private readonly string _controlDescription;
        /// <summary>
        /// Set only by the assembly-name constructor. It stays null when the type constructor is
        /// used.
        /// </summary>
        private readonly string _assemblyName;
        /// <summary>
        /// Set only by the type constructor. It stays null when the assembly-name constructor is
        /// used.
        /// </summary>
        private readonly Type _type;

        /// <summary>
        /// Creates InstallXPOAssemblyTablesProgressItem
        /// </summary>
        /// <param name="connection"></param>
        /// <param name="controlDescription"></param>
        /// <param name="assemblyName"></param>
        public InstallXPOAssemblyTablesProgressItem(DbConnection connection, string controlDescription,
                                                    string assemblyName)
        {
            _connection = connection;
            _controlDescription = controlDescription;
            _assemblyName = assemblyName;
            DomainModel = new MultipleProgressDomainModel(_controlDescription);
            // The choice of source is fixed here at construction. Action never switches between
            // the two methods.
            Action = InstallXPOTableFromAssemblyName;
        }

        /// <summary>
        /// Creates InstallXPOAssemblyTablesProgressItem
        /// </summary>
        /// <param name="connection"></param>
        /// <param name="controlDescription"></param>
        /// <param name="type"></param>
        public InstallXPOAssemblyTablesProgressItem(DbConnection connection, string controlDescription,
                                                    Type type)
        {
            _connection = connection;
            _controlDescription = controlDescription;
            _type = type;
            DomainModel = new MultipleProgressDomainModel(_controlDescription);
            // Binding InstallXPOTableFromType here means _assemblyName is never read for this
            // instance.
            Action = InstallXPOTableFromType;
        }

        /// <summary>
        /// Installs assembly together with its tables.
        /// </summary>
        /// <returns></returns>
        private bool InstallXPOTableFromAssemblyName()
        {
            try
            {
                DomainModel.Status = ItemStatus.InProgress;
                DomainModel.Style = ProgressStyle.Marquee;
                DomainModel.Message = string.Format("Installing assembly table: {0}.",
                                                    _controlDescription);
                // The connection is passed straight to TableInstaller. This method neither opens
                // nor checks it.
                TableInstaller.CreateXpoTablesFromAssembly(_connection, _assemblyName);
                DomainModel.Message = string.Format("Assembly Table: {0} Verified.",
                                                    _controlDescription);
                DomainModel.Status = ItemStatus.Success;
            }
            catch (Exception ex)
            {
                // The message carries only the exception text, not the description, unlike the
                // in-progress message.
                DomainModel.Message = string.Format("Error occured while installing assembly table: {0}", ex.Message);
                DomainModel.Status = ItemStatus.Failed;
            }
            DomainModel.Style = ProgressStyle.ProgressBar;
            // The method returns true on every path, and the outcome is in DomainModel.Status.
            return true;
        }

        /// <summary>
        /// Installs assembly type together with its tables.
        /// </summary>
        /// <returns></returns>
        private bool InstallXPOTableFromType()
        {
            try
            {
                DomainModel.Status = ItemStatus.InProgress;
                DomainModel.Style = ProgressStyle.Marquee;
                DomainModel.Message = string.Format("Installing assembly table: {0}.",
                                                    _controlDescription);
                // Same flow as the assembly variant, but tables come from the single stored Type.
                TableInstaller.CreateXpoTablesFromType(_connection, _type);
                DomainModel.Message = string.Format("Assembly Table: {0} Verified.",
                                                    _controlDescription);
                DomainModel.Status = ItemStatus.Success;
            }
            catch (Exception ex)
            {
                DomainModel.Message = string.Format("Error occured while installing assembly table: {0}", ex.Message);
                DomainModel.Status = ItemStatus.Failed;
            }
            DomainModel.Style = ProgressStyle.ProgressBar;
            return true;
        }

        /// <summary>
        /// The constructors assign Action and DomainModel through these auto-properties, so they
        /// are set before any caller can read them.
        /// </summary>
        public Func<bool> Action { get; set; }
        public MultipleProgressDomainModel DomainModel { get; set; }
    }
}
