/*
 * Downloads route directions between two coordinates as XML and reads travel details from them.
 * FetchDirections must succeed first, because it stores the parsed document in directionsDocument,
 * which every getter reads through EnsureLoaded. The getters pull text from the first leg, the
 * first start or end address element, and a point list built from each step's start, decoded
 * polyline and end. FindChild and DecodePolyline are stateless helpers those getters share.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;
using Android.Util;
using Android.Gms.Maps.Model;
using WelmeBex.Resources.General;

namespace Directions
{
	class DirectionsService
	{
		static DirectionsService ()
		{
			RequestFormatKey = "d";

			RequestTokenKey = "e";
		}

		XmlDocument directionsDocument;

		internal static readonly string RequestFormatKey;

		internal static readonly string RequestTokenKey;

		public DirectionsService ()
		{
		}

		/// <summary>
		/// Returns true only when a 200 response parses as XML. Any exception or other status
		/// returns false and leaves any earlier document in place.
		/// </summary>
		internal bool FetchDirections (LatLng start, LatLng end, string travelMode)
		{
			// The invariant culture keeps decimal points as '.' whatever the device locale, so the
			// coordinates stay valid in the query string.
			var requestUri = string.Format (System.Globalization.CultureInfo.InvariantCulture, "http://maps.google.com/maps?saddr={0},{1}&daddr={2},{3}&dirflg={4}&hl=en&ie=UTF8&om=0&output=kml", start.Latitude, start.Longitude, end.Latitude, end.Longitude, travelMode);

			var request = (System.Net.HttpWebRequest)System.Net.WebRequest.Create (requestUri);

			request.ContentType = "application/json";
			request.Method = "POST";
			request.ContentLength = 0;

			try {
				using (var response = (System.Net.HttpWebResponse)request.GetResponse ()) {
					if (response.StatusCode == System.Net.HttpStatusCode.OK) {
						var doc = new System.Xml.XmlDocument ();
						// A null resolver stops the document from fetching external DTDs or
						// entities while loading.
						doc.XmlResolver = null;

						using (var responseReader = new System.IO.StreamReader (response.GetResponseStream ())) {
							doc.LoadXml(responseReader.ReadToEnd ());

							directionsDocument = doc;

							return true;
						}
					}
				}
			} catch {
				// Eat it
			}

			return false;
		}

		void EnsureLoaded ()
		{
			if (directionsDocument == null) {
				throw new InvalidOperationException ("Directions not loaded, call LoadDirections() first.");
			}
		}

		internal string GetDurationText ()
		{
			EnsureLoaded ();

			var legs = directionsDocument.GetElementsByTagName ("leg");

			if (legs != null && legs.Count > 0) {
				// Only the first leg is read, so multi-leg routes report the first leg's duration
				// alone.
				var duration = FindChild (legs [0].ChildNodes, "duration");

				if (duration != null) {
					return FindChild (duration.ChildNodes, "text")?.InnerText;
				}
			}

			return null;
		}

		internal string GetDistanceText ()
		{
			EnsureLoaded ();

			var legs = directionsDocument.GetElementsByTagName ("leg");

			if (legs != null && legs.Count > 0) {
				var distance = FindChild (legs [0].ChildNodes, "distance");

				if (distance != null) {
					return FindChild (distance.ChildNodes, "text")?.InnerText;
				}
			}

			return null;
		}

		internal string GetStartAddress ()
		{
			EnsureLoaded ();

			return GetFirstElementText ("start_address");
		}

		internal string GetEndAddress ()
		{
			EnsureLoaded ();

			return GetFirstElementText ("end_address");
		}

		/// <summary>
		/// Points go out in document order: each step's start_location, then its decoded polyline,
		/// then its end_location, so neighbouring points can repeat.
		/// </summary>
		internal List<LatLng> GetRoutePoints ()
		{
			EnsureLoaded ();

			var route = new List<LatLng> ();

			var steps = directionsDocument.GetElementsByTagName ("step");

			if (steps != null) {
				for (int i = 0; i < steps.Count; i++) {
					var nodes = steps [i].ChildNodes;

					var node = FindChild (nodes, "start_location");

					if (node != null) {
						var lat = FindChild (node.ChildNodes, "lat");
						var lng = FindChild (node.ChildNodes, "lng");

						route.Add (new LatLng (double.Parse (lat.InnerText, CultureInfo.InvariantCulture), double.Parse (lng.InnerText, CultureInfo.InvariantCulture)));
					}

					var points = FindChild (nodes, "polyline");

					if (points != null) {
						var decoded = DecodePolyline (FindChild (points.ChildNodes, "points").InnerText);

						route.AddRange (decoded);
					}

					var endLocationNode = FindChild (nodes, "end_location");

					if (endLocationNode != null) {
						var lat = FindChild (endLocationNode.ChildNodes, "lat");
						var lng = FindChild (endLocationNode.ChildNodes, "lng");

						route.Add (new LatLng (double.Parse (lat.InnerText, CultureInfo.InvariantCulture), double.Parse (lng.InnerText, CultureInfo.InvariantCulture)));
					}
				}
			}

			return route;
		}

		/// <summary>
		/// Each value is a run of characters minus 63; the low five bits are payload and 0x20 means
		/// another chunk follows. The low result bit marks a negative delta, and the running sums
		/// are divided by 1E5. For example "A" gives 2, a delta of +1 (0.00001), while "@" gives 1,
		/// a delta of ~0 = -1.
		/// </summary>
		static List<LatLng> DecodePolyline (string encoded)
		{
			var points = new List<LatLng> ();

			int index = 0;
			int lat = 0, lng = 0;

			// Every point takes a latitude chunk run then a longitude one, so the string must hold
			// complete pairs.
			while (index < encoded.Length) {
				int b, shift = 0, result = 0;

				do {
					b = (int)encoded [index++] - 63;
					result |= (b & 0x1f) << shift;
					shift += 5;
				} while (b >= 0x20);

				int dlat = (result & 1) != 0 ? ~(result >> 1) : (result >> 1);

				lat += dlat;

				shift = 0;
				result = 0;

				do {
					b = (int)encoded [index++] - 63;
					result |= (b & 0x1f) << shift;
					shift += 5;
				} while (b >= 0x20);

				int dlng = (result & 1) != 0 ? ~(result >> 1) : (result >> 1);

				lng += dlng;

				var point = new LatLng ((double)lat / 1E5, (double)lng / 1E5);

				points.Add (point);
			}

			return points;
		}

		/// <summary>
		/// Returns the first direct child whose qualified name matches exactly, or null.
		/// </summary>
		static XmlNode FindChild (XmlNodeList nodes, string name)
		{
			for (int i = 0; i < nodes.Count; i++) {
				if (nodes [i].Name == name) {
					return nodes [i];
				}
			}

			return null;
		}

		string GetFirstElementText (string tagName)
		{
			var elements = directionsDocument.GetElementsByTagName (tagName);

			if (elements != null && elements.Count > 0) {
				// XmlNodeList's indexer returns null when the element has no children, so an empty
				// element yields null.
				var node = elements [0].ChildNodes [0];

				if (node != null) {
					return node.InnerText;
				}
			}

			return null;
		}
	}
}
