/*
 * Adapts a GoogleMap to IMapProvider by forwarding each setting to the map or to its UiSettings.
 * Turning on the my-location layer depends on location permissions. The display mode maps
 * Satellite to satellite tiles and any other value to the normal map.
 */
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using App.Helpers;
using ColorScales;
using WelmeBex.Mobile.Applications.Maps;

namespace Directions
{
	internal class GoogleMapProvider : IMapProvider
	{
		private GoogleMap googleMap;

		public bool MyLocationEnabled
		{
			get
			{
				return googleMap.MyLocationEnabled;
			}
			set
			{
				// When permissions are missing, enabling is skipped without any error, so the
				// getter can still return false after a set to true; disabling always takes
				// effect.
				if (value)
				{
					if (LocationPermissions.AllPermissionsGranted)
					{
						googleMap.MyLocationEnabled = value;
					}
				}
				else
				{
					googleMap.MyLocationEnabled = value;
				}
			}
		}

		public bool MyLocationButtonEnabled
		{
			get
			{
				return googleMap.UiSettings.MyLocationButtonEnabled;
			}
			set
			{
				googleMap.UiSettings.MyLocationButtonEnabled = value;
			}
		}

		public bool CompassEnabled
		{
			get
			{
				return googleMap.UiSettings.CompassEnabled;
			}
			set
			{
				googleMap.UiSettings.CompassEnabled = value;
			}
		}

		public bool ZoomControlsEnabled
		{
			get
			{
				return googleMap.UiSettings.ZoomControlsEnabled;
			}
			set
			{
				googleMap.UiSettings.ZoomControlsEnabled = value;
			}
		}

		public MapDisplayMode MapDisplayMode
		{
			set
			{
				// Write-only; every value other than Satellite falls back to the normal map type.
				if (value == MapDisplayMode.Satellite)
				{
					googleMap.MapType = GoogleMap.MapTypeSatellite;
				}
				else
				{
					googleMap.MapType = GoogleMap.MapTypeNormal;
				}
			}
		}

		internal GoogleMapProvider(GoogleMap googleMap)
		{
			this.googleMap = googleMap;
		}

		public void Clear()
		{
			googleMap.Clear();
		}
	}
}
