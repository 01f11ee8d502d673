/*
 * A storey's name and its objects; the list reference is fixed, but its contents may change.
 */
using System.Collections.Generic;

namespace ScimitarPlugin.Model
{
    public class StoreyData
    {
        public readonly string StoreyName;

        public readonly List<ObjectData> StoreyObjects = new List<ObjectData>();

        public StoreyData(string storeyName)
        {
            StoreyName = storeyName;
        }
    }
}
