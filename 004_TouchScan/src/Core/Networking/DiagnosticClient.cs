using System;
using System.Collections.Generic;
using System.Linq;
using App.Helpers;
using Sensors;
using VehicleData;

namespace Networking
{
    /// <summary>
    /// Gives the enhanced diagnostics of the vehicle in use: those of the add-ons the user owns that cover it, read from
    /// the folder the add-ons are unpacked to; asks the user, through the handler it is given, before it does something
    /// to the vehicle
    /// </summary>
    internal class DiagnosticClient
    {
        private static readonly TimeSpan AnswerTimeout = TimeSpan.FromMinutes(2);

        private readonly string contentFolder;
        private readonly IOwnershipProvider ownership;
        private readonly Action<ConnectionRequest> requestHandler;
        private VehicleDataCache vehicleService;

        internal DiagnosticClient(string contentFolder, IOwnershipProvider ownership, Action<ConnectionRequest> requestHandler)
        {
            this.contentFolder = contentFolder;
            this.ownership = ownership;
            this.requestHandler = requestHandler;
        }

        /// <summary>
        /// Follows the vehicle in use of <paramref name="service"/>
        /// </summary>
        internal void Attach(VehicleDataCache service)
        {
            vehicleService = service;
        }

        /// <summary>
        /// The enhanced diagnostics of the vehicle in use, or null when there is no vehicle or no owned add-on covers it
        /// </summary>
        internal DiagnosticReport GetDiagnosticReport()
        {
            Vehicle vehicle = vehicleService == null ? null : vehicleService.GetActiveVehicle();
            if (vehicle == null || ownership == null)
            {
                return null;
            }
            List<VehicleMakeDatabase.Entry> contents = new VehicleMakeDatabase(contentFolder)
                .Find(vehicle.GetYearValue(), vehicle.GetMake(), vehicle.GetModel())
                .Where(entry => ownership.GetOwnership(entry.ProductIdentifier).IsOwned())
                .ToList();
            return contents.Count == 0 ? null : new DiagnosticReport(this, vehicle, contents);
        }

        /// <summary>
        /// Asks the user and waits for the answer; false when there is no one to ask or no answer comes
        /// </summary>
        internal bool Confirm(string title, string text)
        {
            if (requestHandler == null)
            {
                return false;
            }
            ConnectionRequest request = new ConnectionRequest(title, text);
            requestHandler(request);
            return request.WaitForAnswer(AnswerTimeout);
        }
    }
}
