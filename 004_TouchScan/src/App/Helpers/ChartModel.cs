using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace App.Helpers
{
	using Strings = WelmeBex.Resources.General.Strings;

	internal class ChartModel
	{
		static readonly string TIME_LABEL = "Id";
		static readonly string PID_LABEL = "Mode 1 PID";
		static readonly string X_PREFIX = "X";
		static readonly string Y_PREFIX = "Y";

		DataSeries selectedSeries;

		private ChartModel(string name)
		{
			Name = name;
		}

		internal string Name { get; private set; }
		internal Dictionary<string, DataSeries> SeriesByName { get; } = new Dictionary<string, DataSeries>();
		internal DataSeries SelectedSeries => selectedSeries;
		internal string[] SeriesNames => SeriesByName.Keys.Where(key => key != TIME_LABEL && key != PID_LABEL && !IsXColumn(key) && !IsYColumn(key)).ToArray();
		internal IList<DataPoint2> Points { get; } = new List<DataPoint2>();	// X,Y points at each time stamp
		internal float MinX { get; private set; } = float.MaxValue;					// The X minimum
		internal float MaxX { get; private set; } = float.MinValue;					// The X maximum
		internal float MinY { get; private set; } = float.MaxValue;					// The Y minimum
		internal float MaxY { get; private set; } = float.MinValue;					// The Y maximum
		internal float RangeX => MaxX - MinX;										// The range of X values
		internal float RangeY => MaxY - MinY;										// The range of Y values
		internal DataPoint2 Center => new DataPoint2((MinX + (0.5f * RangeX)), (MinY + (0.5f * RangeY)));	// The X,Y coordinate at the center of rectangle fit around the data

		// Method to get the passed name's data table
		internal DataSeries GetSeries(string label)
		{
			if (!SeriesByName.TryGetValue(label, out selectedSeries))
			{
				throw new Exception(Strings.Dat_Error4);
			}

			return selectedSeries;
		}

		// Method to load a .csv file and  build a container of the data in its table columns and rows
		internal static ChartModel LoadFromCsv(string dataFileName)
		{
			// Create a new FileStream based on the datafile
			using (var fsData = new FileStream(dataFileName, FileMode.Open, FileAccess.Read))
			{
				// Create a new StreamReader based on the FileStream
				using (var srData = new StreamReader(fsData))
				{
					// Create a new Data instance
					var data = new ChartModel(dataFileName);

					// Attempt to read the line
					string line;

					// Do while the end of the data header is not found
					do
					{
						// Attempt to read the header line
						line = srData.ReadLine();

					} while (line != null && line.StartsWith(Strings.Graphs_propFileInfo));	// While not null and the line is not the beginning of any information (other than data)

					// If the line is null then throw an exception
					if (line == null)
					{
						throw new Exception(Strings.Dat_Error3);
					}

					// Get the set of the header name(s)
					var headerNames = line.Split(',');

					// For each found header, use its name to create a new table
					foreach (var headerName in headerNames)
					{
						// Get the header
						var header = headerName.Trim();

						// If a header by that name already exists then add the copy number
						var name = header;
						var copyNumber = 1;
						while (data.SeriesByName.ContainsKey(name))
						{
							// Add the copy number and increase the counter
							name = string.Format(Strings.Dat_CopyName, header, copyNumber);
							copyNumber++;
						}

						// Add the new table, recording the header text
						data.SeriesByName.Add(name, new DataSeries(name));
					}

					// Iterate over the file's data
					while (!srData.EndOfStream && (line = srData.ReadLine()) != null)
					{
						// Split the data based on the comma separator
						var fileDataValues = line.Split(',');
						float coorX=0, coorY = 0;
						// Iterate over the data and place it into the tables
						for (var dataIndex = 0; dataIndex < fileDataValues.Length; dataIndex++)
						{							
							// Parse the data
							var tableData = data.SeriesByName.ElementAt(dataIndex).Value;
							if (tableData.Name == TIME_LABEL || tableData.Name == PID_LABEL)
							{
								continue;
							}
							
							float.TryParse(fileDataValues[dataIndex].Trim(), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out var dataValue);

							if (IsXColumn(tableData.Name))
							{
								// Record the min/max values
								if (dataValue != 0 )
								{									
										data.MinX = Math.Min(data.MinX, dataValue);
										data.MaxX = Math.Max(data.MaxX, dataValue);										
								}

								// Record the X value and skip adding it
								coorX = dataValue;
							}
							else if (IsYColumn(tableData.Name))
							{
								// Record the min/max values
								if (dataValue != 0)
								{									
										data.MinY = Math.Min(data.MinY, dataValue);
										data.MaxY = Math.Max(data.MaxY, dataValue);									
								}

								// Record the Y value and skip adding it
								coorY = dataValue;
							}
							else
							{
								tableData.Add(dataValue);
							}
						}

						var prevInd = data.Points.Count - 1;						
						var prevX = 0D;
						var prevY = 0D;
						if (prevInd >= 0) {
							prevX = data.Points [prevInd].X;
							prevY = data.Points [prevInd].Y;
						}


						var crdDuplicate = prevInd >= 0 && prevX == coorX && prevY == coorY;
						// See if there is a coordinate to record for the current point in the graph

						if (coorX != 0 && coorY != 0 && !crdDuplicate) {
							data.Points.Add (new DataPoint2 (coorX, coorY));
						} else {
							// No coordinate found, remove the last entry in each existing data set that doesn't have an associated coordinate (clearing outliers for them)
							foreach (var tableData in data.SeriesByName)
							{
								if (tableData.Value.Values.Count > data.Points.Count)
								{
									tableData.Value.Values.RemoveAt(tableData.Value.Values.Count - 1);
								}
							}
						}

					}

					// Return the data
					return data;
				}
			}
		}

		static bool IsXColumn(string header)
		{
			return header.StartsWith(X_PREFIX, StringComparison.OrdinalIgnoreCase) || header.StartsWith(((ApplicationModel.ItemKey)ValueModel.ItemRegistry.Find(ApplicationModel.ItemKey.GetPositionGroup()).GetLatitude()).GetName(), StringComparison.OrdinalIgnoreCase);
		}

		static bool IsYColumn(string header)
		{
			return header.StartsWith(Y_PREFIX, StringComparison.OrdinalIgnoreCase) || header.StartsWith(((ApplicationModel.ItemKey)ValueModel.ItemRegistry.Find(ApplicationModel.ItemKey.GetPositionGroup()).GetLongitude()).GetName(), StringComparison.OrdinalIgnoreCase);
		}
	}
}
