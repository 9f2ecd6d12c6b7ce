using System.Runtime.CompilerServices;
using System.IO;

namespace telraTix
{
	public class ReplayInfoReader
	{
		
		public string car;



		public string track;



		public string configuration;



		public string driverFirstName;



		public string driverLastName;



		public string fileName;



		public override string ToString()
		{
			// Only the driver's last name is shown, and the directory and extension of the file
			// name are dropped.
			return string.Concat(new string[]
			{
				Path.GetFileNameWithoutExtension(this.fileName),
				" [",
				this.driverLastName,
				" - ",
				this.car,
				" - ",
				this.track,
				"]"
			});
		}
	}
}
