/*
 * Shared front-end helpers. Car and track entries show their name through ToString, and RaceTime
 * formats millisecond gaps as lap times. WizardGlobal holds the wizard form and the chosen
 * controller type in static fields, and JoyMovementDetector reports a pressed button or an axis
 * swept through a range. Driver keeps a profile in an INI file under Globals.myDocuments. When no
 * INI exists, it reads the older .kdr file instead and later saves the result as INI.
 */
using System;
using System.IO;
using telraTix;

namespace netKar_PRO_NT
{
	class CarInfo {
		public string name;
		public string unixName;
		public string cat;
		public override string ToString() {
			return name;
		}
	}

	class TrackInfo
	{
		public string name;
		public string unixName;
		public string configuration;

		public override string ToString() {
			// A set configuration is joined with a hyphen, so name "Monza" with configuration
			// "short" displays as "Monza-short".
			if (configuration != null) return name + "-" + configuration;
			return name;
		}
	}

	class RaceTime {
		// converts milliseconds to a M:SS:mmm time
		public static String millisToString(int mills, int precision) {
			// Minutes and seconds are split off in turn, so 75123 gives minutes 1, then 15123
			// left, seconds 15 and 123 millis, shown as "1:15:123"; 61005 shows as "1:01:005".
			int minutes = mills / 60000;
			mills -= minutes * 60000;
			int seconds = mills / 1000;
			mills -= seconds * 1000;

			return minutes + ":" + seconds.ToString("0#") + ":" + mills.ToString("00#");
		}

		public static String millisToDiff(int mills, int precision) {
			// Negative gaps get a "-" before the time of their size, non-negative ones a "+",
			// e.g. 1500 gives "+0:01:500" and -1500 "-0:01:500".
			if (mills < 0) return "-" + millisToString(-mills, precision);
			return "+" + millisToString(mills, precision);
		}
	}

	public class WizardGlobal {
		/// <summary>
		/// Static, so every panel reaches the same wizard form and controller type.
		/// </summary>
		public static WizardForm form;

		public static int controllerType;
	}

	public class JoyMovementDetector
	{
		InputDevice device;
		/// <summary>
		/// Compared with the spread between the highest and lowest reading seen on each axis, not
		/// with a single reading.
		/// </summary>
		public float threshold = 0.5f;

		public JoyMovementDetector(InputDevice d) {
			device = d;
			reset();
		}

		/// <summary>
		/// Running extremes per axis since the last reset, kept across detectAxis calls so a slow
		/// sweep accumulates.
		/// </summary>
		InputDeviceState stateMin = new InputDeviceState();
		InputDeviceState stateMax = new InputDeviceState();

		public void reset() {
			// The extremes are seeded far outside the readings so the first reading replaces both
			// the minimum and the maximum.
			stateMin.px = 90000;
			stateMin.py = 90000;
			stateMin.pz = 90000;
			stateMin.rx = 90000;
			stateMin.ry = 90000;
			stateMin.rz = 90000;
			stateMin.sl0 = 90000;
			stateMin.sl1 = 90000;

			stateMax.px = -90000;
			stateMax.py = -90000;
			stateMax.pz = -90000;
			stateMax.rx = -90000;
			stateMax.ry = -90000;
			stateMax.rz = -90000;
			stateMax.sl0 = -90000;
			stateMax.sl1 = -90000;
		}

		public int detectButton() {
			int i = 0;
			// Returns the index of the first pressed button in device order, or -1 when none is
			// pressed.
			foreach (bool b in device.state.buttons) {
				if (b) return i;
				i++;
			}
			return -1;
		}

