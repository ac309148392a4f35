using System;
using System.Collections.Generic;
using System.IO;
using log4net;

namespace Cysalix.DataExchange.Core.Util
{
    /// <summary>
    /// Saves and loads mapping profiles and decides whether a profile fits a given pair of source
    /// and target types.
    /// </summary>
    public static class ProfileHelper
    {
        private static readonly ILog logger = LogManager.GetLogger(typeof (ProfileHelper));

        public static void SaveProfile(MappingDetails mappingDetails, string filePath, string description)
        {
            // Only the path is checked here; a null mappingDetails fails later, when SaveToProfile
            // is called.
            if (string.IsNullOrEmpty(filePath))
            {
                throw new ArgumentException("File path can not be empty", "filePath");
            }

            Profile profile = mappingDetails.SaveToProfile();
            // An empty or null description keeps whatever description the profile already has.
            if (!string.IsNullOrEmpty(description))
            {
                profile.Description = description;
            }

            profile.Save(filePath);
        }

        public static void SaveProfile(MappingDetails mappingDetails, string filePath)
        {
            SaveProfile(mappingDetails, filePath, string.Empty);
        }

        public static void LoadProfile(MappingDetails mappingDetails, string filePath)
        {
            Profile profile = Profile.Load(filePath);
            mappingDetails.LoadFromProfile(profile);
        }

        public static IEnumerable<string> GetProfileFiles(string directory)
        {
            if (!Directory.Exists(directory))
            {
                throw new ArgumentException("Directory do not exist.");
            }
            // Returns only files ending in ".profile" in the top folder; subfolders are not
            // searched.
            return Directory.GetFiles(directory, "*.profile");
        }

        /// <summary>
        /// A profile fits in either direction. For example, a profile from "A" to "B" fits source
        /// "A" with target "B", and also source "B" with target "A". With only one type given, it
        /// fits when that type is on either side. With no type given, every profile fits.
        /// </summary>
        public static bool CanLoadProfile(Profile profile, string sourceType, string targetType)
        {
            if (string.IsNullOrEmpty(sourceType) && string.IsNullOrEmpty(targetType))
            {
                return true;
            }

            //sourceType is null, compare the profile source and target with targetType.
            if (string.IsNullOrEmpty(sourceType))
            {
                return profile.SourceType == targetType || profile.TargetType == targetType;
            }

            //targetType is null, compare the profile source and target with sourceType.
            if (string.IsNullOrEmpty(targetType))
            {
                return profile.SourceType == sourceType || profile.TargetType == sourceType;
            }

            //Both sourceType and targetType are not null.
            //First match the profile type with source type.
            if (profile.SourceType == sourceType)
            {
                //If the profile source type match, must the targe type match.
                if (profile.TargetType != targetType)
                {
                    logger.Debug("CanLoadProfile(): Profile target type does not match target type.");
                    return false;
                }
                return true;
            }

            //Now profile source type do not match source type.
            //Then profile source type must match the target type.
            if (profile.SourceType == targetType)
            {
                //if the profile source type match the target type, then profile target must match the source type.
                if (profile.TargetType != sourceType)
                {
                    logger.Debug("CanLoadProfile(): Profile target type does not match source type.");
                    return false;
                }
                return true;
            }
            
            logger.Debug("CanLoadProfile(): Profile source type does not match source or target type.");
            return false;
        }
    }
}
