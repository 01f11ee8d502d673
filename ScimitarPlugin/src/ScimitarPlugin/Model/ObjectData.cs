/*
 * Wraps one model object's info, properties and face geometry together with its guid, and sorts by
 * element type through CompareTo.
 */
using static BIMVision.ApiWrapper;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Newtonsoft.Json;

namespace ScimitarPlugin.Model
{
    public class ObjectData : System.IComparable
    {
        public readonly ObjectInfo ObjInfo;
        public readonly ReadOnlyCollection<Property2> ObjProperties;
        public string guid;
        
        [JsonIgnore]
        public readonly ReadOnlyCollection<Geometry> Faces;

        public readonly bool bUniform;

        public ObjectData(ObjectInfo objInfo, List<Property2> objProperties, List<Geometry> faces, bool bUniform, string guid)
        {
            ObjInfo = objInfo;
            // AsReadOnly wraps the caller's lists without copying them, so later changes to those
            // lists show through.
            ObjProperties = objProperties.AsReadOnly();
            Faces = faces.AsReadOnly();
            this.bUniform = bUniform;
            this.guid = guid;
        }
        public int CompareTo(object obj)
        {
            ObjectData other = obj as ObjectData;
            if (other == null)
                throw new System.ArgumentException(string.Format("Object is of type: {0} not a ObjectData", obj.GetType()));

            // Equal element_type values compare as 0.
            return ObjInfo.element_type.CompareTo(other.ObjInfo.element_type);
        }
    }
}
