/*
 * Keeps one mutable Resource per resource type, created on first access, so adding to a type not
 * seen before starts from zero.
 */
using System.Collections.Generic;

namespace SongsOfConquest.Common.Economy
{
    public class ResourceCollection
    {
        private readonly Dictionary<ResourceType, Resource> _resources = new Dictionary<ResourceType, Resource>();

        public void AddResource(ResourceType type, int amount)
        {
            // Changes the stored object, so a Resource returned earlier by GetResource sees the
            // new amount; a negative amount subtracts with no lower bound.
            GetResource(type).Amount += amount;
        }

        /// <summary>
        /// A type not yet added answers an amount of zero.
        /// </summary>
        public Resource GetResource(ResourceType type)
        {
            // Even a read stores a new entry, so callers always get the live stored object and
            // changes to it persist.
            if (!_resources.TryGetValue(type, out var resource))
            {
                resource = new Resource();
                _resources[type] = resource;
            }
            return resource;
        }
    }
}
