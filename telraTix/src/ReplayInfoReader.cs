/*
 * Reads a replay's text header when the object is constructed and formats it as a display label.
 */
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

		/// <summary>
		/// The header is the first five lines: car, track, configuration, driver first and last name.
		/// </summary>
		public ReplayInfoReader(string file)
		{
			this.fileName = file;
			using (StreamReader reader = new StreamReader(file))
			{
				// ReadLine returns null past the end of the file, so a shorter file leaves the
				// remaining fields null.
				this.car = reader.ReadLine();
				this.track = reader.ReadLine();
				this.configuration = reader.ReadLine();
				this.driverFirstName = reader.ReadLine();
				this.driverLastName = reader.ReadLine();
			}
		}



		public override string ToString()
		{
			// For example, file lap1.rpy with driver last name Smith, car GT and track Monza gives
			// "lap1 [Smith - GT - Monza]". Null fields become empty text.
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
