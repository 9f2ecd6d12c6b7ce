/*
 * Holds one server's network endpoint and descriptive fields, and provides comparers that each
 * order servers by a single field. Most comparers use the field's own CompareTo. The users
 * comparer reads the count before the slash and sorts servers with more users first, falling back
 * to a plain string comparison when parsing fails.
 */
using System;
using System.Net;
using System.Collections.Generic;

namespace netKar_PRO_NT
{
	
	class ServerCarComparer : IComparer<Server> {
		public int Compare(Server x, Server y) {
			return x.Car.CompareTo(y.Car);
		}
	}
	class ServerStatusComparer : IComparer<Server> {
		public int Compare(Server x, Server y) {
			return x.StatusDesc.CompareTo(y.StatusDesc);
		}
	}
	class ServerUsersComparer : IComparer<Server> {
		public int Compare(Server x, Server y) {
			try {
				int ix = x.UsersString.IndexOf('/');
				int iy = y.UsersString.IndexOf('/');
				// For example, "3/8" gives 3. A missing '/', a null string or a non-numeric prefix
				// throws, which leads to the fallback.
				int u1 = int.Parse(x.UsersString.Substring(0, ix));
				int u2 = int.Parse(y.UsersString.Substring(0, iy));
				// push fullest servers to top
				return u2.CompareTo(u1);
			} catch (Exception) {}
			// if for some reason substring parsing goes wrong
			return string.Compare(x.UsersString, y.UsersString);
		}
	}
	class ServerNameComparer : IComparer<Server> {
		public int Compare(Server x, Server y) {
			return x.Name.CompareTo(y.Name);
		}
	}
	class ServerTrackComparer : IComparer<Server> {
		public int Compare(Server x, Server y) {
			return x.Track.CompareTo(y.Track);
		}
	}
	class ServerPingComparer : IComparer<Server> {
		public int Compare(Server x, Server y) {
			return x.Ping.CompareTo(y.Ping);
		}
	}
	
	class Server
	{
		public IPEndPoint ep;
		public int id;
		
		public Server(IPEndPoint iep) {
			ep = iep;
		}
		
		public string Name { get; set; }
		public string Car { get; set; }
		public string Track { get; set; }
		public string Configuration { get; set; }
		public int Ping { get; set; }
		public string UsersString { get; set; }
		public string StatusDesc { get; set; }
		public int Access { get; set; }
		public int Rain { get; set; }
		public int Damage { get; set; }

		public override string ToString() {
			// Name is joined to the endpoint text with no separator, and a null Name leaves just
			// the endpoint.
			return Name + ep.ToString();
		}
	}
}
