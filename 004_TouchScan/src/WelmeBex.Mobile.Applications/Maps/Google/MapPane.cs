/*
 * Android activity that shows either a recorded log or live phone and car positions on a Google
 * map. SetupMapState adds a map fragment and asks for the map asynchronously; googleMap stays null
 * until OnMapReady stores it, and the drawing methods check for that. With a log loaded,
 * SetupFromCSVLog fits the camera to the log, draws the selected series as a polyline whose color
 * follows the value, and marks the first and last points. Without a log, location updates move an
 * arrow marker and the camera, and a background fetch can show the car's position as a marker.
 * Tapping the car's info window fetches directions from the phone and draws the route.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Content.PM;
using WelmeBex.Mobile.Applications.Maps;
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using Android.OS;
using Android.Views;
using Android.Widget;
using WelmeBex.Resources.General;
using App.Helpers;
using App.Localization;
using ColorScales;
using Dashboards;
using Directions;
using LocationModel;
using Sensors;
using ProgressDialog = App.Helpers.ProgressDialog;

namespace WelmeBex.Mobile.Applications.Maps.Google
{
	[Activity(Label = "Maps", ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize)]
	public class MapPane : MapActivityBase, IOnMapReadyCallback, IMapMenuHost, GoogleMap.IOnInfoWindowClickListener
	{
		/// <summary>
		/// Because GetInfoWindow returns null, the map keeps its default window frame and calls
		/// GetInfoContents for the body, which shows the marker title.
		/// </summary>
		public class CarMarkerInfoWindow : Java.Lang.Object, GoogleMap.IInfoWindowAdapter
		{
			private Context context;

			public CarMarkerInfoWindow(Context context)
			{
				this.context = context;
			}

			public View GetInfoContents(Marker marker)
			{
				View layout = ((LayoutInflater)context.GetSystemService(StringTable.DecodeText013())).Inflate(Resource.Layout.MapsCarLocationInfoWindow, null);

				TextView vehicleName = layout.FindViewById<TextView>(Resource.Id.MapsCarLocationInfoWindow_TitleText);
				vehicleName.Text = marker.Title;

				return layout;
			}

			public View GetInfoWindow(Marker marker)
			{
				return null;
			}
		}

		private GoogleMap googleMap;
		/// <summary>
		/// Null until the first location update creates it, and again after ResetOverlays.
		/// </summary>
		private Marker currentLocationMarker;

		protected override void SetupLayout()
		{
			this.State = new MapMenuHandler(this, this);
		}

		protected override void SetupMapState()
		{
			SupportMapFragment mapFragment = new SupportMapFragment();

			SupportFragmentManager.BeginTransaction().Add(Resource.Id.MapsV2_MapContainer, mapFragment).Commit();

			mapFragment.GetMapAsync(this);
		}

		/// <summary>
		/// Busy until the first location update has created the arrow marker; ResetOverlays makes
		/// it busy again until the next update.
		/// </summary>
		protected override bool IsBusy()
		{
			return currentLocationMarker == null;
		}

		/// <summary>
		/// Needs the arrow marker to exist; the text becomes its title and opens in its info
		/// window.
		/// </summary>
		protected override void ShowValueMessage(string text)
		{
			currentLocationMarker.Title = text;
			currentLocationMarker.ShowInfoWindow();
		}

		protected void CreateMapProvider(GoogleMap googleMap)
		{
			this.MapProvider = new GoogleMapProvider(googleMap);
		}

		public void OnMapReady(GoogleMap googleMap)
		{
			try
			{
				CreateMapProvider(googleMap);
				this.googleMap = googleMap;
				InitializeMap();
			}
			catch (Exception e)
			{
				AppCore.ErrorReporter.ShowErrorOnActivity(this, e);
			}
		}

		/// <summary>
		/// Does nothing without a current log. The info text is drawn even before the map is ready,
		/// while map content waits for OnMapReady. X is used as latitude and Y as longitude, and
		/// the camera fits the box spanned by the min and max corners with 50 pixels of padding.
		/// </summary>
		public void SetupFromCSVLog()
		{
			ChartModel logCSVFile = this.State.CurrentLog;

			if (logCSVFile != null)
			{
				DrawInfo(logCSVFile.SelectedSeries.Name, logCSVFile.SelectedSeries.Min, logCSVFile.SelectedSeries.Max);

				if (googleMap != null)
				{
					ClearMap();

					using (LatLngBounds.Builder latLngBoundBuilder = new LatLngBounds.Builder())
					{
						LatLngBounds bounds = latLngBoundBuilder.Include(new LatLng(logCSVFile.MinX, logCSVFile.MinY)).Include(new LatLng(logCSVFile.MaxX, logCSVFile.MaxY)).Build();

						//update the camera to the desired zoom
						googleMap.AnimateCamera(CameraUpdateFactory.NewLatLngBounds(bounds, 50));
					}

					UpdateDirectionLine(logCSVFile);

					ColorBar.Visibility = ViewStates.Visible;

					// A one-point log gets no start or end markers.
					if (logCSVFile.Points.Count > 1)
					{
						// add start and end markers
						DataPoint2 startMarkerGPS = logCSVFile.Points[0];
						DataPoint2 endMarkerGPS = logCSVFile.Points[logCSVFile.Points.Count - 1];

						MarkerOptions startMarkerOptions = new MarkerOptions().SetPosition(new LatLng(startMarkerGPS.X, startMarkerGPS.Y)).SetIcon(BitmapDescriptorFactory.DefaultMarker(BitmapDescriptorFactory.HueGreen)).SetTitle(Strings.StartText);

						googleMap.AddMarker(startMarkerOptions);

						MarkerOptions endMarkerOptions = new MarkerOptions().SetPosition(new LatLng(endMarkerGPS.X, endMarkerGPS.Y)).SetIcon(BitmapDescriptorFactory.DefaultMarker(BitmapDescriptorFactory.HueRed)).SetTitle(StringTable.DecodeText020());

						googleMap.AddMarker(endMarkerOptions);
					}
				}
			}
		}

		private void UpdateDirectionLine(ChartModel csvFile)
		{
			DataSeries data = csvFile.SelectedSeries;

			// Points and values are indexed with the same i, so their counts must match.
			if (csvFile.Points.Count != data.Values.Count)
			{
				throw new Exception(StringTable.DecodeText019());
			}

			bool travelingForwards = false;
			int currentColorIndex = -1;

			PolylineOptions polylineOptions = null;
			DataPoint2 previousPoint = null;
			// Distance is measured from the last kept point, not the last one read. A drift of 10
			// feet per sample keeps p0 and then p3, at 30 feet.
			for (int i = 0; i < data.Values.Count; i++)
			{
				// only add a point once it is at least 30 feet away from the previous one
				if (previousPoint == null || !(GetDistanceFeet(previousPoint, csvFile.Points[i]) < 30))
				{
					LatLng latLng = new LatLng(csvFile.Points[i].X, csvFile.Points[i].Y);

					// travelingForwards is passed as false.
					int colorIndex = ColorScale.IndexOf(data.Values[i], data.Min, data.Max, travelingForwards);
					// A change of index adds the finished polyline and starts a new one at the
					// previous kept point, so the colors join. For example, indexes 2, 2, 3 give a
					// line p0–p1 in color 2 and a line p1–p2 in color 3.
					if (colorIndex != currentColorIndex)
					{
						if (polylineOptions != null)
						{
							// add the previos color polyline before creating the new color polyline
							googleMap.AddPolyline(polylineOptions);
						}

						polylineOptions = new PolylineOptions();
						polylineOptions.InvokeColor(ColorScale.GetColor(colorIndex).ToArgb());
						currentColorIndex = colorIndex;

						// if this isn't null, we need to add it to the polyline so there is a solid line
						if (previousPoint != null)
						{
							polylineOptions.Add(new LatLng(previousPoint.X, previousPoint.Y));
						}
					}

					polylineOptions.Add(latLng);

					previousPoint = csvFile.Points[i];
				}
			}

			// Adds the last open polyline; with no values none is created.
			if (polylineOptions != null)
			{
				googleMap.AddPolyline(polylineOptions);
			}
		}

		/// <summary>
		/// Gets the distance between two GPS points in feet
		/// </summary>
		private static double GetDistanceFeet(DataPoint2 pointA, DataPoint2 pointB)
		{
			// 3280.84 feet per kilometre, so 0.01 km is about 32.8 feet, just past the 30-foot
			// cutoff.
			return LocationSnapshot.GetDistanceKilometers(pointA.X, pointA.Y, pointB.X, pointB.Y) * 3280.84;
		}

		/// <summary>
		/// The first move after AutoCenter is set zooms to level 15 over 500 ms and clears the
		/// flag; later moves only pan and keep the zoom.
		/// </summary>
		protected override void MoveCameraTo(LocationSnapshot location)
		{
			if (googleMap != null)
			{
				if (AutoCenter)
				{
					AutoCenter = false;

					//update the camera to the desired zoom
					googleMap.AnimateCamera(CameraUpdateFactory.NewLatLngZoom(new LatLng(location.GetLatitude(), location.GetLongitude()), 15f), 500, null);
				}
				else
				{
					googleMap.AnimateCamera(CameraUpdateFactory.NewLatLng(new LatLng(location.GetLatitude(), location.GetLongitude())));
				}
			}
		}

		protected override void UpdateMapControls()
		{
			Vehicle vehicle = AppCore.ConnectionService.GetActiveVehicle();
			// The car is requested only when the map is ready, a vehicle is active, no log is
			// shown and the clock connection is down. The fetch runs off the UI thread.
			if (googleMap != null && vehicle != null && !State.HasCurrentLog && !AppCore.Clock.GetConnection().IsConnected())
			{
				ThreadHelper.RunInBackground(() => RequestCarLocation(vehicle));
			}
		}

		protected override void ResetOverlays()
		{
			currentLocationMarker = null;
		}

		/// <summary>
		/// The result is used only if it reports a successful load, and map changes are posted to
		/// the UI thread. An unnamed vehicle gets a title from StringTable.
		/// </summary>
		private void RequestCarLocation(Vehicle vehicle)
		{
			var carTripStat = TripStatistics.VehicleLocation.GetForVehicle(vehicle);

			if (carTripStat != null && carTripStat.DidLoadSuccessfully())
			{
				string vehicleName = !string.IsNullOrEmpty(vehicle.GetName()) ? vehicle.GetName() : StringTable.ReadTextBlock057();

				ThreadHelper.RunOnUiThreadGuarded(this, () =>
				{
					this.ClearMap();

					// add the car marker
					MarkerOptions carMarkerOptions = new MarkerOptions().SetPosition(new LatLng(carTripStat.GetLatitude(), carTripStat.GetLongitude())).SetIcon(BitmapDescriptorFactory.DefaultMarker(BitmapDescriptorFactory.HueBlue)).SetTitle(vehicleName);
					Marker carMarker = googleMap.AddMarker(carMarkerOptions);

					// set adapter to show a custom window with the vehicle name
					googleMap.SetInfoWindowAdapter(new CarMarkerInfoWindow(this));

					// handle clicks on the window
					googleMap.SetOnInfoWindowClickListener(this);

					carMarker.ShowInfoWindow();

					// show both the current location and the car
					LocationSnapshot location = AppCore.LocationTracker.CurrentLocation;

					// With a known phone location the camera fits both phone and car; otherwise it
					// zooms to level 15 on the car.
					if (location != null)
					{
						using (LatLngBounds.Builder latLngBoundBuilder = new LatLngBounds.Builder())
						{
							LatLngBounds bounds = latLngBoundBuilder.Include(new LatLng(location.GetLatitude(), location.GetLongitude())).Include(new LatLng(carTripStat.GetLatitude(), carTripStat.GetLongitude())).Build();

							//update the camera to the desired zoom
							googleMap.AnimateCamera(CameraUpdateFactory.NewLatLngBounds(bounds, 50));
						}
					}
					else
					{
						//update the camera to the desired zoom
						googleMap.AnimateCamera(CameraUpdateFactory.NewLatLngZoom(new LatLng(carTripStat.GetLatitude(), carTripStat.GetLongitude()), 15f), 500, null);
					}
				});
			}
		}

		/// <summary>
		/// Nothing happens without a phone location. The old route is removed and disposed before
		/// the new request, and errors are logged rather than shown.
		/// </summary>
		public void OnInfoWindowClick(Marker marker)
		{
			try
			{
				LocationSnapshot currentLocation = AppCore.LocationTracker.CurrentLocation;

				if (currentLocation != null)
				{
					ProgressDialog progressDialog = DialogHelper.ShowProgressDialog(this, StringTable.DecodeText018(), Strings.TwoPeriods, ProgressDialog.ProgressStyle.Spinner);

					if (this.CurrentPolyline != null)
					{
						this.CurrentPolyline.Remove();
						this.CurrentPolyline.Dispose();
						this.CurrentPolyline = null;
					}
					LatLng carPosition = marker.Position;

					ThreadHelper.RunGuardedOnActivity(this, () => GetDirectionsAndDrawLineOnMap(currentLocation, carPosition, progressDialog));
				}
			}
			catch (Exception ex)
			{
				AppCore.ErrorReporter.LogException(ex);
			}
		}

		/// <summary>
		/// The finally posts the dialog dismissal whether the fetch fails, finds no route or
		/// throws, and exceptions still propagate after it. A found route is posted for drawing
		/// before the dismissal.
		/// </summary>
		private void GetDirectionsAndDrawLineOnMap(LocationSnapshot currentLocation, LatLng carPosition, ProgressDialog progressDialog)
		{
			try
			{
				LatLng startingLatLng = new LatLng(currentLocation.GetLatitude(), currentLocation.GetLongitude());

				// get the directions between the phone and car
				DirectionsService mapDirections = new DirectionsService();
				if (mapDirections.FetchDirections(startingLatLng, carPosition, DirectionsService.RequestTokenKey))
				{
					List<LatLng> directions = mapDirections.GetRoutePoints();

					if (directions != null)
					{
						ThreadHelper.RunOnActivityUiThread(this, () => DrawLineOnMap(directions, startingLatLng, carPosition));
					}
				}
			}
			finally
			{
				ThreadHelper.RunOnActivityUiThread(this, () => HideProgressAndUpdateDisplay(progressDialog));
			}
		}

		/// <summary>
		/// The route is drawn at alpha 128 of 255 and kept in CurrentPolyline, so the next
		/// info-window click can remove it. The camera fits the phone and the car, not every route
		/// point.
		/// </summary>
		private void DrawLineOnMap(List<LatLng> directions, LatLng startingLatLng, LatLng carPosition)
		{
			PolylineOptions polylineOptions = new PolylineOptions();

			//Argb(128, 0, 0, 255)
			polylineOptions.InvokeColor(Android.Graphics.Color.Argb(128, 0, 0, 255).ToArgb());

			foreach (LatLng point in directions)
			{
				polylineOptions.Add(point);
			}

			this.CurrentPolyline = googleMap.AddPolyline(polylineOptions);

			// show the directions on the map
			using (LatLngBounds.Builder latLngBoundBuilder = new LatLngBounds.Builder())
			{
				LatLngBounds bounds = latLngBoundBuilder.Include(startingLatLng).Include(carPosition).Build();
				googleMap.AnimateCamera(CameraUpdateFactory.NewLatLngBounds(bounds, 50));
			}
		}

		private void HideProgressAndUpdateDisplay(ProgressDialog dialog)
		{
			DialogHelper.DismissDialog(dialog);
		}

		/// <summary>
		/// Ignored while a log is shown. Each update turns off the built-in location layer in
		/// favour of the arrow marker. The first update creates the marker at -90 degrees; later
		/// ones set bearing minus 90, so a bearing of 90 gives 0. The info window anchors at the
		/// icon's right edge, halfway down.
		/// </summary>
		protected override void OnLocationChanged(object sender, LocationChangedArgs e)
		{
			try
			{
				if (!State.HasCurrentLog)
				{
					ThreadHelper.RunOnUiThreadGuarded(this, () =>
					{
						LatLng location = new LatLng(e.GetLocation().GetLatitude(), e.GetLocation().GetLongitude());

						googleMap.MyLocationEnabled = false;

						if (currentLocationMarker == null)
						{
							MarkerOptions currentLocationMarkerOptions = new MarkerOptions().SetPosition(location).SetIcon(BitmapDescriptorFactory.FromResource(Resource.Drawable.arrow_shffle_marker)).Anchor(0.5f, 0.4f);
							currentLocationMarker = googleMap.AddMarker(currentLocationMarkerOptions);
							currentLocationMarker.Rotation = -90;
							currentLocationMarker.SetInfoWindowAnchor(1, 0.5f);
						}
						else
						{
							currentLocationMarker.Position = location;
							currentLocationMarker.Rotation = (float)e.GetLocation().GetBearing() - 90;
						}

						MoveCameraTo(e.GetLocation());
					});
				}
			}
			catch (Exception ex)
			{
				AppCore.ErrorReporter.LogException(ex);
			}
		}
	}
}
