// Stand-in for the game engine (which does not run here): only what the project calls.
using System;

namespace UnityEngine.Serialization
{
    [AttributeUsage(AttributeTargets.Field)]
    public class FormerlySerializedAs : Attribute
    {
        public FormerlySerializedAs(string oldName)
        {
            this.oldName = oldName;
        }

        public string oldName { get; }
    }
}
