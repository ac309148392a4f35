/*
 * Installs one of three SMP GIS tables, together with its view, as a progress item. The
 * constructor takes the connection, a description that becomes the model's title, and an
 * SMPGISTYPE that picks which TableInstaller routine to call. Running Action sets the model to
 * in-progress with a marquee, runs the table and view installs for that type, and then marks
 * success. On an exception it marks failure and logs the exception.
 */
using System;
using System.Data.Common;
using Cysalix.Controls.ProgressControl.Multiple;
using Cysalix.Controls.ProgressControl.Multiple.DomainModels;
using Cysalix.Controls.ProgressControl.Multiple.Interfaces;
using log4net;

namespace MyData.Admin.InstallProgress
{
    public class InstallSmpGisTableProgressItem : IProgressActionItem
    {
        /// <summary>
        /// One logger shared by all instances, used only for exceptions caught in
        /// InstallSmpGisDBTable.
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(typeof (InstallSmpGisTableProgressItem));
        private readonly DbConnection _connection;
        private readonly string _controlDescription;
        /// <summary>
        /// Chooses the branch of the switch in InstallSmpGisDBTable.
        /// </summary>
        private readonly SMPGISTYPE _type;
        private Func<bool> _action;
        private MultipleProgressDomainModel _domainModel;

        public Func<bool> Action
        {
            get { return _action; }
            set { _action = value; }
        }

        public MultipleProgressDomainModel DomainModel
        {
            get { return _domainModel; }
            set { _domainModel = value; }
        }

        /// <summary>
        /// Created an InstallSmpGisTableProgressItem with the specified Dbconnection, controlDescription and SMPGISTYPE.
        /// </summary>
        /// <param name="connection"></param>
        /// <param name="controlDescription"></param>
        /// <param name="type"></param>
        public InstallSmpGisTableProgressItem(DbConnection connection, string controlDescription, SMPGISTYPE type)
        {
            _connection = connection;
            _controlDescription = controlDescription;
            _type = type;
            DomainModel = new MultipleProgressDomainModel(_controlDescription);
            Action = InstallSmpGisDBTable;
        }

        /// <summary>
        /// Installs SMP GIS table together with its views into MyData built in GIS system.
        /// </summary>
        /// <returns></returns>
        private bool InstallSmpGisDBTable()
        {
            try
            {
                DomainModel.Status = ItemStatus.InProgress;
                DomainModel.Style = ProgressStyle.Marquee;
                DomainModel.Message = string.Format("Installing {0}.", _controlDescription);
                // A value that matches none of the three cases installs nothing, yet still goes on
                // to the "Verified" message and Success.
                switch (_type)
                {
                    case SMPGISTYPE.CustomerRequest:
                        // Each type is installed twice: first without the flag, then with true.
                        // The table comes before its view.
                        TableInstaller.InstallCustomerRequestGISTable(_connection);
                        TableInstaller.InstallCustomerRequestGISTable(_connection, true);
                        break;
                    case SMPGISTYPE.Inspection:
                        TableInstaller.InstallInspectionGISTable(_connection);
                        TableInstaller.InstallInspectionGISTable(_connection, true);
                        break;
                    case SMPGISTYPE.WorkItem:
                        TableInstaller.InstallWorkItemGISTable(_connection);
                        TableInstaller.InstallWorkItemGISTable(_connection, true);
                        break;
                }
                DomainModel.Message = string.Format("{0} Verified.", _controlDescription);
                DomainModel.Status = ItemStatus.Success;
            }
            catch (Exception ex)
            {
                DomainModel.Message = string.Format("Error occured while installing {0}: {1}", _controlDescription, ex.Message);
                DomainModel.Status = ItemStatus.Failed;
                // The full exception goes to the log, while the model shows only its message.
                Logger.Error(ex);
            }
            DomainModel.Style = ProgressStyle.ProgressBar;
            // The method returns true on every path, and the outcome is in DomainModel.Status.
            return true;
        }
    }
}
