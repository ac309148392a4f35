/*
 * Describes one field's schema (name, label, CLR type name, length and read-only flag) and checks
 * it is usable. IsValid fails on the first of an empty name, an empty type or a type name that
 * does not resolve, logging a warning each time; an empty label is only logged as information and
 * still passes.
 */
using System;
using System.Runtime.Serialization;
using log4net;

namespace myDataWebService.Data
{
    [DataContract(Namespace = "urn://webservices.cysalix.com/Data")]
    public class FieldSchema
    {
        private static readonly ILog log = LogManager.GetLogger(typeof (FieldSchema));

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

            // Without an assembly name, Type.GetType resolves only core library or calling
            // assembly types, so "System.Int32" passes while the alias "int" returns null.
            if (Type.GetType(FieldType) == null)
            {
                log.Warn("Field type is not recognised.");

                return false;
            }

            if(string.IsNullOrEmpty(FieldLabel))
            {
                log.Info("Field label was empty.");
            }

            return true;
        }          
    }
}