		public int detectAxis() {
			int i = 0;
			// Extremes are updated only when the device reports movement, and 0 is returned when
			// no axis spread exceeds the threshold.
			if (device.hasMoved) {
				if (device.state.px < stateMin.px)
					stateMin.px = device.state.px;

				if (device.state.py < stateMin.py)
					stateMin.py = device.state.py;

				if (device.state.pz < stateMin.pz)
					stateMin.pz = device.state.pz;

				if (device.state.rx < stateMin.rx)
					stateMin.rx = device.state.rx;

				if (device.state.ry < stateMin.ry)
					stateMin.ry = device.state.ry;

				if (device.state.rz < stateMin.rz)
					stateMin.rz = device.state.rz;

				if (device.state.sl0 < stateMin.sl0)
					stateMin.sl0 = device.state.sl0;

				if (device.state.sl1 < stateMin.sl1)
					stateMin.sl1 = device.state.sl1;

				if (device.state.px > stateMax.px)
					stateMax.px = device.state.px;

				if (device.state.py > stateMax.py)
					stateMax.py = device.state.py;

				if (device.state.pz > stateMax.pz)
					stateMax.pz = device.state.pz;

				if (device.state.rx > stateMax.rx)
					stateMax.rx = device.state.rx;

				if (device.state.ry > stateMax.ry)
					stateMax.ry = device.state.ry;

				if (device.state.rz > stateMax.rz)
					stateMax.rz = device.state.rz;

				if (device.state.sl0 > stateMax.sl0)
					stateMax.sl0 = device.state.sl0;

				if (device.state.sl1 > stateMax.sl1)
					stateMax.sl1 = device.state.sl1;

				// Later checks overwrite earlier ones, so the highest-numbered axis past the
				// threshold wins. With spreads of px 0.7 and rz 0.6 and threshold 0.5, the result
				// is 6.
				if (Math.Abs(stateMax.px - stateMin.px) > threshold) i = 1;
				if (Math.Abs(stateMax.py - stateMin.py) > threshold) i = 2;
				if (Math.Abs(stateMax.pz - stateMin.pz) > threshold) i = 3;
				if (Math.Abs(stateMax.rx - stateMin.rx) > threshold) i = 4;
				if (Math.Abs(stateMax.ry - stateMin.ry) > threshold) i = 5;
				if (Math.Abs(stateMax.rz - stateMin.rz) > threshold) i = 6;
				if (Math.Abs(stateMax.sl0 - stateMin.sl0) > threshold) i = 7;
				if (Math.Abs(stateMax.sl1 - stateMin.sl1) > threshold) i = 8;

			}
			return i;
		}
	}

	
	class Driver
	{
		string fileName;
		public int Version { get; set; }
		public string FirstName { get; set; }
		public string LastName { get; set; }
		public int Races { get; set; }
		public int Wins { get; set; }
		public int Podiums { get; set; }
		public int Km { get; set; }
		public int Accidents { get; set; }
		public string Guid { get; set; }
		public string Password { get; set; }
		public String Team { get; set; }
		public ushort Number { get; set; }
		public string Nationality { get; set; }
		public int OnlineKm { get; set; }
		public int Dnf { get; set; }
		public bool IsLicensed { get; set; }

		/// <summary>
		/// A plain field that save does not write, so it is only restored by loading.
		/// </summary>
		public float AccidentsRatio;

		public String Name {
			get {
				return FirstName + " " + LastName;
			}
		}

		public String AccidentsRatioString {
			get {
				// The ratio is truncated to whole percent, so 0.256 becomes "25 %".
				return ((int)(AccidentsRatio * 100)).ToString() + " %";
			}
		}

		public void save()
		{
			// Overwrites the whole file at fileName, which each constructor sets. Password,
			// Version and the accidents ratio are not written.
			StreamWriter streamWriter = new StreamWriter(fileName);
			streamWriter.WriteLine("[DRIVER]");
			streamWriter.WriteLine(string.Concat("FIRST_NAME=", this.FirstName));
			streamWriter.WriteLine(string.Concat("LAST_NAME=", this.LastName));
			streamWriter.WriteLine(string.Concat("NATIONALITY=", this.Nationality));
			streamWriter.WriteLine(string.Concat("RACES=", this.Races.ToString()));
			streamWriter.WriteLine(string.Concat("WINS=", this.Wins.ToString()));
			streamWriter.WriteLine(string.Concat("PODIUMS=", this.Podiums.ToString()));
			streamWriter.WriteLine(string.Concat("TOTAL_KM=", this.Km.ToString()));
			streamWriter.WriteLine(string.Concat("ACCIDENTS=", this.Accidents.ToString()));
			streamWriter.WriteLine(string.Concat("GUID=", this.Guid));
			streamWriter.WriteLine(string.Concat("TEAM=", this.Team));
			streamWriter.WriteLine(string.Concat("NUMBER=", this.Number.ToString()));
			streamWriter.WriteLine(string.Concat("ONLINE_KM=", this.OnlineKm.ToString()));
			streamWriter.WriteLine(string.Concat("DNF=", this.Dnf.ToString()));
			streamWriter.Close();
		}

