/*
 * Plain data holders for an object type style's reference, name, description and IFC entity name;
 * the second type adds a global id.
 */
using System.Xml.Serialization;

namespace BIMVision {
    public class ObjectTypeStyle {
        public OBJECT_TYPE_STYLE_REF typestyle_ref;
        public string name;
        public string description;
        public string ifc_entity_name;
    }
    public class ObjectTypeStyle2 {
        public OBJECT_TYPE_STYLE_REF typestyle_ref;
        public string name;
        public string description;
        public string ifc_entity_name;
        public string global_id;
    }
}
