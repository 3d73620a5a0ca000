namespace SongsOfConquest.Common.Bacterias
{
    public class BacteriaReference
    {
        public BacteriaReference(int id, int type)
        {
            Id = id;
            Type = type;
        }

        public int Id { get; }
        public int Type { get; }

        /// <summary>
        /// The same bacteria under a new id.
        /// </summary>
        public BacteriaReference Copy(int newId)
        {
            return new BacteriaReference(newId, Type);
        }
    }
}
