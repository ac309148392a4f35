/*
 * Builds a Simple MAPI message from the recipients and attachment paths collected on the instance
 * and passes it to MAPISendMail with the logon and dialog flags, so the mail program shows its
 * compose window. The recipient and attachment structures are copied into unmanaged blocks just
 * before the call and freed in a finally block after it, whatever the outcome. Recipients and
 * attachments stay on the instance after sending, so a second send includes them again.
 * GetLastError turns a returned code into text.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;

namespace Cysalix.Common.Email
{
    /// <summary>
    /// Hands a message to the user's mail program through Simple MAPI (MAPISendMail of
    /// MAPI32.DLL), which opens its compose window with the recipients, subject, text and
    /// attachments filled in. Where no mail program provides Simple MAPI, sending returns
    /// MAPI_E_NOT_SUPPORTED.
    /// </summary>
    public class MAPI
    {
        /// <summary>
        /// Flag values as Simple MAPI defines them: LOGON_UI lets MAPI show a logon prompt, DIALOG
        /// shows the compose window, and MAPI_TO marks a primary recipient.
        /// </summary>
        private const int MAPI_LOGON_UI = 0x00000001;
        private const int MAPI_DIALOG = 0x00000008;
        private const int MAPI_TO = 1;
        private const int MAPI_E_NOT_SUPPORTED = 26;

        /// <summary>
        /// Indexed by error code, so entry n is the text for code n and the order matters; the last
        /// entry matches MAPI_E_NOT_SUPPORTED.
        /// </summary>
        private static readonly string[] errors =
        {
            "OK [0]", "User abort [1]", "General MAPI failure [2]", "MAPI login failure [3]",
            "Disk full [4]", "Insufficient memory [5]", "Access denied [6]", "-unknown- [7]",
            "Too many sessions [8]", "Too many files were specified [9]",
            "Too many recipients were specified [10]", "A specified attachment was not found [11]",
            "Attachment open failure [12]", "Attachment write failure [13]", "Unknown recipient [14]",
            "Bad recipient type [15]", "No messages [16]", "Invalid message [17]", "Text too large [18]",
            "Invalid session [19]", "Type not supported [20]", "A recipient was specified ambiguously [21]",
            "Message in use [22]", "Network failure [23]", "Invalid edit fields [24]",
            "Invalid recipients [25]", "Not supported: no mail program that provides Simple MAPI is installed [26]"
        };

        private readonly List<MapiRecipDesc> recipients = new List<MapiRecipDesc>();
        private readonly List<string> attachments = new List<string>();

        /// <summary>
        /// Only the display name is set, which the mail program resolves to an address. The method
        /// always returns true.
        /// </summary>
        public bool AddRecipientTo(string email)
        {
            MapiRecipDesc recipient = new MapiRecipDesc();
            recipient.recipClass = MAPI_TO;
            recipient.name = email;
            recipients.Add(recipient);
            return true;
        }

        public void AddAttachment(string strAttachmentFileName)
        {
            attachments.Add(strAttachmentFileName);
        }

        /// <summary>
        /// Opens the mail program's compose window. Returns 0 when the message was handed over,
        /// 1 when the user cancelled it, or another Simple MAPI error code (see GetLastError).
        /// </summary>
        public int SendMailPopup(string strSubject, string strBody)
        {
            return SendMail(strSubject, strBody, MAPI_LOGON_UI | MAPI_DIALOG);
        }

        public string GetLastError(int errorCode)
        {
            // Codes 0 to 26 map into the table, so 11 gives the attachment-not-found text; 30 or
            // -1 falls through to the generic "MAPI error [30]" form.
            if (errorCode >= 0 && errorCode < errors.Length)
            {
                return errors[errorCode];
            }
            return "MAPI error [" + errorCode + "]";
        }

        private int SendMail(string strSubject, string strBody, int how)
        {
            MapiMessage message = new MapiMessage();
            message.subject = strSubject;
            message.noteText = strBody;

            // The out arguments write the counts straight into the message fields, so each count
            // always matches its block.
            message.recips = GetRecipients(out message.recipCount);
            message.files = GetAttachments(out message.fileCount);
            try
            {
                // A zero session makes MAPI log on for this call only, and a zero window handle
                // leaves the dialog without an owner. The message class is marshalled as a pointer
                // to its fields.
                return MAPISendMail(IntPtr.Zero, IntPtr.Zero, message, how, 0);
            }
            catch (DllNotFoundException)
            {
                // Raised when MAPI32.DLL cannot be loaded or lacks the export; both cases report
                // code 26, the same as a missing mail program.
                return MAPI_E_NOT_SUPPORTED;
            }
            catch (EntryPointNotFoundException)
            {
                return MAPI_E_NOT_SUPPORTED;
            }
            finally
            {
                // Runs after the return value is computed and also on exceptions, so the unmanaged
                // blocks are always freed.
                Cleanup(ref message);
            }
        }

        private IntPtr GetRecipients(out int recipCount)
        {
            recipCount = recipients.Count;
            if (recipCount == 0)
            {
                return IntPtr.Zero;
            }

            int size = Marshal.SizeOf(typeof(MapiRecipDesc));
            // One contiguous array of count structures, as the recips field expects.
            // StructureToPtr also allocates ANSI copies of the strings, which FreeBlock releases.
            IntPtr block = Marshal.AllocHGlobal(recipCount * size);
            for (int i = 0; i < recipCount; i++)
            {
                // The i*size offset puts element i right after element i-1. Passing false is right
                // because the block is fresh, so there is no old structure to destroy first.
                Marshal.StructureToPtr(recipients[i], new IntPtr(block.ToInt64() + i * size), false);
            }
            return block;
        }

        private IntPtr GetAttachments(out int fileCount)
        {
            fileCount = attachments.Count;
            if (fileCount == 0)
            {
                return IntPtr.Zero;
            }

            int size = Marshal.SizeOf(typeof(MapiFileDesc));
            IntPtr block = Marshal.AllocHGlobal(fileCount * size);
            for (int i = 0; i < fileCount; i++)
            {
                MapiFileDesc file = new MapiFileDesc();
                // A position of -1 tells MAPI not to place the attachment within the body text.
                file.position = -1;
                file.path = attachments[i];
                // The attachment is shown under its file name without the folder, while path keeps
                // the full path the mail program reads.
                file.name = Path.GetFileName(attachments[i]);
                Marshal.StructureToPtr(file, new IntPtr(block.ToInt64() + i * size), false);
            }
            return block;
        }

        private static void Cleanup(ref MapiMessage message)
        {
            // The counts come from the message itself, so each block is walked over exactly as
            // many elements as it was filled with.
            FreeBlock(message.recips, message.recipCount, typeof(MapiRecipDesc));
            FreeBlock(message.files, message.fileCount, typeof(MapiFileDesc));
            // Zeroed so that a second Cleanup finds nothing to free twice.
            message.recips = IntPtr.Zero;
            message.files = IntPtr.Zero;
        }

        private static void FreeBlock(IntPtr block, int count, Type structType)
        {
            if (block == IntPtr.Zero)
            {
                return;
            }

            int size = Marshal.SizeOf(structType);
            for (int i = 0; i < count; i++)
            {
                // DestroyStructure frees the strings StructureToPtr allocated inside each element
                // before the block itself is freed.
                Marshal.DestroyStructure(new IntPtr(block.ToInt64() + i * size), structType);
            }
            Marshal.FreeHGlobal(block);
        }

        [DllImport("MAPI32.DLL")]
        private static extern int MAPISendMail(IntPtr session, IntPtr hwnd, MapiMessage message, int flg, int rsv);

        /// <summary>
        /// Field order and types must follow the Simple MAPI MapiMessage layout; strings marshal as
        /// ANSI character pointers.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        private class MapiMessage
        {
            public int reserved;
            public string subject;
            public string noteText;
            public string messageType;
            public string dateReceived;
            public string conversationID;
            public int flags;
            public IntPtr originator;
            public int recipCount;
            public IntPtr recips;
            public int fileCount;
            public IntPtr files;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        private class MapiFileDesc
        {
            public int reserved;
            public int flags;
            public int position;
            public string path;
            public string name;
            public IntPtr type;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        private class MapiRecipDesc
        {
            public int reserved;
            public int recipClass;
            public string name;
            public string address;
            public int eIDSize;
            public IntPtr entryID;
        }
    }
}
