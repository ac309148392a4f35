/*
 * Stores and checks a don't-remind date for expiry warnings in an XML file under a configuration
 * folder. SetDontRemindMe creates or updates a REMINDER_FLAG element under a ROOT element, and
 * rebuilds the file when it has no root. IsDontRemindMe reads that date back and suppresses
 * reminders only when the date falls later than 30 days before expiry.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Cysalix.Licence
{
    public class LicenceExpiryNotifyHelper
    {
        public void SetDontRemindMe(string configurationPath, string currentDate)
        {
            if (!Directory.Exists(configurationPath))
            {
                Directory.CreateDirectory(configurationPath);
            }
            // The path is joined by plain concatenation, so configurationPath must end with a
            // directory separator or the file name is glued onto the folder name.
            var filePath = configurationPath + ConstantsLicense.LICENSE_KEY_FILE;
            if (File.Exists(filePath))
            {
                var doc = XDocument.Load(filePath);
                if (doc.Root != null)
                {
                    // Only a REMINDER_FLAG child of a root element named ROOT is found. Under a
                    // root with another name this is null, and a new flag is added to that root.
                    var dateTmp = doc.Elements(ElementConstants.ROOT).Elements(ElementConstants.REMINDER_FLAG).FirstOrDefault();
                    if (dateTmp == null)
                    {
                        doc.Root.Add(new XElement(ElementConstants.REMINDER_FLAG, currentDate));
                        doc.Save(filePath);
                    }
                    else
                    {
                        dateTmp.Value = currentDate;
                        doc.Save(filePath);
                    }
                }
                else
                {
                    File.Delete(filePath);
                    new XDocument(
                        new XElement(ElementConstants.ROOT,
                        new XElement(ElementConstants.REMINDER_FLAG, currentDate))
                    ).Save(filePath);
                }
            }
            else
            {
                new XDocument(
                    new XElement(ElementConstants.ROOT,
                    new XElement(ElementConstants.REMINDER_FLAG, currentDate))
                ).Save(filePath);
            }
        }

        public bool IsDontRemindMe(string configurationPath, DateTime expiryDate)
        {
            var filePath = configurationPath + ConstantsLicense.LICENSE_KEY_FILE;
            if (!Directory.Exists(configurationPath) || !File.Exists(filePath))
            {
                return false;
            }
            var doc = XDocument.Load(filePath);
            if (doc.Root == null)
            {
                return false;
            }
            var dateTmp = doc.Elements(ElementConstants.ROOT).Elements(ElementConstants.REMINDER_FLAG).FirstOrDefault();
            if (dateTmp == null)
            {
                return false;
            }
            if (string.IsNullOrEmpty(dateTmp.Value))
            {
                return false;
            }
            // Convert.ToDateTime parses with the current culture, so the stored text must match
            // it. For example, expiry on day 100 and a flag on day 75 gives 70 < 75, which is
            // true; a flag on day 60 gives false.
            var d = Convert.ToDateTime(dateTmp.Value);
            return expiryDate.AddDays(-30) < d;
        }
    }
}
