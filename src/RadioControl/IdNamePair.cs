/*
 * Holds a read-only integer id with a display name; ToString returns the name, so list controls
 * show it.
 */
namespace RadioControl
{
    public sealed class IdNamePair
    {
        public IdNamePair(int id, string name)
        {
            Id = id;
            Name = name;
        }
        public int Id { get; private set; }
        
        public string Name { get; private set; }

        public override string ToString()
        {
            return Name;
        }
    }
}   
