/*
 * Pairs a folder name with its display name, where underscores become spaces.
 */
namespace netKar_PRO_NT
{
	internal class DriverPair
	{
		public string Name;
		public string Dir;
		
		public DriverPair(string d) {
			Name = d.Replace("_", " ");
			Dir = d;
		}
		
		public override string ToString() {
			return Name;
		}
	}
}
