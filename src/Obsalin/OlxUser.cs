/*
 * Maps the JSON "data" field of a user response onto OlxUserData.
 */
using Newtonsoft.Json;

namespace Obsalin {
  /// <summary>Type: Object</summary>
  public class OlxUser {
    [JsonProperty("data")]
    public OlxUserData UserData { get; set; }
  }
}
