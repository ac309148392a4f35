/*
 * Describes one field (its name, label, type name, length, read-only flag and combo-box flag) and
 * can check itself with IsValid, which logs the reason through the class's static logger before it
 * returns false.
 */
using System;
using System.Runtime.Serialization;
using log4net;

namespace myDataWebService.Data
{
    [DataContract(Namespace = Constants.WEBSERVICE_DATACONTRACT_NAMESPACE)]
    public class FieldSchemaContract
    {
        #region Members

        [DataMember(IsRequired = true)]
        public string FieldName { get; set; }

        [DataMember(IsRequired = true)]
        public string FieldLabel { get; set; }

        [DataMember(IsRequired = true)]
        public string FieldType { get; set; }

        [DataMember]
        public int FieldLength { get; set; }

        [DataMember]
        public bool ReadOnly { get; set; }

        #endregion // Members

        #region Public Methods

        /// <summary>
        /// Checks the name, then the type text, then whether Type.GetType can resolve it. For
        /// example, "System.Int32" resolves, while "int" returns null and fails, as does a type
        /// outside the calling assembly and the core library that lacks an assembly-qualified name.
        /// A missing label is only logged at Info level and still passes.
        /// </summary>
        public bool IsValid()
        {
            if (string.IsNullOrEmpty(FieldName))
            {
                log.Warn("Field name is empty.");
                return false;
            }
            if (string.IsNullOrEmpty(FieldType))
            {
                log.Warn("Field type is empty.");
                return false;
            }
            if (Type.GetType(FieldType) == null)
            {
                log.Warn("Field type is not recognised.");
                return false;
            }
            if (string.IsNullOrEmpty(FieldLabel))
            {
                log.Info("Field label was empty.");
            }

            return true;
        }

        #endregion // Public Methods

        [DataMember]
        public bool IsComboBox { get; set; }

        #region Logger

        private static readonly ILog log = LogManager.GetLogger(typeof(FieldSchemaContract));

        #endregion
    }
}
