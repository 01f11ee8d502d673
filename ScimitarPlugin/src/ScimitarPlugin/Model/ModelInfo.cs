/*
 * Summary of a loaded model for JSON output: project header fields, site and building names, three
 * numeric components Vx, Vy, Vz, and the storey names. JsonProperty maps each member to a
 * lowercase key, so renaming a member leaves the JSON unchanged.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace ScimitarPlugin.Model
{
    public class ModelInfo
    {
        [JsonProperty("projectname")]
        public string projectName { get; set; }

        [JsonProperty("projectauthor")]
        public string projectAuthor { get; set; }

        [JsonProperty("projectdescription")]
        public string projectDescription { get; set; }

        [JsonProperty("projectlevel")]
        public string projectImplementationLevel { get; set; }

        [JsonProperty("projectorganization")]
        public string projectOrganization { get; set; }

        [JsonProperty("projectsystem")]
        public string projectOriginatingSystem { get; set; }

        [JsonProperty("projectversion")]
        public string projectPreprocessorVersion { get; set; }

        [JsonProperty("projectschema")]
        public string projectSchemaIdentifiers { get; set; }

        [JsonProperty("projecttime")]
        public string projectTimeStamp { get; set; }

        [JsonProperty("site")]
        public string site { get; set; }

        [JsonProperty("buildingname")]
        public string buildingName { get; set; }

        [JsonProperty("Vx")]
        public double Vx { get; set; }

        [JsonProperty("Vy")]
        public double Vy { get; set; }

        [JsonProperty("Vz")]
        public double Vz { get; set; }

        /// <summary>
        /// This is a public field rather than a property, but it is still serialized through its
        /// attribute; it starts empty, so the output gives an empty array instead of null.
        /// </summary>
        [JsonProperty("buildingstoreys")]
        public List<string> buildingStoreyNames = new List<string>();
    }
}
