/*
 * Plain data classes for a user record: a wrapper holds one data object carrying profile flags,
 * contact fields, an array of image entries and an optional showroom address. The types link only
 * through properties and hold no logic or shared state, so any filling or reading happens in other
 * code.
 */
using Newtonsoft.Json;
using Obsalin.Shared;
using Z.ExtensionMethods;

namespace Obsalin
{
    #region [user]

    /// <summary>
    /// Model of user (api) - zoopla.co.uk - driver
    /// </summary>
    public class ZooplaCoUkUser
    {
        /// <summary>
        /// Defaults to null, so callers must check it before reading any user field.
        /// </summary>
        public ZooplaCoUkUserData data { get; set; } = null;
    }
    /// <summary>
    /// Model of user data - zoopla.co.uk - driver
    /// </summary>
    public class ZooplaCoUkUserData 
    {
        public string about { get; set; }
        public bool anonymous { get; set; } = false;
        public bool has_phone { get; set; } = false;
        public int id { get; set; } = 0;
        /// <summary>
        /// Has no initializer, so it stays null unless assigned.
        /// </summary>
        public ZooplaCoUkUserImages[] images { get; set; }
        public bool is_banned { get; set; } = false;
        public bool is_business { get; set; } = false;
        public bool is_phone_visible { get; set; } = false;
        public string lang { get; set; }
        /// <summary>
        /// Typed as object, so its shape is left open and readers must inspect or cast it.
        /// </summary>
        public object locations { get; set; } = null;
        public string name { get; set; }
        public bool name_provided { get; set; } = false;
        public string phone { get; set; }
        public ZooplaCoUkShowroomAddress showroom_address { get; set; } = null;
        public string verification_status { get; set; }
    }
    /// <summary>
    /// Model of user images - zoopla.co.uk - driver
    /// </summary>
    public class ZooplaCoUkUserImages
    {
        public string external_id { get; set; }
        public int height { get; set; } = 0;
        public long  id { get; set; } = 0;
        public string url { get; set; }
    }
    /// <summary>
    /// Model of user address - zoopla.co.uk - driver
    /// </summary>
    public class ZooplaCoUkShowroomAddress
    {
        public string Pincode { get; set; }
        public string addressLine1 { get; set; }
        public string addressLine2 { get; set; }
        public string locality { get; set; }
        public string city { get; set; }
        public string state { get; set; }
        /// <summary>
        /// Coordinates are strings, so numeric use requires parsing first.
        /// </summary>
        public string latitude { get; set; }
        public string longitude { get; set; }
    }
    #endregion
}