		private void loadFromINI(string filename)
		{
			GalvoFen.Utils.INIReader iniReader = new GalvoFen.Utils.INIReader(filename);
			this.FirstName = iniReader.getString("DRIVER", "FIRST_NAME");
			this.LastName = iniReader.getString("DRIVER", "LAST_NAME");
			this.Team = iniReader.getString("DRIVER", "TEAM");
			this.Nationality = iniReader.getString("DRIVER", "NATIONALITY");
			this.Races = iniReader.getInt("DRIVER", "RACES");
			this.Wins = iniReader.getInt("DRIVER", "WINS");
			this.Podiums = iniReader.getInt("DRIVER", "PODIUMS");
			this.Km = iniReader.getInt("DRIVER", "TOTAL_KM");
			this.OnlineKm = iniReader.getInt("DRIVER", "ONLINE_KM");
			this.Dnf = iniReader.getInt("DRIVER", "DNF");
			this.Number = (ushort)iniReader.getInt("DRIVER", "NUMBER");
			this.Guid = iniReader.getString("DRIVER", "GUID");
			this.Accidents = iniReader.getInt("DRIVER", "ACCIDENTS");
			// The ratio is recomputed rather than stored, so 3 accidents over 12 races gives 0.25.
			// With zero races it is 0, which avoids a division by zero.
			this.AccidentsRatio = this.Races > 0 ? (float)this.Accidents / (float)this.Races : 0f;
		}

		public string getPaycode()
		{
			string licenseFile = Globals.myDocuments + "\\licences\\" + this.Guid + ".nklic";
			// A driver without a licence file for its Guid gets the literal paycode "nopaycode".
			if (!File.Exists(licenseFile)) return "nopaycode";

			GalvoFen.Utils.INIReader iniReader = new GalvoFen.Utils.INIReader(licenseFile);
			return iniReader.getString("LICENCE", "PAYCODE");
		}

		public Driver(String fn, String ln)
		{
			Version = 2;
			FirstName = fn;
			LastName = ln;
			// The Guid joins the names with the current tick count, cast to int, which keeps only
			// the low 32 bits of the ticks.
			Guid = FirstName + "_" + LastName + "_" + ((int)Math.Abs((DateTime.Now).Ticks)).ToString();
			Password = "";
			Team = "";
			Nationality = "italy";
			Random random = new Random((int)DateTime.Now.Ticks);
			// The number is drawn from 0 to 99 using a ticks-seeded generator.
			Number = (ushort)random.Next(100);

			string folderName = FirstName + "_" + LastName;
			fileName = Globals.myDocuments + "/drivers/" + folderName + "/" + folderName + ".ini";

			// The folder must exist before save opens its writer. Because the folder is named only
			// from the two names, a new driver with the same names overwrites the existing profile
			// file.
			Directory.CreateDirectory(Globals.myDocuments + "/drivers/" + folderName);

			save();
		}

		// carica un Driver da file
		public Driver(String filename)
		{
			// The folder and the file inside it share the name that is passed in.
			string fullPath = Globals.myDocuments + "/drivers/" + filename + "/" + filename + ".ini";
			if (File.Exists(fullPath))
			{
				fileName = fullPath;
				loadFromINI(fullPath);
			}
			else
			{
				string v1Path = Globals.myDocuments + "/drivers/" + filename + "/" + filename + ".kdr";

				// fileName points at the INI path even though the .kdr file is read, so the next
				// save writes the profile in INI format.
				fileName = fullPath;

				CryptoFile file = new CryptoFile();
				file.fopenRead(v1Path);
				// Fields are read in a fixed order, and strings are read at fixed widths, so this
				// sequence must match the layout of the .kdr file exactly.
				Version = file.readInt();

				FirstName = file.readString(50);
				LastName = file.readString(50);
				Races = file.readInt();
				Wins = file.readInt();
				Podiums = file.readInt();
				Km = file.readInt();
				Accidents = file.readInt();
				AccidentsRatio = file.readFloat();
				Guid = file.readString(256);
				Password = file.readString(32);
				Team = file.readString(32);
				Number = file.readShort();

				Nationality = file.readString(50);
				OnlineKm = file.readInt();
				Dnf = file.readInt();
				file.fclose();
			}

			// Set after either branch, from whether a licence file exists for the loaded Guid.
			IsLicensed = File.Exists(Globals.myDocuments + "\\licences\\" + Guid + ".nklic");
		}
	}

	// interfaccia per pannelli di menu
	public interface NKPPanel
	{
		void init();
		void deselect();
	}
}
