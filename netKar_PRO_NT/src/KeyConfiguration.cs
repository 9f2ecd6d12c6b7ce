/*
 * Holds a description, an id and a name, and ToString returns the name.
 */
namespace netKar_PRO_NT
{
    public class KeyConfiguration
    {

        public string description;
        public int id;
        public string name;

        override public string ToString()
        {
            return name;
        }
    }

}
