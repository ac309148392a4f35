/*
 * Contracts for a booking and the asset it uses. IBooking joins recurrence and reminder text with
 * hire details and scheduler-style timing. The hire details are an optional hirer ID, out and in
 * dates with condition notes, and a qualifications flag. The timing fields are Start, End,
 * Duration and AllDay. An asset is attached with AssignAsset, from a category and an integer ID,
 * and is read back through Asset. Asset is an IAssetResources, which adds a resources ID and a
 * category label to IAsset.
 */
using System;
using MyData.Data;

namespace MyData.BookingManagement.Interface
{
    public interface IAssetResources : IAsset
    {
        string ResourcesId { get; }
        string AssetCategoryLabel { get; }
    }

    public interface IRecurrence
    {
        string RecurrenceInfo { get; set; }
    }

    public interface IReminder
    {
        string ReminderInfo { get; set; }
    }

    public interface IBooking : IRecurrence, IReminder
    {
        int ID { get; set; }        
        int Type { get; set; }
        int? HirerDetailID { get; set; }
        DateTime? OutDetailDate { get; set; }
        string OutDetailCondition { get; set; }
        string OutDetailConditionDetails { get; set; }
        bool OutDetailAppropriateQualificationsChecked { get; set; }
        DateTime? InDetailDate { get; set; }
        string InDetailCondition { get; set; }
        string InDetailConditionDetails { get; set; }

       
        bool AllDay { get; set; }
        string Description { get; set; }
        TimeSpan Duration { get; set; }
        DateTime End { get; set; }
        /// <summary>
        /// LabelId has only a getter in this contract, so callers cannot set it through IBooking.
        /// </summary>
        int LabelId { get; }
        string Location { get; set; }
        DateTime Start { get; set; }
        int StatusId { get; set; }
        string Subject { get; set; }

        void AssignAsset(string assetCategory, int uniqueID);
        IAssetResources Asset { get;}
        
    }
}
